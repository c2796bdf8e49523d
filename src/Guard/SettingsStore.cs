using Resources;
using System;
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
        /// While set, Save reports success without writing, and WriteAtomically also returns
        /// without writing.
        /// </summary>
        private static bool isSaveSuspended;

        public static bool IsSaveSuspended
        {
            get
            {
                return SettingsStore.isSaveSuspended;
            }
            set
            {
                SettingsStore.isSaveSuspended = value;
            }
        }

        /// <summary>
        /// An environment variable, when set to anything non-blank, overrides the per-user
        /// LocalApplicationData location.
        /// </summary>
        public static string SettingsDirectory
        {
            get
            {
                string environmentVariable = Environment.GetEnvironmentVariable(StringTable.LazyString26());
                if (!string.IsNullOrWhiteSpace(environmentVariable))
                {
                    return environmentVariable;
                }
                return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringTable.LazyString110(), StringTable.LazyString111());
            }
        }

        public static string SettingsFilePath
        {
            get
            {
                return System.IO.Path.Combine(SettingsStore.SettingsDirectory, StringTable.LazyString112());
            }
        }

        public static AppSettings Load()
        {
            lock (SettingsStore.SyncRoot)
            {
                // Falls back to the backup file written by File.Replace when the main file is
                // missing or fails to parse; if both fail, defaults are returned.
                AppSettings settings = SettingsStore.ReadSettings(SettingsStore.SettingsFilePath) ?? SettingsStore.ReadSettings(SettingsStore.SettingsFilePath + StringTable.LazyString113());
                if (settings == null)
                {
                    settings = new AppSettings();
                }
                return settings;
            }
        }

        /// <summary>
        /// A null settings object or suspended saving still returns true; false means only that the
        /// write threw.
        /// </summary>
        public static bool Save(AppSettings settings)
        {
            if (settings == null || SettingsStore.IsSaveSuspended)
            {
                return true;
            }
            lock (SettingsStore.SyncRoot)
            {
                try
                {
                    string path = SettingsStore.SettingsFilePath;
                    string value = SettingsStore.Serializer.Serialize(settings);
                    SettingsStore.WriteAtomically(path, value, true);
                    return true;
                }
                catch (Exception ex)
                {
                    ErrorLog.LogException(StringTable.LazyString114(), ex);
                    return false;
                }
            }
        }

        private static AppSettings ReadSettings(string path)
        {
            try
            {
                if (!System.IO.File.Exists(path))
                {
                    return null;
                }
                return SettingsStore.Serializer.Deserialize<AppSettings>(System.IO.File.ReadAllText(path));
            }
            catch (Exception ex)
            {
                ErrorLog.LogException(StringTable.LazyString115() + path, ex);
                return null;
            }
        }

        /// <summary>
        /// Writes to a sibling temp file, flushes it to disk, then swaps it in, so a crash
        /// mid-write leaves the old settings file intact.
        /// </summary>
        private static void WriteAtomically(string path, string content, bool keepBackup)
        {
            if (SettingsStore.IsSaveSuspended)
            {
                return;
            }
            string directoryName = System.IO.Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directoryName))
            {
                System.IO.Directory.CreateDirectory(directoryName);
            }
            string text = path + StringTable.LazyString116();
            using (System.IO.FileStream fileStream = new System.IO.FileStream(text, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None))
            {
                using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(fileStream, new UTF8Encoding(false)))
                {
                    streamWriter.Write(content);
                    streamWriter.Flush();
                    // Flush(true) also flushes the OS buffers, so the temp file is durable before
                    // the replace.
                    fileStream.Flush(true);
                }
            }
            // File.Replace needs an existing target; on a first save or a failed replace, the old
            // file is deleted and the temp file moved in instead.
            if (System.IO.File.Exists(path) && SettingsStore.TryReplace(text, path, keepBackup))
            {
                return;
            }
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
            System.IO.File.Move(text, path);
        }

        private static bool TryReplace(string sourcePath, string targetPath, bool keepBackup)
        {
            try
            {
                // Passing true ignores metadata merge errors; the old file becomes the backup that
                // Load falls back to.
                System.IO.File.Replace(sourcePath, targetPath, (keepBackup ? (targetPath + StringTable.LazyString113()) : null), true);
                return true;
            }
            catch (System.IO.IOException ex)
            {
                ErrorLog.LogMessage(StringTable.LazyString117() + ex.GetType().Name);
                return false;
            }
            catch (UnauthorizedAccessException ex2)
            {
                ErrorLog.LogMessage(StringTable.LazyString118() + ex2.GetType().Name);
                return false;
            }
        }
    }
}
