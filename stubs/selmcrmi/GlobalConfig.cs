// Stand-in for the settings library's GlobalConfig: the data and home folders both come from
// the DBOPS_DATA_FOLDER environment variable (default: the Data folder beside the program).
using System;
using System.IO;

namespace selmcrmi
{
    public class GlobalConfig
    {
        public const string FolderSetting = "DBOPS_DATA_FOLDER";

        internal static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(FolderSetting);
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public string DataFolder { get { return Folder; } }
        public string HomeFolder { get { return Folder; } }
    }
}
