/*
 * Grid column whose cell template is a zone-icon cell built from the given zone collection. It
 * replaces the plain template the base constructor sets.
 */
using Quasaren.Common.Interfaces.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridAlarmZonesImagesColumn: TreeGridImagesColumn
	{
		public TreeGridAlarmZonesImagesColumn(IDeviceZoneCollection deviceZoneCollection):base()
		{
			this.CellTemplate = new TreeGridCellAlarmZones(deviceZoneCollection);
		}
	}
}
