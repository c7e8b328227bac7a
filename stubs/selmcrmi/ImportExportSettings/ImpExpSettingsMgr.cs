// Stand-in for the settings library's ImpExpSettingsMgr: keeps the installation's instance id,
// the database operations jobs and their schedule in impexp.xml in the data folder. The jobs are
// stored with XmlSerializer; callers get copies. The job statuses (MaintenanceSettingsMgr) are
// kept in the same file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace selmcrmi.ImportExportSettings
{
    public class Schedule
    {
        public Schedule()
        {
            TimeFrame = "";
            StartDate = DateTime.Today;
            Interval = 24;
        }

        // The 7 x 24 hour grid in which jobs may run, as NormalOpTimeEncoder writes it.
        public string TimeFrame { get; set; }
        public DateTime StartDate { get; set; }
        // Hours between two runs.
        public int Interval { get; set; }
    }

    public static class ImpExpSettingsMgr
    {
        static readonly XmlSerializer s_jobsSerializer = new XmlSerializer(typeof(List<ImportExportJob>), new XmlRootAttribute("Jobs"));
        static readonly XmlSerializer s_jobSerializer = new XmlSerializer(typeof(ImportExportJob));
        static readonly XmlSerializer s_scheduleSerializer = new XmlSerializer(typeof(Schedule));

        static List<ImportExportJob> m_jobs;
        static Schedule m_schedule;
        // The store file's write time when it was last read or written here.
        static DateTime m_storeTime;

        internal static string StoreFile { get { return Path.Combine(GlobalConfig.Folder, "impexp.xml"); } }

        internal static XDocument LoadStore()
        {
            return File.Exists(StoreFile) ? XDocument.Load(StoreFile) : new XDocument(new XElement("ImportExport"));
        }

        internal static void SaveStore(XDocument doc)
        {
            doc.Save(StoreFile);
        }

        internal static XElement Serialize(XmlSerializer serializer, object value)
        {
            XDocument doc = new XDocument();
            using (XmlWriter writer = doc.CreateWriter())
            {
                serializer.Serialize(writer, value);
            }
            return doc.Root;
        }

        internal static object Deserialize(XmlSerializer serializer, XElement element)
        {
            using (XmlReader reader = element.CreateReader())
            {
                return serializer.Deserialize(reader);
            }
        }

        public static string EsmInstanceId
        {
            get
            {
                XDocument doc = LoadStore();
                string id = (string)doc.Root.Attribute("InstanceId");
                if (string.IsNullOrEmpty(id))
                {
                    id = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
                    doc.Root.SetAttributeValue("InstanceId", id);
                    SaveStore(doc);
                }
                return id;
            }
        }

        public static Schedule Schedule
        {
            get
            {
                Load(false);
                return m_schedule;
            }
        }

        // Reads the jobs and the schedule from the store: the first time, and again when
        // reloadIfChanged is set and the file changed since (for example by another process).
        static void Load(bool reloadIfChanged)
        {
            DateTime storeTime = File.Exists(StoreFile) ? File.GetLastWriteTimeUtc(StoreFile) : DateTime.MinValue;
            if (m_jobs != null && (!reloadIfChanged || storeTime == m_storeTime))
            {
                return;
            }
            XDocument doc = LoadStore();
            XElement jobs = doc.Root.Element("Jobs");
            m_jobs = (jobs != null) ? (List<ImportExportJob>)Deserialize(s_jobsSerializer, jobs) : new List<ImportExportJob>();
            XElement schedule = doc.Root.Element("Schedule");
            m_schedule = (schedule != null) ? (Schedule)Deserialize(s_scheduleSerializer, schedule) : new Schedule();
            m_storeTime = storeTime;
        }

        static ImportExportJob Copy(ImportExportJob job)
        {
            return (ImportExportJob)Deserialize(s_jobSerializer, Serialize(s_jobSerializer, job));
        }

        public static List<ImportExportJob> GetJobs()
        {
            Load(true);
            List<ImportExportJob> jobs = new List<ImportExportJob>();
            foreach (ImportExportJob job in m_jobs)
            {
                jobs.Add(Copy(job));
            }
            return jobs;
        }

        public static int GetMaxPriority()
        {
            Load(true);
            int max = 0;
            foreach (ImportExportJob job in m_jobs)
            {
                max = Math.Max(max, job.Priority);
            }
            return max;
        }

        // Adds a copy of the job under a new Id; CommitChanges stores it.
        public static void AddJob(ImportExportJob job)
        {
            Load(true);
            job.Id = Guid.NewGuid().ToString();
            m_jobs.Add(Copy(job));
        }

        public static void UpdateJob(ImportExportJob job)
        {
            Load(true);
            int index = m_jobs.FindIndex(j => j.Id == job.Id);
            if (index >= 0)
            {
                m_jobs[index] = Copy(job);
                CommitChanges();
            }
        }

        public static void DeleteJob(ImportExportJob job)
        {
            Load(true);
            if (m_jobs.RemoveAll(j => j.Id == job.Id) > 0)
            {
                CommitChanges();
            }
        }

        // Writes the jobs and the schedule held here to the store.
        public static void CommitChanges()
        {
            Load(false);
            XDocument doc = LoadStore();
            doc.Root.Elements("Jobs").Remove();
            doc.Root.Elements("Schedule").Remove();
            doc.Root.Add(Serialize(s_jobsSerializer, m_jobs));
            doc.Root.Add(Serialize(s_scheduleSerializer, m_schedule));
            SaveStore(doc);
            m_storeTime = File.GetLastWriteTimeUtc(StoreFile);
        }
    }
}
