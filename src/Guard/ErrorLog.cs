/*
 * Appends timestamped log lines to a file in the settings directory, whose name is built from the
 * current local time through a stored pattern. LogMessage and LogException both go through Write,
 * which adds a level and an optional exception and falls back to standard error on I/O or access
 * failures.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace MeetGuard.Guard
{
    public static class ErrorLog
    {
        private static readonly object _sync = new object();

        public static void LogMessage(string message)
        {
            Write(Resources.StringTable.LazyString180(), message, null);
        }

        public static void LogException(string message, Exception ex)
        {
            Write(Resources.StringTable.LazyString181(), message, ex);
        }

        private static void Write(string level, string message, Exception ex)
        {
            // While settings saving is suspended, nothing is written, not even to standard error.
            if (SettingsStore.IsSaveSuspended) return;
            // Only IOException and UnauthorizedAccessException are caught, so other exceptions
            // reach the caller.
            try
            {
                // The lock keeps concurrent writers within this process from interleaving lines.
                // It does not coordinate with other processes.
                lock (_sync)
                {
                    Directory.CreateDirectory(SettingsStore.SettingsDirectory);
                    string file = Path.Combine(SettingsStore.SettingsDirectory, Resources.StringTable.LazyString182() + DateTime.Now.ToString(Resources.StringTable.LazyString183(), CultureInfo.InvariantCulture) + Resources.StringTable.LazyString184());
                    string text = DateTime.Now.ToString(Resources.StringTable.LazyString185(), CultureInfo.InvariantCulture) + Resources.StringTable.LazyString186() + level + Resources.StringTable.LazyString187() + message;
                    // The exception is appended through its ToString, which includes its type,
                    // message and stack trace.
                    if (ex != null) text += Resources.StringTable.LazyString188() + ex;
                    // The text is written as UTF-8 without a byte order mark.
                    File.AppendAllText(file, text + Environment.NewLine, new UTF8Encoding(false));
                }
            }
            catch (IOException) { Console.Error.WriteLine(Resources.StringTable.LazyString189() + message); }
            catch (UnauthorizedAccessException) { Console.Error.WriteLine(Resources.StringTable.LazyString190() + message); }
        }
    }
}
