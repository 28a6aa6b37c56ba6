/*
 * Image-strip cell used by the tree grid: it routes mouse events to the ImageGridButton under the
 * pointer and takes its border style from its TreeGridNode row. Each handler calls the base first,
 * hit-tests with CatchImageItem, and forwards only to a button whose state is not Off. Refresh
 * invalidates the cell in its grid, and ChangeAllStates is a no-op for subclasses to override.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridImagesCell : DataGridViewImagesCell
	{
		public TreeGridImagesCell()
		{
		}


		public override object Clone()
		{
			TreeGridImagesCell cell = base.Clone() as TreeGridImagesCell;

			// The clone gets its own list, but the list holds the same ImageGridButton objects as
			// the source cell, so both cells share button state.
			cell.images = new List<ImageGridButton>();
			cell.images.AddRange(images);
			
			return cell;
		}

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
				return TreeGridNode.GetAdvancedCellStyle((TreeGridNode)OwningRow);
			}
			else
				return base.AdjustCellBorderStyle(dataGridViewAdvancedBorderStyleInput, dataGridViewAdvancedBorderStylePlaceholder, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
		}
		
		protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
		{
            base.OnMouseMove(e);

            ImageGridButton item = CatchImageItem(e.X, e.Y);
            if (item != null && item.State != EImagesBoxState.Off)
            {
                item.OnMouseMove(this, e);
                // Records the hovered button's index; -1 means no button has focus.
                ImageIndexFocus = item.Index;
            }
            else
                ImageIndexFocus = -1;
		
		}

		protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
		{
            base.OnMouseDown(e);

			ImageGridButton item = CatchImageItem(e.X, e.Y);
            if (item != null && item.State != EImagesBoxState.Off)
            {
 				item.OnMouseDown(this, e);
			}
			
		}

		protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
		{
            base.OnMouseUp(e);

			ImageGridButton item = CatchImageItem(e.X, e.Y);
            if (item != null && item.State != EImagesBoxState.Off)
            {
				item.OnMouseUp(this, e);
			}
			
		}

        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave(rowIndex);	
			ImageIndexFocus = -1;
		}

		protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
		{
            base.OnMouseClick(e);
			ImageGridButton item= CatchImageItem(e.X, e.Y);

            if (item != null && item.State != EImagesBoxState.Off)
			{
				item.OnMouseClick(this, e);
			}
		}

		protected override void OnMouseDoubleClick(DataGridViewCellMouseEventArgs e)
		{
            base.OnMouseDoubleClick(e);

            ImageGridButton item = CatchImageItem(e.X, e.Y);
            if (item != null && item.State != EImagesBoxState.Off)
            {
				item.OnMouseDoubleClick(this, e);
			}
		}

		protected ImageGridButton CatchImageItem(int x, int y)
		{
			ImageGridButton item = null;

			int rn = HeightOneImage;
			int cn = ColumnsImagesCount ;
			int cw = WidthOneImage;
			
            // Points to the right of the last image column never hit a button.
            if (x >= (cn*cw))
                return null;

            int row = 0;

			// Zero image sizes leave row or col at 0 instead of dividing by zero.
			if(rn > 0)
			    row = y / rn;

            int col = 0;
			
			if(cw > 0)
			    col = x / cw;
			
			// Row-major lookup. Example: with 16 by 16 images in 8 columns, point (40, 20) gives
			// row 1 and col 2, so fNo = 1*8+2 = 10.
			int fNo = (row * cn) + col;

			if((Images.Count>fNo)&&(fNo>=0))
			{
				item = images[fNo];

				// An enabled but invisible button is not hit; a disabled one is returned whatever
				// its visibility.
				if(item.Enabled)
				{
					if(!item.Visible)
						item = null;
				}
			}

			return item;
		}

		public virtual void ChangeAllStates(EImagesBoxState state)
		{
		}

		public virtual void Refresh()
		{
			// Any exception from InvalidateCell is ignored, so a refresh never throws.
			try
			{
				if(DataGridView != null)
					DataGridView.InvalidateCell(this); 
			}
			catch
			{}
		}

		#region Dispose
		
		protected override void Dispose(bool disposing)
		{	
			base.Dispose(disposing);
		}
		#endregion
	}
}
