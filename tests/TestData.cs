using System;
using System.IO;
using Xunit;

// Windows, the data folder and the console's shared state are one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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

        /// <summary>Empties the data folder but for the shipped help topics, and writes settings.xml.</summary>
        public static void Reset(string settings = "<Settings><UserRights><Right Name=\"Options.DatabaseOperations\" Value=\"7\"/></UserRights></Settings>")
        {
            foreach (string file in Directory.GetFiles(Folder))
                File.Delete(file);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "toolcfg_helpTopics.xml"), Path.Combine(Folder, "toolcfg_helpTopics.xml"));
            File.WriteAllText(Path.Combine(Folder, "settings.xml"), settings);
        }
    }
}
