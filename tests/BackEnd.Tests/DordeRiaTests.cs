/*
 * Checks an XML save and load round trip on a temp file, including that a missing file loads as
 * null. Also checks that the two directory helpers differ: one empties a nested folder tree but
 * keeps the folder, and the other removes the folder itself. Each test creates and cleans up its
 * own temp paths.
 */
using System.Collections.Generic;
using System.IO;
using DordeRia;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Gives the round trip a string with non-ASCII characters and an int list, which Assert.Equal
    /// compares element by element.
    /// </summary>
    public class SaveData
    {
        public string Name { get; set; }
        public List<int> Values { get; set; }
    }

    public class DordeRiaTests
    {
        // Save 후 Load 하면 같은 값, 없는 파일은 null
        [Fact]
        public void Xml_SaveLoad()
        {
            string sFilePath = Path.GetTempFileName();
            DordeRia_Xml xml = new DordeRia_Xml();
            xml.Save(new SaveData { Name = "둘", Values = new List<int> { 1, 2 } }, sFilePath);

            SaveData objLoadData = (SaveData)xml.Load(typeof(SaveData), sFilePath);
            Assert.Equal("둘", objLoadData.Name);
            Assert.Equal(new List<int> { 1, 2 }, objLoadData.Values);

            File.Delete(sFilePath);
            // Once the file is gone, Load returns null instead of throwing, so callers must check
            // for null.
            Assert.Null(xml.Load(typeof(SaveData), sFilePath));
        }

        // Delete_Sub 는 폴더를 비우고, Delete_All 은 폴더까지 삭제
        [Fact]
        public void Directory_Delete()
        {
            string sDir = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(sDir, "a.txt"), "a");
            // A subfolder with its own file makes Delete_Sub prove it clears nested content, not
            // only top-level files.
            Directory.CreateDirectory(Path.Combine(sDir, "sub"));
            File.WriteAllText(Path.Combine(sDir, "sub", "b.txt"), "b");

            CDGU_G_File.Directory.Delete_Sub(sDir);
            Assert.True(Directory.Exists(sDir));
            Assert.Empty(Directory.GetFileSystemEntries(sDir));

            CDGU_G_File.Directory.Delete_All(sDir);
            Assert.False(Directory.Exists(sDir));
        }
    }
}
