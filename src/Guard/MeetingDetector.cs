/*
 * Classifies a set of window snapshots as at most one meeting kind. Each window's process name is
 * trimmed and lower-cased and its title trimmed, then tested against per-platform rules, each
 * gated by a detection flag in AppSettings. The first window and the first rule that match win,
 * with rules checked in the order Zoom, Teams, Webex, Google Meet. Process names and title
 * fragments come from a string table.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MeetGuard.Core;

namespace MeetGuard.Guard
{
    /// <summary>Maps window snapshots to neutral meeting states.</summary>
    public static class MeetingDetector
    {
        /// <summary>
        /// Uses a default AppSettings, so the platforms detected follow those defaults.
        /// </summary>
        public static MeetingDetectionResult DetectMeeting(IEnumerable<WindowInfo> windows)
        {
            return DetectMeeting(windows, new AppSettings());
        }

        public static MeetingDetectionResult DetectMeeting(IEnumerable<WindowInfo> windows, AppSettings settings)
        {
            // A null list, or one holding only null windows, yields None.
            if (windows == null) return MeetingDetectionResult.None;
            settings = settings ?? new AppSettings();
            foreach (WindowInfo window in windows)
            {
                if (window == null) continue;
                string process = (window.ProcessName ?? string.Empty).Trim().ToLowerInvariant();
                string title = (window.WindowTitle ?? string.Empty).Trim();
                // Order matters: a window that matches several rules reports the earliest one, and
                // earlier windows win over later ones.
                if (settings.DetectZoom && IsZoomMeeting(process, title)) return MeetingDetectionResult.ZoomMeeting;
                if (settings.DetectTeams && IsTeamsMeeting(process, title, window.IsInCall)) return MeetingDetectionResult.TeamsMeeting;
                if (settings.DetectWebex && IsWebexMeeting(process, title, window.IsInCall)) return MeetingDetectionResult.WebexMeeting;
                if (settings.DetectGoogleMeet && IsGoogleMeet(process, title)) return MeetingDetectionResult.GoogleMeet;
            }
            return MeetingDetectionResult.None;
        }

        /// <summary>
        /// Requires one of two process names, plus a title that contains one fragment or ends with
        /// another.
        /// </summary>
        private static bool IsZoomMeeting(string process, string title)
        {
            if (process != Resources.StringTable.LazyString191() && process != Resources.StringTable.LazyString192()) return false;
            return ContainsIgnoreCase(title, Resources.StringTable.LazyString193()) || EndsWithIgnoreCase(title, Resources.StringTable.LazyString194());
        }

        /// <summary>
        /// Any of three process names qualifies. The window's in-call flag alone is enough;
        /// otherwise one of three title fragments must appear.
        /// </summary>
        private static bool IsTeamsMeeting(string process, string title, bool isInCall)
        {
            if (process != Resources.StringTable.LazyString195() && process != Resources.StringTable.LazyString96() && process != Resources.StringTable.LazyString196()) return false;
            if (isInCall) return true;
            return ContainsIgnoreCase(title, Resources.StringTable.LazyString89()) || ContainsIgnoreCase(title, Resources.StringTable.LazyString197()) || ContainsIgnoreCase(title, Resources.StringTable.LazyString198());
        }

        /// <summary>
        /// The title is ignored here; one of four process names plus the in-call flag decides.
        /// </summary>
        private static bool IsWebexMeeting(string process, string title, bool isInCall)
        {
            if (process != Resources.StringTable.LazyString199() && process != Resources.StringTable.LazyString200() && process != Resources.StringTable.LazyString201() && process != Resources.StringTable.LazyString99()) return false;
            return isInCall;
        }

        /// <summary>
        /// Limited to browser processes. Titles starting with a stored prefix are rejected before a
        /// stored pattern is matched case-insensitively.
        /// </summary>
        private static bool IsGoogleMeet(string process, string title)
        {
            if (!BrowserProcesses.Contains(process)) return false;
            if (title.StartsWith(Resources.StringTable.LazyString88(), StringComparison.OrdinalIgnoreCase)) return false;
            return Regex.IsMatch(title, Resources.StringTable.LazyString202(), RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Ordinal and case-insensitive, because titles keep their original case.
        /// </summary>
        private static bool ContainsIgnoreCase(string text, string value) { return text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0; }
        private static bool EndsWithIgnoreCase(string text, string value) { return text.EndsWith(value, StringComparison.OrdinalIgnoreCase); }

        /// <summary>
        /// The set is case-insensitive, although callers pass lower-cased names.
        /// </summary>
        private static readonly HashSet<string> BrowserProcesses = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            Resources.StringTable.LazyString32(), Resources.StringTable.LazyString100(), Resources.StringTable.LazyString101(), Resources.StringTable.LazyString102(), Resources.StringTable.LazyString103(), Resources.StringTable.LazyString104(), Resources.StringTable.LazyString105()
        };
    }
}
