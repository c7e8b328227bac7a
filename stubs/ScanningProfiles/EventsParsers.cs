// Stand-in for the scanning-profiles library's event parsers: they turn the filter dialogs' text
// fields into filter lines. Each Add call makes one group (its parts joined by OR, bracketed when
// there are several); the groups are joined by AND.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using selmcrmi.FiltersSettings;

namespace ScanningProfiles
{
    public abstract class EventsParser
    {
        private static readonly Regex s_idTerm = new Regex(@"^(\d+)(?:\s*-\s*(\d+))?$");
        private readonly List<FilterLine> m_lines = new List<FilterLine>();

        /// <summary>The lines built so far replace the lines of current (a new filter if null).</summary>
        public Filter GetFilter(Filter current)
        {
            Filter result = current ?? new Filter();
            result.Lines = Filter.CloneLines(m_lines);
            return result;
        }

        public void AddComputers(string computers)
        {
            AddTextList("computer", computers, false);
        }

        public void AddExtended(List<WindowsFilterLine> lines)
        {
            List<FilterLine> group = new List<FilterLine>();
            if (lines != null)
            {
                foreach (WindowsFilterLine line in lines)
                {
                    group.Add(WindowsEventsParser.GetExtendedFilterLine(line));
                }
            }
            if (group.Count > 0)
            {
                if (group.Count > 1)
                {
                    group[0].OpenedBracketsCount++;
                    group[group.Count - 1].ClosedBracketsCount++;
                }
                group[group.Count - 1].LineLinkOperator = LineLinkOperator.And;
                m_lines.AddRange(group);
            }
        }

        /// <summary>
        /// A list of numbers and ranges ("4624, 4625; 500-510") for a numeric field. Anything else
        /// in the list throws a FormatException.
        /// </summary>
        protected void AddNumberList(string field, string list)
        {
            List<List<FilterLine>> terms = new List<List<FilterLine>>();
            List<string> single = new List<string>();
            foreach (string token in Split(list, ",;"))
            {
                Match match = s_idTerm.Match(token);
                if (!match.Success)
                {
                    throw new FormatException("Invalid value in the list: " + token);
                }
                long from = long.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
                if (!match.Groups[2].Success)
                {
                    single.Add(from.ToString(CultureInfo.InvariantCulture));
                    continue;
                }
                long to = long.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
                if (to < from)
                {
                    throw new FormatException("Invalid range in the list: " + token);
                }
                FilterLine low = NewLine(field, FieldType.number, FieldOperator.Greater_Than, (from - 1).ToString(CultureInfo.InvariantCulture));
                FilterLine high = NewLine(field, FieldType.number, FieldOperator.Less_Than, (to + 1).ToString(CultureInfo.InvariantCulture));
                low.OpenedBracketsCount = 1;
                high.ClosedBracketsCount = 1;
                terms.Add(new List<FilterLine> { low, high });
            }
            if (single.Count == 1)
            {
                terms.Insert(0, new List<FilterLine> { NewLine(field, FieldType.number, FieldOperator.Equal, single[0]) });
            }
            else if (single.Count > 1)
            {
                terms.Insert(0, new List<FilterLine> { NewLine(field, FieldType.number, FieldOperator.InTheList, string.Join(",", single.ToArray())) });
            }
            AddGroup(terms);
        }

        /// <summary>
        /// A comma-separated list of texts. A text with * or ? is matched as a pattern; with
        /// contains set every text is matched anywhere in the field.
        /// </summary>
        protected void AddTextList(string field, string list, bool contains)
        {
            List<List<FilterLine>> terms = new List<List<FilterLine>>();
            foreach (string token in Split(list, ","))
            {
                bool pattern = token.IndexOfAny(new char[] { '*', '?' }) >= 0;
                if (pattern || contains)
                {
                    string value = token.Replace('*', '%').Replace('?', '_');
                    if (contains)
                    {
                        value = "%" + value + "%";
                    }
                    terms.Add(new List<FilterLine> { NewLine(field, FieldType.@string, FieldOperator.Like, value) });
                }
                else
                {
                    terms.Add(new List<FilterLine> { NewLine(field, FieldType.@string, FieldOperator.Equal, token) });
                }
            }
            AddGroup(terms);
        }

        protected void AddValue(string field, FieldType type, string value)
        {
            AddGroup(new List<List<FilterLine>> { new List<FilterLine> { NewLine(field, type, FieldOperator.Equal, value) } });
        }

        protected void AddValues(string field, List<int> values)
        {
            if (values.Count == 1)
            {
                AddValue(field, FieldType.number, values[0].ToString(CultureInfo.InvariantCulture));
            }
            else if (values.Count > 1)
            {
                List<string> texts = values.ConvertAll(v => v.ToString(CultureInfo.InvariantCulture));
                AddGroup(new List<List<FilterLine>> { new List<FilterLine> { NewLine(field, FieldType.number, FieldOperator.InTheList, string.Join(",", texts.ToArray())) } });
            }
        }

        private void AddGroup(List<List<FilterLine>> terms)
        {
            if (terms.Count == 0)
            {
                return;
            }
            List<FilterLine> group = new List<FilterLine>();
            foreach (List<FilterLine> term in terms)
            {
                for (int i = 0; i < term.Count - 1; i++)
                {
                    term[i].LineLinkOperator = LineLinkOperator.And;
                }
                term[term.Count - 1].LineLinkOperator = LineLinkOperator.Or;
                group.AddRange(term);
            }
            if (terms.Count > 1)
            {
                group[0].OpenedBracketsCount++;
                group[group.Count - 1].ClosedBracketsCount++;
            }
            group[group.Count - 1].LineLinkOperator = LineLinkOperator.And;
            m_lines.AddRange(group);
        }

        private static FilterLine NewLine(string field, FieldType type, FieldOperator op, string value)
        {
            FilterLine line = new FilterLine();
            line.FieldName = field;
            line.FieldType = type;
            line.FieldOperator = op;
            line.StringValue = value;
            return line;
        }

        private static List<string> Split(string list, string separators)
        {
            List<string> result = new List<string>();
            foreach (string part in (list ?? "").Split(separators.ToCharArray()))
            {
                if (part.Trim().Length > 0)
                {
                    result.Add(part.Trim());
                }
            }
            return result;
        }
    }

    public class WindowsEventsParser : EventsParser
    {
        public void AddEvents(string events)
        {
            AddNumberList("event_id", events);
        }

        public void AddCategories(string categories)
        {
            AddTextList("category", categories, false);
        }

        public void AddSources(string sources)
        {
            AddTextList("source", sources, false);
        }

        public void AddUsers(string users)
        {
            AddTextList("user_name", users, false);
        }

        /// <summary>The checked types by their Windows event type codes; none checked means any.</summary>
        public void AddEventTypes(EventTypes types)
        {
            List<int> codes = new List<int>();
            if (types.IsError) codes.Add(1);
            if (types.IsWarning) codes.Add(2);
            if (types.IsInformation) codes.Add(4);
            if (types.IsSuccess) codes.Add(8);
            if (types.IsFailure) codes.Add(16);
            AddValues("event_type", codes);
        }

        /// <summary>"" ignores the setting; "1" or "0" asks for events that do or do not refer to an administrator.</summary>
        public void AddEventRefersAdmin(string refersAdmin)
        {
            if (!string.IsNullOrEmpty(refersAdmin))
            {
                AddValue("refers_admin", FieldType.number, refersAdmin);
            }
        }

        public static FilterLine GetExtendedFilterLine(WindowsFilterLine line)
        {
            FilterLine result = new FilterLine();
            result.FieldName = line.FieldName;
            result.FieldType = line.FieldType;
            result.FieldOperator = line.FieldOperator;
            result.NotOperator = line.NotOperator;
            result.StringValue = line.StringValue;
            result.DisplayValue = line.DisplayValue;
            result.LineLinkOperator = line.LineLinkOperator;
            result.OpenedBracketsCount = line.OpenedBracketsCount;
            result.ClosedBracketsCount = line.ClosedBracketsCount;
            return result;
        }

        public static WindowsFilterLine GetExtendedFilterLine(FilterLine line)
        {
            WindowsFilterLine result = new WindowsFilterLine();
            result.FieldName = line.FieldName;
            result.FieldType = line.FieldType;
            result.FieldOperator = line.FieldOperator;
            result.NotOperator = line.NotOperator;
            result.StringValue = line.StringValue;
            result.DisplayValue = line.DisplayValue;
            result.LineLinkOperator = line.LineLinkOperator;
            result.OpenedBracketsCount = line.OpenedBracketsCount;
            result.ClosedBracketsCount = line.ClosedBracketsCount;
            return result;
        }
    }

    public class SyslogEventsParser : EventsParser
    {
        public void AddMessages(string messages)
        {
            AddTextList("message", messages, true);
        }

        public void AddProcesses(string processes)
        {
            AddTextList("process", processes, false);
        }

        /// <summary>-1 means any severity.</summary>
        public void AddSeverity(int severity)
        {
            if (severity != -1)
            {
                AddValue("severity", FieldType.number, severity.ToString(CultureInfo.InvariantCulture));
            }
        }

        public void AddFacility(int facility)
        {
            if (facility != -1)
            {
                AddValue("facility", FieldType.number, facility.ToString(CultureInfo.InvariantCulture));
            }
        }
    }
}
