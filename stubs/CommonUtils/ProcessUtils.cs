// Stand-in for the UI library's ProcessUtils: whether a process of that name runs on this machine.
using System.Diagnostics;

namespace CommonUtils
{
    public static class ProcessUtils
    {
        public static bool IsProcessRuning(string processName)
        {
            Process[] processes = Process.GetProcessesByName(processName);
            foreach (Process process in processes)
                process.Dispose();
            return processes.Length > 0;
        }
    }
}
