using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// <see cref="TextAndImageCell"/> with custom style for selected <see cref="TreeGridNode"/> (Node.Selected)
    /// </summary>
    /// 
    public class TreeGridTextAndImageCell : TextAndImageCell
    {
        public override DataGridViewAdvancedBorderStyle AdjustCellBorderStyle(DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStyleInput, DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStylePlaceholder, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            // Tree rows take their border style from the node, so every cell in a row looks the
            // same, including the selected style.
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
    }

    /// <summary>
    /// <see cref="TextAndImageColumn"/> with <see cref="TreeGridNode"/> text data support.
    /// </summary>
    public class TreeGridTextAndImageColumn : TextAndImageColumn
    {
        public TreeGridTextAndImageColumn()
        {
            // Every new cell in this column is a tree-aware cell, so the node-based border style
            // applies to it.
            CellTemplate = new TreeGridTextAndImageCell();
        }
    }
}
