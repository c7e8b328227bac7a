// Stand-in for the SQL Server library (MSSqlConnector.MSSqlAPI): connects to the given server with
// System.Data.SqlClient and turns event storage columns into SQL column definitions.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using DLib.v2;

namespace MSSqlConnector
{
    public class ConnectionInfo
    {
        public string ServerInstance { get; set; }
        public bool UseWindowsAuthentication { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class ColumnDefinition
    {
        public string Name { get; set; }
        public string SqlType { get; set; }
    }

    public static class MSSqlAPI
    {
        public const string DescriptionColumn = "description";
        private const int ConnectTimeoutSeconds = 3;

        internal static string ConnectionString(ConnectionInfo info, string database)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = info.ServerInstance ?? string.Empty,
                InitialCatalog = database ?? string.Empty,
                IntegratedSecurity = info.UseWindowsAuthentication,
                ConnectTimeout = ConnectTimeoutSeconds
            };
            if (!info.UseWindowsAuthentication)
            {
                builder.UserID = info.Username ?? string.Empty;
                builder.Password = info.Password ?? string.Empty;
            }
            return builder.ConnectionString;
        }

        // Opens a connection to the database once; on failure message says why and client is null.
        public static bool CreateMSSqlClient(ConnectionInfo info, string database, string table, out string message, out MSSqlClient client)
        {
            string connectionString = ConnectionString(info, database);
            try
            {
                using (var connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                }
            }
            catch (Exception x)
            {
                message = string.Format("Could not connect to database '{0}' on SQL Server '{1}': {2}", database, info.ServerInstance, x.Message);
                client = null;
                return false;
            }
            message = string.Empty;
            client = new MSSqlClient(connectionString, table);
            return true;
        }

        // The deleted flag and the description id are not exported; with descriptions, a text
        // column for the event description is added. Fails on a column type SQL cannot take.
        public static bool ConvertColumnList(List<DColInfo> dColumns, ref List<ColumnDefinition> columns, bool withDescriptions, string deletedColumn, string descriptionIdColumn)
        {
            foreach (DColInfo c in dColumns)
            {
                if (c.Name == deletedColumn || c.Name == descriptionIdColumn)
                {
                    continue;
                }
                string sqlType = SqlTypeOf(c.Type);
                if (sqlType == null)
                {
                    return false;
                }
                columns.Add(new ColumnDefinition { Name = c.Name, SqlType = sqlType });
            }
            if (withDescriptions)
            {
                columns.Add(new ColumnDefinition { Name = DescriptionColumn, SqlType = "nvarchar(max)" });
            }
            return columns.Count > 0;
        }

        private static string SqlTypeOf(Type type)
        {
            if (type == typeof(string)) return "nvarchar(1024)";
            if (type == typeof(long)) return "bigint";
            if (type == typeof(int)) return "int";
            if (type == typeof(DateTime)) return "datetime";
            if (type == typeof(bool)) return "bit";
            return null;
        }
    }
}
