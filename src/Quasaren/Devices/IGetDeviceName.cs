using Quasaren.Common.Structs;

namespace Quasaren.Devices
{
	/// <summary>
	/// Interface used to specify possibility to get device name from device
	/// configuration.
	/// </summary>
	public interface IGetDeviceName
	{

		/// <summary>
		/// Reads the device name from the device's configuration.
		/// </summary>
		void GetDeviceNameFromConfiguration();

	}

	
}
