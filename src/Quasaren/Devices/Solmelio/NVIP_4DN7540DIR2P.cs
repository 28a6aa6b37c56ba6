/*
 * Describes one device model with EnabledPtz cameras that also implements ISDExtras. The
 * constructor sets the Type, looks up the Name from that Type, selects RtpMulticast streaming and
 * enables EnabledPtz. Two SD methods hand off to SolmelioHttpCgi: SD_Info fills a date range for
 * the device, and SD_DownloadUpdate passes that kind of range, carried in the progress object, to
 * a download.
 */
using System;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Static;

namespace Quasaren.Devices.Solmelio
{

	[Serializable]
	public class NVIP_4DN7540DIR2P : DynaDevice, ISDExtras
	{
		public NVIP_4DN7540DIR2P() : 
			base(null, 2u)
		{
			base.Type = DeviceType.NVIP_4DN7540DIR2P;
			// The lookup keys on base.Type, so it depends on the assignment above running first.
			Name = DeviceTypeSupported.Dictionary[base.Type];
			Device.ConfigureStreamMode(this, DeviceStreamMode.RtpMulticast);
			// Each camera from the base constructor must implement ICameraPTZ, or the cast throws.
			foreach (ICamera camera in base.Cameras)
			{
				((ICameraPTZ)camera).EnabledPtz = true;
			}
		}

		public override bool IsCameraCanSpeak => true;

		protected override int InputsMax => 1;

		protected override int OutputsMax => 1;

		/// <summary>
		/// Builds the camera's SD directory path from ToString(), then asks
		/// SolmelioHttpCgi.GetDataPeriod for the period using the web-port address and Credential.
		/// The result is written into interval. The method returns true whatever the call leaves in
		/// interval; it returns false on no path.
		/// </summary>
		public bool SD_Info(ref Seldelor.Utilities.Ranges.Range<DateTime> interval)
		{
			string text = Paths.Camera_SdDirectory(ToString());
			SolmelioHttpCgi.GetDataPeriod(AddressWithWWWPort, Credential, text, out interval);
			return true;
		}

		public bool SD_DownloadUpdate(Quasaren.Common.Interfaces.IProgress progress)
		{
			string text = Paths.Camera_SdDirectory(ToString());
			// The progress argument must be a TaskProgress whose Prm holds a Range<DateTime>.
			// Otherwise one of the two casts throws InvalidCastException before any download
			// starts.
			Seldelor.Utilities.Ranges.Range<DateTime> prm = (Seldelor.Utilities.Ranges.Range<DateTime>)((TaskProgress)progress).Prm;
			// The device itself, the range and the same progress object go to the download call,
			// and then true is returned.
			SolmelioHttpCgi.DownloadingUpdate_FromSD(this, prm, progress);
			return true;
		}
	}
}
