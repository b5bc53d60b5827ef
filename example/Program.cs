using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DordeRia;
using FenneLor;
using FenneLor.Vision;

namespace Example
{
    class Program
    {
        // 사용법: dotnet run --project example -- <이미지경로> "<문장>" ...
        // stubs/google_api.py 가 켜져 있어야 함
        static async Task Main(string[] args)
        {
            // With no arguments this throws IndexOutOfRangeException; with only an image path,
            // sLines is empty and the XML holds an empty array.
            string sImgPath = args[0];
            string[] sLines = args.Skip(1).ToArray();

            // XML 저장, 읽기
            string sDir = Directory.CreateTempSubdirectory().FullName;
            string sFilePath = Path.Combine(sDir, "lines.xml");
            DordeRia_Xml xml = new DordeRia_Xml();
            xml.Save(sLines, sFilePath);
            // Load returns object, so the cast relies on the type passed here matching what Save
            // wrote; a missing file gives null (see the tests), and string.Join below would then
            // throw ArgumentNullException.
            string[] sLoadLines = (string[])xml.Load(typeof(string[]), sFilePath);
            Console.WriteLine("Load : " + string.Join(" / ", sLoadLines));

            // 번역, 재번역
            FenneLor.Translate.Translate translate = new FenneLor.Translate.Translate("key")
            {
                BaseUri = "http://127.0.0.1:50080/language/translate/",
                Language_Translate = TypeLanguageCode.es
            };
            Console.WriteLine("Translate (" + LanguageCode.GetInstance().TypeToString(translate.Language_Translate) + ") : " + string.Join(" / ", await translate.TranslateText(sLoadLines)));
            // The same object is reused, so only this setting changes the second call; per the
            // tests, es followed by en brings "Hello world" back as "Hello World".
            translate.Language_DoubleTranslate = TypeLanguageCode.en;
            Console.WriteLine("DoubleTranslate (" + LanguageCode.GetInstance().TypeToString(translate.Language_DoubleTranslate) + ") : " + string.Join(" / ", await translate.TranslateText(sLoadLines)));

            // 이미지 글자 읽기
            Annotate annotate = new Annotate("stubs/service-account.json")
            {
                BaseUri = "http://127.0.0.1:50080/",
                FeaturType = TypeFeatur.TEXT_DETECTION,
                Language_Taget = TypeLanguageCode.en
            };
            var response = annotate.GetText(sImgPath);
            // Error is "" after a successful call, and is checked first because a failed call sets
            // it; index 0 of TextAnnotations holds the whole detected text.
            Console.WriteLine("GetText : " + (annotate.Error != "" ? annotate.Error : response.TextAnnotations[0].Description.Trim()));

            // 폴더 비우기, 삭제
            CDGU_G_File.Directory.Delete_Sub(sDir);
            // Prints true because Delete_Sub only empties the folder; after Delete_All the next
            // line prints false.
            Console.WriteLine("Delete_Sub : folder exists = " + Directory.Exists(sDir));
            CDGU_G_File.Directory.Delete_All(sDir);
            Console.WriteLine("Delete_All : folder exists = " + Directory.Exists(sDir));
        }
    }
}
