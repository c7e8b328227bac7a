// Stand-in for the scanning-profiles library's rule conditions: what the Windows and syslog
// filter dialogs hold, stored as XML text in a job filter's Tag.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using selmcrmi.FiltersSettings;

namespace ScanningProfiles
{
    public abstract class RuleCondition
    {
        public List<WindowsFilterLine> ExtendedFilters { get; set; } = new List<WindowsFilterLine>();

        public static string Serialize(RuleCondition condition, Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, condition);
                return writer.ToString();
            }
        }

        /// <summary>The condition stored in text, or null when nothing is stored.</summary>
        public static RuleCondition Deserialize(string text, Type type)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            XmlSerializer serializer = new XmlSerializer(type);
            using (StringReader reader = new StringReader(text))
            {
                return serializer.Deserialize(reader) as RuleCondition;
            }
        }
    }

    public class EventTypes
    {
        public EventTypes()
        {
        }

        public EventTypes(bool isError, bool isWarning, bool isInformation, bool isSuccess, bool isFailure)
        {
            IsError = isError;
            IsWarning = isWarning;
            IsInformation = isInformation;
            IsSuccess = isSuccess;
            IsFailure = isFailure;
        }

        public bool IsError { get; set; }
        public bool IsWarning { get; set; }
        public bool IsInformation { get; set; }
        public bool IsSuccess { get; set; }
        public bool IsFailure { get; set; }
    }

    public class WindowsRuleCondition : RuleCondition
    {
        public string EventIds { get; set; } = "";
        public string Users { get; set; } = "";
        public string Category { get; set; } = "";
        public string Source { get; set; } = "";
        public string Computer { get; set; } = "";
        /// <summary>"" ignore, "1" refers to an administrator, "0" does not.</summary>
        public string EventRefersAdmin { get; set; } = "";
        public EventTypes Type { get; set; } = new EventTypes();
    }

    public class SyslogCondition : RuleCondition
    {
        public string Message { get; set; } = "";
        public string Process { get; set; } = "";
        public string Computer { get; set; } = "";
        /// <summary>-1 means any.</summary>
        public int Severity { get; set; } = -1;
        public int Facility { get; set; } = -1;
    }

    /// <summary>An advanced restriction as a rule condition stores it.</summary>
    public class WindowsFilterLine
    {
        public string FieldName { get; set; }
        public FieldType FieldType { get; set; }
        public FieldOperator FieldOperator { get; set; }
        public bool NotOperator { get; set; }
        public string StringValue { get; set; }
        public string DisplayValue { get; set; }
        public LineLinkOperator LineLinkOperator { get; set; }
        public int OpenedBracketsCount { get; set; }
        public int ClosedBracketsCount { get; set; }
    }

    /// <summary>The syslog dialog's holder for one facility or severity in its combo boxes.</summary>
    public class DSyslogRuleProperties
    {
        public class SyslogInfo
        {
            public string Name { get; set; }
            public int Value { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
