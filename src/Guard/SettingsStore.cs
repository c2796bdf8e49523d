/*
 * Loads and saves AppSettings as one JSON file, with a shared JavaScriptSerializer and a single
 * lock so that loads and saves never interleave. Load tries the main file, then the backup path
 * that File.Replace fills during saves, then falls back to defaults, so it never returns null.
 * Save writes a temp file first and swaps it in, keeping the previous file as that backup. While
 * IsSaveSuspended is set, every save writes nothing yet still reports success.
 */
using Resources;
using System;
using System.IO;
using System.Text;
using System.Web.Script.Serialization;
using MeetGuard.Core;

namespace MeetGuard.Guard
{
    public static class SettingsStore
    {
        private static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer();

        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Save returns true without writing while this is true, and WriteAtomically checks it
        /// again inside the lock.
        /// </summary>
        public static bool IsSaveSuspended { get; set; }

        public static string SettingsDirectory
        {
            get
            {
                // An environment variable with a non-blank value replaces the default folder under
                // the user's local application data.
                string overrideDirectory = Environment.GetEnvironmentVariable(StringTable.LazyString26());
                if (!string.IsNullOrWhiteSpace(overrideDirectory))
                {
                    return overrideDirectory;
                }
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringTable.LazyString110(), StringTable.LazyString111());
            }
        }

        public static string SettingsFilePath
        {
            get
            {
                return Path.Combine(SettingsDirectory, StringTable.LazyString112());
            }
        }

        public static AppSettings Load()
        {
            lock (SyncRoot)
            {
                // ReadSettings returns null for a missing, unreadable or malformed file. Load then
                // moves on to the backup, and after that to a fresh AppSettings with default
                // values.
                AppSettings settings = ReadSettings(SettingsFilePath) ?? ReadSettings(SettingsFilePath + StringTable.LazyString113());
                if (settings == null)
                {
                    settings = new AppSettings();
                }
                return settings;
            }
        }

        public static bool Save(AppSettings settings)
        {
            // A null settings object reports success, the same as a suspended save, so callers
            // cannot tell either case from a real write.
            if (settings == null || IsSaveSuspended)
            {
                return true;
            }
            lock (SyncRoot)
            {
                try
                {
                    WriteAtomically(SettingsFilePath, Serializer.Serialize(settings), true);
                    return true;
                }
                catch (Exception ex)
                {
                    // Write failures are logged and returned as false rather than thrown, so
                    // callers must check the result.
                    ErrorLog.LogException(StringTable.LazyString114(), ex);
                    return false;
                }
            }
        }

        private static AppSettings ReadSettings(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return null;
                }
                // Any exception, whether a read error or bad JSON, is logged with the path and
                // turned into null so the caller can try the next source.
                return Serializer.Deserialize<AppSettings>(File.ReadAllText(path));
            }
            catch (Exception ex)
            {
                ErrorLog.LogException(StringTable.LazyString115() + path, ex);
                return null;
            }
        }

        /// <summary>
        /// Writes through a temp file so that an interrupted write leaves the old settings file
        /// whole. The content is flushed to disk before the temp file takes the target's place.
        /// When the target does not exist yet, or File.Replace fails, the target is deleted and the
        /// temp file is moved in, which leaves a short moment with no file at the path.
        /// </summary>
        private static void WriteAtomically(string path, string content, bool keepBackup)
        {
            if (IsSaveSuspended)
            {
                return;
            }
            string directoryName = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }
            string tempPath = path + StringTable.LazyString116();
            using (FileStream fileStream = new FileStream(tempPath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter streamWriter = new StreamWriter(fileStream, new UTF8Encoding(false)))
                {
                    streamWriter.Write(content);
                    streamWriter.Flush();
                    // Flush(true) also flushes the operating system's buffers to disk, not only
                    // the stream's, before the swap happens.
                    fileStream.Flush(true);
                }
            }
            if (File.Exists(path) && TryReplace(tempPath, path, keepBackup))
            {
                return;
            }
            // This fallback is reached for a first save, when there is no target, or after
            // TryReplace has logged a failure.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            File.Move(tempPath, path);
        }

        private static bool TryReplace(string sourcePath, string targetPath, bool keepBackup)
        {
            try
            {
                // File.Replace moves the old target to the backup path and puts the source in its
                // place. Passing true ignores errors from merging file metadata.
                File.Replace(sourcePath, targetPath, keepBackup ? targetPath + StringTable.LazyString113() : null, true);
                return true;
            }
            catch (IOException ex)
            {
                // Only I/O and access errors are caught here. They return false, which sends
                // WriteAtomically to its delete-and-move fallback. Only the exception type name is
                // logged.
                ErrorLog.LogMessage(StringTable.LazyString117() + ex.GetType().Name);
                return false;
            }
            catch (UnauthorizedAccessException ex)
            {
                ErrorLog.LogMessage(StringTable.LazyString118() + ex.GetType().Name);
                return false;
            }
        }
    }
}
