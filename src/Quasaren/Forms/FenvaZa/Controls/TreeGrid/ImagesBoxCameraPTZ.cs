/*
 * Nine small box classes give a camera row in the tree grid one icon set and one pair of state
 * texts per feature: PTZ control, schedule recording, motion, analytics, an image-only analytics
 * box, input audio, output audio, alarm and sensor. Each class loads its active and idle images
 * once in a static constructor and exposes them through the three overridden image properties,
 * while GetTextStateActive and GetTextStateIdle return fixed strings. Every class forwards its off
 * text to the ImagesBoxCamera base. Only the mic box also passes its static images to
 * UpdateStaticImages when constructed. None of these classes keeps instance state; the camera goes
 * straight to the base constructor.
 */
using System.Drawing;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using System.Windows.Forms;
using Quasaren.Common.Static;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	/// <summary>
	/// Each class in this file keeps its own static icon set; the fields hide same-named base
	/// members, so each override returns that class's images.
	/// </summary>
	public class ImagesBoxCameraPTZ : ImagesBoxCamera
	{
		/// <summary>
		/// Static initializers set these to null before the static constructor body runs, so they
		/// already hold the loaded images by the time any instance reads them.
		/// </summary>
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		/// <summary>
		/// Runs once for this class, before the first PTZ box is created or a static member is
		/// used, so the images are built a single time rather than per box.
		/// </summary>
		static ImagesBoxCameraPTZ()
		{
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.ptz_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.ptz_unactive;
			// The off icon is derived from the active icon, so the two always share the same
			// artwork.
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxCameraPTZ(ICamera camera)
			: base(camera)
		{

		}

		/// <summary>
		/// Each getter returns the shared static field, so assigning a new image to one of these
		/// fields changes every PTZ box at once.
		/// </summary>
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

		/// <summary>
		/// These strings do not read the camera, so every PTZ box shows the same text for a given
		/// state.
		/// </summary>
		protected override string GetTextStateActive()
		{
			return "PTZ control is available";
		}

		protected override string GetTextStateIdle()
		{
			return "PTZ control is not available";
		}

		/// <summary>
		/// Forwarding to the base behaves the same as not overriding, so the off text is common to
		/// every box in this file.
		/// </summary>
		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}
	}

	/// <summary>
	/// Box for scheduled recording; hover text reports whether it is on.
	/// </summary>
	public class ImagesBoxCameraSchedule : ImagesBoxCamera
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		/// <summary>
		/// Same pattern as the PTZ box: zegarek_normal and zegarek_unactive become active and idle,
		/// and the off image is made from zegarek_normal.
		/// </summary>
		static ImagesBoxCameraSchedule()
		{
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.zegarek_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.zegarek_unactive;
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxCameraSchedule(ICamera camera)
			: base(camera)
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

		/// <summary>
		/// The two literals join into one compile-time constant, e.g. the active text reads
		/// "Schedule recording is on" and the idle text "Schedule recording is off".
		/// </summary>
		protected override string GetTextStateActive()
		{
			return "Schedule recording is " + "on";
		}

		protected override string GetTextStateIdle()
		{
			return "Schedule recording is " + "off";
		}

		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}
	}

	/// <summary>
	/// Box for motion detection state.
	/// </summary>
	public class ImagesBoxCameraMotion : ImagesBoxCamera
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		/// <summary>
		/// md_normal and md_unactive become active and idle, and the off image is built from
		/// md_normal.
		/// </summary>
		static ImagesBoxCameraMotion()
		{
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.md_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.md_unactive;
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxCameraMotion(ICamera camera)
			: base(camera)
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
			return "Motion detected!";
		}

		protected override string GetTextStateIdle()
		{
			return "No motion";
		}

		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}
	}

	/// <summary>
	/// Analytics box; it shows the same hover text as the motion box, so only the icon tells them
	/// apart.
	/// </summary>
	public class ImagesBoxCameraAnatytic : ImagesBoxCamera
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		/// <summary>
		/// This class keeps its own copies of the three static fields, so changing the analytics
		/// images leaves the motion box untouched.
		/// </summary>
		static ImagesBoxCameraAnatytic()
		{
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.ad_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.ad_unactive;
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxCameraAnatytic(ICamera camera)
			: base(camera)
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
			return "Motion detected!";
		}

		protected override string GetTextStateIdle()
		{
			return "No motion";
		}

		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}
	}

	/// <summary>
	/// Active and idle use the same picture, so this box looks the same in both states and gives
	/// empty hover text.
	/// </summary>
	public class ImagesBoxCameraAnatyticWithImage : ImagesBoxCamera
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		/// <summary>
		/// Because imgIdle and imgActive hold the same resource, only the off state, built through
		/// MakeOffBitmap, looks different.
		/// </summary>
		static ImagesBoxCameraAnatyticWithImage()
		{
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.image_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.image_normal;
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxCameraAnatyticWithImage(ICamera camera)
			: base(camera)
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

		/// <summary>
		/// The empty string is returned, not null, for both the active and idle states.
		/// </summary>
		protected override string GetTextStateActive()
		{
			return "";
		}

		protected override string GetTextStateIdle()
		{
			return "";
		}

		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}
	}

	/// <summary>
	/// Box for input audio state.
	/// </summary>
	public class ImagesBoxCameraMic : ImagesBoxCamera
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		/// <summary>
		/// The fields are filled before the first constructor call, so UpdateStaticImages below
		/// receives the loaded idle and off images, not nulls.
		/// </summary>
		static ImagesBoxCameraMic()
		{
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.mikrofon_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.mikrofon_unactive;
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		/// <summary>
		/// Of the nine classes in this file, this is the only constructor that calls
		/// UpdateStaticImages.
		/// </summary>
		public ImagesBoxCameraMic(ICamera camera)
			: base(camera)
		{
			// The shared static images are passed by reference so the base class can replace them
			// for all mic boxes.
			UpdateStaticImages(ref imgIdle, ref imgOff);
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

		/// <summary>
		/// The texts mirror the speaker box's, with Input in place of Output.
		/// </summary>
		protected override string GetTextStateActive()
		{
			return "Input audio is " + "on";
		}

		protected override string GetTextStateIdle()
		{
			return "Input audio is " + "off";
		}

		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}
	}

	/// <summary>
	/// Box for output audio state.
	/// </summary>
	public class ImagesBoxCameraSpeaker : ImagesBoxCamera
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		/// <summary>
		/// Unlike the mic box, the speaker constructor does not pass its images to
		/// UpdateStaticImages, so no base call replaces them on construction.
		/// </summary>
		static ImagesBoxCameraSpeaker()
		{
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.glosnik_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.glosnik_unactive;
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxCameraSpeaker(ICamera camera)
			: base(camera)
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
			return "Output audio is " + "on";
		}

		protected override string GetTextStateIdle()
		{
			return "Output audio is " + "off";
		}

		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}
	}

	/// <summary>
	/// Box for alarm state.
	/// </summary>
	public class ImagesBoxCameraAlarm : ImagesBoxCamera
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		/// <summary>
		/// Loads the same mos_normal and mos_unactive resources as ImagesBoxDigitalOutputs, but
		/// into this class's own fields, and builds its own off bitmap from them.
		/// </summary>
		static ImagesBoxCameraAlarm()
		{
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.mos_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.mos_unactive;
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxCameraAlarm(ICamera camera)
			: base(camera)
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
			return "Alarm!";
		}

		protected override string GetTextStateIdle()
		{
			return "No alert";
		}

		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}
	}

	/// <summary>
	/// Box for sensor state; shares its icons with the digital inputs box.
	/// </summary>
	public class ImagesBoxCameraSensor : ImagesBoxCamera
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		static ImagesBoxCameraSensor()
		{
			// Each class runs MakeOffBitmap on its own active image, so sensor boxes and digital
			// input boxes hold separate off bitmaps even though they use the same resources.
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.czujka_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.czujka_unactive;
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxCameraSensor(ICamera camera)
			: base(camera)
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
			return "Sensor activated";
		}

		protected override string GetTextStateIdle()
		{
			return "Sensor not active";
		}

		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}
	}
}
