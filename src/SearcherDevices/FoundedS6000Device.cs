/*
 * Extends the camera record with a slave address and an activation flag.
 */
using System.Net;
using SearcherDevices.Enums;

namespace SearcherDevices
{
	public class FoundedS6000Device : FoundedCameraDevice
	{
		public FoundedS6000Device(IPAddress ip, byte[] mac, string gateway, string mask, string model, string deviceName,
				string firmware, string numberChannels, uint mediaPort, QuasarenDeviceType quasarenFoundedDeviceType, string slaveAddress,
			bool isActivated, bool dhcp, string dns)
			: base(ip, mac, gateway, mask, model, deviceName, firmware, numberChannels, mediaPort, quasarenFoundedDeviceType, dhcp, dns)
		{
			SlaveAddress = slaveAddress;
			IsActivated = isActivated;
		}

		public string SlaveAddress { get; private set; }

		/// <summary>
		/// It is declared nullable, but the only constructor assigns a plain bool, so it is never
		/// null after construction.
		/// </summary>
		public bool? IsActivated { get; private set; }
	}
}
