/*
 * Provides the playback button for a camera row, giving the ImagesBoxCamera base the play icons
 * and "Playback is on/off" texts, with the off-state text left to the base.
 */
using System.Drawing;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class ImagesBoxCameraPlayback : ImagesBoxCamera
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		static ImagesBoxCameraPlayback()
		{
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.play_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.play_unactive;
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxCameraPlayback(ICamera camera)
			: base(camera)
		{
			// Passes the shared static idle and off images by reference to the base helper, so
			// anything it assigns replaces them for every instance of this class.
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

		protected override string GetTextStateActive()
		{
			return "Playback is " + "on";
		}

		protected override string GetTextStateIdle()
		{
			return "Playback is " + "off";
		}

		protected override string GetTextStateOff()
		{
			return base.GetTextStateOff();
		}
	}
}
