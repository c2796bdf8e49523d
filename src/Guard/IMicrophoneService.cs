using MeetGuard.Core;

namespace MeetGuard.Guard
{
    /// <summary>
    /// The microphone as MeetingMuteController drives it: a session mutes and later restores it.
    /// </summary>
    public interface IMicrophoneService
    {
        bool IsMuted { get; }

        string CurrentDeviceId { get; }

        MicrophoneSession MuteCurrentCommunicationsDevice();

        bool IsMicrophoneMuted(MicrophoneSession session);

        MicrophoneSession EnsureMicrophoneMuted(MicrophoneSession session, bool mute);

        void SetMicrophoneMuted(MicrophoneSession session, bool muted);

        void RestoreMicrophone(MicrophoneSession session);
    }
}
