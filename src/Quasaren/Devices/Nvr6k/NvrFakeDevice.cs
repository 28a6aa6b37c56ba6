/*
 * Builds an Nvr6kDev whose API client comes from Factory.CreateFakeClient, created with the video
 * logger.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Vss.Devices.Nvr6kClient;
using Quasaren.Vss.Devices.Nvr6kClient.Common;

using System;
using Quasaren.Common.QuasarenLogger;

namespace Quasaren.Devices.Nvr6k
{
	[Serializable]
	public class NvrFakeDevice : Nvr6kDev
	{
		public NvrFakeDevice()
		{
			Api = Factory.CreateFakeClient(QuasarenLogger.Instance.Video);
		}

		public static NvrFakeDevice Create(AddressIP address, DeviceType dt)
		{
			NvrFakeDevice dev = null;
			var ip = address.Clone();
			// A port of 0 is replaced by 6036, which also becomes PortData.
			if (ip.Port == 0)
				ip.Port = 6036;

			DeviceType gdt = dt;
			// Only DeviceType.Nvr6k produces a device; any other type returns null.
			switch (gdt)
			{
				case DeviceType.Nvr6k:
					dev = new NvrFakeDevice();
					break;
			}
			if (dev != null)
			{
				dev.Address = ip;
				dev.PortData = ip.Port;
			}
			return dev;
		}

		protected override ReturnCode DoConnect()
		{
			Api.Connect(Address.GetAddress(), PortData, Login, Password);
			return ReturnCode.Ok;
		}
	}
}
