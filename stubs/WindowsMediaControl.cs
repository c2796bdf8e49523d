// Stand-in for the Windows Runtime media session API (Windows.Media.Control), for builds off
// Windows only. It holds just the members MediaPauser calls. Its session manager holds no media
// sessions, so MediaPauser finds nothing to pause here. Windows builds use the real API from the
// package Microsoft.Windows.SDK.Contracts.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public interface IAsyncOperation<TResult>
    {
        /// <summary>
        /// AsTask is a member here. For the real interface it is an extension method from the
        /// Windows Runtime interop library.
        /// </summary>
        Task<TResult> AsTask();
    }

    internal sealed class CompletedOperation<TResult> : IAsyncOperation<TResult>
    {
        private readonly TResult _result;

        internal CompletedOperation(TResult result) { _result = result; }

        public Task<TResult> AsTask() { return Task.FromResult(_result); }
    }
}

namespace Windows.Media.Control
{
    using Windows.Foundation;

    public enum GlobalSystemMediaTransportControlsSessionPlaybackStatus
    {
        Closed,
        Opened,
        Changing,
        Stopped,
        Playing,
        Paused
    }

    public sealed class GlobalSystemMediaTransportControlsSessionPlaybackInfo
    {
        public GlobalSystemMediaTransportControlsSessionPlaybackStatus PlaybackStatus { get; internal set; }
    }

    public sealed class GlobalSystemMediaTransportControlsSession
    {
        private GlobalSystemMediaTransportControlsSessionPlaybackStatus _status;

        public string SourceAppUserModelId { get; internal set; }

        public GlobalSystemMediaTransportControlsSessionPlaybackInfo GetPlaybackInfo()
        {
            return new GlobalSystemMediaTransportControlsSessionPlaybackInfo { PlaybackStatus = _status };
        }

        public IAsyncOperation<bool> TryPauseAsync()
        {
            return Switch(GlobalSystemMediaTransportControlsSessionPlaybackStatus.Playing, GlobalSystemMediaTransportControlsSessionPlaybackStatus.Paused);
        }

        public IAsyncOperation<bool> TryPlayAsync()
        {
            return Switch(GlobalSystemMediaTransportControlsSessionPlaybackStatus.Paused, GlobalSystemMediaTransportControlsSessionPlaybackStatus.Playing);
        }

        private IAsyncOperation<bool> Switch(GlobalSystemMediaTransportControlsSessionPlaybackStatus from, GlobalSystemMediaTransportControlsSessionPlaybackStatus to)
        {
            bool switched = _status == from;
            if (switched) _status = to;
            return new CompletedOperation<bool>(switched);
        }
    }

    public sealed class GlobalSystemMediaTransportControlsSessionManager
    {
        private readonly List<GlobalSystemMediaTransportControlsSession> _sessions = new List<GlobalSystemMediaTransportControlsSession>();

        public static IAsyncOperation<GlobalSystemMediaTransportControlsSessionManager> RequestAsync()
        {
            return new CompletedOperation<GlobalSystemMediaTransportControlsSessionManager>(new GlobalSystemMediaTransportControlsSessionManager());
        }

        public GlobalSystemMediaTransportControlsSession GetCurrentSession()
        {
            return _sessions.Count == 0 ? null : _sessions[0];
        }

        public IReadOnlyList<GlobalSystemMediaTransportControlsSession> GetSessions()
        {
            return _sessions;
        }
    }
}
