/*
 * Mutable record of one microphone session: the known devices, the chosen device and session IDs,
 * and the WasMuted flag.
 */
using System.Collections.Generic;
using MeetGuard.Guard;

namespace MeetGuard.Core
{
    public sealed class MicrophoneSession
    {
        public List<AudioDevice> Devices { get; set; } = new List<AudioDevice>();

        public string DeviceId { get; set; }

        public string SessionId { get; set; }

        public bool WasMuted { get; set; }
    }
}
