// Stand-in for the settings library's database structure description: the log types the event
// database keeps and the log tables of each type, with their fixed ids.
using System;
using System.Collections.Generic;

namespace selmcrmi.DbStructure
{
    public enum LogType
    {
        WindowsEvents,
        W3CEx,
        Syslog,
        SnmpTrap,
        SQLServer,
        OracleAudit,
        CustomerDatabaseEvents,
        FW1,
        RAW,
        EMail
    }

    public class LogTableInfo
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public LogType LogType { get; set; }
    }

    public static class DbStructureInfo
    {
        private static readonly List<LogTableInfo> s_tables = new List<LogTableInfo>
        {
            Table("5b7c2a10-0d1e-4f3a-9a01-000000000001", "Application", LogType.WindowsEvents),
            Table("5b7c2a10-0d1e-4f3a-9a01-000000000002", "Security", LogType.WindowsEvents),
            Table("5b7c2a10-0d1e-4f3a-9a01-000000000003", "System", LogType.WindowsEvents),
            Table("5b7c2a10-0d1e-4f3a-9a01-000000000004", "Directory Service", LogType.WindowsEvents),
            Table("5b7c2a10-0d1e-4f3a-9a01-000000000005", "DNS Server", LogType.WindowsEvents),
            Table("5b7c2a10-0d1e-4f3a-9a01-000000000006", "File Replication Service", LogType.WindowsEvents),
            Table("5b7c2a10-0d1e-4f3a-9a01-000000000011", "W3C", LogType.W3CEx),
            Table("5b7c2a10-0d1e-4f3a-9a01-000000000021", "Syslog", LogType.Syslog),
            Table("5b7c2a10-0d1e-4f3a-9a01-000000000031", "SNMP Traps", LogType.SnmpTrap),
            Table("5b7c2a10-0d1e-4f3a-9a01-000000000041", "SQL Server Audit", LogType.SQLServer),
            Table("5b7c2a10-0d1e-4f3a-9a01-000000000051", "Oracle Audit", LogType.OracleAudit),
            Table("5b7c2a10-0d1e-4f3a-9a01-000000000061", "Customer Database Events", LogType.CustomerDatabaseEvents)
        };

        private static LogTableInfo Table(string id, string name, LogType type)
        {
            return new LogTableInfo { Id = new Guid(id), Name = name, LogType = type };
        }

        public static List<LogTableInfo> GetLogTablesInfo(LogType type)
        {
            return s_tables.FindAll(t => t.LogType == type);
        }
    }
}
