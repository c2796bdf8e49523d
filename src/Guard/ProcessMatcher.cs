using System;

namespace MeetGuard.Guard
{
    public static class ProcessMatcher
    {
        /// <summary>
        /// The comparison is case-insensitive and a null name never matches.
        /// </summary>
        public static bool MatchesProcessName(string processName)
        {
            return string.Equals(processName, Resources.StringTable.LazyString48(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A blank expected title never matches, even when the actual title is blank too.
        /// </summary>
        public static bool MatchesProcessAndTitle(string processName, string title, string expectedTitle)
        {
            return string.Equals(processName, Resources.StringTable.LazyString49(), StringComparison.OrdinalIgnoreCase) &&
                !string.IsNullOrWhiteSpace(expectedTitle) &&
                string.Equals(title, expectedTitle, StringComparison.OrdinalIgnoreCase);
        }
    }
}
