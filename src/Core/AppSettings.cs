/*
 * Settings bag that SettingsStore round-trips through JSON. The initializers are the defaults for
 * a new file or a missing field, so Enabled, PauseMedia and every Detect* switch start on, while
 * KeepMutedDuringMeeting starts off.
 */
using System;

namespace MeetGuard.Core
{
    public sealed class AppSettings
    {
        public bool Enabled { get; set; } = true;

        public bool PauseMedia { get; set; } = true;

        public bool KeepMutedDuringMeeting { get; set; }

        public bool DetectZoom { get; set; } = true;

        public bool DetectTeams { get; set; } = true;

        public bool DetectWebex { get; set; } = true;

        public bool DetectGoogleMeet { get; set; } = true;

        /// <summary>
        /// When this is blank, LicenseApi uses its own default server. Otherwise the value is
        /// trimmed and its trailing slashes are removed before a path is appended.
        /// </summary>
        public string LicenseServerUrl { get; set; }

        public string LicenseKey { get; set; }

        public string LicenseEmail { get; set; }

        public string LicenseExpireUtc { get; set; }

        public string LicensePlanKey { get; set; }

        public string LicenseLastCheckUtc { get; set; }

        public string LicenseInvalidUtc { get; set; }

        public DateTime? TrialStartUtc { get; set; }

        public DateTime? TrialServerStartUtc { get; set; }

        public string TrialLastCheckUtc { get; set; }

        public int TrialDaysUsed { get; set; }
    }
}
