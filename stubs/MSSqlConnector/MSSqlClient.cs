// Stand-in for the SQL Server library's MSSqlClient: one table in one database, reached with
// System.Data.SqlClient. Each call opens its own connection; failures are thrown to the caller.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace MSSqlConnector
{
    public class MSSqlClient
    {
        private readonly string m_connectionString;
        private readonly string m_table;

        internal MSSqlClient(string connectionString, string table)
        {
            m_connectionString = connectionString;
            m_table = table;
        }

        public bool TableExists()
        {
            return Execute(command =>
            {
                command.CommandText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE' AND TABLE_NAME = @table";
                command.Parameters.AddWithValue("@table", m_table);
                return (int)command.ExecuteScalar() > 0;
            });
        }

        public void CreateTable(List<ColumnDefinition> columns)
        {
            Execute(command =>
            {
                command.CommandText = string.Format("CREATE TABLE {0} ({1})", Quote(m_table),
                    string.Join(", ", columns.Select(c => Quote(c.Name) + " " + c.SqlType + " NULL")));
                return command.ExecuteNonQuery();
            });
        }

        // Adds the columns the table does not have yet; existing columns stay as they are.
        public void UpdateTable(List<ColumnDefinition> columns)
        {
            Execute(command =>
            {
                command.CommandText = "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @table";
                command.Parameters.AddWithValue("@table", m_table);
                var existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        existing.Add(reader.GetString(0));
                    }
                }
                command.Parameters.Clear();
                foreach (ColumnDefinition c in columns.Where(c => !existing.Contains(c.Name)))
                {
                    command.CommandText = string.Format("ALTER TABLE {0} ADD {1} {2} NULL", Quote(m_table), Quote(c.Name), c.SqlType);
                    command.ExecuteNonQuery();
                }
                return 0;
            });
        }

        private T Execute<T>(Func<SqlCommand, T> work)
        {
            using (var connection = new SqlConnection(m_connectionString))
            using (SqlCommand command = connection.CreateCommand())
            {
                connection.Open();
                return work(command);
            }
        }

        private static string Quote(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
