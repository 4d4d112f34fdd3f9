using System.IO;

namespace FolderIcons
{
    public class FolderIcon
    {
        private string folderPath;

        public FolderIcon(string folderPath)
        {
            this.folderPath = folderPath;
        }

        // writes desktop.ini, which Windows' shell reads for the folder's icon
        public void CreateFolderIcon(string iconPath, string infoTip)
        {
            string iniPath = Path.Combine(folderPath, "desktop.ini");
            if (File.Exists(iniPath))
                File.SetAttributes(iniPath, FileAttributes.Normal);
            File.WriteAllLines(iniPath, new string[] { "[.ShellClassInfo]", "IconResource=" + iconPath + ",0", "IconFile=" + iconPath, "IconIndex=0", "InfoTip=" + infoTip });
            File.SetAttributes(iniPath, FileAttributes.Hidden | FileAttributes.System);
            // the shell reads desktop.ini only in a System folder
            File.SetAttributes(folderPath, File.GetAttributes(folderPath) | FileAttributes.System);
        }
    }
}
