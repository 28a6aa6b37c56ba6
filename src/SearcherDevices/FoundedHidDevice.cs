using System.Net;
using SearcherDevices.Interfaces;

namespace SearcherDevices
{
	/// <summary>
	/// A discovered device reached through the Hid methods; only address, MAC, model and firmware
	/// are kept.
	/// </summary>
	public class FoundedHidDevice : IFoundedNetworkDevice
	{
		public FoundedHidDevice(IPAddress ip, byte[] mac, string model, string firmware)
		{
			IPAddress = ip;
			Mac = mac;
			Model = model;
			Firmware = firmware;
		}
		/// <summary>
		/// Gets or sets IP-address of the device.
		/// </summary>
		public IPAddress IPAddress { get; set; }

		/// <summary>
		/// Gets or sets MAC-address of the device.
		/// </summary>
		public byte[] Mac { get; set; }

		/// <summary>
		/// Gets or sets Model of the device.
		/// </summary>
		public string Model { get; set; }

		/// <summary>
		/// Gets or sets Firmware of the device.
		/// </summary>
		public string Firmware { get; set; }

		/// <summary>
		/// Display text in the form "ip - model".
		/// </summary>
		public override string ToString()
		{
			return $"{IPAddress} - {Model}";
		}
	};
}
