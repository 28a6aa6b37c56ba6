/*
 * Check box cell that draws no box, value or border: Paint only fills the cell with a fixed light
 * grey, one pixel short on the right and bottom edges.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.IO
{
	public class CheckBoxEmptyCell : DataGridViewCheckBoxCell
	{
		Brush brush = new SolidBrush(Color.FromArgb(230, 230, 230));
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			graphics.FillRectangle(brush, cellBounds.X, cellBounds.Y, cellBounds.Width - 1, cellBounds.Height - 1);

		}

	}
}
