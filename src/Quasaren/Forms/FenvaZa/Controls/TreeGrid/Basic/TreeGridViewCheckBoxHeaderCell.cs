/*
 * Column header cell that draws a check box for all rows of a tree grid column. Its CheckState is
 * refreshed from the column's GetStateOfAll, or toggled by a click on the glyph. Paint centres the
 * glyph, with Text above it when the column has no header text, and stores the glyph's position
 * and size. OnMouseClick tests the click against that stored position, so hit testing needs at
 * least one paint first.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid.Basic
{
    /// <summary>
    /// Dodaje pole wyboru w nagłówku kolumny.
    /// </summary>
    public class TreeGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Stored in the base Value. Anything that is not a CheckState reads as Unchecked.
        /// </summary>
        private CheckState Value
        {
            get
            {
                if (base.Value is CheckState)
                    return (CheckState)base.Value;
                else
                    return CheckState.Unchecked;
            }
            set
            {
                base.Value = value;
            }
        }
        /// <summary>
        /// Needs OwningColumn to be a TreeGridViewCheckBoxColumn.
        /// </summary>
        public void RefreshState()
        {
            this.Value = ((TreeGridViewCheckBoxColumn)OwningColumn).GetStateOfAll();
        }

        /// <summary>
        /// Grid coordinates of the glyph from the last paint, used for hit testing.
        /// </summary>
        Point checkBoxLocation;
        Size checkBoxSize;
        public event CheckBoxClickedHandler OnCheckBoxClicked;

        /// <summary>
        /// Chowa właściwość Text.
        /// </summary>
        public string Text = "";
        public bool _checked = false;
        Point _cellLocation = new Point();
        CheckBoxState _cbState =
            CheckBoxState.UncheckedNormal;
		

        public TreeGridViewCheckBoxHeaderCell()
        {
        }

        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            //Determine checkbox location
            Point cbLocation = new Point(cellBounds.Location.X + cellBounds.Width / 2, cellBounds.Location.Y + cellBounds.Height / 2);

            // Text is measured only when visual styles are supported. It is placed 4 pixels above
            // the centre plus its own height, and the glyph moves down by half that height.
            // Example: a 100x40 cell at (0,0) with 30x14 text puts the text at (35,2) and moves
            // the centre to (50,27).
            if (TextBoxRenderer.IsSupported)
            {
                Size textSize = TextRenderer.MeasureText(Text, cellStyle.Font);
                Point textLocation = new Point();
                textLocation.X = cbLocation.X - textSize.Width / 2;
                textLocation.Y = cbLocation.Y - textSize.Height - 4;
                cbLocation.Y += textSize.Height / 2;
                // Text is drawn only when the column's own header text is empty.
                if (this.OwningColumn.HeaderText == "")
                    TextRenderer.DrawText(graphics, Text, cellStyle.Font,
                        textLocation, cellStyle.ForeColor);
            }
            //Determine checkbox location
            Point cbLocation2 = new Point();
            // The glyph is centred on the computed point. Example: a 13x13 glyph centred at
            // (50,27) starts at (44,21).
            Size cbSize = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
            cbLocation2.X = cbLocation.X - cbSize.Width / 2;
            cbLocation2.Y = cbLocation.Y - cbSize.Height / 2;



            //两个变量都是为了 virtual 函数中鼠标的 ClikEvents
            this._cellLocation = cellBounds.Location;
            checkBoxLocation = cbLocation2;
            checkBoxSize = cbSize;

            //Set the Checkbox selection
            if (Value == CheckState.Checked)
                _cbState = CheckBoxState.CheckedNormal;
            else if (Value == CheckState.Unchecked)
                _cbState = CheckBoxState.UncheckedNormal;
            else
                _cbState = CheckBoxState.MixedNormal;

            //Draw the checkbox
            CheckBoxRenderer.DrawCheckBox(graphics, checkBoxLocation, _cbState);
                                      
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            //Get the click location
            Point clickLocation = new Point(e.X + _cellLocation.X,
                e.Y + _cellLocation.Y);

            //判断是否 被nms选择
            if (clickLocation.X >= this.checkBoxLocation.X
                && clickLocation.X <= this.checkBoxLocation.X + this.checkBoxSize.Width
                && clickLocation.Y >= this.checkBoxLocation.Y
                && clickLocation.Y <= this.checkBoxLocation.Y + this.checkBoxSize.Height)
            {
                //点击的区域在所显示的 checkbox 内部
                switch (this.Value)
                {
                    // Unchecked and Indeterminate both become Checked, and Checked becomes
                    // Unchecked. The header's state changes even if nobody listens to the event.
                    case CheckState.Unchecked: case CheckState.Indeterminate:
                        this.Value =CheckState.Checked;
                        break;
                    case CheckState.Checked:
                        this.Value = CheckState.Unchecked;
                        break;
                }

                bool bCheck = (this.Value == CheckState.Checked) ? true :
                    false;

                // Handlers receive the column index and whether the header is now Checked. The
                // cell is redrawn only when a handler is attached.
                if (this.OnCheckBoxClicked != null)
                {
                    OnCheckBoxClicked(e.ColumnIndex, bCheck);

                    //Redraw the old cell and the new cell
					//当状态改变的时候 调用该方法
                    this.DataGridView.InvalidateCell(this);
                }
            }
            base.OnMouseClick(e);
        }
    }    
}
