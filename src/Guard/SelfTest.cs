/*
 * Runs a fixed list of in-process checks and prints each result to the console. They cover meeting
 * detection from window titles, the mute controller driven by a fake microphone and a controllable
 * clock, trial day arithmetic, license API failure classification, media process matching, and
 * license input in a fresh settings window. Check turns each condition into 0 or 1 so the failures
 * add up, and RunSelfTests returns true only when that sum is zero.
 */
using System;
using System.Collections.Generic;
using MeetGuard.Core;
using MeetGuard.UI;
using Resources;

namespace MeetGuard.Guard
{
    internal static class SelfTest
    {
        internal static bool RunSelfTests()
        {
            // The controller's clock lambda captures this variable, so later assignments move the
            // controller's time. The second Update therefore sees a clock 3 seconds after the
            // first.
            var now = default(DateTime);
            var failures = 0;
            failures += Check(MeetingDetector.DetectMeeting(new[] { new WindowInfo { ProcessName = StringTable.LazyString32(), WindowTitle = StringTable.LazyString33() } }) == MeetingDetectionResult.GoogleMeet, StringTable.LazyString34());
            failures += Check(MeetingDetector.DetectMeeting(new[] { new WindowInfo { ProcessName = StringTable.LazyString32(), WindowTitle = StringTable.LazyString35() } }) == MeetingDetectionResult.None, StringTable.LazyString36());
            failures += Check(MeetingDetector.DetectMeeting(new[] { new WindowInfo { ProcessName = StringTable.LazyString32(), WindowTitle = StringTable.LazyString37() } }) == MeetingDetectionResult.None, StringTable.LazyString38());

            now = new DateTime(2026, 11, 30, 12, 0, 0, DateTimeKind.Utc);
            var microphone = new FakeMicrophone();
            var controller = new MeetingMuteController(microphone, new NullEngineHost(), () => now, null);
            // Two updates with the same meeting window, 3 seconds apart, must leave the fake
            // microphone muted.
            controller.Update(new[] { new WindowInfo { ProcessName = StringTable.LazyString39(), WindowTitle = StringTable.LazyString40() } });
            now = now.AddSeconds(3);
            controller.Update(new[] { new WindowInfo { ProcessName = StringTable.LazyString39(), WindowTitle = StringTable.LazyString40() } });
            failures += Check(microphone.Muted, StringTable.LazyString41());
            // Restoring the session must bring the microphone back to unmuted.
            controller.RestoreSession();
            failures += Check(!microphone.Muted, StringTable.LazyString42());

            // With these arguments, the trial calculation must yield exactly 3 days.
            failures += Check(LicenseService.CalculateTrialDaysLeft(now, 2, now.AddDays(4)) == 3, StringTable.LazyString43());
            // HTTP 503 must count as transient, and 403 as an invalid license.
            failures += Check(LicenseApi.ClassifyFailure(503, StringTable.LazyString44()) == ApiErrorKind.Transient, StringTable.LazyString45());
            failures += Check(LicenseApi.ClassifyFailure(403, StringTable.LazyString46()) == ApiErrorKind.LicenseInvalid, StringTable.LazyString47());
            failures += Check(ProcessMatcher.IsPlaying(StringTable.LazyString48()) && !ProcessMatcher.IsPlaying(StringTable.LazyString49()), StringTable.LazyString50());

            // Built with fresh default settings and no engine. The window is closed before its
            // result is counted.
            var window = new SettingsWindow(new AppSettings(), null, StringTable.LazyString51());
            var licenseOk = window.VerifyLicenseInput();
            window.Close();
            failures += Check(licenseOk, StringTable.LazyString52());

            // The summary shows the pass string when nothing failed, otherwise the failure count.
            Console.WriteLine(StringTable.LazyString53() + (failures == 0 ? StringTable.LazyString5() : failures + StringTable.LazyString54()));
            return failures == 0;
        }

        /// <summary>
        /// Prints one line prefixed by a pass or fail marker, and returns 1 on failure so results
        /// can be summed.
        /// </summary>
        private static int Check(bool condition, string name)
        {
            Console.WriteLine((condition ? StringTable.LazyString56() : StringTable.LazyString55()) + name);
            return condition ? 0 : 1;
        }

        /// <summary>
        /// A single Muted flag stands in for every device and session. IsMicrophoneMuted ignores
        /// its session, and each mute or restore call just rewrites the flag.
        /// </summary>
        private sealed class FakeMicrophone : IMicrophoneService
        {
            public bool Muted;

            public bool IsMuted
            {
                get { return Muted; }
            }

            public string CurrentDeviceId
            {
                get { return StringTable.LazyString268(); }
            }

            public bool IsMicrophoneMuted(MicrophoneSession session)
            {
                return Muted;
            }

            /// <summary>
            /// Sessions created here record WasMuted false, so restoring one of them unmutes the
            /// fake.
            /// </summary>
            public MicrophoneSession MuteCurrentCommunicationsDevice()
            {
                Muted = true;
                var session = new MicrophoneSession
                {
                    DeviceId = StringTable.LazyString268(),
                    SessionId = Guid.NewGuid().ToString(StringTable.LazyString269()),
                    WasMuted = false
                };
                var devices = new List<AudioDevice>();
                devices.Add(new AudioDevice { Id = StringTable.LazyString268(), IsDefault = false });
                session.Devices = devices;
                return session;
            }

            /// <summary>
            /// A null session starts a new mute. Passing mute false leaves the flag unchanged
            /// rather than unmuting.
            /// </summary>
            public MicrophoneSession EnsureMicrophoneMuted(MicrophoneSession session, bool mute)
            {
                if (session == null)
                {
                    return MuteCurrentCommunicationsDevice();
                }
                if (mute)
                {
                    Muted = true;
                }
                return session;
            }

            public void RestoreMicrophone(MicrophoneSession session)
            {
                Muted = session.WasMuted;
            }

            public void SetMicrophoneMuted(MicrophoneSession session, bool muted)
            {
                Muted = muted;
            }
        }

        /// <summary>
        /// Media controller whose pause and resume do nothing.
        /// </summary>
        private sealed class NullEngineHost : IMediaController
        {
            public void PauseAndRemember()
            {
            }

            public void ResumePaused()
            {
            }
        }
    }
}
