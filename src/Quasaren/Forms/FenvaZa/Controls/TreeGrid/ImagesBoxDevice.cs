/*
 * Boxes for a device row: an abstract base keeps the IDevice and passes null images up to
 * ImageGridButton, and three subclasses supply error, connection and panic icons through
 * overridden properties. Each subclass fills its static images once in a static constructor. Its
 * hover texts read the stored device's name each time they are requested. The panic box accepts
 * only an IDeviceIP, which narrows the device type its callers may pass.
 */
using System.Drawing;
using System.Linq;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	/// <summary>
	/// Base for boxes tied to a device; the device is kept for hover text.
	/// </summary>
	public abstract class ImagesBoxDevice : ImageGridButton
	{
		/// <summary>
		/// Set once by the constructor and read through dev.Name by the subclasses' hover text, so
		/// a null device throws NullReferenceException when that text is first requested.
		/// </summary>
		protected IDevice dev = null;
		/// <summary>
		/// Passes null images to the base; subclasses supply images through the overridden
		/// properties.
		/// </summary>
		public ImagesBoxDevice(IDevice device)
			: this(device, null, null)
		{
		}

		private ImagesBoxDevice(IDevice device, Image imgActive, Image imgIdle)
			: base(imgActive, imgIdle)
		{
			dev = device;
		}
	}

	public class ImagesBoxDeviceError : ImagesBoxDevice
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		static ImagesBoxDeviceError()
		{
			// Both resources go through ToBitmap before use, while the other boxes take their
			// resources as they are; the off image is then built from the converted active bitmap.
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.J.ToBitmap();
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources._log_alarmowe.ToBitmap();
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxDeviceError(IDevice device)
			: base(device)
		{

		}

		protected override Image ImageIdle
		{
			get
			{
				return imgIdle;
			}
		}

		protected override Image ImageOff
		{
			get
			{
				return imgOff;
			}
		}

		protected override Image ImageActive
		{
			get
			{
				return imgActive;
			}
		}

		protected override string GetTextStateActive()
		{
			// Hover text reads dev.Name on every call, so a renamed device shows its new name.
			return "Error from " + dev.Name;
		}

		/// <summary>
		/// The idle text is left to the base, so in this box only the active state names the
		/// device.
		/// </summary>
		protected override string GetTextStateIdle()
		{
			return base.GetTextStateIdle();
		}

		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}
	}

	public class ImagesBoxDeviceConnected : ImagesBoxDevice
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		static ImagesBoxDeviceConnected()
		{
			// Active shows the connected picture and idle the disconnected one; off is derived
			// from the connected picture.
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.conect_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.disconect_normal;
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxDeviceConnected(IDevice device)
			: base(device)
		{
		}

		protected override Image ImageIdle
		{
			get
			{
				return imgIdle;
			}
		}

		protected override Image ImageOff
		{
			get
			{
				return imgOff;
			}
		}

		protected override Image ImageActive
		{
			get
			{
				return imgActive;
			}
		}

		protected override string GetTextStateActive()
		{
			return dev.Name + " is connected";
		}

		protected override string GetTextStateIdle()
		{
			return dev.Name + " is not connected";
		}

		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}
	}

	public class ImagesBoxDevicePanic : ImagesBoxDevice
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		static ImagesBoxDevicePanic()
		{
			// Only the active state has an icon; idle and off are null.
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.panic;
			imgIdle = null;
			imgOff = null;
		}

		/// <summary>
		/// Accepts only IDeviceIP, although the base stores it as a plain IDevice.
		/// </summary>
		public ImagesBoxDevicePanic(IDeviceIP device)
			: base(device)
		{
		}

		protected override Image ImageIdle
		{
			get
			{
				return imgIdle;
			}
		}

		protected override Image ImageOff
		{
			get
			{
				return imgOff;
			}
		}

		protected override Image ImageActive
		{
			get
			{
				return imgActive;
			}
		}

		protected override string GetTextStateActive()
		{
			return dev.Name + " is panic";
		}

		protected override string GetTextStateIdle()
		{
			return dev.Name + " is normal";
		}

		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}
	}
}
