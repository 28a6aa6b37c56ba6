/*
 * Grid cell drawing one icon per alarm partition of a partition collection. RebuildItems, run by
 * the constructor, keeps an icon for every partition in imgBoxTbl and puts only the partitions not
 * marked Hidden into the drawn image list. RefreshItems resets every icon's image, hidden ones
 * too, and invalidates the cell.
 */
using System.Windows.Forms;

using Quasaren.Common.Interfaces.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridCellAlarmPartitions: TreeGridImagesCell
	{
		#region Fields
		private IDevicePartitionCollection devicePartitionCollection;
		private		ImageGridButton[] imgBoxTbl;
		#endregion
		#region Properties
		#endregion
		public TreeGridCellAlarmPartitions(IDevicePartitionCollection devicePartitionCollection):base()
		{
			MaxImagesInRow	= 8;
			
			this.devicePartitionCollection = devicePartitionCollection;
			RebuildItems();
		}

		public void RefreshItems()
		{
			foreach(ImagesBoxAlarmPartitionOne or in imgBoxTbl)
			{
				or.SetImageActive();
			}
			
			Refresh();
		}

		protected virtual void RebuildItems()
		{
			int totalOutputsCount = devicePartitionCollection.DevicePartitionList.Count;

			// Slot i holds the icon of DevicePartitionList[i].
			imgBoxTbl = new ImageGridButton[devicePartitionCollection.DevicePartitionList.Count];

			ImageGridButton  imgBox=null;
			

			// Unlike the output and zone cells, this rebuild neither calls SetImageActive nor
			// refreshes; both happen in RefreshItems.
			for(int i=0;i<totalOutputsCount;i++)
			{
				imgBox = new ImagesBoxAlarmPartitionOne(devicePartitionCollection.DevicePartitionList[i]);

				if(imgBox != null)
				{
					imgBoxTbl[i] = imgBox;
				}
			}

            images.Clear();
            foreach (ImageGridButton i in imgBoxTbl)
                if ((i != null)&&(i is ImagesBoxAlarmPartitionOne)&&
                    (!((ImagesBoxAlarmPartitionOne)i).Partition.Hidden))
                {
                    images.Add(i);
                }

			UpdateIndexOfItems();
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
