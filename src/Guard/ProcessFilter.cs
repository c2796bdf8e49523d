using System;
using Resources;

namespace MeetGuard.Guard
{
    // Decides whether a window's button is a meeting control, by its automation id or by its name.
    public static class ProcessFilter
    {
        public static bool IsMeetingButton(string automationId, string buttonName)
        {
            // Null becomes empty, and the id is trimmed and lower-cased with invariant rules, so
            // the list entries must be lower-case to match.
            string normalizedId = (automationId ?? string.Empty).Trim().ToLowerInvariant();
            string normalizedName;
            foreach (string buttonId in MeetingButtonIds)
            {
                // EndsWith already covers equality; suffix matching also accepts any id that ends
                // in a listed entry, so a short entry matches every id with that ending.
                if (normalizedId == buttonId || normalizedId.EndsWith(buttonId, StringComparison.Ordinal))
                {
                    return true;
                }
            }

            // The name is only normalized when no id matched.
            normalizedName = (buttonName ?? string.Empty).Trim().ToLowerInvariant();
            foreach (string meetingButtonName in MeetingButtonNames)
            {
                // Name matching is exact after normalization, unlike the suffix match on ids.
                if (string.Equals(normalizedName, meetingButtonName, StringComparison.Ordinal))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Static readonly arrays are filled once, when the class is first initialized.
        /// </summary>
        private static readonly string[] MeetingButtonIds = new string[]
        {
            StringTable.LazyString213(), StringTable.LazyString214(), StringTable.LazyString215(),
            StringTable.LazyString216(), StringTable.LazyString217(), StringTable.LazyString218(),
            StringTable.LazyString219(), StringTable.LazyString220(), StringTable.LazyString221(),
            StringTable.LazyString222(), StringTable.LazyString223(), StringTable.LazyString224(),
            StringTable.LazyString225(),
        };

        /// <summary>
        /// One entry is shared with MeetingButtonIds, so the same value matches as either an id
        /// suffix or an exact name.
        /// </summary>
        private static readonly string[] MeetingButtonNames = new string[]
        {
            StringTable.LazyString226(), StringTable.LazyString227(), StringTable.LazyString228(),
            StringTable.LazyString229(), StringTable.LazyString223(), StringTable.LazyString230(),
            StringTable.LazyString231(), StringTable.LazyString232(), StringTable.LazyString233(),
            StringTable.LazyString234(), StringTable.LazyString235(), StringTable.LazyString236(),
            StringTable.LazyString237(), StringTable.LazyString238(), StringTable.LazyString239(),
            StringTable.LazyString240(), StringTable.LazyString241(), StringTable.LazyString242(),
            StringTable.LazyString243(), StringTable.LazyString244(), StringTable.LazyString245(),
            StringTable.LazyString246(), StringTable.LazyString247(), StringTable.LazyString248(),
            StringTable.LazyString249(), StringTable.LazyString250(), StringTable.LazyString251(),
            StringTable.LazyString252(), StringTable.LazyString253(), StringTable.LazyString254(),
            StringTable.LazyString255(), StringTable.LazyString256(), StringTable.LazyString257(),
            StringTable.LazyString258(), StringTable.LazyString259(), StringTable.LazyString260(),
            StringTable.LazyString261(), StringTable.LazyString262(), StringTable.LazyString263(),
        };
    }
}
