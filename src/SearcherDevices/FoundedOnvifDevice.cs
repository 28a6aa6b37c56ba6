/*
 * Holds an ONVIF device found on the network. The constructor stores its address, name, firmware
 * and numeric type, plus an optional scope list.
 */
using System.Linq;
using System.Net;
using SearcherDevices.Interfaces;

namespace SearcherDevices
{
	/// <summary>
	/// Represents a class that encapsulates the recognized Onvif device on the network.
	/// </summary>
	public class FoundedOnvifDevice : IFoundedOnvifDevice, IFoundedNetworkDevice
	{
		public FoundedOnvifDevice(IPAddress ip, byte[] mac, string deviceName, string firmware, int deviceTypeInt, string[] scopes = null)
		{
			IPAddress = ip;
			Mac = mac;
			DeviceName = deviceName;
			Firmware = firmware;
			DeviceTypeInt = deviceTypeInt;
			// Copies the caller's scopes into a new array, so later edits to that array don't show
			// here. A null list stays null.
			Scopes = scopes?.ToArray();
		}

		public IPAddress IPAddress { get; set; }

		public byte[] Mac { get; set; }

		public string DeviceName { get; set; }

		public string Firmware { get; set; }

		public int DeviceTypeInt { get; set; }

		public string[] Scopes { get; private set; }

		public override string ToString()
		{
			return $"{DeviceName} - {IPAddress} - {DeviceName}";
		}
	};
}
