// Stand-in for the event storage engine's connector (DLibConnector.DLibAPI): opens the main file
// storage named by the settings (DbConnsMgr.MainFileStorage).
using System.Collections.Generic;
using DLib.v2;
using selmcrmi.DbConnections;

namespace DLibConnector
{
    public static class DLibAPI
    {
        public static DBase GetMainDBase()
        {
            DbConnInfo storage = DbConnsMgr.MainFileStorage;
            return new DBase(storage.Path, storage.DbName);
        }

        // The main storage's event columns with these names, in this order; a name the storage
        // does not know yet is a new dynamic column.
        public static List<DColInfo> GetListDColInfo(List<string> names)
        {
            DColumns columns = GetMainDBase().GetTable(DBase.EventsTable).Info.Columns;
            return names.ConvertAll(n => columns.Find(c => c.Name == n) ?? new DColInfo(n, typeof(string), true));
        }
    }
}
