/*
 * Draws a group box whose border is a single solid line in a palette gray, with the caption
 * centred over a gap in the top edge that is filled with the background colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls {
	public class NGroupBox : GroupBox {

		private StringFormat sf = new StringFormat();

		public NGroupBox()
			: base() {
			sf.Alignment = StringAlignment.Center;
            sf.FormatFlags = sf.FormatFlags | StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
		}

		/// <summary>
		/// The border rectangle starts half a caption height down, so the top line runs through the
		/// middle of the caption; a 14-pixel-high caption puts the line at y=7 and shortens the box
		/// by 7. The caption strip starts 6 pixels in and is 6 pixels wider than the text. It is
		/// filled with BackColor to erase the line behind the text. Exceptions while painting are
		/// swallowed.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			try {
				//Draw grouppanel
				e.Graphics.Clear(BackColor);
				Size size = TextRenderer.MeasureText(Text, Font);
				Rectangle rect = ClientRectangle;
				rect.Y += size.Height / 2;
                rect.Height -= size.Height / 2;
                ControlPaint.DrawBorder(e.Graphics, rect, CalsavexPalette.BasePalette.Gray1, ButtonBorderStyle.Solid);
                rect = ClientRectangle;
                rect.X += 6;
                rect.Width = size.Width + 6;
                rect.Height = size.Height;
                e.Graphics.FillRectangle(new SolidBrush(BackColor), rect);
				e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), rect, sf);
            } catch {
				//ignore
			}
		}
	}
}
