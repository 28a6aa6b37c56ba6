/*
 * Base device class for a camera family. CreateDevice maps a DeviceType to a model subclass, by
 * reflection on the class name or through a fixed switch, and gives it the address.
 * CreateDefaultCamera adds WelrinixCamera channels. Models override the I/O counts and analytics
 * types that the constructor and the cameras read.
 */
using System;
using System.Net;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Net;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Devices.CameraApi.Welrinix;
using System.Linq;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Seldelor.Utilities.Communication;

namespace Quasaren.Devices.WELRINIX
{
	[Serializable]
    public class WelrinixDevice : OnvifDevice.OnvifDevice, IIndoorDevice, IHttpConnection
	{
		public WelrinixDevice() : this(new Version())
		{}

		public WelrinixDevice(Version version) : base()
		{ }

		public WelrinixDevice(QuasarenObject owner, int channels) : base(owner, channels)
		{
			RtspPort = 554;

			// The digital I/O is rebuilt when its input or output count differs from the model's
			// InputsMax or OutputsMax.
			if (DIO == null || DIO.Inputs.Count != InputsMax || DIO.Outputs.Count != OutputsMax)
				CreateDIO(InputsMax, OutputsMax);
		}

		/// <summary>
		/// Builds the model class of a device type: first the class named like the enum value
		/// (without its leading underscore), then the models whose type constant is named otherwise.
		/// Types of other families give null.
		/// </summary>
		public static WelrinixDevice CreateDevice(AddressIP address, DeviceType devType)
		{
			AddressIP ip = address.Clone();
			// Port 0 becomes 80 on the address that Clone returns.
			if (ip.Port == 0)
				ip.Port = 80;

			WelrinixDevice device = null;
			// Example: _NVIP_NDN5000H_IR_1P becomes NVIP_NDN5000H_IR_1P; a value not defined in
			// the enum gives a null name, so no type matches.
			string name = Enum.GetName(typeof(DeviceType), devType)?.TrimStart('_');
			// Under Mono the library's WPF types don't load: the types that do are searched.
			Type[] types;
			try { types = typeof(WelrinixDevice).Assembly.GetTypes(); }
			catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types; }
			// Activator.CreateInstance needs a public parameterless constructor on the matched
			// model class.
			Type type = types
				.FirstOrDefault(t => t != null && t.Name == name && !t.IsAbstract && typeof(WelrinixDevice).IsAssignableFrom(t));
			if (type != null)
				device = Activator.CreateInstance(type) as WelrinixDevice;

			if (device == null)
			{
				switch (devType)
				{
					case DeviceType._NVIP_NDN5000H_IR_1P:
						device = new NVIP_1DN5000H_IR_1P();
						break;
					case DeviceType._NVIP_NDN5000V_IR_1P:
						device = new NVIP_1DN5000V_IR_1P();
						break;
				}
			}

			if (device != null)
				device.Address = ip;
			return device;
		}

		protected override ICamera CreateDefaultCamera()
		{
			// The current camera count is the new camera's id.
			return new WelrinixCamera(this, Cameras.Count);
		}

		/// <summary>
		/// Base address of the camera's web interface (CGI), for WelrinixCgi.
		/// </summary>
		public virtual Uri Uri => new Uri($"http://{Address.GetIP()}:{WWWPort}");

		/// <summary>
		/// A get-only auto-property with no initializer that none of the constructors shown
		/// assigns, so it stays false.
		/// </summary>
		public bool UseDigestAuthentication { get; }

		/// <summary>
		/// Zero unless a model overrides it. The constructor's DIO check calls these while the
		/// object is still being built, and C# runs the model's override there.
		/// </summary>
		protected virtual int InputsMax => 0;

		protected virtual int OutputsMax => 0;

		/// <summary>
		/// No analytics of its own; the models that offer analytics (IAnalyticsExtras) list theirs.
		/// </summary>
		internal virtual AnalysisType[] AvailableAnalyticsType => new AnalysisType[0];

		/// <summary>
		/// Same wiper request as the camera's, sent from the device's own address and credentials;
		/// any non-null response counts as success.
		/// </summary>
		public bool SetWiperState(bool enabled)
		{
			var onCmd = "type=Wiper&action=open";
			var offCmd = "type=Wiper&action=close";
			var cmd = "/cgi-bin/ptz.cgi?userName=" + Login + "&password=" + Password + "&cameraID=1&" + (enabled ? onCmd : offCmd) ;
			return HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(Address.GetIP(), (uint)WWWPort) + cmd, new NetworkCredential(Login, Password), 5000, this,new System.Text.UTF8Encoding())!=null;
		}
	}
}
