/*
 * Reads and writes objects as XML files with XmlSerializer. Loading uses a type the caller
 * supplies, while saving uses the object's runtime type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace DordeRia
{
    public class DordeRia_Xml
    {
        // Load, Path exist 체크
        // File 이 없으면 null 반환.
        public object Load (Type type, string sFilePath)
        {
            object objLoadData = null;
            if(File.Exists(sFilePath))
            {
                XmlSerializer sr = new XmlSerializer(type);
                StreamReader reader = new StreamReader(sFilePath);
                // Prohibiting DTDs and clearing the resolver stops the reader from processing
                // document type definitions or fetching external resources.
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                {
                    objLoadData = sr.Deserialize(xmlReader);
                }
                reader.Close();
            }
            // Stays null when no file exists at the path.
            return objLoadData;
        }

        // Save
        public void Save (object objOriginal, string sFilePath)
        {
            XmlSerializer sw = new XmlSerializer(objOriginal.GetType());
            using (StreamWriter writer = new StreamWriter(sFilePath))
            {
                // The StreamWriter overwrites any existing file at the path rather than appending.
                sw.Serialize(writer, objOriginal);
            }
        }
    }
}
