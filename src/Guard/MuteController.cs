using System;
using System.IO;
using System.Runtime.InteropServices;
using MeetGuard.Core;
using NAudio.CoreAudioApi;

namespace MeetGuard.Guard
{
    /// <summary>
    /// The real microphone, through Windows Core Audio. A session mutes every active capture
    /// endpoint that is not muted yet, after a recovery snapshot of it is saved, and restoring the
    /// session unmutes those endpoints and clears the snapshot.
    /// </summary>
    public sealed class MuteController : IMicrophoneService, IDisposable
    {
        private readonly MMDeviceEnumerator _enumerator = new MMDeviceEnumerator();

        public bool IsMuted
        {
            get { using (MMDevice device = DefaultDevice()) return device.AudioEndpointVolume.Mute; }
        }

        public string CurrentDeviceId
        {
            get { using (MMDevice device = DefaultDevice()) return device.ID; }
        }

        public MicrophoneSession MuteCurrentCommunicationsDevice()
        {
            MicrophoneSession session = new MicrophoneSession { SessionId = Guid.NewGuid().ToString(Resources.StringTable.LazyString269()) };
            // With no default communications endpoint this throws, and the engine goes to Error.
            using (MMDevice defaultDevice = DefaultDevice())
            {
                session.DeviceId = defaultDevice.ID;
                session.WasMuted = defaultDevice.AudioEndpointVolume.Mute;
            }
            foreach (MMDevice device in _enumerator.EnumerateAudioEndPoints(DataFlow.Capture, DeviceState.Active))
            {
                using (device)
                {
                    // Endpoints muted already are left out, so restoring the session leaves them
                    // muted.
                    if (!device.AudioEndpointVolume.Mute) session.Devices.Add(new AudioDevice { Id = device.ID, IsDefault = device.ID == session.DeviceId });
                }
            }
            // The snapshot is saved before anything is muted, so a crash can always be undone;
            // when it cannot be saved nothing is muted.
            MicrophoneRecoverySnapshot snapshot = new MicrophoneRecoverySnapshot
            {
                DeviceId = session.DeviceId,
                SessionId = session.SessionId,
                WasMuted = session.WasMuted,
                Devices = session.Devices,
                OwnerPid = System.Diagnostics.Process.GetCurrentProcess().Id,
                OwnerStartUtc = ProcessStartTime.GetCurrentStartTime(),
                CreatedUtc = DateTime.UtcNow
            };
            if (!RecoveryStore.Save(snapshot)) throw new IOException();
            SetMicrophoneMuted(session, true);
            return session;
        }

        public bool IsMicrophoneMuted(MicrophoneSession session)
        {
            bool muted = true;
            ForEachDevice(session, device => muted &= device.AudioEndpointVolume.Mute);
            return muted;
        }

        public MicrophoneSession EnsureMicrophoneMuted(MicrophoneSession session, bool mute)
        {
            if (session == null) return MuteCurrentCommunicationsDevice();
            if (mute) SetMicrophoneMuted(session, true);
            return session;
        }

        public void SetMicrophoneMuted(MicrophoneSession session, bool muted)
        {
            ForEachDevice(session, device => device.AudioEndpointVolume.Mute = muted);
        }

        public void RestoreMicrophone(MicrophoneSession session)
        {
            if (session == null) return;
            // The session holds only endpoints that were unmuted before it began.
            SetMicrophoneMuted(session, false);
            RecoveryStore.Clear(session.SessionId);
        }

        public void Dispose()
        {
            _enumerator.Dispose();
        }

        private MMDevice DefaultDevice()
        {
            return _enumerator.GetDefaultAudioEndpoint(DataFlow.Capture, Role.Communications);
        }

        private void ForEachDevice(MicrophoneSession session, Action<MMDevice> action)
        {
            if (session == null) return;
            foreach (AudioDevice entry in session.Devices)
            {
                MMDevice device;
                try
                {
                    device = _enumerator.GetDevice(entry.Id);
                }
                catch (COMException)
                {
                    // An endpoint that has gone since the session began is skipped.
                    continue;
                }
                using (device) action(device);
            }
        }
    }
}
