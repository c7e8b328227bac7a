using System;
using System.IO;

namespace Tests
{
    /// <summary>Points the data folder setting at a fresh temporary folder, once for the run.</summary>
    static class TestData
    {
        public static readonly string Folder = Create();

        static string Create()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dbops-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable(selmcrmi.GlobalConfig.FolderSetting, folder);
            return folder;
        }

        public static string NewFile(string name)
        {
            return Path.Combine(Folder, Guid.NewGuid().ToString("N") + "_" + name);
        }
    }
}
