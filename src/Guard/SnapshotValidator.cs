/*
 * Passes a snapshot's owner pid and start time to ProcessStartTime and counts only
 * ProcessState.Running as alive; a null snapshot is not running.
 */
using MeetGuard.Core;

namespace MeetGuard.Guard
{
    public static class SnapshotValidator
    {
        public static bool IsSnapshotOwnerRunning(MicrophoneRecoverySnapshot snapshot)
        {
            return snapshot != null && IsRunningState(ProcessStartTime.GetProcessState(snapshot.OwnerPid, snapshot.OwnerStartUtc));
        }

        public static bool IsRunningState(ProcessState liveness)
        {
            return liveness == ProcessState.Running;
        }
    }
}
