using Quasaren.Common.Base.Counters;
using Quasaren.Common.Interfaces;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Silnik kas POS (069).</summary>
        public static IPosEngine PosssEngine { get; set; }

        /// <summary>Liczniki akcji (074).</summary>
        public static IActionCountersEngine CountersEngine { get; set; }
    }
}
