/*
 * A checkbox cell that paints only a light grey fill, with no box, value or border, marking a
 * column with nothing to select.
 */
using System.Windows.Forms;
using System.Drawing;

namespace AviBackup_GUI.Nodes
{
    public class CheckBoxEmptyCell : DataGridViewCheckBoxCell
    {
        private Brush brush = new SolidBrush(Color.FromArgb(230, 230, 230));

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The fill stops one pixel short on the right and bottom, leaving the grid lines there
            // visible.
            graphics.FillRectangle(brush, cellBounds.X, cellBounds.Y, cellBounds.Width - 1, cellBounds.Height - 1);
        }

        

       
    }
}
