/*
 * Paints a check box cell as a flat light-grey block, so it shows no check mark, text or border
 * whatever its value holds.
 */
using System.Windows.Forms;
using System.Drawing;

namespace RecordBackup_GUI.Nodes
{
    public class CheckBoxEmptyCell : DataGridViewCheckBoxCell
    {
        Brush brush = new SolidBrush(Color.FromArgb(230,230,230));
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Only this fill is drawn; base painting is never called. The width and height are one
            // pixel short, so the rightmost column and bottom row of the cell are left unpainted.
            graphics.FillRectangle(brush, cellBounds.X, cellBounds.Y, cellBounds.Width - 1, cellBounds.Height - 1);
        }
    }
}
