/*
 * Computes a start point that lies a gap before now, and tests whether a list of ids changed in
 * content or order.
 */
using System;
using System.Linq;
using System.Collections.Generic;


namespace Quasaren.InputOutputModule.InputOutputEngine
{
    internal class Helpers
    {
        /// <summary>
        /// A gap of 5 gives five minutes ago. A gap of 0 or less gives minGapValue seconds ago, two
        /// by default.
        /// </summary>
        internal static DateTime CalculateGapStartPoint(int gap, int minGapValue = 2)
            => gap > 0 ? (DateTime.Now.AddMinutes(-gap)) : (DateTime.Now.AddSeconds(-minGapValue));

        /// <summary>
        /// A null on either side counts as unchanged. Otherwise order matters: [1,2] against [2,1]
        /// is changed.
        /// </summary>
        internal static bool IsCurrentGapListChanged(List<int> list, List<int> previousList)
        {
            if (list == null || previousList == null) return false;
            return !list.SequenceEqual(previousList);
        }
    }
}
