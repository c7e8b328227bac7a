// Stand-in for the settings library's ImportExportJob: one database operations job as the page,
// the job properties dialog and the new-job wizard read and write it. XmlSerializer stores it.
using System;
using System.Collections.Generic;
using selmcrmi.DbStructure;
using selmcrmi.FiltersSettings;

namespace selmcrmi.ImportExportSettings
{
    public class ImportExportJob
    {
        public enum JobType
        {
            ExportToFolder,
            ExportToSQL,
            CommitDeletion,
            CopyData,
            ImportFromFolder,
            ImportFromLegacyFS,
            ImportFromFolderPlus,
            ImportFromSQL
        }

        public enum AuthenticationType
        {
            WindowsAuthentication,
            SqlAuthentication
        }

        // The units of a date range; their names are stored in Occurrence.
        public enum DataRangePattern
        {
            Days,
            Weeks,
            Months
        }

        public static readonly Dictionary<JobType, string> JobTypeNames = new Dictionary<JobType, string>
        {
            { JobType.ExportToFolder, "Export to file" },
            { JobType.ExportToSQL, "Export to SQL database" },
            { JobType.CommitDeletion, "Delete events" },
            { JobType.CopyData, "Copy data" },
            { JobType.ImportFromFolder, "Import from file" },
            { JobType.ImportFromLegacyFS, "Import from legacy file storage" },
            { JobType.ImportFromFolderPlus, "Import legacy files from folder" },
            { JobType.ImportFromSQL, "Import from SQL database" }
        };

        public ImportExportJob()
        {
            Id = Guid.NewGuid().ToString();
            IsSourceDBMain = true;
            IsDestinationDBMain = true;
            Period = "";
            Occurrence = "";
            SqlTableColumns = new List<string>();
            LogTypes = new List<LogType>();
            Filter = new Filter();
            PeriodFilter = new Filter();
        }

        public string Id { get; set; }
        public JobType Type { get; set; }
        public int Priority { get; set; }
        public bool Enabled { get; set; }

        // Source: a folder or file storage (Path, DLibName), or the main storage.
        public string Path { get; set; }
        public string DLibName { get; set; }
        public bool IsSourceDBMain { get; set; }
        public string Password { get; set; }
        public bool Decrypt { get; set; }

        // Destination storage of a copy or import.
        public string DestinationPath { get; set; }
        public string DestinationDLibName { get; set; }
        public bool IsDestinationDBMain { get; set; }
        public string DestinationPassword { get; set; }

        public bool DeAnonymize { get; set; }
        public string AnonPassword1 { get; set; }
        public string AnonPassword2 { get; set; }

        // SQL Server side of an export to or import from a SQL database.
        public string SqlServerName { get; set; }
        public string SqlDatabaseName { get; set; }
        public string SqlTableName { get; set; }
        public AuthenticationType DBAuthenticationType { get; set; }
        public string SqlUserName { get; set; }
        public string SqlPassword { get; set; }
        public List<string> SqlTableColumns { get; set; }
        public bool HasAllColumns { get; set; }
        public bool HasDescriptions { get; set; }

        // Date range: Period "o7d" is older than 7 days, "l2w" in the last 2 weeks; empty means all.
        public string Period { get; set; }
        public int TimeAmount { get; set; }
        public string Occurrence { get; set; }
        public bool HasMarkAsDeletedEnabled { get; set; }

        public List<LogType> LogTypes { get; set; }
        public Filter Filter { get; set; }
        public Filter PeriodFilter { get; set; }

        // Database rollover limits of an export to a database.
        public bool RolloverDatabase { get; set; }
        public bool RunJobIfMainDbOverMaxSize { get; set; }
        public int MaxDbSize { get; set; }
        public int MaxDbNo { get; set; }
        public int MaxMainDbSize { get; set; }
    }
}
