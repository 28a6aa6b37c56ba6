/*
 * Adds no members to FoundedS8000Device, so only its type sets it apart. Because it derives from
 * that class, a type test for FoundedS8000Device also matches it.
 */
using System.Net;

using SearcherDevices.Enums;

namespace SearcherDevices
{
	public class FoundedS8000DeviceV2 : FoundedS8000Device
	{
		public FoundedS8000DeviceV2(IPAddress ip, byte[] mac, string gateway, string mask, string model, string deviceName,
			string firmware, string numberChannels, uint mediaPort, QuasarenDeviceType quasarenFoundedDeviceType, string deviceId,
			bool dhcp, string dns) : base(ip, mac, gateway, mask, model, deviceName, firmware, numberChannels, mediaPort, quasarenFoundedDeviceType,
			deviceId, dhcp, dns)
		{
		}
	}
}
