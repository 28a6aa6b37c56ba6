/*
 * A toolbar button that picks its Image and a background fill from four optional images, based on
 * its state, before the base paint draws the image and text over that fill. The checked state with
 * an active image comes first. Otherwise, when a normal image is set, the over image is used while
 * the button is selected and the normal image the rest of the time. The disabled image is used
 * only when no normal image is set, whatever Enabled is. If no case matches, nothing is swapped or
 * filled.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Quasaren.Forms.NBase_GUI.Controls.Menu
{
	[System.ComponentModel.ToolboxItem(true)]
	[System.Windows.Forms.Design.ToolStripItemDesignerAvailability(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.ToolStrip | System.Windows.Forms.Design.ToolStripItemDesignerAvailability.StatusStrip)]	
	public class NToolStripButton : System.Windows.Forms.ToolStripButton
	{
		private Image imgOver = null;
		private Image imgActive = null;
		private Image imgNormal = null;
		private Image imgDisabled = null;

		public Image ImageOver
		{
			get{ return imgOver;}
			set{ imgOver = value;}
		}

		public Image ImageActive
		{
			get{ return imgActive;}
			set{ imgActive = value;}
		}

		public Image ImageNormal
		{
			get{ return imgNormal;}
			set{ imgNormal = value;}

		}
		public Image ImageDisabled
		{
			get{ return imgDisabled;}
			set{ imgDisabled = value;}
		}

		public NToolStripButton()
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if ( (this.Checked) && (this.ImageActive != null) )
			{
				this.Image = this.imgActive;
				// The fill is inset 3 px on every side. For a 24x24 button it covers 18x18
				// starting at (3,3).
				e.Graphics.FillRectangle(new SolidBrush(CalsavexPalette.BasePalette.extra33) ,new Rectangle( 3 , 3 , this.Width-6 ,this.Height-6));
			}
			else
				if (this.ImageNormal != null)
			{
				if ((this.Selected) && (this.imgOver != null))
				{
					this.Image = this.imgOver;
					// The gradient runs vertically from the top of the button to its bottom,
					// between the two palette colours.
					e.Graphics.FillRectangle(new LinearGradientBrush(new Point(0,0),new Point(0 ,this.Height) ,CalsavexPalette.BasePalette.extra34 , CalsavexPalette.BasePalette.extra35),new Rectangle( 3 , 3 , this.Width-6 ,this.Height-6));

				}
				else
					if (this.imgNormal != null) 
				{
					this.Image = this.imgNormal;
					e.Graphics.FillRectangle(new LinearGradientBrush(new Point(0,0),new Point(0 ,this.Height) ,CalsavexPalette.BasePalette.extra36 , CalsavexPalette.BasePalette.extra37),new Rectangle( 3 , 3 , this.Width-6 ,this.Height-6));
				}

			}
			else
				if (this.ImageDisabled != null)
			{
				this.Image = this.ImageDisabled;
				e.Graphics.FillRectangle(new LinearGradientBrush(new Point(0,0),new Point(0 ,this.Height) ,CalsavexPalette.BasePalette.extra38 , CalsavexPalette.BasePalette.extra39),new Rectangle( 3 , 3 , this.Width-6 ,this.Height-6));
			}
			// The base paints last so that the chosen image and the text sit on top of the fill
			// drawn above.
			base.OnPaint (e);
		}
	}
}
