/*
 * Pauses the media session that Windows reports as current and later resumes that same app, using
 * the global system media transport controls. PauseAndRemember and ResumePaused share one field
 * that holds the paused app's ID, so they work as a pair: a resume with nothing remembered returns
 * at once. The async WinRT calls are waited on synchronously, so both methods block the calling
 * thread until Windows answers.
 */
using System;
using System.Collections.Generic;
using Windows.Media.Control;

namespace MeetGuard.Guard
{
    public sealed class MediaPauser : IMediaController
    {
        /// <summary>
        /// Source app ID of the session this object paused, or null when nothing waits to be
        /// resumed.
        /// </summary>
        private string _pausedAppId;

        public void PauseAndRemember()
        {
            GlobalSystemMediaTransportControlsSessionManager manager = GlobalSystemMediaTransportControlsSessionManager.RequestAsync().AsTask().GetAwaiter().GetResult();
            GlobalSystemMediaTransportControlsSession currentSession = manager.GetCurrentSession();
            if (currentSession == null)
            {
                return;
            }
            // Media that ProcessMatcher does not judge to be playing is left alone, so media the
            // user already paused is never remembered and later restarted.
            if (!ProcessMatcher.IsPlaying(currentSession.GetPlaybackInfo().PlaybackStatus.ToString()))
            {
                return;
            }
            string sourceAppUserModelId = currentSession.SourceAppUserModelId;
            if (!currentSession.TryPauseAsync().AsTask().GetAwaiter().GetResult())
            {
                return;
            }
            // The ID is stored only once Windows confirms the pause.
            _pausedAppId = sourceAppUserModelId;
        }

        public void ResumePaused()
        {
            if (string.IsNullOrWhiteSpace(_pausedAppId))
            {
                return;
            }
            try
            {
                IReadOnlyList<GlobalSystemMediaTransportControlsSession> sessions = GlobalSystemMediaTransportControlsSessionManager.RequestAsync().AsTask().GetAwaiter().GetResult()
                    .GetSessions();
                foreach (GlobalSystemMediaTransportControlsSession session in sessions)
                {
                    // Sessions are matched on source app ID, ignoring case. The first match whose
                    // state ProcessMatcher accepts is resumed, and the method then returns.
                    if (session == null || !string.Equals(session.SourceAppUserModelId, _pausedAppId, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    string playbackStatus = session.GetPlaybackInfo().PlaybackStatus.ToString();
                    string sourceAppUserModelId = session.SourceAppUserModelId;
                    if (ProcessMatcher.IsPausedApp(playbackStatus, sourceAppUserModelId, _pausedAppId))
                    {
                        session.TryPlayAsync().AsTask().GetAwaiter().GetResult();
                        return;
                    }
                }
            }
            finally
            {
                // The remembered ID is cleared in every outcome, including no match and an
                // exception, so each pause allows at most one resume attempt.
                _pausedAppId = null;
            }
        }
    }
}
