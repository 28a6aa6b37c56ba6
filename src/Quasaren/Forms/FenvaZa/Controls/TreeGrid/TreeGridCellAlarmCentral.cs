/*
 * Grid cell showing two status icons, connected and error, for a DeviceCentral. Assigning a
 * non-null device rebuilds the icon table, one slot per EItemsDevice value, and refills the drawn
 * image list. SetState, HideAllItems and ShowAllItems then change one or all icon states and
 * invalidate the cell so the grid repaints it.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Devices;
using Quasaren.Devices.Alarm;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	internal class TreeGridCellAlarmCentral: TreeGridImagesCell
	{
		#region enum ImageItemsDevice

		public enum EItemsDevice
		{
			Connected,
			Error
		};
		#endregion	

		#region Fields

			private DeviceCentral device;
			private		ImageGridButton[] imgBoxTbl;
		#endregion

        #region Propertiess
        public DeviceCentral Device
        {
            get
            {
                return device;
            }
            set
            {
                device = value;
                if (device != null)
                    RebuildItems();
            }
        }
			#endregion

			/// <summary>
			/// The device is stored through the Device setter, which builds the icons for a non-null
			/// value; until a non-null device is set imgBoxTbl stays null and SetState would throw.
			/// </summary>
			public TreeGridCellAlarmCentral(DeviceCentral device):base()
			{
				// Set before Device so the row limit is already in place when RebuildItems runs
				// from the setter.
				MaxImagesInRow	= 8;
				Device = device;
			}

			protected virtual void RebuildItems()
			{
				Array values = Enum.GetValues(typeof(EItemsDevice));
				
				// Each icon sits at the index equal to its enum value, so Connected is slot 0 and
				// Error is slot 1; SetState relies on this layout.
				imgBoxTbl = new ImageGridButton[values.Length];


				foreach(EItemsDevice item in values)
				{
					ImageGridButton imgBox = null;

					switch(item)
					{

					case EItemsDevice.Connected:
						imgBox = new ImagesBoxDeviceConnected(device);
						break;

					case EItemsDevice.Error:
						imgBox = new ImagesBoxDeviceError(device);
						break;
					}

					if(imgBox != null)
					{
						imgBoxTbl[(int)item] = imgBox;
					}
				}
				// images is the list the base cell draws and hit-tests. It is cleared first so a
				// repeated rebuild does not add the icons twice.
				images.Clear();
				foreach(ImageGridButton i in imgBoxTbl)
					if(i != null)
						images.Add(i);
				UpdateIndexOfItems();
				
			}

			public void SetState(EImagesBoxState eState, EItemsDevice item)
			{
				// The item is used directly as a table index; for example, EItemsDevice.Error
				// selects slot 1.
				imgBoxTbl[(int)item].State = eState;
				OnItemVisibilityChanged(null);
			}

			public void HideAllItems()
			{
				Array values = Enum.GetValues(typeof(EItemsDevice));
				
				foreach(EItemsDevice item in values)
					SetState(EImagesBoxState.Off, item);
			}

			public void ShowAllItems()
			{
				Array values = Enum.GetValues(typeof(EItemsDevice));
				
				foreach(EItemsDevice item in values)
					SetState(EImagesBoxState.Active, item);
			}

			protected virtual void OnItemVisibilityChanged(EventArgs e)
			{
				// Nothing is invalidated while the cell is not yet in a grid.
				if(DataGridView != null)
					DataGridView.InvalidateCell(this); 
			}

			#region Dispose

			protected override void Dispose(bool disposing)
			{	
                // The icons are released only when disposing is true, and the base cleanup always
                // runs afterwards.
                if (disposing==true)
                {
                    if (imgBoxTbl!=null)
                    {
                        foreach (ImageGridButton i in imgBoxTbl)
                            i.Dispose();
                    }
                }
				
				base.Dispose(disposing);
			}
			#endregion
	}
}
