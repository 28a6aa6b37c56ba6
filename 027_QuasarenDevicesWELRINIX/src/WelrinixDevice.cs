using System;
using System.Net;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Net;
using Seldelor = Quasaren.Common.Seldelor.Engine;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Devices.CameraApi.Welrinix;

namespace Quasaren.Devices.WELRINIX
{
	[Serializable]
    public class WelrinixDevice : OnvifDevice.OnvifDevice, IIndoorDevice
	{
		public WelrinixDevice() : this(new Version())
		{}

		public WelrinixDevice(Version version) : base("Sanyo Sanes", version)
		{ }

		public bool SetWiperState(bool enabled)
		{
			var onCmd = "type=Wiper&action=open";
			var offCmd = "type=Wiper&action=close";
			var cmd = "/cgi-bin/ptz.cgi?userName=" + Login + "&password=" + Password + "&cameraID=1&" + (enabled ? onCmd : offCmd) ;
			return HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(Address.GetIP(), (uint)WWWPort) + cmd, new NetworkCredential(Login, Password), 5000, this,new System.Text.UTF8Encoding())!=null;
		}
	}
}
