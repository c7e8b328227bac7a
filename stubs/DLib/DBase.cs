// Stand-in for the event storage engine's DLib.v2 tables: a storage ("DBase") has the table
// "events", whose columns are the engine's standard event columns followed by the dynamic
// columns listed in the storage's meta file.
using System;
using System.Collections.Generic;

namespace DLib.v2
{
    public class DColInfo
    {
        public DColInfo(string name, Type type, bool dynamic)
        {
            Name = name;
            Type = type;
            Dynamic = dynamic;
        }

        public string Name { get; private set; }
        public Type Type { get; private set; }
        public bool Dynamic { get; private set; }
    }

    public class DColumns : List<DColInfo>
    {
        public List<DColInfo> StandardColumns
        {
            get { return FindAll(c => !c.Dynamic); }
        }
    }

    public class DTableInfo
    {
        public DTableInfo(DColumns columns)
        {
            Columns = columns;
        }

        public DColumns Columns { get; private set; }
    }

    public class DTable
    {
        public DTable(DTableInfo info)
        {
            Info = info;
        }

        public DTableInfo Info { get; private set; }
    }

    public class DBase
    {
        public const string EventsTable = "events";

        private static readonly DColInfo[] s_eventColumns =
        {
            new DColInfo("id", typeof(long), false),
            new DColInfo("log", typeof(string), false),
            new DColInfo("time", typeof(DateTime), false),
            new DColInfo("computer", typeof(string), false),
            new DColInfo("source", typeof(string), false),
            new DColInfo("event id", typeof(int), false),
            new DColInfo("category", typeof(int), false),
            new DColInfo("user", typeof(string), false),
            new DColInfo("description id", typeof(long), false)
        };

        private readonly string m_path;
        private readonly string m_name;

        public DBase(string path, string name)
        {
            m_path = path;
            m_name = name;
        }

        public DTable GetTable(string tableName)
        {
            if (tableName != EventsTable)
            {
                throw new ArgumentException(string.Format("Storage '{0}' has no table '{1}'.", m_name, tableName));
            }
            var columns = new DColumns();
            columns.AddRange(s_eventColumns);
            StorageMeta meta = StorageMeta.Load(m_path, m_name);
            if (meta != null)
            {
                foreach (string name in meta.DynamicColumns)
                {
                    columns.Add(new DColInfo(name, typeof(string), true));
                }
            }
            return new DTable(new DTableInfo(columns));
        }
    }
}
