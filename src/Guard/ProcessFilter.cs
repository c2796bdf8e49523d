using System;
using Resources;

namespace MeetGuard.Guard
{
    // Decides which processes are excluded, by image name or by product name.
    public static class ProcessFilter
    {
        public static bool IsExcludedProcess(string processName, string productName)
        {
            // Null becomes empty, and the name is trimmed and lower-cased with invariant rules, so
            // the list entries must be lower-case to match.
            string normalizedName = (processName ?? string.Empty).Trim().ToLowerInvariant();
            string normalizedProduct;
            foreach (string excludedName in ExcludedNames)
            {
                // EndsWith already covers equality; suffix matching also excludes any name that
                // ends in a listed entry, so a short entry excludes every name with that ending.
                if (normalizedName == excludedName || normalizedName.EndsWith(excludedName, StringComparison.Ordinal))
                {
                    return true;
                }
            }

            // The product is only normalized when no name matched.
            normalizedProduct = (productName ?? string.Empty).Trim().ToLowerInvariant();
            foreach (string excludedProduct in ExcludedProducts)
            {
                // Product matching is exact after normalization, unlike the suffix match on names.
                if (string.Equals(normalizedProduct, excludedProduct, StringComparison.Ordinal))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Static readonly arrays are filled once, when the class is first initialized.
        /// </summary>
        private static readonly string[] ExcludedNames = new string[]
        {
            StringTable.LazyString213(), StringTable.LazyString214(), StringTable.LazyString215(),
            StringTable.LazyString216(), StringTable.LazyString217(), StringTable.LazyString218(),
            StringTable.LazyString219(), StringTable.LazyString220(), StringTable.LazyString221(),
            StringTable.LazyString222(), StringTable.LazyString223(), StringTable.LazyString224(),
            StringTable.LazyString225(),
        };

        /// <summary>
        /// One entry is shared with ExcludedNames, so the same value matches as either a name
        /// suffix or an exact product.
        /// </summary>
        private static readonly string[] ExcludedProducts = new string[]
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
