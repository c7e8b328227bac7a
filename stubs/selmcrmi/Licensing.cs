// Stand-in for the settings library's Licensing: the licence key as stored in the LicenseKey
// element of settings.xml (empty when none is stored).
namespace selmcrmi
{
    public class Licensing
    {
        public string LicenseKey
        {
            get { return SettingsFile.Section("LicenseKey").Value; }
        }
    }
}
