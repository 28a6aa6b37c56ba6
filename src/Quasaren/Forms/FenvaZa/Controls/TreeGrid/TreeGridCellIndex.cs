/*
 * Text cell for the index column that draws separators between top-level groups of a TreeGridView.
 * Its border style depends on the row below. A row followed by a node whose parent is the root, or
 * by no node at all, gets a single bottom line; other rows get an outset one.
 */
using System;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridCellIndex: TreeGridTextBoxCell
	{
		#region Fields

			static internal DataGridViewAdvancedBorderStyle BorderStyleRoot;
			static internal DataGridViewAdvancedBorderStyle BorderStyleChild;

		#endregion

		#region Static

			/// <summary>
			/// Both styles are built once and shared by every index cell; they differ only in the
			/// bottom edge.
			/// </summary>
			static TreeGridCellIndex()
			{
				BorderStyleRoot = new DataGridViewAdvancedBorderStyle();
				BorderStyleChild = new DataGridViewAdvancedBorderStyle();

				BorderStyleRoot.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
				BorderStyleRoot.Left = DataGridViewAdvancedCellBorderStyle.Outset;
				BorderStyleRoot.Top = DataGridViewAdvancedCellBorderStyle.Outset;
				BorderStyleRoot.Right = DataGridViewAdvancedCellBorderStyle.Single;

				BorderStyleChild.Bottom = DataGridViewAdvancedCellBorderStyle.Outset;
				BorderStyleChild.Left = DataGridViewAdvancedCellBorderStyle.Outset;
				BorderStyleChild.Top = DataGridViewAdvancedCellBorderStyle.Outset;
				BorderStyleChild.Right = DataGridViewAdvancedCellBorderStyle.Single;
			}

		#endregion

		public override DataGridViewAdvancedBorderStyle AdjustCellBorderStyle(
			DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStyleInput, 
			DataGridViewAdvancedBorderStyle dataGridViewAdvancedBorderStylePlaceholder, 
			bool singleVerticalBorderAdded, 
			bool singleHorizontalBorderAdded, 
			bool isFirstDisplayedColumn, 
			bool isFirstDisplayedRow)
		{
			if(OwningRow is TreeGridNode)
			{
				TreeGridNode node = (TreeGridNode)OwningRow;

				TreeGridNode nodeNext = null;
				if(node.TreeGridView.Rows.Count > node.RowIndex+1)
					nodeNext = node.TreeGridView.Rows[node.RowIndex+1] as TreeGridNode;

				// Example: for rows A, A1 (child of A) and B, row A gets the child style because
				// A1's parent is A. Row A1 gets the root style because B's parent reports IsRoot,
				// which draws a line under the A group. The last row always gets the root style.
				if(nodeNext == null || nodeNext.Parent.IsRoot)
					return BorderStyleRoot;
				else
					return BorderStyleChild;
			}
			else
				return base.AdjustCellBorderStyle(dataGridViewAdvancedBorderStyleInput, dataGridViewAdvancedBorderStylePlaceholder, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
		}

		protected override void PaintBorder(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle bounds, System.Windows.Forms.DataGridViewCellStyle cellStyle, System.Windows.Forms.DataGridViewAdvancedBorderStyle advancedBorderStyle)
		{
			base.PaintBorder(graphics, clipBounds, bounds, cellStyle, advancedBorderStyle);
		}
	}
}
