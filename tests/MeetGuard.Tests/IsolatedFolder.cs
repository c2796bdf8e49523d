using System;
using System.IO;
using MeetGuard.Core;
using MeetGuard.Guard;
using Xunit;

// The program keeps its settings, snapshot and microphone state in static places, so tests run
// one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MeetGuard.Tests
{
    /// <summary>
    /// Points LocalApplicationData (XDG_DATA_HOME under Mono) at a new temporary folder for each
    /// test, so the settings, log and recovery snapshot go there, and starts with the microphone
    /// unmuted.
    /// </summary>
    public abstract class IsolatedFolder : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        protected IsolatedFolder()
        {
            Directory.CreateDirectory(_folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _folder);
            SettingsStore.IsSaveSuspended = false;
            using (var microphone = new MuteController())
            {
                microphone.SetMicrophoneMuted(new MicrophoneSession { Devices = { new AudioDevice { Id = microphone.CurrentDeviceId } } }, false);
            }
        }

        public void Dispose()
        {
            SettingsStore.IsSaveSuspended = false;
            Directory.Delete(_folder, true);
        }
    }
}
