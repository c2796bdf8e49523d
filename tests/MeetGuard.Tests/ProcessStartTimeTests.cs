using System;
using System.Diagnostics;
using MeetGuard.Guard;
using Xunit;

namespace MeetGuard.Tests
{
    public class ProcessStartTimeTests
    {
        [Fact]
        public void GetProcessStateTellsThisProcessFromAnEndedOne()
        {
            int pid = Process.GetCurrentProcess().Id;
            DateTime started = ProcessStartTime.GetCurrentStartTime();

            Assert.Equal(ProcessState.Running, ProcessStartTime.GetProcessState(pid, started));
            // A start time other than the recorded one counts as ended, so a reused pid is not
            // taken for this process.
            Assert.Equal(ProcessState.Ended, ProcessStartTime.GetProcessState(pid, started.AddMinutes(-1)));
            Assert.Equal(ProcessState.Ended, ProcessStartTime.GetProcessState(0, started));
        }
    }
}
