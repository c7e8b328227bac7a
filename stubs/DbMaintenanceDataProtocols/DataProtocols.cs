// Stand-in for the maintenance data protocols (DbMaintenanceDataProtocols): the request and reply
// objects passed to the database maintenance plug-in.
using System;

namespace DbMaintenanceDataProtocols
{
    public enum AuthenticationType
    {
        Windows,
        SQL
    }

    [Serializable]
    public abstract class MaintenanceDPBase
    {
    }

    [Serializable]
    public class GetSQLServerVersion : MaintenanceDPBase
    {
        public AuthenticationType AuthenticationType { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    [Serializable]
    public class GetSqlServerVersionReturn : MaintenanceDPBase
    {
        public bool Supported { get; set; }
    }
}
