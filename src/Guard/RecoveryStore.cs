/*
 * Persists a single microphone recovery snapshot as JSON in the settings directory. Save writes a
 * temporary file named after the session id, then replaces the stored file with it or moves it
 * into place. Load reads the snapshot back, and Clear deletes it only when the session matches. An
 * in-process lock guards these calls, and AcquireLock hands out a named system mutex for
 * coordination across processes, which is released by disposing the returned object.
 */
using System;
using System.IO;
using System.Threading;
using System.Web.Script.Serialization;
using MeetGuard.Core;

namespace MeetGuard.Guard
{
    public static class RecoveryStore
    {
        private static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer();
        private static readonly object Sync = new object();
        private static readonly Mutex CrossProcessLock = new Mutex(false, Resources.StringTable.LazyString211());

        /// <summary>
        /// Releases the mutex at most once; ReleaseMutex has to run on the thread that acquired it.
        /// </summary>
        private sealed class MutexReleaser : IDisposable { private readonly Mutex _mutex; private bool _disposed; internal MutexReleaser(Mutex mutex) { _mutex = mutex; } public void Dispose() { if (_disposed) return; _disposed = true; _mutex.ReleaseMutex(); } }

        public static IDisposable AcquireLock()
        {
            // Waits with no timeout. An AbandonedMutexException still grants ownership, so a
            // releaser is returned after logging.
            try { CrossProcessLock.WaitOne(); }
            catch (AbandonedMutexException) { ErrorLog.LogMessage(Resources.StringTable.LazyString206()); return new MutexReleaser(CrossProcessLock); }
            return new MutexReleaser(CrossProcessLock);
        }

        public static string FilePath { get { return Path.Combine(SettingsStore.SettingsDirectory, Resources.StringTable.LazyString205()); } }

        public static bool Save(MicrophoneRecoverySnapshot snapshot)
        {
            if (snapshot == null) return false;
            lock (Sync)
            {
                try
                {
                    string directory = Path.GetDirectoryName(FilePath);
                    if (!string.IsNullOrEmpty(directory)) Directory.CreateDirectory(directory);
                    // The temporary name includes the session id, so saves for different sessions
                    // write to different temporary files.
                    string tmp = FilePath + Resources.StringTable.LazyString207() + snapshot.SessionId + Resources.StringTable.LazyString116();
                    File.WriteAllText(tmp, Serializer.Serialize(snapshot), new System.Text.UTF8Encoding(false));
                    if (File.Exists(FilePath)) File.Replace(tmp, FilePath, null, true);
                    else File.Move(tmp, FilePath);
                    return true;
                }
                catch (Exception ex)
                {
                    ErrorLog.LogException(Resources.StringTable.LazyString208(), ex);
                    return false;
                }
            }
        }

        public static MicrophoneRecoverySnapshot Load()
        {
            lock (Sync)
            {
                try
                {
                    // A missing file returns null. Unreadable content or bad JSON also returns
                    // null, after logging.
                    if (!File.Exists(FilePath)) return null;
                    return Serializer.Deserialize<MicrophoneRecoverySnapshot>(File.ReadAllText(FilePath));
                }
                catch (Exception ex)
                {
                    ErrorLog.LogException(Resources.StringTable.LazyString209(), ex);
                    return null;
                }
            }
        }

        public static void Clear(string sessionId)
        {
            lock (Sync)
            {
                try
                {
                    MicrophoneRecoverySnapshot snapshot = Load();
                    if (snapshot == null) return;
                    // A null or empty sessionId deletes any snapshot; otherwise a snapshot from a
                    // different session is left in place.
                    if (!string.IsNullOrEmpty(sessionId) && !string.Equals(snapshot.SessionId, sessionId, StringComparison.Ordinal)) return;
                    File.Delete(FilePath);
                }
                catch (Exception ex)
                {
                    ErrorLog.LogException(Resources.StringTable.LazyString210(), ex);
                }
            }
        }
    }
}
