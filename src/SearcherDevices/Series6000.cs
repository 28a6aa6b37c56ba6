/*
 * Talks to Series6000 devices through the native IPTOOL calls, each given an XML-serialized
 * request built from the arguments. A network change addresses the device by its MAC bytes and
 * maps a true return to 0, else 22. Activation returns true only when the native call returns 4.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

using SearcherDevices.Utilities;

using DeviceSDKLibrary.Series6000;
using System.Net.NetworkInformation;
using System.Xml;


namespace SearcherDevices
{
	public static class Series6000
	{
		public static async Task<int> ChangeNetworkConfiguration(AddressChangeArgs addressChangeArgs, string displayedMac)
        {
			var setNetworkInfo = new SetConfigRequest
			{
				IpAdress = addressChangeArgs.AddressIP,
				Mask = addressChangeArgs.SubnetMask,
				Gateway = addressChangeArgs.DefaultGateway,
				PrimaryDns = addressChangeArgs.PreferredDNS,
				AlternativeDns = addressChangeArgs.AlternativeDNS,
				Password = addressChangeArgs.Password
			};
			return await Task.Run(() =>
			{
				// Parses the displayed MAC into bytes for the native call. A string that
				// PhysicalAddress.Parse rejects throws inside the task, which faults the returned
				// task.
				PhysicalAddress pa = PhysicalAddress.Parse(displayedMac);
				var macAddr = pa.GetAddressBytes();
				XmlSerializer xmlSerializer = new XmlSerializer(setNetworkInfo.GetType());

				int res = -1;

				using (StringWriter stringWriter = new StringWriter())
				{
					using (XmlWriter writer = XmlWriter.Create(stringWriter))
					{

						xmlSerializer.Serialize(writer, setNetworkInfo);
						string inputData = stringWriter.ToString();
						var response = Methods.IPTOOL_SET_Config(macAddr, inputData);
						if (response)
							res = 4;
					}
				}

				// res becomes 4 only when the native call returned true, so success maps to 0 and
				// anything else to 22.
				return res == 4 ? 0 : 22;
			});
		}

		public static async Task<bool> ActivateDevice(string ip, string slaveIp, string newPassword, string firmware)
        {
			// Port 80, IsOnvif 1 and user root are fixed. Only the addresses, new password and
			// firmware come from the caller.
			var activateDevice = new SetActivatedRequest
			{
				IP = ip,
				SlaveIP = slaveIp,
				Port = 80,
				NewPassword = newPassword,
				SoftwareVersion = firmware,
				IsOnvif = 1,
				User = "root"
			};

			

			return await Task.Run(() =>
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(SetActivatedRequest));

				using (StringWriter stringWriter = new StringWriter())
				{
					using (XmlWriter writer = XmlWriter.Create(stringWriter))
					{
						xmlSerializer.Serialize(writer, activateDevice);
						string inputData = stringWriter.ToString();
						return Methods.IPTOOL_SET_Activated(inputData) == 4 ? true : false;
					}
				}

			});
		}
	}
}
