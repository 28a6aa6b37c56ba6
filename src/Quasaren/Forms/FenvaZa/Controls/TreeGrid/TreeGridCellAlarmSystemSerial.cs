/*
 * Same as the DeviceSystem cell, but for a DeviceSystemSerial. The base builds the connected and
 * error icons, and Device returns the stored device as DeviceSystemSerial, or null if it is of
 * another type.
 */
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Devices;
using Quasaren.Devices.Alarm;
using Quasaren.Common.Interfaces.Devices.IP;
using System.Drawing.Design;
using Quasaren.Common.Base;
using Seldelor.Utilities;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridCellAlarmSystemSerial: TreeGridDeviceImagesCell
	{
		public DeviceSystemSerial Device
		{
			get
			{
                return device as DeviceSystemSerial;
			}
			set
			{
				device = value;
				if(device != null)
					RebuildItems();
			}
		}

        public TreeGridCellAlarmSystemSerial(DeviceSystemSerial device)
			: base(device)
		{
            MaxImagesInRow = 8;
		}
	}
}
