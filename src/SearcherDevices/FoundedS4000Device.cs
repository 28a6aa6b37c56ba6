/*
 * Extends the camera record with a ulong id, a subtype and an optional activation flag. The
 * shorter constructor forwards to the longer one with null, so IsActivated stays null when no
 * activation state is given.
 */
using SearcherDevices.Enums;
using System.Net;


namespace SearcherDevices
{
	public class FoundedS4000Device : FoundedCameraDevice
	{
		public FoundedS4000Device(IPAddress ip, byte[] mac, string gateway, string mask, string model, string deviceName,
				string firmware, string numberChannels, uint mediaPort, QuasarenDeviceType quasarenFoundedDeviceType, ulong gleamId,
			int subType, bool dhcp, string dns, bool? isActivated)
			: base(ip, mac, gateway, mask, model, deviceName, firmware, numberChannels, mediaPort, quasarenFoundedDeviceType, dhcp, dns)
		{
			GleamId = gleamId;
			SubType = subType;
			IsActivated = isActivated;
		}

		public FoundedS4000Device(IPAddress ip, byte[] mac, string gateway, string mask, string model, string deviceName,
			string firmware, string numberChannels, uint mediaPort, QuasarenDeviceType quasarenFoundedDeviceType, ulong gleamId,
			int subType, bool dhcp, string dns)
			: this(ip, mac, gateway, mask, model, deviceName, firmware, numberChannels, mediaPort, quasarenFoundedDeviceType, gleamId, subType, dhcp, dns, null)
		{
		}


		/// <summary>
		/// Series4000.ChangeNetworkConfiguration sends the ulong it receives as gleamId in the
		/// device_type_ull field.
		/// </summary>
		public ulong GleamId { get; private set; }

		public int SubType { get; private set; }

		public bool? IsActivated { get; private set; }
	}
}
