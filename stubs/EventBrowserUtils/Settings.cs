// Stand-in for the event-browser library's settings interfaces: what a condition dialog asks its
// owner for (known values of a field, the extended tag group of a log type).
using System.Collections.Generic;
using selmcrmi.RulesSettings;

namespace EventBrowserUtils.Settings
{
    public interface IDbValues
    {
        List<string> Fields { get; }

        /// <summary>Known values of the field: stored value as key, shown text as value.</summary>
        Dictionary<string, string> GetDbValues(string field);
    }

    public interface IExtendedGroup
    {
        List<RuleColumnInfo> Tags { get; set; }

        /// <summary>The column holding the extended values.</summary>
        string FieldName { get; }

        List<ExtTag> GetExtendedGroup(bool showCustomFields, bool showSecurityTags, bool showVistaTags);
    }

    public class ExtTag
    {
        public string Name { get; set; }
        public string Hash { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
