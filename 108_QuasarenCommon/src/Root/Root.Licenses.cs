using Quasaren.Common.Interfaces.Licenses;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Menedżer licencji (001).</summary>
        public static ILicensingManager LicenseManager { get; set; }
    }
}
