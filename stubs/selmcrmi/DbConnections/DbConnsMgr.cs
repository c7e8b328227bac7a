// Stand-in for the settings library's DbConnsMgr: the configured database connections, read from
// the DbConnections section of settings.xml, one element per connection:
// <MainDatabase Server="..." DbName="..." Path="..." UserName="..." Password="..." UseWinAuth="true"/>,
// likewise BackupDatabase, MainFileStorage and MainInternal. A missing one has empty values.
using System.Xml.Linq;

namespace selmcrmi.DbConnections
{
    public class DbConnInfo
    {
        public string Server { get; set; }
        public string DbName { get; set; }
        public string Path { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool UseWinAuth { get; set; }
    }

    public static class DbConnsMgr
    {
        public static DbConnInfo MainDatabaseConnection { get { return Read("MainDatabase"); } }
        public static DbConnInfo BackupDatabaseConnection { get { return Read("BackupDatabase"); } }
        public static DbConnInfo MainFileStorage { get { return Read("MainFileStorage"); } }
        public static DbConnInfo MainInternalDbConn { get { return Read("MainInternal"); } }

        static DbConnInfo Read(string name)
        {
            XElement conn = SettingsFile.Section("DbConnections").Element(name) ?? new XElement(name);
            DbConnInfo info = new DbConnInfo();
            info.Server = SettingsFile.Attr(conn, "Server");
            info.DbName = SettingsFile.Attr(conn, "DbName");
            info.Path = SettingsFile.Attr(conn, "Path");
            info.UserName = SettingsFile.Attr(conn, "UserName");
            info.Password = SettingsFile.Attr(conn, "Password");
            info.UseWinAuth = SettingsFile.Attr(conn, "UseWinAuth") != "false";
            return info;
        }
    }
}
