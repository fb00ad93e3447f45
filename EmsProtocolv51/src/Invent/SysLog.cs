/*
 * Collects log lines in one in-memory string; each WriteLine joins its values with spaces after a
 * local time stamp, kept until Clear.
 */
using System;

namespace Invent
{
    public static class SysLog
    {
        public static string Log { get; private set; } = "";

        public static void WriteLine(params string[] values)
        {
            var entry = $"[Invent][{DateTime.Now:HH:mm:ss.fff}] {string.Join(" ", values)}";
            Log += entry + "\n";
        }

        public static void Clear() => Log = "";
    }
}
