// Stand-in for the settings library's EncryptionSettings: the data anonymization switch and its
// two passwords, read from the Encryption section of settings.xml
// (<Encryption AnonymizeData="true" Password1="..." Password2="..."/>).
namespace selmcrmi
{
    public static class EncryptionSettings
    {
        public static bool AnonymizeData
        {
            get { return SettingsFile.Attr(SettingsFile.Section("Encryption"), "AnonymizeData") == "true"; }
        }

        public static string Password1
        {
            get { return SettingsFile.Attr(SettingsFile.Section("Encryption"), "Password1"); }
        }

        public static string Password2
        {
            get { return SettingsFile.Attr(SettingsFile.Section("Encryption"), "Password2"); }
        }
    }
}
