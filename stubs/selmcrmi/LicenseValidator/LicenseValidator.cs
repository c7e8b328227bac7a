// Stand-in for the licensing library's LicenseValidator. The licence scheme is not rebuilt, so
// no key is accepted: every key is invalid, expired and without the connector.
namespace selmcrmi.LicenseValidator
{
    public class LicenseValidator
    {
        private string m_key;

        public LicenseValidator(string key)
        {
            m_key = key;
        }

        public bool IsValid { get { return false; } }
        public bool IsExpired { get { return true; } }
        public bool HasConnector { get { return false; } }
    }
}
