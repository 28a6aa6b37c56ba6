/*
 * Boxes bound to digital I/O: the abstract ImagesBoxIO stores an IDIOControl and passes null
 * images to ImageGridButton. One subclass shows inputs as display-only, and another toggles an
 * output on click. ImagesBoxOut instead wraps a single DIO and supplies no icons of its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public abstract class ImagesBoxIO : ImageGridButton
	{
		/// <summary>
		/// Shared by both subclasses; the outputs box reads OutputsCount and DIO.Outputs from it on
		/// every click.
		/// </summary>
		protected IDIOControl ios = null;

		public ImagesBoxIO(IDIOControl io)
			: this(io, null, null)
		{
		}

		private ImagesBoxIO(IDIOControl io, Image imgActive, Image imgIdle)
			: base(imgActive, imgIdle)
		{
			this.ios = io;
		}
	}

	public class ImagesBoxDigitalInputs : ImagesBoxIO
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		static ImagesBoxDigitalInputs()
		{
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.czujka_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.czujka_unactive;
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxDigitalInputs(IDIOControl io)
			: base(io)
		{
			// Input boxes are display-only; they do not take clicks.
			Enabled = false;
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
	}

	public class ImagesBoxDigitalOutputs : ImagesBoxIO
	{
		protected static Image imgOff = null;
		protected static Image imgIdle = null;
		protected static Image imgActive = null;

		static ImagesBoxDigitalOutputs()
		{
			imgActive = global::Quasaren.Forms.FenvaZa.Properties.Resources.mos_normal;
			imgIdle = global::Quasaren.Forms.FenvaZa.Properties.Resources.mos_unactive;
			imgOff = ImageGridButton.MakeOffBitmap(imgActive);
		}

		public ImagesBoxDigitalOutputs(IDIOControl io)
			: base(io)
		{
			Enabled = true;
		}

		/// <summary>
		/// Example: with OutputsCount 4, Index 2 and Outputs[2].Value false, SetOutput(2, true) is
		/// called; if the value then reads true the box turns Active, otherwise it stays Idle. An
		/// Index of -1 or 4 does nothing.
		/// </summary>
		internal override void OnMouseClick(object sender, MouseEventArgs e)
		{
			base.OnMouseClick(sender, e);

			// Index is range-checked against the output count before the output list is read.
			if (Index >= 0 && Index < ios.OutputsCount)
			{
				// The output is set to the opposite of its current value; the box state then
				// follows the value read back.
				ios.SetOutput(Index, !ios.DIO.Outputs[Index].Value);
				if (ios.DIO.Outputs[Index].Value)
					State = EImagesBoxState.Active;
				else
					State = EImagesBoxState.Idle;
			}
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
	}

	/// <summary>
	/// Keeps its DIO in a public field and is enabled, but it passes null for both images and
	/// overrides no image property.
	/// </summary>
	public class ImagesBoxOut : ImageGridButton
	{
		public DIO output;
		public ImagesBoxOut(DIO output)
			: this(output, null, null)
		{

		}

		private ImagesBoxOut(DIO output, Image imgActive, Image imgIdle)
			: base(imgActive, imgIdle)
		{
			this.output = output;
			Enabled = true;
		}
	}
}
