using System;

namespace MeetGuard.Guard
{
    public static class ProcessMatcher
    {
        /// <summary>
        /// The comparison is case-insensitive and a null status never matches.
        /// </summary>
        public static bool IsPlaying(string playbackStatus)
        {
            return string.Equals(playbackStatus, Resources.StringTable.LazyString48(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A blank paused app id never matches, even when the session's app id is blank too.
        /// </summary>
        public static bool IsPausedApp(string playbackStatus, string appId, string pausedAppId)
        {
            return string.Equals(playbackStatus, Resources.StringTable.LazyString49(), StringComparison.OrdinalIgnoreCase) &&
                !string.IsNullOrWhiteSpace(pausedAppId) &&
                string.Equals(appId, pausedAppId, StringComparison.OrdinalIgnoreCase);
        }
    }
}
