using Quasaren.Common.Interfaces.Licenses;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Menedżer licencji.</summary>
        public static ILicensingManager LicenseManager { get; set; }
    }
}
