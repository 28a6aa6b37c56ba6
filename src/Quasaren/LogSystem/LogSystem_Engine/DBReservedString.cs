/*
 * Names the reserved image path values and tells whether a path may be shown, which is true when
 * it matches neither of them.
 */
using System;
using System.Linq;

namespace Quasaren.LogSystem.LogSystem_Engine {
    public static class DBReservedString {
        // entity_image table reserved images names
        public static string ImageNone     = @"-none-";
        public static string ImageRemoved  = @"-removed-";
        public static string[] notShownPathValue =
            {
                ImageNone,
                ImageRemoved
            };

        /// <summary>
        /// Matching is exact and case-sensitive, and a null value is not in the array, so it counts
        /// as showable.
        /// </summary>
        public static bool ShowablePathValue(string value) =>
            !notShownPathValue.Contains( value );
    }
}
