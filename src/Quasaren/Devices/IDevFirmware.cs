using Quasaren.Devices.CommonBase;
using System.Windows.Forms;

namespace Quasaren.Devices
{
	/// <summary>
	/// This interface is implemented by devices that report their firmware version.
	/// </summary>
	public interface IDevFirmware
	{
		/// <summary>
		/// Version string as reported by the device.
		/// </summary>
		string FirmwareVersion { get; }
	}
}
