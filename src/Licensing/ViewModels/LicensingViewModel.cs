/*
 * Groups the registration and licence-info view models, building both from the same licensing
 * manager, and Release forwards to both children so they are released together.
 */
using Quasaren.Common.Interfaces.Licenses;
using Quasaren.Common.WebServer.Abstractions.Sessions;

namespace Licensing.ViewModels
{
    public class LicensingViewModel
    {
        public LicensingViewModel(ILicensingManager licenseManager, IWebAppSessionManager sessionManager)
        {
            RegistrationViewModel = new RegistrationViewModel(licenseManager);
            LicensesInfoViewModel = new LicensesInfoViewModel(licenseManager, sessionManager);
        }

        public RegistrationViewModel RegistrationViewModel { get; set; }
        public LicensesInfoViewModel LicensesInfoViewModel { get; set; }
        public void Release()
        {
            RegistrationViewModel.Release();
            LicensesInfoViewModel.Release();
        }
    }
}
