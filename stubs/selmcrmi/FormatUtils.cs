// Stand-in for the settings library's FormatUtils: the date formats the console shows dates in.
namespace selmcrmi
{
    public static class FormatUtils
    {
        public const string DateFormatLong = "yyyy-MM-dd HH:mm:ss";
        public const string DateFormatShort = "yyyy-MM-dd";
    }
}
