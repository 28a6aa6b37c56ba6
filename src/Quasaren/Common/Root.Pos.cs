using Quasaren.Common.Base.Counters;
using Quasaren.Common.Interfaces;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Silnik kas POS.</summary>
        public static IPosEngine PosssEngine { get; set; }

        /// <summary>Liczniki akcji.</summary>
        public static IActionCountersEngine CountersEngine { get; set; }
    }
}
