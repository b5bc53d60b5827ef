/*
 * Empties or removes directory trees on disk through one CDirectory instance shared via a static
 * field. Delete_Sub keeps the given folder but deletes its contents, while Delete_All removes the
 * folder itself.
 */
using System.IO;

namespace DordeRia
{
    public static class CDGU_G_File
    {
        public static CDirectory Directory = new CDirectory();
    }

    public class CDirectory
    {
        public void Delete_Sub(string sDir)
        {
            DirectoryInfo diDir = new DirectoryInfo(sDir);
            FileInfo[] fiArray = diDir.GetFiles();
            DirectoryInfo[] diArray;
            // 파일 삭제
            foreach (FileInfo fi in fiArray)
            {
                fi.Delete();
            }
            // 폴더 삭제
            diArray = diDir.GetDirectories();
            foreach (DirectoryInfo di in diArray)
            {
                // Passing true removes each subfolder together with everything below it.
                di.Delete(true);
            }
        }

        public void Delete_All (string sDir)
        {
            DirectoryInfo diDir = new DirectoryInfo(sDir);
            diDir.Delete(true);
        }
    }
}
