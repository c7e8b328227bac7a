// Stand-in for the outside logging library's LANDETROLog: writes each entry to a log file.
using System;
using System.IO;

public static class LANDETROLog
{
    static readonly object sync = new object();

    /// <summary>The log file: LogFile if set, else landetro.log in the data folder.</summary>
    public static string LogFile;

    public static void LogInfo(string format, params object[] args) { Write("INFO", format, args); }
    public static void LogWarning(string format, params object[] args) { Write("WARNING", format, args); }
    public static void LogError(string format, params object[] args) { Write("ERROR", format, args); }
    public static void LogException(Exception x) { Write("EXCEPTION", "{0}", new object[] { x }); }

    internal static void Write(string level, string format, object[] args)
    {
        string text = args == null || args.Length == 0 ? format : string.Format(format, args);
        string file = LogFile ?? Path.Combine(selmcrmi.GlobalConfig.Folder, "landetro.log");
        lock (sync)
            File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}: {2}{3}", DateTime.Now, level, text, Environment.NewLine));
    }
}
