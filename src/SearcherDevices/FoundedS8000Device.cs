/*
 * Adds a device id string to the camera record. Series8000.ChangeNetworkConfiguration takes a
 * deviceId of this kind along with the login and password.
 */
using System.Net;

using SearcherDevices.Enums;

namespace SearcherDevices
{
	public class FoundedS8000Device : FoundedCameraDevice
	{
		public FoundedS8000Device(IPAddress ip, byte[] mac, string gateway, string mask, string model, string deviceName,
			string firmware, string numberChannels, uint mediaPort, QuasarenDeviceType quasarenFoundedDeviceType, string deviceId,
			bool dhcp, string dns) : base(ip, mac, gateway, mask, model, deviceName, firmware, numberChannels, mediaPort, quasarenFoundedDeviceType,
			dhcp, dns)
		{
			DeviceId = deviceId;
		}

		public string DeviceId { get; private set; }
	}
}
