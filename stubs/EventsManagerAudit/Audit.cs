// Stand-in for the audit library (EventsManagerAudit: Audit, AuditOperation, EventType): each audit entry
// is appended to audit.log in the data folder.
using System;
using System.IO;

namespace EventsManagerAudit
{
    public enum EventType
    {
        ConfigurePlusDocsMaintenanceServiceStd,
    }

    internal static class AuditFile
    {
        static readonly object sync = new object();

        internal static void Write(string kind, string text)
        {
            string file = Path.Combine(selmcrmi.GlobalConfig.Folder, "audit.log");
            lock (sync)
                File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}: {3}{4}", DateTime.Now, Environment.UserName, kind, text, Environment.NewLine));
        }
    }

    public static class Audit
    {
        public static void LogInfo(string format, params object[] args)
        {
            AuditFile.Write("INFO", args == null || args.Length == 0 ? format : string.Format(format, args));
        }

        // The entry the audit database would receive, with its event type.
        public static void LogInfoDB(EventType type, string text)
        {
            AuditFile.Write("DB " + type, text);
        }

        public static void LogInfoDB(int type, string text)
        {
            AuditFile.Write("DB " + type, text);
        }
    }

    public static class AuditOperation
    {
        public static void LogInfo(string operation)
        {
            AuditFile.Write("OPERATION", operation);
        }

        public static void LogInfo(string operation, string details)
        {
            AuditFile.Write("OPERATION", operation + " " + details);
        }
    }
}
