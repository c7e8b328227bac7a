// Stand-in for the settings library's ConfigMgr: flushing writes the import/export settings held
// in memory to their file in the data folder, so a restarted service reads them.
using selmcrmi.ImportExportSettings;

namespace selmcrmi
{
    public static class ConfigMgr
    {
        public static void FlushSettings()
        {
            ImpExpSettingsMgr.CommitChanges();
        }
    }
}
