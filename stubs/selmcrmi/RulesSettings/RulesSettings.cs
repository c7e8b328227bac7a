// Stand-in for the settings library's rules configuration: the extra (tag) columns that rules of
// each type may filter on, read from rulecolumns.xml in the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace selmcrmi.RulesSettings
{
    public enum RuleType
    {
        WindowsEventsRule,
        Context
    }

    public class RuleColumnInfo
    {
        public string ColumnId { get; set; }
        public string FieldName { get; set; }
        /// <summary>Flag bits of the tag group: 1 custom fields, 2 security tags, 4 Vista tags.</summary>
        public int Extended { get; set; }
    }

    public static class RulesConfigMgr
    {
        public const string ColumnsFile = "rulecolumns.xml";

        /// <summary>
        /// Columns of the given rule type, in file order, from elements such as
        /// &lt;Column RuleType="WindowsEventsRule" ColumnId="..." FieldName="..." Extended="1"/&gt;.
        /// No file means no extra columns.
        /// </summary>
        public static List<RuleColumnInfo> GetColumnsInfo(RuleType type)
        {
            List<RuleColumnInfo> columns = new List<RuleColumnInfo>();
            string file = Path.Combine(GlobalConfig.Folder, ColumnsFile);
            if (!File.Exists(file))
            {
                return columns;
            }
            foreach (XElement column in XDocument.Load(file).Root.Elements("Column"))
            {
                if ((string)column.Attribute("RuleType") == type.ToString())
                {
                    columns.Add(new RuleColumnInfo
                    {
                        ColumnId = (string)column.Attribute("ColumnId"),
                        FieldName = (string)column.Attribute("FieldName"),
                        Extended = (int?)column.Attribute("Extended") ?? 0
                    });
                }
            }
            return columns;
        }
    }
}
