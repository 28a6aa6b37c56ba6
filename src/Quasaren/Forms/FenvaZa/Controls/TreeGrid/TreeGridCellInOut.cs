/*
 * Grid cell drawing one icon per output, followed by one per input, of a DInOut. RebuildItems
 * fills imgBoxTbl and the drawn list, records the counts it used, resizes a TreeGridNodeIOList
 * owner row and repaints. RefreshItems compares the live counts with those recorded and rebuilds
 * when they differ, then resets each icon's image.
 */
using System;
using System.Windows.Forms;
using Quasaren.Devices;
using Quasaren.Devices.Alarm;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces.Devices.IP;
using System.Drawing.Design;
using Quasaren.Common.Base;
using Seldelor.Utilities;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	internal class TreeGridCellInOut: TreeGridImagesCell
	{
		#region Fields
		
        private DInOut dInOut;
		private ImageGridButton[] imgBoxTbl;
        #endregion
        #region Properties
        public DInOut DInOut
        {
            get
            {
                return dInOut;
            }
            set
            {
                dInOut = value;
                if (dInOut != null)
                    RebuildItems();
            }
        }
			#endregion	
		/// <summary>
		/// Counts seen by the last RebuildItems; RefreshItems uses them to detect a change.
		/// </summary>
		int inputsCount = 0;
		int outputsCount = 0;

		public TreeGridCellInOut(DInOut dInOut):base()
		{
			MaxImagesInRow	= 8;
			// Assigns the field, not the property, and rebuilds explicitly; a null DInOut leaves
			// imgBoxTbl null.
			this.dInOut = dInOut;
			if(dInOut!=null)
				RebuildItems();
		}

        public void RefreshItems()
        {
			if(dInOut.Inputs.Count!=inputsCount ||
			   dInOut.Outputs.Count!=outputsCount)
				RebuildItems();

            foreach (ImageGridButton or in imgBoxTbl)
            {
                // Any icon that is not an output icon is treated as an input icon.
                if (or is ImagesBoxOutStatus)
                    ((ImagesBoxOutStatus)or).SetImageActive();
                else
                    ((ImagesBoxInStatus)or).SetImageActive();
            }

            Refresh();
        }

        public virtual void RebuildItems()
        {
            int totalOutputsCount = dInOut.Outputs.Count;
            int totalInputsCount = dInOut.Inputs.Count;

            // Outputs come first and inputs after them. With 3 outputs and 2 inputs the table has
            // 5 slots: outputs at 0 to 2 and inputs at 3 and 4.
            imgBoxTbl = new ImageGridButton[totalOutputsCount + totalInputsCount];

			for(int i=0;i<totalOutputsCount;i++)
			{
                ImagesBoxOutStatus imgOutBox = new ImagesBoxOutStatus(dInOut.Outputs[i]);

				if(imgOutBox != null)
				{
					imgOutBox.SetImageActive();
					imgBoxTbl[i] = imgOutBox;
				}
			}

            for (int i = 0; i < totalInputsCount; i++)
            {
                ImagesBoxInStatus imgInBox = new ImagesBoxInStatus(dInOut.Inputs[i]);

                if (imgInBox != null)
                {
					imgInBox.SetImageActive();
                    imgBoxTbl[i + totalOutputsCount] = imgInBox;
                }
            }
            images.Clear();

            foreach (ImageGridButton i in imgBoxTbl)
                if (i != null)
                {
                    images.Add(i);
                }
			
			UpdateIndexOfItems();
			inputsCount = totalInputsCount;
			outputsCount = totalOutputsCount;
			// Only this row type gets its height set to CalculatedRowHeight after the rebuild, so
			// a changed count can grow or shrink the row.
			if (OwningRow is TreeGridNodeIOList)
			{
				((TreeGridNodeIOList)OwningRow).Height = CalculatedRowHeight;
			}
			
			Refresh();
		}



		protected virtual void OnItemVisibilityChanged(EventArgs e)
		{
			if(Displayed)
				Refresh();
		}

		#region Dispose
		protected override void Dispose(bool disposing)
		{	
			if(disposing==true)
			{
				if(imgBoxTbl!=null)
				{
					foreach(ImageGridButton ii in imgBoxTbl)
					{
						ii.Dispose();
					}
				}
				imgBoxTbl = null;
			}

			base.Dispose(disposing);
		}
		#endregion
	}
}
