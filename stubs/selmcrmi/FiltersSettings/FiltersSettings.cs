// Stand-in for the settings library's filter model (selmcrmi.FiltersSettings): the filter lines
// a job keeps for each log type, kept XmlSerializer-friendly because jobs are stored as XML.
using System.Collections.Generic;
using System.Text;

namespace selmcrmi.FiltersSettings
{
    public enum FieldOperator
    {
        Equal,
        Greater_Than,
        Less_Than,
        InTheList,
        Like
    }

    public enum FieldType
    {
        @string,
        number,
        date
    }

    public enum LineLinkOperator
    {
        And,
        Or
    }

    public class FilterLine
    {
        private string m_displayValue;

        public string FieldName { get; set; }
        public FieldType FieldType { get; set; }
        public FieldOperator FieldOperator { get; set; }
        public bool NotOperator { get; set; }
        public string StringValue { get; set; }
        public LineLinkOperator LineLinkOperator { get; set; }
        public int OpenedBracketsCount { get; set; }
        public int ClosedBracketsCount { get; set; }

        /// <summary>The text shown for the value; the stored value unless set apart.</summary>
        public string DisplayValue
        {
            get { return m_displayValue ?? StringValue; }
            set { m_displayValue = value; }
        }

        public FilterLine Clone()
        {
            return (FilterLine)MemberwiseClone();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append('(', OpenedBracketsCount);
            sb.Append(FieldName).Append(' ').Append(OperatorText()).Append(' ');
            sb.Append(FieldOperator == FieldOperator.InTheList ? "(" + DisplayValue + ")" : "'" + DisplayValue + "'");
            sb.Append(')', ClosedBracketsCount);
            return sb.ToString();
        }

        private string OperatorText()
        {
            switch (FieldOperator)
            {
                case FieldOperator.Greater_Than:
                    return NotOperator ? "<=" : ">";
                case FieldOperator.Less_Than:
                    return NotOperator ? ">=" : "<";
                case FieldOperator.InTheList:
                    return NotOperator ? "NOT IN" : "IN";
                case FieldOperator.Like:
                    return NotOperator ? "NOT LIKE" : "LIKE";
                default:
                    return NotOperator ? "<>" : "=";
            }
        }
    }

    /// <summary>A list of filter lines; Lines is the list itself, for callers that index it.</summary>
    public class FilterLineCollection : List<FilterLine>
    {
        public FilterLineCollection()
        {
        }

        public FilterLineCollection(IEnumerable<FilterLine> lines) : base(lines)
        {
        }

        public FilterLineCollection Lines
        {
            get { return this; }
        }
    }

    public class Filter
    {
        public FilterLineCollection Lines { get; set; } = new FilterLineCollection();

        /// <summary>Deep copy of the lines, so editing the copy leaves the source alone.</summary>
        public static FilterLineCollection CloneLines(List<FilterLine> lines)
        {
            FilterLineCollection result = new FilterLineCollection();
            if (lines != null)
            {
                foreach (FilterLine line in lines)
                {
                    result.Add(line == null ? null : line.Clone());
                }
            }
            return result;
        }

        /// <summary>The whole condition as one line of text: lines joined by their AND/OR.</summary>
        public string GetDisplayValue()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Lines.Count; i++)
            {
                if (Lines[i] == null)
                {
                    continue;
                }
                if (sb.Length > 0)
                {
                    sb.Append(Lines[i - 1] != null && Lines[i - 1].LineLinkOperator == LineLinkOperator.Or ? " OR " : " AND ");
                }
                sb.Append(Lines[i].ToString());
            }
            return sb.ToString();
        }
    }
}
