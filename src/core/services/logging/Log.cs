/*
 * Appends timestamped, level-tagged lines to connect.log in a Landera folder under local
 * application data.
 */
using System;
using System.IO;

namespace draterex.core.services.logging
{
    /// <summary>
    /// Writes timestamped lines to a log file under the user's local application data.
    /// </summary>
    public static class Log
    {
        public static string LoggerFullFilePath { get; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Landera", "connect.log");

        static readonly object _lock = new object();

        public static void Start(string message)
        {
            // Write appends without creating folders, so on a fresh machine Start must be the
            // first call.
            Directory.CreateDirectory(Path.GetDirectoryName(LoggerFullFilePath));
            Write("START", message);
        }

        public static void Debug(string message)
        {
            Write("DEBUG", message);
        }

        public static void Error(Exception e)
        {
            Write("ERROR", e.ToString());
        }

        static void Write(string level, string message)
        {
            // A line looks like "yyyy-MM-dd HH:mm:ss.fff DEBUG text" in local time. The lock keeps
            // concurrent writers in this process from interleaving their appends.
            lock (_lock)
            {
                File.AppendAllText(LoggerFullFilePath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level} {message}{Environment.NewLine}");
            }
        }
    }
}
