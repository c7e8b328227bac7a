// Stand-in for the settings library's MaintenanceSettingsMgr: the last run status of each job,
// kept in the JobStatuses section of the import/export store (impexp.xml in the data folder).
// GetLastModTime is the time the store last changed, so a change by another process is seen.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using selmcrmi.ImportExportSettings;

namespace selmcrmi.DatabaseMaintenance
{
    public class JobStatus
    {
        public string JobId { get; set; }
        public DateTime LastRun { get; set; }
        public bool WasRuned { get; set; }
        // The status says the job is running.
        public bool IsRuning { get; set; }
        public bool LastRunSucceded { get; set; }
        public string ErrorMessage { get; set; }

        // Running and the job-runner process is alive.
        [XmlIgnore]
        public bool IsRuningNow
        {
            get { return IsRuning && Process.GetProcessesByName("esmdlibm").Length > 0; }
        }
    }

    public static class MaintenanceSettingsMgr
    {
        static readonly XmlSerializer s_statusSerializer = new XmlSerializer(typeof(JobStatus));

        static XElement FindStatus(XDocument doc, string jobId)
        {
            XElement statuses = doc.Root.Element("JobStatuses");
            if (statuses == null)
            {
                return null;
            }
            return statuses.Elements("JobStatus").FirstOrDefault(s => (string)s.Element("JobId") == jobId);
        }

        public static bool HasStatus(string jobId)
        {
            return FindStatus(ImpExpSettingsMgr.LoadStore(), jobId) != null;
        }

        public static JobStatus LoadJobStatus(string jobId)
        {
            XElement status = FindStatus(ImpExpSettingsMgr.LoadStore(), jobId);
            return (status != null) ? (JobStatus)ImpExpSettingsMgr.Deserialize(s_statusSerializer, status) : null;
        }

        internal static void SaveJobStatus(JobStatus status)
        {
            XDocument doc = ImpExpSettingsMgr.LoadStore();
            XElement old = FindStatus(doc, status.JobId);
            if (old != null)
            {
                old.Remove();
            }
            if (doc.Root.Element("JobStatuses") == null)
            {
                doc.Root.Add(new XElement("JobStatuses"));
            }
            doc.Root.Element("JobStatuses").Add(ImpExpSettingsMgr.Serialize(s_statusSerializer, status));
            ImpExpSettingsMgr.SaveStore(doc);
        }

        public static DateTime GetLastModTime()
        {
            string file = ImpExpSettingsMgr.StoreFile;
            return File.Exists(file) ? File.GetLastWriteTime(file) : DateTime.MinValue;
        }
    }
}
