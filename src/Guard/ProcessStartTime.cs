using System;
using System.Diagnostics;
using System.Globalization;
using Resources;

namespace MeetGuard.Guard
{
    public enum ProcessState
    {
        Running = 0,
        Ended = 1,
        Unknown = 2,
    }

    // Decides whether a recorded process ID still refers to the same process instance,
    // by comparing the live process's start time with the recorded one.
    public static class ProcessStartTime
    {
        // How close, in seconds, a process's start time must be to the recorded start time
        // for both to be treated as the same process.
        public const double SessionMatchToleranceSeconds = 2.0;

        /// <summary>
        /// Unknown reports false here, the same as Ended.
        /// </summary>
        public static bool IsRunningSince(int pid, DateTime recordedStartTimeUtc)
        {
            return GetProcessState(pid, recordedStartTimeUtc) == ProcessState.Running;
        }

        // Resolves the recorded PID against the current process table.
        public static ProcessState GetProcessState(int pid, DateTime recordedStartTimeUtc)
        {
            // Zero and negative IDs are treated as ended without querying the process table.
            if (pid <= 0)
            {
                return ProcessState.Ended;
            }

            try
            {
                using (Process process = Process.GetProcessById(pid))
                {
                    DateTime processStart = process.StartTime;
                    // Both sides are converted to UTC so a recorded value of Local or Unspecified
                    // kind still compares in the same frame; a PID reused by a later process fails
                    // the tolerance check.
                    TimeSpan delta = processStart.ToUniversalTime() - recordedStartTimeUtc.ToUniversalTime();
                    // Strict less-than: a difference of exactly 2.0 seconds counts as a different
                    // instance, and 1.5 seconds in either direction counts as the same one.
                    return Math.Abs(delta.TotalSeconds) < SessionMatchToleranceSeconds
                        ? ProcessState.Running
                        : ProcessState.Ended;
                }
            }
            catch (ArgumentException)
            {
                // The process does not exist.
                return ProcessState.Ended;
            }
            catch (InvalidOperationException)
            {
                // The process has exited.
                return ProcessState.Ended;
            }
            catch (Exception exception)
            {
                // Any other failure, such as being denied access to the start time, yields Unknown
                // rather than Ended, so callers cannot treat it as proof the process is gone.
                ErrorLog.LogMessage(StringTable.LazyString212() + exception.GetType().Name);
                return ProcessState.Unknown;
            }
        }

        // Start time of the current process, in UTC.
        public static DateTime GetCurrentStartTime()
        {
            DateTime startTime;
            using (Process process = Process.GetCurrentProcess())
            {
                startTime = process.StartTime;
                // Converted before disposal so the returned value is always UTC.
                startTime = startTime.ToUniversalTime();
            }

            return startTime;
        }

        // Serializes a start time in a stable round-trip format.
        public static string FormatUtcTimestamp(DateTime startTimeUtc)
        {
            // The input is converted again, so a local time passed in is serialized as its UTC
            // equivalent.
            return startTimeUtc.ToUniversalTime().ToString(StringTable.LazyString158(), CultureInfo.InvariantCulture);
        }
    }
}
