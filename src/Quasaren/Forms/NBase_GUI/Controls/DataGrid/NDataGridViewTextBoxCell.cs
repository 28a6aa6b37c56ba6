/*
 * Adds an Enabled flag to a grid text cell; the flag changes only the cell's own back colour,
 * Silver when off and White when on. It does not touch ReadOnly, so a disabled cell can still be
 * edited, and Paint hands all drawing to the base cell.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls.DataGrid
{
    public class NDataGridViewTextBoxCell : DataGridViewTextBoxCell
    {
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                if (!value)
                {
                    // Reading Style gives this cell its own style, so the colour overrides the
                    // column's back colour for this cell only.
                    Style.BackColor = Color.Silver;
                }
                else Style.BackColor = Color.White;
            }
        }
        private bool enabled = true;

        protected override void Paint(Graphics? graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object? value, object? formattedValue, string? errorText, DataGridViewCellStyle? cellStyle, DataGridViewAdvancedBorderStyle? advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }
    }
}
