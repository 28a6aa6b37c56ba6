using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// <see cref="DataGridViewTextBoxCell"/> with custom style for selected <see cref="TreeGridNode"/> (Node.Selected)
    /// </summary>
    /// 
    public class TreeGridTextBoxCell: DataGridViewTextBoxCell
    {
        public override DataGridViewAdvancedBorderStyle AdjustCellBorderStyle(DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStyleInput, DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStylePlaceholder, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            if (OwningRow is TreeGridNode)
            {
                // get the same style as DataGridViewRow -> but the datagridview single-threaded 
                // collects values from cells -> cause freezes then
                return TreeGridNode.GetAdvancedCellStyle(OwningRow as TreeGridNode);
            }
            else
                return base.AdjustCellBorderStyle(
                    dataGridViewAdvancedBorderStyleInput, 
                    dataGridViewAdvancedBorderStylePlaceholder, 
                    singleVerticalBorderAdded, singleHorizontalBorderAdded, 
                    isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        /// <summary>
        /// Keeps the last text that was written, so repeated equal values are not pushed to the
        /// cell again.
        /// </summary>
        private string text = null;
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                // Value is assigned only on a change; the cached text is updated either way.
                // Writing directly to Value does not update this cache.
                if (text != value)
                    Value = value;

                text = value;
            }
        }
    }

    /// <summary>
    /// <see cref="DataGridViewTextBoxCell"/> with <see cref="TreeGridNode"/> text data support.
    /// </summary>
    public class TreeGridTextBoxColumn : DataGridViewTextBoxColumn
    {
        public TreeGridTextBoxColumn()
        {
            // Every new cell in this column supports Text and the node-based border style.
            CellTemplate = new TreeGridTextBoxCell();
        }
    }
}
