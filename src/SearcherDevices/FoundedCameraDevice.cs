using System.Net;
using System.Net.NetworkInformation;

using SearcherDevices.Enums;
using SearcherDevices.Interfaces;
using SearcherDevices.Utilities;

namespace SearcherDevices;

///<summary>
/// Represents a class that encapsulates the recognized camera device on the network.
///</summary>
public class FoundedCameraDevice : IFoundedCameraDevice, IFoundedNetworkDevice
	{
		/// <summary>
		/// Stores every value as passed; nothing is validated or parsed, so a null or malformed
		/// gateway, mask or DNS string stays that way until some caller uses it.
		/// </summary>
		public FoundedCameraDevice(IPAddress ip, byte[] mac, string gateway, string mask, string model, string deviceName, string firmware, string numberChannels, uint mediaPort,
			QuasarenDeviceType quasarenFoundedDeviceType, bool dhcp, string dns)
		{
			IPAddress = ip;
			// The array is kept by reference, so later changes made through the caller's array
			// show up here.
			Mac = mac;
			Gateway = gateway;
			Mask = mask;
			Model = model;
			DeviceName = deviceName;
			Firmware = firmware;
			NumberChannels = numberChannels;
			MediaPort = mediaPort;
			QuasarenFoundedDeviceType = quasarenFoundedDeviceType;
			Dhcp = dhcp;
			Dns = dns;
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
		/// Gets or sets Gateway of the device.
		/// </summary>
		public string Gateway { get; set; }

		/// <summary>
		/// Gets or sets Mask of the device.
		/// </summary>
		public string Mask { get; set; }

		/// <summary>
		/// Gets or sets Model of the device.
		/// </summary>
		public string Model { get; set; }

		/// <summary>
		/// Gets or sets DeviceName of the device.
		/// </summary>
		public string DeviceName { get; set; }

		/// <summary>
		/// Gets or sets Firmware of the device.
		/// </summary>
		public string Firmware { get; set; }

		/// <summary>
		/// Gets the number of channels supported by the device.
		/// </summary>
		public string NumberChannels { get; private set; }

		/// <summary>
		/// Gets the media port of the device.
		/// </summary>
		public uint MediaPort { get; private set; }

		/// <summary>
		/// Gets or sets the QuasarenFoundedDeviceType of the device.
		/// </summary>
		public QuasarenDeviceType QuasarenFoundedDeviceType { get; set; }

		/// <summary>
		/// Dynamic IP address is enabled
		/// </summary>
		public bool Dhcp { get; private set; }

		/// <summary>
		/// DNS server
		/// </summary>
		public string Dns { get; private set; }

		/// <summary>
		/// Used as the display text for the device, in the form "type: ip, model".
		/// </summary>
		public override string ToString()
		{
			return $"{QuasarenFoundedDeviceType}: {IPAddress}, {Model}";
		}
	};
