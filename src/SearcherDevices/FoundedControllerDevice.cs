/*
 * Wraps a controller's raw discovery reply. The constructor stores the packet and connection
 * settings as given, then cuts the MAC and IPv4 address out of the packet at fixed offsets.
 */
using System;
using System.Net;
using SearcherDevices.Interfaces;

namespace SearcherDevices
{
	/// <summary>
	/// Represents a class that encapsulates the recognized Controller device on the network.
	/// </summary>
	public class FoundedControllerDevice : IFoundedNetworkDevice
	{
		public FoundedControllerDevice(byte[] packet, byte[] addressCard, int port, int timeout)
		{
			Packet = packet;
			AddressCard = addressCard;
			Port = port;
			Timeout = timeout;
			// The MAC is bytes 3 to 8 and the IP is bytes 9 to 12. A packet shorter than 13 bytes
			// makes Array.Copy throw, so construction fails.
			Mac = GetPart(packet, 3, 6);
			var ip = GetPart(packet, 9, 4);
			IPAddress = new IPAddress(ip);
		}

		public byte[] Packet { get; set; }

		public byte[] AddressCard { get; set; }

		public int Port { get; set; }

		public int Timeout { get; set; }

		#region IFoundedNetworkDevice Members

		public byte[] Mac { get; set; }

		public IPAddress IPAddress { get; set; }

		#endregion

		/// <summary>
		/// Returns a new array, so later edits to Packet don't reach Mac.
		/// </summary>
		private static byte[] GetPart(byte[] bytes, int index, int length)
		{
			var result = new byte[length];
			Array.Copy(bytes, index, result, 0, length);
			return result;
		}

		public override string ToString()
		{
			return $"{IPAddress} - Controller Device";
		}
	};
}
