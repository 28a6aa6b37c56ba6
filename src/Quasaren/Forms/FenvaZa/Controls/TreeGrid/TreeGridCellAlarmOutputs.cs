/*
 * Grid cell drawing one status icon per output of an alarm output collection. RebuildItems creates
 * an active icon for every output in imgBoxTbl, copies only the outputs not marked Hidden into the
 * drawn image list, and then repaints. RefreshItems and ChangeAllStates walk the full table,
 * hidden outputs included.
 */
using System;
using System.Windows.Forms;

using Quasaren.Common.Interfaces.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridCellAlarmOutputs: TreeGridImagesCell
	{
		#region Fields
		private IDeviceOutputCollection deviceOutputCollection;
		private		ImageGridButton[] imgBoxTbl;
		#endregion
		#region Properties
		#endregion
		public TreeGridCellAlarmOutputs(IDeviceOutputCollection outputCollection):base()
		{
			MaxImagesInRow	= 8;
			
			deviceOutputCollection = outputCollection;
			RebuildItems();
		}

		public void RefreshItems()
		{
			foreach(ImagesBoxAlarmOutputStatus or in imgBoxTbl)
			{
				or.SetImageActive();
			}
			
			Refresh();
		}

		public virtual void RebuildItems()
		{
			int totalOutputsCount = deviceOutputCollection.DeviceOutputList.Count;

			// Indexed like DeviceOutputList, so slot i holds the icon of output i.
			imgBoxTbl = new ImageGridButton[deviceOutputCollection.DeviceOutputList.Count];

			ImagesBoxAlarmOutputStatus imgBox=null;

			for(int i=0;i<totalOutputsCount;i++)
			{
				imgBox = new ImagesBoxAlarmOutputStatus(deviceOutputCollection.DeviceOutputList[i]);

				if(imgBox != null)
				{
					imgBox.SetImageActive();
					imgBoxTbl[i] = imgBox;
				}
			}

            // Hidden outputs are skipped, so drawn positions can differ from table positions. With
            // 4 outputs and output 1 hidden, images holds outputs 0, 2 and 3 at positions 0 to 2.
            images.Clear();
            foreach (ImageGridButton i in imgBoxTbl)
            {
                if ((i != null) && (i is ImagesBoxAlarmOutputStatus) && (!((ImagesBoxAlarmOutputStatus)i).output.Hidden))
                {
                    images.Add(i);
                }
            }

			UpdateIndexOfItems();

			Refresh();
		}

		public override void ChangeAllStates(EImagesBoxState state)
		{
			foreach(ImagesBoxAlarmOutputStatus iz in imgBoxTbl)
			{
				iz.State = state;
				// Called once per icon, so each state change triggers its own refresh while the
				// cell is displayed.
				OnItemVisibilityChanged(null);
			}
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
