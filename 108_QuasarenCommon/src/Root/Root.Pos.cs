using Quasaren.Common.Base.Counters;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Licenses;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Silnik kas POS (069).</summary>
        public static IPosEngine PosssEngine { get; set; }

        /// <summary>Liczniki akcji (074).</summary>
        public static IActionCountersEngine CountersEngine { get; set; }

        /// <summary>Menedżer licencji (001).</summary>
        public static ILicensingManager LicenseManager { get; set; }
    }
}
