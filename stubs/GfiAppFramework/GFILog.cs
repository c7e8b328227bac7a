// Stand-in for the console's logger GFILog: writes each entry to the same log file as LANDETROLog.
using System;

public static class GFILog
{
    public static void LogInfo(string format, params object[] args) { LANDETROLog.Write("INFO", format, args); }
    public static void LogError(string format, params object[] args) { LANDETROLog.Write("ERROR", format, args); }
    public static void LogException(Exception x) { LANDETROLog.Write("EXCEPTION", "{0}", new object[] { x }); }
}
