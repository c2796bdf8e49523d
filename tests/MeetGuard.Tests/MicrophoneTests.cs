using System;
using System.Diagnostics;
using System.IO;
using MeetGuard.Core;
using MeetGuard.Guard;
using Resources;
using Xunit;

namespace MeetGuard.Tests
{
    public class MicrophoneTests : IsolatedFolder
    {
        private static readonly WindowInfo[] ZoomMeeting = { new WindowInfo { ProcessName = StringTable.LazyString39(), WindowTitle = StringTable.LazyString40() } };
        private static readonly WindowInfo[] GoogleMeet = { new WindowInfo { ProcessName = StringTable.LazyString32(), WindowTitle = StringTable.LazyString33() } };
        private static readonly WindowInfo[] NoMeeting = new WindowInfo[0];

        private readonly MuteController _microphone = new MuteController();
        /// <summary>
        /// Advanced only by At, so the engine sees exact intervals.
        /// </summary>
        private DateTime _now = new DateTime(2026, 11, 30, 12, 0, 0, DateTimeKind.Utc);

        // Built as App builds it for the tray.
        private MeetingMuteController Engine(AppSettings settings = null)
        {
            return new MeetingMuteController(_microphone, new MediaPauser(), () => _now, settings ?? new AppSettings());
        }

        private void At(MeetingMuteController engine, double seconds, WindowInfo[] windows)
        {
            // Time moves before Update, so each update sees the new time.
            _now = _now.AddSeconds(seconds);
            engine.Update(windows);
        }

        private MeetingMuteController MutedByMeeting(WindowInfo[] meeting, AppSettings settings = null)
        {
            var engine = Engine(settings);
            At(engine, 0, meeting);
            // After three seconds of the same meeting the engine mutes.
            At(engine, 3, meeting);
            Assert.Equal(MuteControllerState.Muted_by_App, engine.State);
            return engine;
        }

        [Fact]
        public void MeetingMutesTheMicrophoneAndItsEndRestoresIt()
        {
            var engine = Engine();
            At(engine, 0, ZoomMeeting);
            // At first sight the engine is still detecting, so nothing is muted yet.
            Assert.False(_microphone.IsMuted);
            At(engine, 3, ZoomMeeting);

            Assert.True(_microphone.IsMuted);
            // A snapshot exists for as long as the app holds the mute.
            Assert.NotNull(RecoveryStore.Load());

            At(engine, 1, NoMeeting);
            At(engine, 4, NoMeeting);
            // Five seconds after the meeting ends the microphone is still muted. At six seconds it
            // is restored.
            Assert.True(_microphone.IsMuted);
            At(engine, 1, NoMeeting);

            Assert.Equal(MuteControllerState.WaitingMeeting, engine.State);
            Assert.False(_microphone.IsMuted);
            // Restoring cleared the snapshot.
            Assert.Null(RecoveryStore.Load());
        }

        [Fact]
        public void MicrophoneSelfTestSequenceHolds()
        {
            // The sequence of App.RunMicrophoneSelfTest.
            var beforeMuted = _microphone.IsMuted;
            var session = _microphone.MuteCurrentCommunicationsDevice();
            Assert.NotNull(RecoveryStore.Load());
            Assert.True(_microphone.IsMicrophoneMuted(session));
            _microphone.SetMicrophoneMuted(session, false);
            Assert.False(_microphone.IsMicrophoneMuted(session));
            // Ensuring mutes the same session again rather than starting a new one.
            var secondSession = _microphone.EnsureMicrophoneMuted(session, true);
            Assert.True(_microphone.IsMicrophoneMuted(secondSession));
            Assert.Equal(session.SessionId, secondSession.SessionId);
            // This gives back the state before, since only endpoints unmuted at the start were in
            // the session.
            _microphone.RestoreMicrophone(session);

            Assert.Equal(beforeMuted, _microphone.IsMuted);
            Assert.Null(RecoveryStore.Load());
        }

        [Fact]
        public void WatchdogRestoresTheSnapshotOfAnOwnerThatEnded()
        {
            // Needs a sleep program on the path; this owner ends by itself after about a second.
            using (var owner = Process.Start(new ProcessStartInfo("sleep", "1") { UseShellExecute = false }))
            {
                var ownerStart = owner.StartTime.ToUniversalTime();
                // This test is the owner's parent and must reap it, or it lingers as a zombie.
                System.Threading.Tasks.Task.Run(() => owner.WaitForExit());
                _microphone.MuteCurrentCommunicationsDevice();
                var snapshot = RecoveryStore.Load();
                // The snapshot is handed to the child, so its end, not this process's, calls for
                // recovery.
                snapshot.OwnerPid = owner.Id;
                snapshot.OwnerStartUtc = ownerStart;
                RecoveryStore.Save(snapshot);

                // Returns only after the child has ended and the snapshot has been restored.
                MuteRecovery.MonitorOwner(owner.Id, ownerStart);

                Assert.True(owner.HasExited);
            }
            Assert.False(_microphone.IsMuted);
            Assert.Null(RecoveryStore.Load());
        }

        [Fact]
        public void StartUpRestoresOnlyASnapshotWhoseOwnerEnded()
        {
            _microphone.MuteCurrentCommunicationsDevice();
            // The owner is this running process, so nothing is restored.
            Assert.True(MuteRecovery.IsSafeToResume());
            Assert.True(_microphone.IsMuted);
            Assert.NotNull(RecoveryStore.Load());

            var stale = RecoveryStore.Load();
            // A start five minutes earlier no longer matches this process, so the owner counts as
            // ended.
            stale.OwnerStartUtc = stale.OwnerStartUtc.AddMinutes(-5);
            RecoveryStore.Save(stale);

            Assert.True(MuteRecovery.IsSafeToResume());
            Assert.False(_microphone.IsMuted);
            Assert.Null(RecoveryStore.Load());
        }

        [Fact]
        public void UserUnmuteAfterTheForceWindowHoldsForTheMeeting()
        {
            var engine = MutedByMeeting(ZoomMeeting);
            _microphone.SetMicrophoneMuted(engine.Session, false);
            At(engine, 2, ZoomMeeting);
            // Unmuting two seconds after the mute is undone.
            Assert.True(_microphone.IsMuted);

            _microphone.SetMicrophoneMuted(engine.Session, false);
            At(engine, 8, ZoomMeeting);
            // Ten seconds after the mute, past the force window, the user's unmute holds.
            Assert.Equal(MuteControllerState.UnmutedByUser, engine.State);
            // Thirty seconds later the microphone is still left unmuted.
            At(engine, 30, ZoomMeeting);
            Assert.Equal(MuteControllerState.UnmutedByUser, engine.State);
            Assert.False(_microphone.IsMuted);
        }

        [Fact]
        public void KeepMutedDuringMeetingMutesAgain()
        {
            var engine = MutedByMeeting(ZoomMeeting, new AppSettings { KeepMutedDuringMeeting = true });
            // Twenty seconds in, past the window in which re-muting happens without the setting.
            At(engine, 20, ZoomMeeting);
            _microphone.SetMicrophoneMuted(engine.Session, false);
            At(engine, 2, ZoomMeeting);

            Assert.Equal(MuteControllerState.Muted_by_App, engine.State);
            Assert.True(_microphone.IsMuted);
        }

        [Fact]
        public void DisablingMidMeetingRestores()
        {
            var engine = MutedByMeeting(ZoomMeeting);
            // Disabling restores the microphone and clears the snapshot.
            engine.SetEnabled(false);

            Assert.Equal(MuteControllerState.Disabled, engine.State);
            Assert.False(_microphone.IsMuted);
            Assert.Null(RecoveryStore.Load());
        }

        [Fact]
        public void StatesWithoutASessionDoNotOutliveTheirCause()
        {
            // A meeting gone before the mute ends the detecting.
            var engine = Engine();
            At(engine, 0, ZoomMeeting);
            // A meeting gone after one second returns to waiting with nothing muted.
            At(engine, 1, NoMeeting);
            Assert.Equal(MuteControllerState.WaitingMeeting, engine.State);

            // A failed mute holds no session, so switching off shows Disabled, which the tray
            // switches on again.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsStore.SettingsDirectory));
            // A file in place of the settings directory makes the mute fail, as the Error state
            // below shows.
            File.WriteAllText(SettingsStore.SettingsDirectory, string.Empty);
            At(engine, 0, ZoomMeeting);
            At(engine, 3, ZoomMeeting);
            Assert.Equal(MuteControllerState.Error, engine.State);
            engine.SetEnabled(false);
            Assert.Equal(MuteControllerState.Disabled, engine.State);
        }

        [Fact]
        public void MeetWaitsItsLongerGraceBeforeRestoring()
        {
            var engine = MutedByMeeting(GoogleMeet);
            At(engine, 1, NoMeeting);
            At(engine, 29, NoMeeting);
            Assert.True(_microphone.IsMuted);
            // Meet's grace: still muted 30 seconds after the meeting ends, then restored at 31,
            // against six for Zoom.
            At(engine, 1, NoMeeting);

            Assert.False(_microphone.IsMuted);
        }
    }
}
