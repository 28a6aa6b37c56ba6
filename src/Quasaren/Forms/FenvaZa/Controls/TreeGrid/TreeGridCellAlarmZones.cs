/*
 * Grid cell drawing one status icon per alarm zone of a zone collection. RebuildItems, called by
 * the constructor, fills imgBoxTbl with an active icon per zone, shows only the zones not marked
 * Hidden, and repaints. RefreshItems and ChangeAllStates act on every icon in the table, hidden or
 * not.
 */
using System;
using System.Windows.Forms;

using Quasaren.Common.Interfaces.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridCellAlarmZones: TreeGridImagesCell
	{
		#region Fields
			private IDeviceZoneCollection deviceZoneCollection;
			private  ImageGridButton[]        imgBoxTbl;
        #endregion
        #region Properties
        #endregion
        
		public TreeGridCellAlarmZones(IDeviceZoneCollection zoneCollection):base()
		{
			MaxImagesInRow	= 8;
			
			deviceZoneCollection = zoneCollection;
			RebuildItems();

		}

		public void RefreshItems()
		{
			foreach(ImagesBoxAlarmZoneStatus iz in imgBoxTbl)
			{
				iz.SetImageActive();
			}
			
			Refresh();
		}

		public virtual void RebuildItems()
		{
			int totalZonesCount = deviceZoneCollection.DeviceZoneList.Count;

			imgBoxTbl = new ImageGridButton[deviceZoneCollection.DeviceZoneList.Count];

			ImagesBoxAlarmZoneStatus imgBox=null;

			for(int i=0;i<totalZonesCount;i++)
			{
				imgBox = new ImagesBoxAlarmZoneStatus(deviceZoneCollection.DeviceZoneList[i]);

				if(imgBox != null)
				{
					imgBox.SetImageActive();
					imgBoxTbl[i] = imgBox;
				}
			}
			
			images.Clear();
			
			// The loop variable is typed ImagesBoxAlarmZoneStatus, so foreach casts every table
			// entry. The Hidden test decides which zones are drawn.
			foreach(ImagesBoxAlarmZoneStatus iz in imgBoxTbl)
				if((iz!=null)&&(iz is ImagesBoxAlarmZoneStatus)&&(!iz.zone.Hidden))
				{
					images.Add(iz);
				}

			UpdateIndexOfItems();
			Refresh();
		}

		public override void ChangeAllStates(EImagesBoxState state)
		{
			foreach(ImagesBoxAlarmZoneStatus iz in imgBoxTbl)
			{
				iz.State = state;
				// Runs once per zone, so n zones give n refreshes while the cell is displayed.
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
