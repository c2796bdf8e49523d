/*
 * Describes one microphone mute session for recovery: device, session id, prior mute state, device
 * list, and the owning process's id and start time.
 */
using System;
using System.Collections.Generic;
using MeetGuard.Guard;

namespace MeetGuard.Core
{
    public sealed class MicrophoneRecoverySnapshot
    {
        public string DeviceId { get; set; }
        public string SessionId { get; set; }
        public bool WasMuted { get; set; }
        public List<AudioDevice> Devices { get; set; }
        public int OwnerPid { get; set; }
        public DateTime OwnerStartUtc { get; set; }
        public DateTime CreatedUtc { get; set; }
    }
}
