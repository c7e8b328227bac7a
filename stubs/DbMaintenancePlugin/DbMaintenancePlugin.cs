// Stand-in for the database maintenance plug-in (DbMaintenancePlugin): answers "GetSQLServerVersion"
// by asking the given SQL Server for its version. A server that does not answer is logged and
// reported as not supported.
using System;
using System.Data.SqlClient;
using DbMaintenanceDataProtocols;
using MSSqlConnector;

namespace DbMaintenancePlugin
{
    public class DbMaintenancePlugin
    {
        // Database rollover needs SQL Server 2005 (version 9) or later.
        private const int MinSupportedMajorVersion = 9;

        public object ProcessData(string action, MaintenanceDPBase data, bool synchronous, string configSection, bool isBackup)
        {
            if (action != "GetSQLServerVersion")
            {
                throw new NotSupportedException(string.Format("Unknown maintenance action '{0}'.", action));
            }
            var request = (GetSQLServerVersion)data;
            var info = new ConnectionInfo
            {
                ServerInstance = request.ServerName,
                UseWindowsAuthentication = request.AuthenticationType == AuthenticationType.Windows,
                Username = request.UserName,
                Password = request.Password
            };
            var result = new GetSqlServerVersionReturn();
            try
            {
                using (var connection = new SqlConnection(MSSqlAPI.ConnectionString(info, request.DatabaseName)))
                {
                    connection.Open();
                    int major = new Version(connection.ServerVersion).Major;
                    result.Supported = major >= MinSupportedMajorVersion;
                    LANDETROLog.LogInfo("SQL Server '{0}' has version {1}.", request.ServerName, connection.ServerVersion);
                }
            }
            catch (Exception x)
            {
                LANDETROLog.LogError("Could not get the version of SQL Server '{0}': {1}", request.ServerName, x.Message);
            }
            return result;
        }
    }
}
