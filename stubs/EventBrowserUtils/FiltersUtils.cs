// Stand-in for the event-browser library's FiltersUtils: deep copies of filters and filter lines.
using selmcrmi.FiltersSettings;

namespace EventBrowserUtils
{
    public static class FiltersUtils
    {
        public static Filter CloneFilter(Filter filter)
        {
            if (filter == null)
            {
                return null;
            }
            Filter result = new Filter();
            result.Lines = Filter.CloneLines(filter.Lines);
            return result;
        }

        public static FilterLine CloneFilterLine(FilterLine line)
        {
            return line == null ? null : line.Clone();
        }
    }
}
