using System;
using System.Collections.Generic;
using System.Threading;
using MeetGuard.Core;

namespace MeetGuard.Guard
{
    /// <summary>
    /// Puts the microphone back after a run that muted it ended without restoring it: at start-up,
    /// and from the watchdog once the process it watches has ended.
    /// </summary>
    public static class MuteRecovery
    {
        private const int OwnerPollMilliseconds = 1000;
        private const int RetryAfterFailureMilliseconds = 5000;

        /// <summary>
        /// False only when a snapshot left by an ended run could not be restored.
        /// </summary>
        public static bool IsSafeToResume()
        {
            // The watchdog and a start-up recovery take turns over the same snapshot.
            using (RecoveryStore.AcquireLock())
            {
                MicrophoneRecoverySnapshot snapshot = RecoveryStore.Load();
                if (snapshot == null || SnapshotValidator.IsSnapshotOwnerRunning(snapshot)) return true;
                return TryRestore(snapshot);
            }
        }

        public static void MonitorOwner(int ownerPid, DateTime ownerStartUtc)
        {
            // Unknown keeps waiting: only an owner known to have ended is taken as gone.
            while (ProcessStartTime.GetProcessState(ownerPid, ownerStartUtc) != ProcessState.Ended)
            {
                Thread.Sleep(OwnerPollMilliseconds);
            }
            // A failed restore is tried again until it succeeds or the snapshot is gone.
            while (!IsSafeToResume())
            {
                Thread.Sleep(RetryAfterFailureMilliseconds);
            }
        }

        private static bool TryRestore(MicrophoneRecoverySnapshot snapshot)
        {
            try
            {
                using (MuteController microphone = new MuteController())
                {
                    // Restoring the session clears its snapshot.
                    microphone.RestoreMicrophone(new MicrophoneSession
                    {
                        DeviceId = snapshot.DeviceId,
                        SessionId = snapshot.SessionId,
                        WasMuted = snapshot.WasMuted,
                        Devices = snapshot.Devices ?? new List<AudioDevice>()
                    });
                }
                ErrorLog.LogMessage(nameof(MuteRecovery) + ' ' + snapshot.SessionId);
                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.LogException(nameof(MuteRecovery), ex);
                return false;
            }
        }
    }
}
