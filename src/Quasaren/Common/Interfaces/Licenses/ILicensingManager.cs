/*
 * Licensing contract that holds a server request handler and the license config, exposes hardware
 * ids and raises LicensesChanged. It answers point, client, Calsavex and API queries per license,
 * checks whether devices can be added, and provides helpers, a status text and a PDF report.
 */
using Licensing.Common.Interfaces;
using Licensing.External.Interfaces;
using Quasaren.Common.Interfaces.Devices.IP;
using System;
using System.Collections.Generic;
using Licensing.External.GrpcClientImplementation.Data;

namespace Quasaren.Common.Interfaces.Licenses
{
    public interface ILicensingManager
    {
        ILicensingServerApi RequestHandler { get; set; }
        ILicensingInfoConfig<LicenseComponentVss> Licenses { get; set; }
        string HardwareId { get; }
        string EncodedHardwareId { get; }
        event EventHandler LicensesChanged;

        /// <summary>
        /// Both server calls are asynchronous and return Task&lt;bool&gt;.
        /// </summary>
        System.Threading.Tasks.Task<bool> SynchronizeLicensesWithServer();
        System.Threading.Tasks.Task<bool> GetTestLicense(string password);
        IOfflineFileHandler FileHandler { get; }
        /// <summary>
        /// licenseGuid is optional here and in the queries below, defaulting to null; of the
        /// members taking it, only IsVssWebClient365 requires it.
        /// </summary>
        int GetAvailablePoints(string licenseGuid = null);
        int GetWebAppClients(string licenseGuid = null);
        bool IsCalsavexOpen(string licenseGuid = null);
        bool IsCalsavexOpenClient(string licenseGuid = null);
        bool IsCalsavexOpenServer(string licenseGuid = null);
        int WebAppClients(string licenseGuid = null);
        bool HasApiAccess(string licenseGuid = null);
        int GetUsedPoints();
        System.Threading.Tasks.Task GeneratePdfReport();
        bool CanAddDevice(IDeviceIP dev);
        bool CanAddDevice(List<IDeviceIP> devs);
        ILicenseHelpers GetLicenseHelpers();
        string GetDescriptionStatus();
        bool IsVssWebClient365(string licenseGuid);

    }
}
