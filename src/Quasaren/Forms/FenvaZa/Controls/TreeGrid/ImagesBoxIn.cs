/*
 * Builds grid buttons for digital inputs: ImagesBoxIn holds the DIO and starts enabled with no
 * images. ImagesBoxInStatus picks an on, off or unknown sensor icon from the device connection and
 * input value each time the base asks for an image. A left mouse release shows a text-only hint
 * naming the input.
 */
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class ImagesBoxIn : ImageGridButton
	{
		public DIO input;
		public ImagesBoxIn(DIO input)
			: this(input, null, null)
		{

		}

		private ImagesBoxIn(DIO input, Image imgActive, Image imgIdle)
			: base(imgActive, imgIdle)
		{
			this.input = input;
			Enabled = true;
		}
	}

	public class ImagesBoxInStatus : ImagesBoxIn
	{
		public static string text_imagesBoxAlarmOutputOn = "On";
		public static string text_imagesBoxAlarmOutputOff = "Off";
		/// <summary>
		/// These are static, so the chosen icon and the cached off bitmap are shared by every
		/// status button; each image getter recomputes them before use.
		/// </summary>
		private static Image imgInputOn = null;
		private static Image imgInputOff = null;
		private static Image imgInputUnknown = null;
		protected static Image imgActive = null;
		protected static Image imgOff = null;
		private static Image imgOffSource = null;
		public ToolTip toolTip = new ToolTip();


		internal override void OnMouseDown(object sender, MouseEventArgs e)
		{
			base.OnMouseDown(sender, e);
		}

		internal override void OnMouseUp(object sender, MouseEventArgs e)
		{
			base.OnMouseUp(sender, e);
			if (e.Button == MouseButtons.Left)
			{
				TreeGridView tgv = null;
				DataGridViewCell cell = sender as DataGridViewCell;
				if (cell != null)
					tgv = cell.DataGridView as TreeGridView;
				if (tgv != null)
				{
					tgv.HideFormHint();
					tgv.SafeFormHint.DrawMyImage = null;
					// A remote input shows its remote path; a local one shows the input label with
					// a 1-based number, so Id 0 reads as "... 1".
					tgv.SafeFormHint.TextHint = input is RemoteDI ? ((RemoteDI)input).RemotePath : (StaticTexts.text_input + " " + (input.Id + 1).ToString());
					tgv.SafeFormHint.Location = new Point(Cursor.Position.X + 5, Cursor.Position.Y - 25);
					tgv.SafeFormHint.Height = 20;
					tgv.SafeFormHint.Show();
					tgv.SafeFormHint.Opacity = 0.9;
				}
			}
		}

		internal override void OnMouseMove(object sender, MouseEventArgs e)
		{
			base.OnMouseMove(sender, e);
		}

		static ImagesBoxInStatus()
		{
			imgInputOff = global::Quasaren.Forms.FenvaZa.Properties.Resources.czujka_unactive;
			imgInputOn = global::Quasaren.Forms.FenvaZa.Properties.Resources.czujka_normal;
			imgInputUnknown = global::Quasaren.Forms.FenvaZa.Properties.Resources.czujka_unknown;
		}

		public ImagesBoxInStatus(DIO input)
			: base(input)
		{
			toolTip.ShowAlways = true;
			toolTip.ToolTipTitle = "asdfsd";
			toolTip.Active = true;
		}

		/// <summary>
		/// Sets state to Active as a side effect; the icon is unknown unless the device is an IP
		/// device that is connected, in which case it follows input.Value.
		/// </summary>
		public void SetImageActive()
		{
			state = EImagesBoxState.Active;

			if ((input.Dev is IDeviceIP) && ((IDeviceIP)input.Dev).IsConnected)
			{
				if (!input.Value)
				{
					imgActive = imgInputOff;
				}
				else
				{
					imgActive = imgInputOn;
				}
			}
			else
			{
				imgActive = imgInputUnknown;
			}
		}
		public void SetImageOff()
		{
			// A new off bitmap is built only when the active image has changed; the old one is released.
			if (imgOff == null || imgOffSource != imgActive)
			{
				if (imgOff != null)
					imgOff.Dispose();
				imgOff = ImageGridButton.MakeOffBitmap(imgActive);
				imgOffSource = imgActive;
			}
		}

		protected override Image ImageOff
		{
			get
			{
				// SetImageActive changes state, so the previous state is saved and restored; only
				// its icon choice is wanted here before the off bitmap is derived.
				EImagesBoxState prevState = state;
				SetImageActive();
				state = prevState;
				SetImageOff();
				return imgOff;
			}
		}

		protected override Image ImageActive
		{
			get
			{
				SetImageActive();
				return imgActive;
			}
		}

		/// <summary>
		/// The tooltip is disposed before the base, whatever the disposing flag.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
