/*
 * Drives the microphone from a polled sequence of window snapshots. Update detects a meeting,
 * waits DetectSecondsBeforeMute, mutes through IMicrophoneService and may pause media; after the
 * meeting ends it waits a grace period, then restores the microphone and resumes media. Update and
 * the user commands Unmute, Mute and ToggleMute share State, Session and the timestamp fields, so
 * each command acts only in the states Update leaves. Failures move to Error and hold off new
 * attempts for RetryAfterFailureSeconds. All timing comes from the injected clock.
 */
using System;
using System.Collections.Generic;
using MeetGuard.Core;

namespace MeetGuard.Guard
{
    public sealed class MeetingMuteController
    {
        private const int DetectSecondsBeforeMute = 3;
        private const int GraceSecondsBeforeUnmute = 5;
        private const int MediumGraceSecondsBeforeUnmute = 30;
        /// <summary>
        /// For this many seconds after muting, Update mutes again even when KeepMutedDuringMeeting
        /// is off, which overrides an early unmute.
        /// </summary>
        private const int ForceMuteSeconds = 8;
        private const int RetryAfterFailureSeconds = 15;
        private readonly IMicrophoneService _microphoneService;
        private readonly IMediaController _mediaController;
        private readonly Func<DateTime> _utcNow;
        private readonly AppSettings _settings;
        /// <summary>
        /// In these timestamps, DateTime.MinValue means "not set".
        /// </summary>
        private DateTime _detectStartedUtc;
        private DateTime _meetingEndedUtc;
        private DateTime _mutedAtUtc;
        private DateTime _retryAfterUtc;
        /// <summary>
        /// True only after a successful PauseAndRemember, so ResumePaused runs only for media this
        /// controller paused.
        /// </summary>
        private bool _mediaPaused;
        private MeetingDetectionResult _currentMeeting;
        private bool _enabled = true;

        public MeetingMuteController(IMicrophoneService microphoneService, IMediaController mediaController, Func<DateTime> utcNow, AppSettings settings = null)
        {
            _microphoneService = microphoneService ?? throw new ArgumentNullException(Resources.StringTable.LazyString203());
            _mediaController = mediaController ?? throw new ArgumentNullException(Resources.StringTable.LazyString204());
            // A null clock falls back to the system UTC time.
            _utcNow = utcNow ?? (() => DateTime.UtcNow);
            _settings = settings ?? new AppSettings();
            _enabled = _settings.Enabled;
            State = _enabled ? MuteControllerState.WaitingMeeting : MuteControllerState.Disabled;
        }

        public MuteControllerState State { get; private set; }
        public MeetingDetectionResult CurrentMeeting { get { return _currentMeeting; } }
        public MicrophoneSession Session { get; private set; }
        public string LastError { get; private set; }
        public string LastMediaError { get; private set; }

        public void Update(IEnumerable<WindowInfo> windows)
        {
            DateTime nowUtc = _utcNow();
            MeetingDetectionResult detection = MeetingDetector.DetectMeeting(windows, _settings);
            if (!_enabled)
            {
                // While disabled, a held session is restored on every poll, with no retry delay.
                if (Session != null) Restore(nowUtc);
                return;
            }
            // Once the retry delay after an error has passed and a session is still held, the
            // restore is retried first. If it succeeds, detection restarts from now, so a meeting
            // that is still running waits the full detection time again.
            if (Session != null && State == MuteControllerState.Error && nowUtc >= _retryAfterUtc)
            {
                Restore(nowUtc);
                if (State == MuteControllerState.Error) return;
                _detectStartedUtc = nowUtc;
                State = MuteControllerState.DetectingMeeting;
            }
            if (detection != MeetingDetectionResult.None)
            {
                _currentMeeting = detection;
                _meetingEndedUtc = DateTime.MinValue;
                // A user unmute holds for the rest of the meeting; only Mute or the end of the
                // meeting changes it.
                if (State == MuteControllerState.UnmutedByUser) return;
                if (State == MuteControllerState.Muted_by_App)
                {
                    try
                    {
                        if (_mutedAtUtc == DateTime.MinValue) _mutedAtUtc = nowUtc;
                        // For example, after a mute at t=0 a poll at t=5 mutes again. At t=9 the
                        // service is called with false, and if IsMicrophoneMuted then reports
                        // unmuted, the change is taken as the user's: media resumes and the state
                        // becomes UnmutedByUser.
                        bool withinForceWindow = (nowUtc - _mutedAtUtc).TotalSeconds < ForceMuteSeconds;
                        if (_settings.KeepMutedDuringMeeting || withinForceWindow)
                        {
                            Session = _microphoneService.EnsureMicrophoneMuted(Session, true);
                        }
                        else
                        {
                            Session = _microphoneService.EnsureMicrophoneMuted(Session, false);
                            if (!_microphoneService.IsMicrophoneMuted(Session))
                            {
                                TryResumeMedia();
                                State = MuteControllerState.UnmutedByUser;
                                LastError = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        State = MuteControllerState.Error;
                        LastError = ex.Message;
                        _retryAfterUtc = nowUtc.AddSeconds(RetryAfterFailureSeconds);
                    }
                    return;
                }
                // During the retry delay after an error, meeting polls do nothing.
                if (State == MuteControllerState.Error && nowUtc < _retryAfterUtc) return;
                if (_detectStartedUtc == DateTime.MinValue)
                {
                    _detectStartedUtc = nowUtc;
                    State = MuteControllerState.DetectingMeeting;
                }
                // A first detection at t=10 mutes on the first poll at or after t=13.
                if ((nowUtc - _detectStartedUtc).TotalSeconds < DetectSecondsBeforeMute) return;
                try
                {
                    Session = _microphoneService.MuteCurrentCommunicationsDevice();
                    State = MuteControllerState.Muted_by_App;
                    _mutedAtUtc = nowUtc;
                    LastError = null;
                    TryPauseMedia();
                }
                catch (Exception ex)
                {
                    // The detection start is not reset here, so once the 15-second delay passes
                    // the next meeting poll mutes at once.
                    Session = null;
                    State = MuteControllerState.Error;
                    LastError = ex.Message;
                    _retryAfterUtc = nowUtc.AddSeconds(RetryAfterFailureSeconds);
                }
                return;
            }

            MeetingDetectionResult previousMeeting = _currentMeeting;
            _currentMeeting = MeetingDetectionResult.None;
            _detectStartedUtc = DateTime.MinValue;
            // A failed attempt with no session, or a detection not yet long enough to mute, simply
            // goes back to waiting.
            if ((State == MuteControllerState.Error && Session == null) || State == MuteControllerState.DetectingMeeting)
            {
                State = MuteControllerState.WaitingMeeting;
                LastError = null;
            }
            // Only a mute by the app, or a user override of one, has anything to restore.
            if (State != MuteControllerState.Muted_by_App && State != MuteControllerState.UnmutedByUser) return;
            // The first poll without a meeting only starts the grace timer. If the meeting comes
            // back, the timer is reset when the meeting is detected again.
            if (_meetingEndedUtc == DateTime.MinValue)
            {
                _meetingEndedUtc = nowUtc;
                // The ended meeting is kept until the restore, since its grace depends on it.
                _currentMeeting = previousMeeting;
                return;
            }
            // Google Meet gets 30 seconds of grace and the others 5. A Zoom meeting that ends at
            // t=100 is restored on the first empty poll at or after t=105.
            int graceSeconds = previousMeeting == MeetingDetectionResult.GoogleMeet ? MediumGraceSecondsBeforeUnmute : GraceSecondsBeforeUnmute;
            if ((nowUtc - _meetingEndedUtc).TotalSeconds >= graceSeconds) Restore(nowUtc);
            else _currentMeeting = previousMeeting;
        }

        /// <summary>
        /// Ignored when disabled or when no meeting is current, and a meeting stays current during
        /// its grace period. With no session it still sets UnmutedByUser, which stops muting for
        /// the rest of the meeting.
        /// </summary>
        public void Unmute()
        {
            if (State == MuteControllerState.Disabled || _currentMeeting == MeetingDetectionResult.None) return;
            try
            {
                if (Session != null) _microphoneService.SetMicrophoneMuted(Session, false);
                TryResumeMedia();
                State = MuteControllerState.UnmutedByUser;
                LastError = null;
            }
            catch (Exception ex)
            {
                State = MuteControllerState.Error;
                LastError = ex.Message;
                _retryAfterUtc = _utcNow().AddSeconds(RetryAfterFailureSeconds);
            }
        }

        /// <summary>
        /// Any state other than UnmutedByUser, Error included, goes to Unmute.
        /// </summary>
        public void ToggleMute()
        {
            if (State == MuteControllerState.UnmutedByUser)
            {
                Mute();
                return;
            }
            Unmute();
        }

        public void Mute()
        {
            if (State != MuteControllerState.UnmutedByUser) return;
            try
            {
                Session = _microphoneService.EnsureMicrophoneMuted(Session, true);
                State = MuteControllerState.Muted_by_App;
                // Moving the mute time back by ForceMuteSeconds puts it outside the force window.
                // Unless KeepMutedDuringMeeting is set, the next Update then lets the user unmute
                // without being overridden.
                _mutedAtUtc = _utcNow().AddSeconds(-ForceMuteSeconds);
                LastError = null;
            }
            catch (Exception ex)
            {
                State = MuteControllerState.Error;
                LastError = ex.Message;
                _retryAfterUtc = _utcNow().AddSeconds(RetryAfterFailureSeconds);
            }
        }

        /// <summary>
        /// Clears both timers. Disabling restores any held session first, and Error is kept only
        /// when that restore failed and the session is still held.
        /// </summary>
        public void SetEnabled(bool enabled)
        {
            _enabled = enabled;
            _detectStartedUtc = DateTime.MinValue;
            _meetingEndedUtc = DateTime.MinValue;
            if (!enabled)
            {
                if (Session != null) Restore(_utcNow());
                if (State != MuteControllerState.Error || Session == null) State = MuteControllerState.Disabled;
                return;
            }
            if (State == MuteControllerState.Disabled) State = MuteControllerState.WaitingMeeting;
        }

        /// <summary>
        /// Restores at once, with no grace period, and does nothing when no session is held.
        /// </summary>
        public void RestoreSession()
        {
            if (Session != null) Restore(_utcNow());
        }

        /// <summary>
        /// On success, clears the session and the end timer and returns to WaitingMeeting or
        /// Disabled. On failure, Session is kept so that a later Update can retry after the delay.
        /// </summary>
        private void Restore(DateTime nowUtc)
        {
            try
            {
                _microphoneService.RestoreMicrophone(Session);
                Session = null;
                TryResumeMedia();
                _meetingEndedUtc = DateTime.MinValue;
                State = _enabled ? MuteControllerState.WaitingMeeting : MuteControllerState.Disabled;
                LastError = null;
            }
            catch (Exception ex)
            {
                State = MuteControllerState.Error;
                LastError = ex.Message;
                _retryAfterUtc = nowUtc.AddSeconds(RetryAfterFailureSeconds);
            }
        }

        private void TryPauseMedia()
        {
            // Pauses at most once until the next resume, and only when PauseMedia is on. Failures
            // are recorded but never block muting.
            if (!_settings.PauseMedia || _mediaPaused) return;
            try { _mediaController.PauseAndRemember(); _mediaPaused = true; LastMediaError = null; }
            catch (Exception ex) { LastMediaError = ex.Message; }
        }

        private void TryResumeMedia()
        {
            // Resumes whenever something was paused, whatever the PauseMedia setting. On failure
            // _mediaPaused stays true, so a later call tries again.
            if (!_mediaPaused) return;
            try { _mediaController.ResumePaused(); _mediaPaused = false; LastMediaError = null; }
            catch (Exception ex) { LastMediaError = ex.Message; }
        }
    }
}
