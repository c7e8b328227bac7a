// Stand-in for the settings library's syslog information: the syslog facilities (0-23) and
// severities (0-7) of RFC 5424.
using System.Collections.Generic;

namespace selmcrmi.SyslogInfo
{
    public class FacilityData
    {
        public int Value { get; set; }
        public string DisplayValue { get; set; }
    }

    public class SeverityData
    {
        public int Value { get; set; }
        public string DisplayValue { get; set; }
    }

    public class SyslogInfoManager
    {
        private static readonly string[] s_facilities =
        {
            "Kernel messages", "User-level messages", "Mail system", "System daemons",
            "Security/authorization messages", "Messages generated internally by syslogd",
            "Line printer subsystem", "Network news subsystem", "UUCP subsystem", "Clock daemon",
            "Security/authorization messages (private)", "FTP daemon", "NTP subsystem", "Log audit",
            "Log alert", "Clock daemon (note 2)", "Local use 0", "Local use 1", "Local use 2",
            "Local use 3", "Local use 4", "Local use 5", "Local use 6", "Local use 7"
        };

        private static readonly string[] s_severities =
        {
            "Emergency", "Alert", "Critical", "Error", "Warning", "Notice", "Informational", "Debug"
        };

        public List<FacilityData> LoadFacilityData()
        {
            List<FacilityData> result = new List<FacilityData>();
            for (int i = 0; i < s_facilities.Length; i++)
            {
                result.Add(new FacilityData { Value = i, DisplayValue = s_facilities[i] });
            }
            return result;
        }

        public List<SeverityData> LoadSeverityData()
        {
            List<SeverityData> result = new List<SeverityData>();
            for (int i = 0; i < s_severities.Length; i++)
            {
                result.Add(new SeverityData { Value = i, DisplayValue = s_severities[i] });
            }
            return result;
        }
    }
}
