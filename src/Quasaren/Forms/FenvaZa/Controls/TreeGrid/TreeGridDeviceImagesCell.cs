/*
 * Base cell for device rows that shows a connected and an error icon for an IDeviceIP. Setting a
 * non-null Device rebuilds imgBoxTbl, one slot per EItemsDevice value, along with the drawn image
 * list. SetState, HideAllItems and ShowAllItems change icon states and invalidate the cell, and
 * TextOverlay shows the device's TextState. Subclasses override RebuildItems to build other icon
 * sets.
 */
using System;
using Quasaren.Common.Interfaces.Devices.IP;
using System.Drawing.Text;
using System.Windows.Forms;

using Seldelor.Utilities;
using Quasaren.Common.Interfaces.Devices.Alarm;


namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridDeviceImagesCell : TreeGridImagesCell
	{
		#region Protected Fields

        protected IDeviceIP		device;
		protected		ImageGridButton[] imgBoxTbl;
		
		#endregion

        /// <summary>
        /// Chains to the device constructor with null, so no icons are built until Device is set.
        /// </summary>
        public TreeGridDeviceImagesCell()
            : this(null)
        {
        }
        int indexConnceted = 0;
        int indexError = 1;

		public TreeGridDeviceImagesCell(IDeviceIP device):base()
		{
			// The property setter is used so a non-null device builds its icons here. RebuildItems
			// is virtual, so it dispatches to a subclass override even during construction.
			Device = device;
		}

        #region Public Properties
        public IDeviceIP Device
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

        public override string TextOverlay
        {
            get
            {
                if (device != null)
                    return device.TextState;
                return base.TextOverlay;
            }
        }
        #endregion



		#region Public Methodss

		protected virtual void RebuildItems()
		{
			Array values = Enum.GetValues(typeof(EItemsDevice));

			// The slot index equals the enum value: Connected is 0 and Error is 1.
			imgBoxTbl = new ImageGridButton[values.Length];

			foreach (EItemsDevice item in values)
			{
				ImageGridButton imgBox = null;

				switch (item)
				{
					case EItemsDevice.Connected:
						imgBox = new ImagesBoxDeviceConnected(device);
						break;

					case EItemsDevice.Error:
						imgBox = new ImagesBoxDeviceError(device);
                        break;
					}

				if (imgBox != null)
				{
					imgBoxTbl[(int)item] = imgBox;
				}
			}
            images.Clear();
            foreach (ImageGridButton i in imgBoxTbl)
                if (i != null)
                    images.Add(i);
            UpdateIndexOfItems();			
		}

		public void SetState(EImagesBoxState eState, EItemsDevice item)
		{
			imgBoxTbl[(int)item].State = eState;
			OnItemVisibilityChanged(null);
		}

		public void HideAllItems()
        {
            Array values = Enum.GetValues(typeof(EItemsDevice));

            // Off icons are ignored by the mouse handlers in TreeGridImagesCell, so hiding the
            // icons also stops clicks on them.
            foreach (EItemsDevice item in values)
                SetState(EImagesBoxState.Off, item);
		}

		public void ShowAllItems()
        {
            Array values = Enum.GetValues(typeof(EItemsDevice));

            foreach (EItemsDevice item in values)
                SetState(EImagesBoxState.Active, item);
		}

		/// <summary>
		/// Unlike Refresh in the base cell, exceptions from InvalidateCell are not caught here.
		/// </summary>
		protected virtual void OnItemVisibilityChanged(EventArgs e)
		{
			if(DataGridView != null)
				DataGridView.InvalidateCell(this); 
		}

		#endregion

		protected override void Dispose(bool disposing)
		{	
			if(disposing==true)
			{
				if(imgBoxTbl!=null)
				{
                    foreach (ImageGridButton ii in imgBoxTbl)
						ii.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}
		
		#region EItemsDevice enum

		public enum EItemsDevice
		{
			Connected,
			Error
		};
		#endregion	
	}
}
