/*
 * Draws DataGridView check-box cells that can be switched off. A disabled cell is made read-only
 * and painted by hand with a greyed check-box glyph, while an enabled cell paints as the stock
 * cell does. The column installs the cell as its template, so the cells the grid creates for the
 * column are clones of it, and Clone carries the Enabled flag across. Changes to Enabled or Value
 * take the cell's lock and invalidate only that cell, and Paint holds the same lock while it
 * draws.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls.DataGrid
{
    public class NDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public NDataGridViewCheckBoxColumn()
        {
            // Every cell the grid adds to this column is cloned from this template, so the custom
            // Paint and Enabled apply to the whole column.
            CellTemplate = new NDataGridViewCheckBoxCell();

        }
        protected override void Dispose(bool disposing)
        {
            if (CellTemplate != null) CellTemplate.Dispose();
            base.Dispose(disposing);
        }
    }

    public class NDataGridViewCheckBoxCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// Setting false also sets ReadOnly, so the grid will not start an edit or toggle the box.
        /// Setting the value the cell already has does nothing and skips the repaint.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabledValue;
            }
            set
            {
                if (enabledValue != value)
                {
                    lock (syncPaint)
                    {
                        enabledValue = value;
                        ReadOnly = !value;
                        if (DataGridView != null) DataGridView.InvalidateCell(this);
                    }
                }
            }
        }

        public override object Clone()
        {
            NDataGridViewCheckBoxCell cell = (NDataGridViewCheckBoxCell)base.Clone();
            cell.Enabled = Enabled;
            // Each clone gets its own lock object, so painting one cell never waits on a lock held
            // for another.
            cell.syncPaint = new object();
            return cell;
        }

        protected override void Paint(Graphics? graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object? value, object? formattedValue, string? errorText, DataGridViewCellStyle? cellStyle, DataGridViewAdvancedBorderStyle? advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            lock (syncPaint)
            {
                if (enabledValue)
                {
                    base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                }
                else
                {
                    SolidBrush backgroundBrush = null;
                    // Selected cells keep the grid's selection colour even while disabled.
                    if ((elementState & DataGridViewElementStates.Selected) != 0) backgroundBrush = new SolidBrush(cellStyle.SelectionBackColor); else backgroundBrush = new SolidBrush(cellStyle.BackColor);
                    graphics.FillRectangle(backgroundBrush, cellBounds);
                    backgroundBrush.Dispose();

                    PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

                    Rectangle rect = cellBounds;
                    Rectangle borderWidths = BorderWidths(advancedBorderStyle);
                    rect.X += borderWidths.X;
                    rect.Y += borderWidths.Y;
                    rect.Height -= borderWidths.Height;
                    rect.Width -= borderWidths.Width;

                    // Centres a glyph taken as 14 pixels square. A cell at (0, 0) sized 100 by 22
                    // puts the glyph at (50 - 7, 11 - 7) = (43, 4).
                    Point glyphLocation = new Point(cellBounds.X + (cellBounds.Width / 2) - 7, cellBounds.Y + (cellBounds.Height / 2) - 7);
                    // Only a boxed true draws as checked. Null, DBNull or any non-bool value draws
                    // the unchecked glyph.
                    if (value is bool paintChecked && paintChecked) System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(graphics, glyphLocation, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
                    else System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(graphics, glyphLocation, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
                }
            }
        }
        /// <summary>
        /// Hides the base object-typed Value with a bool view. The getter is true only when the
        /// stored value is a boxed true.
        /// </summary>
        public bool Value
        {
            get
            {
                return base.Value is bool isChecked && isChecked;
            }
            set
            {
                if (Value != value)
                {
                    lock (syncPaint)
                    {
                        base.Value = value;
                        if (DataGridView != null) DataGridView.InvalidateCell(this);
                    }
                }
            }
        }
        private bool enabledValue = true;
        private object syncPaint = new object();
    }
}
