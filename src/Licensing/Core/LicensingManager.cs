using Seldelor.Utilities.Interfaces;
using Licensing.Common.Interfaces;
using Licensing.Common.Models;
using Licensing.Core.Converters.PdfConverters;
using Licensing.External.GrpcClientImplementation.Data;
using Licensing.External.Interfaces;
using Licensing.External.Interfaces.Configuration;
using Licensing.External.Interfaces.Data;
using Licensing.External.Interfaces.Registration;
using Licensing.Shared.Data;
using Licensing.Shared.JsonConverters;
using Licensing.Utilities;
using Licensing.Utilities.Interfaces;
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.Licenses;
using Quasaren.Common.Static;
using Quasaren.Vss;
using Vss = Quasaren.Vss;
using Seldelor.Utilities.Serializers;
using System.Data;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Quasaren.Common.QuasarenLogger;
using Logger = Quasaren.Common.QuasarenLogger.Logger;
using Seldelor.Utilities.Security.Encryption;
using PdfSharpCore;

namespace Licensing.Core;

/// <summary>
/// Represents the licensing manager.
/// </summary>
[Serializable]
public class LicensingManager : IConfigurationSave, ILicensingManager
{
	/// <summary>
	/// Occurs when the licenses have changed.
	/// </summary>
	public event EventHandler LicensesChanged = delegate { };

	/// <summary>
	/// The default period (in terms of days) within which a license will be automatically cleared.
	/// </summary>
	public static int LicenseExpiredSoonAfterDays = 3;

	[NonSerialized]
	[XmlIgnore]
	private bool _previousLicenseState = false;
	private readonly IPdfFileService _pdfFileService;
	private static IHardwareIdProvider _hardwareIdProvider;
	private static ILicensingInfoConfig<LicenseComponentVss> _licensingInfoConfig;
	private static ILicensingInfo<LicenseComponentVss> _licensingInfo;
	private ILicenseHelpers _licenseHelpers;
	private readonly IDevicesPointsProvider _devicePointsProvider;

	/// <summary>
	/// Initializes a new instance of the <see cref="LicensingManager"/> class.
	/// </summary>
	/// <param name="pdfFileService">The PDF file service.</param>
	/// <param name="offlineDataEncryption">The offline data encryption service.</param>
	/// <param name="cache">The offline operations cache.</param>
	/// <param name="hardwareIdProvider">The hardware ID provider.</param>
	/// <param name="requestHandler">The licensing server API.</param>
	/// <param name="licensingInfo">The licensing information.</param>
	/// <param name="devicePointsProvider">The device points provider.</param>
	/// <param name="integrationProvider">The integration type provider.</param>
	/// <param name="licenseHelpers">The license helpers.</param>
	public LicensingManager(
		IPdfFileService pdfFileService,
		IOfflineDataEncryption offlineDataEncryption,
		IOfflineOperationsCache cache,
		IHardwareIdProvider hardwareIdProvider,
		ILicensingServerApi requestHandler,
		ILicensingInfoConfig<LicenseComponentVss> licensingInfoConfig,
		ILicensingInfo<LicenseComponentVss> licensingInfo,
		IDevicesPointsProvider devicePointsProvider,
		IIntegrationTypeProvider integrationProvider,
		ILicenseHelpers licenseHelpers)
	{
		_licenseHelpers = licenseHelpers;
		_pdfFileService = pdfFileService;
		_hardwareIdProvider = hardwareIdProvider;
		_licensingInfoConfig = licensingInfoConfig;
		_licensingInfo = licensingInfo;
		_devicePointsProvider = devicePointsProvider;

		// Licenses must be loaded before the offline file handler is built, because the handler
		// receives this instance and calls UpdateAndSave to persist changes to it.
		Licenses = Load();

		RequestHandler = requestHandler;

		FileHandler = new OfflineFileHandler(cache, hardwareIdProvider, offlineDataEncryption, Licenses, UpdateAndSave, integrationProvider);
		// Server sync runs in the background without being awaited, so the constructor returns
		// with the locally stored licences and LicensesChanged fires later if the server answers.
		Task.Run(SynchronizeLicensesWithServer);
	}

	private void UpdateAndSave()
	{
		Save(Licenses);
		LicensesChanged(null, null);
	}

	private static void Save(ILicensingInfoConfig<LicenseComponentVss> ob)
	{
		// Refuses to write a configuration that holds any licence for another hardware ID, so a
		// foreign licence set never overwrites the local file; an empty licence list is always
		// saved.
		if (ob != null &&
				ob.LicensingInfo != null &&
				ob.LicensingInfo.Licenses.Count() > 0 &&
				ob.LicensingInfo.Licenses.Any(lic => lic.HardwareId != _hardwareIdProvider.GetHardwareId()))
			return;

		Vss.Configuration.Storage?.Save(FileName, ob, SerializationMethod.JSON, false, true);
	}

	private static ILicensingInfoConfig<LicenseComponentVss> Load()
	{
		var options = new JsonSerializerOptions();
		options.Converters.Add(new JsonStringEnumConverter());
		options.Converters.Add(new InterfaceConverterFactory<InstallerData, IInstallerData>());
		options.Converters.Add(new InterfaceConverterFactory<ObjectUserData, IObjectUserData>());
		options.Converters.Add(new InterfaceConverterFactory<Licensing.External.GrpcClientImplementation.Data.LicensingInfo<LicenseComponentVss>, ILicensingInfo<LicenseComponentVss>>());
		options.Converters.Add(new InterfaceConverterFactory<LicenseComponent, ILicenseComponent>());
		options.Converters.Add(new InterfaceConverterFactory<LicenseComponentVss, ILicenseComponentVss>());
		options.Converters.Add(new InterfaceConverterFactory<List<ILicenseComponent>, IEnumerable<ILicenseComponent>>());
		options.Converters.Add(new InterfaceConverterFactory<LicensingInfoConfig<LicenseComponentVss>, ILicensingInfoConfig<LicenseComponentVss>>());
		ILicensingInfoConfig<LicenseComponentVss> licinfo = null;

		if (Vss.Configuration.Storage == null)
			Vss.Configuration.Storage = new ConfigurationStorage(Paths.ConfigurationDirectory, QuasarenLogger.Instance.System, true);
		Vss.Configuration.Storage?.Load(FileName, out licinfo, SerializationMethod.JSON, options: options, encrypt: true, restoreBackup: true);
		// A stored file is discarded and replaced by an empty licence set when it is missing,
		// belongs to another hardware ID, lacks installer or object user data, or holds any
		// licence issued for a different hardware ID.
		if (licinfo == null || licinfo.HardwareId == null || licinfo.HardwareId != _hardwareIdProvider.GetHardwareId() ||
				licinfo.LicensingInfo == null || licinfo.LicensingInfo.InstallerData == null || licinfo.LicensingInfo.ObjectUserData == null ||
				licinfo.LicensingInfo.Licenses.Count() > 0 && licinfo.LicensingInfo.Licenses.Any(lic => lic.HardwareId != _hardwareIdProvider.GetHardwareId()))
		{
			licinfo = CreateEmptyLicence();
			Save(licinfo);
		}

		return licinfo;
	}

	/// <summary>
	/// Creates an empty license to be returned.
	/// </summary>
	/// <returns>Empty license.</returns>
	public static ILicensingInfoConfig<LicenseComponentVss> CreateEmptyLicence()
	{
		// The returned object is the shared injected config instance, not a copy; its
		// LicensingInfo is replaced by a fresh empty set, so every caller holding that instance
		// sees the reset.
		var res = _licensingInfoConfig;
		res.LicensingInfo = _licensingInfo;
		res.LicensingInfo = new Licensing.External.GrpcClientImplementation.Data.LicensingInfo<LicenseComponentVss>
		{
			InstallerData = new InstallerData(),
			Licenses = new List<LicenseComponentVss>(),
			ObjectUserData = new ObjectUserData()
		};
		res.HardwareId = _hardwareIdProvider.GetHardwareId();
		return res;
	}

	/// <summary>
	/// Gets the file name.
	/// </summary>
	public static string FileName => "licenses";

	/// <summary>
	/// Synchronizes the licenses with the server.
	/// </summary>
	/// <returns>A task that represents the asynchronous operation.</returns>
	public async Task<bool> SynchronizeLicensesWithServer()
	{
		if (await RequestHandler.IsOnline())
		{
			var response = await RequestHandler.GetLicensingInfo<LicenseComponentVss>(_hardwareIdProvider.GetHardwareId());
			if (response != null && Licenses != null)
			{
				Licenses.SetLicenses(response);
				Save(Licenses);
				LicensesChanged(null, null);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Request a test license.
	/// </summary>
	/// <returns>A task that represents the asynchronous operation.</returns>
	public async Task<bool> GetTestLicense(string password)
	{
		if (await RequestHandler.IsOnline())
		{
			var response = await RequestHandler.GetTestLicensingInfo<LicenseComponentVss>(password);
			if (response != null && Licenses != null)
			{
				Licenses.SetLicenses(response);
				Save(Licenses);
				LicensesChanged(null, null);
				return true;
			}
		}
		return false;
	}


	/// <summary>
	/// Compares the current trial state of the first free licence with the last seen state and
	/// raises LicensesChanged only when it flips; without a free licence the stored state is left
	/// unchanged.
	/// </summary>
	private void IsLicenseExpiredRecently()
	{
		var freeLic = Licenses.LicensingInfo.Licenses.ToList().Where(license => license.IsFree).FirstOrDefault();

		if (freeLic != null)
			if (_previousLicenseState != _licenseHelpers.HasActiveTrial(freeLic))
			{
				_previousLicenseState = _licenseHelpers.HasActiveTrial(freeLic);
				LicensesChanged(null, null);
			}
			else
				_previousLicenseState = (_licenseHelpers.HasActiveTrial(freeLic));
	}

	/// <summary>
	/// Gets the available points from the licenses s for a specific license.
	/// </summary>
	/// <param name="licenseGuid">The license GUID.</param>
	/// <returns>The available Points.</returns>
	public int GetAvailablePoints(string licenseGuid = null)
	{
		// Called first so that a change in the trial state of the free licence raises
		// LicensesChanged before the points are counted.
		IsLicenseExpiredRecently();

		int availablePoints = 0;

		if (licenseGuid == null)
			Licenses.LicensingInfo.Licenses.ToList().ForEach(l =>
			{
				// A licence without ExpirationTime never expires; otherwise it counts while
				// RegisteredDate is no older than ExpirationTime days, e.g. registered 10 days ago
				// with 30 days still counts, with 5 days does not.
				if (!l.ExpirationTime.HasValue)
					availablePoints += l.Points;
				else if (l.RegisteredDate >= DateTime.Now.AddDays(-l.ExpirationTime.Value))
					availablePoints += l.Points;

			});
		else
			Licenses.LicensingInfo.Licenses.ToList()
			.Where(lic => lic.Guid.ToString() == licenseGuid)
			.ToList()
			.ForEach(l =>
			{
				if (!l.ExpirationTime.HasValue)
					availablePoints += l.Points;
				else if (l.RegisteredDate >= DateTime.Now.AddDays(-l.ExpirationTime.Value))
					availablePoints += l.Points;

			});

		return availablePoints;
	}

	/// <summary>
	/// Gets available WebApp clients from the licenses for a spefcific license if given,
	/// or all if not.
	/// </summary>
	/// <param name="licenseGuid">License GUID if required.</param>
	/// <returns>Number of available clients.</returns>
	public int GetWebAppClients(string licenseGuid = null)
	{
		IsLicenseExpiredRecently();
		int availableClients = 0;

		if (licenseGuid == null)
		{
			Licenses.LicensingInfo.Licenses.ToList().ForEach(l =>
			{
				if (!l.ExpirationTime.HasValue)
					availableClients += l.WebAppClients;
				else if (l.RegisteredDate >= DateTime.Now.AddDays(-l.ExpirationTime.Value))
					availableClients += l.WebAppClients;

			});
		}
		else
			Licenses.LicensingInfo.Licenses.ToList()
			.Where(lic => lic.Guid.ToString() == licenseGuid)
			.ToList()
			.ForEach(l =>
			{
				if (!l.ExpirationTime.HasValue)
					availableClients += l.WebAppClients;
				else if (l.RegisteredDate >= DateTime.Now.AddDays(-l.ExpirationTime.Value))
					availableClients += l.WebAppClients;

			});

		return availableClients;
	}

	/// <summary>
	/// Checks license if CalsavexOpen VSS web client settings are available.
	/// </summary>
	/// <param name="licenseGuid">License Id</param>
	/// <returns>Available if true, otherwise false.</returns>
	public bool IsVssWebClient365(string licenseGuid)
	{
		var li = Licenses.LicensingInfo
				.Licenses
				.ToList()
				.Where(lic => lic.Guid.ToString() == licenseGuid)
				.ToList()
				.FirstOrDefault();

		// Only licences with an ExpirationTime qualify; an unknown GUID or a licence without
		// expiry returns false.
		if (li == null || !li.ExpirationTime.HasValue)
			return false;

		return true;
	}

	/// <summary>
	/// Checks whether the Calsavex Open license is enabled.
	/// </summary>
	public bool IsCalsavexOpen(string licenseGuid = null)
	{
		// Without a GUID the flag is true if any licence has it; with an unknown GUID it is false.
		if (licenseGuid == null)
			return Licenses.LicensingInfo.Licenses.Any(lic => lic.CalsavexOpen);

		var license = Licenses.LicensingInfo.Licenses.Where(lic => lic.Guid.ToString() == licenseGuid).FirstOrDefault();
		if (license == null)
			return false;
		return license.CalsavexOpen;
	}

	/// <summary>
	/// Checks whether the Calsavex Open Client license is enabled.
	/// </summary>
	public bool IsCalsavexOpenClient(string licenseGuid = null)
	{

		if (licenseGuid == null)
			return Licenses.LicensingInfo.Licenses.Any(lic => lic.CalsavexOpenClient);

		var license = Licenses.LicensingInfo.Licenses.Where(lic => lic.Guid.ToString() == licenseGuid).FirstOrDefault();
		if (license == null)
			return false;
		return license.CalsavexOpenClient;
	}

	/// <summary>
	/// Checks whether the Calsavex Open Server license is enabled.
	/// </summary>
	public bool IsCalsavexOpenServer(string licenseGuid = null)
	{

		if (licenseGuid == null)
			return Licenses.LicensingInfo.Licenses.Any(lic => lic.CalsavexOpenServer);

		var license = Licenses.LicensingInfo.Licenses.Where(lic => lic.Guid.ToString() == licenseGuid).FirstOrDefault();
		if (license == null)
			return false;
		return license.CalsavexOpenServer;
	}

	/// <summary>
	/// Gets the number of webapp clients available in your licenses.
	/// </summary>
	/// <returns>The number of web apps available in your licenses</returns>
	public int WebAppClients(string licenseGuid = null) => GetWebAppClients(licenseGuid);
	/// <summary>
	/// Determine whether VSS REST API access is available with either QUASAREN or Server license.
	/// </summary>
	public bool HasApiAccess(string licenseGuid) => true;
	

	/// <summary>
	/// Gets all the points in use in your configuration.
	/// </summary>
	/// <returns>All the points in use</returns>
	public int GetUsedPoints() => _devicePointsProvider.GetAllPoints(IsCalsavexOpen(), IsCalsavexOpenClient(), IsCalsavexOpenServer());

	/// <summary>
	/// Gets or sets the licensing server API.
	/// </summary>
	public ILicensingServerApi RequestHandler { get; set; }
	/// <summary>
	/// Gets the offline file handler.
	/// </summary>
	public IOfflineFileHandler FileHandler { get; private set; }
	/// <summary>
	/// Gets or sets the licensing information.
	/// </summary>
	public ILicensingInfoConfig<LicenseComponentVss> Licenses { get; set; }
	/// <summary>
	/// Gets the hardware ID.
	/// </summary>
	public string HardwareId => _hardwareIdProvider.GetHardwareId();
	/// <summary>
	/// Gets the encoded hardware ID.
	/// </summary>
	public string EncodedHardwareId => new Transformer("SELDELOR", "NMSVSS").Encode(HardwareId);

	/// <summary>
	/// Generates a PDF report.
	/// </summary>
	/// <returns>A task that represents the asynchronous operation.</returns>
	public async Task GeneratePdfReport()
	{
		string path = await _pdfFileService.PickFilePath();

		// An empty path from the picker means nothing is generated, saved or opened.
		if (path != string.Empty)
		{
			var htmlGenerator = new LicensingInfoHtmlContentGeneratorQuasarenVss(new Translator());

			// The report shows the encoded hardware ID, not the raw one.
			var content = await htmlGenerator.Generate(await GetLicensingInfoVss(), EncodedHardwareId);

			_pdfFileService.SaveFile(content, path, PageSize.A4);
			_pdfFileService.OpenFile(path);
		}
	}

	private async Task<Licensing.Shared.Data.LicensingInfo<ILicenseComponentInfoVss>> GetLicensingInfoVss()
	{
		List<ILicenseComponentInfoVss> lc = new List<ILicenseComponentInfoVss>();
		var converter = new PdfLicenseComponentVssConverter();
		var infoConverter = new PdfLicenseComponentInfoVssConverter();

		foreach (var l in Licenses.LicensingInfo.Licenses)
		{
			// Each licence passes through two converters in turn; the second takes the first one's
			// output.
			var reslut = converter.Convert(l);
			var res = infoConverter.Convert(reslut);
			lc.Add(res);
		}

		var result = new Licensing.Shared.Data.LicensingInfo<ILicenseComponentInfoVss>
		{
			InstallerData = new PdfInstallerDataConverter().Convert(Licenses.LicensingInfo.InstallerData),
			ObjectUserData = new PdfObjectUserDataConverter().Convert(Licenses.LicensingInfo.ObjectUserData),
			IsOfflineOperationAwaiting = false,
			LicenseComponents = lc,
			IsRegistered = Licenses.LicensingInfo.IsRegistered
		};
		return result;

	}


	/// <summary>
	/// Determines whether a device can be added to the system based on license constraints.
	/// This operation may be expensive from a performance perspective.
	/// Avoid multiple calls to this method in quick sequence.
	/// Consider using CompositionLicenseChecker instead it manages frequent spurts of calls to this method by calculating the 
	/// device points and caching the value.
	/// </summary>
	/// <param name="dev">The device to check.</param>
	/// <returns>True if the device can be added, otherwise false.</returns>
	public bool CanAddDevice(IDeviceIP dev)
	{
		if (IsCalsavexOpen() ||
			IsCalsavexOpenClient() && Root.ModeRun == ApplicationMode.Client ||
			IsCalsavexOpenServer() && Root.ModeRun == ApplicationMode.Server)
		{
			bool constraint = IsCalsavexDevice(dev);
			// With an open licence valid for this run mode, devices for which IsCalsavexDevice
			// returns false add no points; the check always compares against the available total,
			// so zero available allows adding only while nothing is used and the device adds no
			// points.
			return GetUsedPoints() + (constraint ? 0 : dev.GetPoints()) <= GetAvailablePoints();
		}
		else
			return GetAvailablePoints() == 0 ? false : GetUsedPoints() + dev.GetPoints() <= GetAvailablePoints();
	}

	/// <summary>
	/// Determines whether a device can be added to the system based on license constraints.
	/// </summary>
	/// <param name="devs">The device to check.</param>
	/// <returns>True if the device can be added, otherwise false.</returns>
	public bool CanAddDevice(List<IDeviceIP> devs)
	{
		// Same rules as the single-device overload; points of all devices are summed first so the
		// whole batch is accepted or refused together.
		if (IsCalsavexOpen() ||
			IsCalsavexOpenClient() && Root.ModeRun == ApplicationMode.Client ||
			IsCalsavexOpenServer() && Root.ModeRun == ApplicationMode.Server)
		{
			var usedPoints = GetUsedPoints();
			int newPoints = 0;
			foreach (var dev in devs)
			{
				bool constraint = IsCalsavexDevice(dev);
				newPoints += constraint ? 0 : dev.GetPoints();
			}
			return usedPoints + newPoints <= GetAvailablePoints();
		}
		else
		{
			if (GetAvailablePoints() == 0)
				return false ;
			var usedPoints = GetUsedPoints();
			int newPoints = 0;
			foreach (var dev in devs)
			{
				newPoints += dev.GetPoints();
			}
			return usedPoints + newPoints <= GetAvailablePoints();
		}
	}

	/// <summary>
	/// Gets license helpers interface.
	/// </summary>
	/// <returns>ILicenseHelpers</returns>
	public ILicenseHelpers GetLicenseHelpers()
	{
		return _licenseHelpers;
	}

	private bool IsCalsavexDevice(IDeviceIP dev)
	{
		// Returns true for every type except the listed ones; a true result means the device's
		// points are charged.
		return dev.Type != DeviceType.CalsavexEdge && dev.Type != DeviceType.CalsavexCapture && dev.Type != DeviceType.CalsavexCaptureV2 && dev.Type != DeviceType.CalsavexFind && (int)dev.Type != 665;
	}

	/// <summary>
	/// Gets warning description in case of expired license/demo license. 
	/// </summary>
	/// <returns>Description.</returns>
	public string GetDescriptionStatus()
	{
		int licenseExpiredWarningInDays = 30;
		var licenses = Licenses.LicensingInfo.Licenses?.ToList() ?? new List<LicenseComponentVss>();

		string description = "";

		// Any exception during evaluation is swallowed and the description built so far, normally
		// empty, is returned.
		try
		{

			// An unregistered installation reports only that state, before any licence is
			// examined.
			if (!Licenses.LicensingInfo.IsRegistered)
			{
				return StaticTexts.text_unregisteredVersion;
			}

			var now = DateTime.Now;

			if (!licenses.Any())
			{
				return StaticTexts.text_Licenses_NoRegisteredLicenses;
			}

			// A licence counts as expired when RegisteredDate plus ExpirationTime days is now or
			// earlier; a licence missing either value is never expired, so one of them keeps
			// areAllExpired false.
			bool areAllExpired = licenses.All(l => l.RegisteredDate != null && l.ExpirationTime != null && (l.RegisteredDate.Value.AddDays(l.ExpirationTime.Value) - now).TotalDays <= 0);

			// Expiring soon means 0 to under 30 days left, e.g. registered 20 days ago with 45
			// days gives 25 left and warns; with 60 days gives 40 and does not.
			bool isOneOfPaidLicenceExpiringSoon = licenses.Any(l => !l.IsFree && l.RegisteredDate != null && l.ExpirationTime != null && (l.RegisteredDate.Value.AddDays(l.ExpirationTime.Value) - now).TotalDays < licenseExpiredWarningInDays && (l.RegisteredDate.Value.AddDays(l.ExpirationTime.Value) - now).TotalDays >= 0);

			bool isOneOf_All_Trial_LicenceExpiringSoon = licenses.Any(l => l.IsFree && l.RegisteredDate != null && l.ExpirationTime != null && (l.RegisteredDate.Value.AddDays(l.ExpirationTime.Value) - now).TotalDays < licenseExpiredWarningInDays && (l.RegisteredDate.Value.AddDays(l.ExpirationTime.Value) - now).TotalDays >= 0);

			// True only when at least one paid licence exists and every paid licence has expired.
			bool isOneOfPaidLicenseExpired = licenses.Any(l => !l.IsFree)
															&& licenses.Where(l => !l.IsFree).All(l => l.RegisteredDate != null && l.ExpirationTime != null && (l.RegisteredDate.Value.AddDays(l.ExpirationTime.Value) - now).TotalDays <= 0);

			var trialLicense = licenses.Where(l => l.IsFree && l.RegisteredDate != null && l.ExpirationTime != null && (l.RegisteredDate.Value.AddDays(l.ExpirationTime.Value) - now).TotalDays < licenseExpiredWarningInDays && (l.RegisteredDate.Value.AddDays(l.ExpirationTime.Value) - now).TotalDays >= 0).FirstOrDefault();

			// Checks run in priority order; the first match wins, and when none applies the
			// description stays empty.
			if (areAllExpired)
				description = StaticTexts.text_Licenses_AllLicensesExpired;
			else if (isOneOfPaidLicenseExpired && isOneOf_All_Trial_LicenceExpiringSoon)
				description = StaticTexts.text_Licenses_PaidExpiredAndTrialExpireSoon;
			else if (isOneOfPaidLicenceExpiringSoon && isOneOf_All_Trial_LicenceExpiringSoon)
				description = StaticTexts.text_Licenses_LicensesWillExpireSoon;
			else if (isOneOfPaidLicenceExpiringSoon)
				description = StaticTexts.text_Licenses_PaidLicenseWillExpireSoon;
			else if (isOneOf_All_Trial_LicenceExpiringSoon && trialLicense != null)
			{
				// Days left are rounded down, so 2.7 remaining days are shown as 2.
				var expiredDays = Math.Floor((trialLicense.RegisteredDate.Value.AddDays((int)trialLicense.ExpirationTime.Value) - now).TotalDays);
				description = StaticTexts.text_Licenses_TrialExpireIn + expiredDays.ToString() + " " + StaticTexts.text_days;
			}
		}
		catch (Exception)
		{
		}

		return description;
	}
}
