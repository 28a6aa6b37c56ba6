/*
 * Grid column whose cell template is a partition-icon cell built from the given partition
 * collection. It replaces the plain template the base constructor sets.
 */
using Quasaren.Common.Interfaces.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridAlarmPartitionsImagesColumn:TreeGridImagesColumn
	{
		public TreeGridAlarmPartitionsImagesColumn(IDevicePartitionCollection devicePartitionCollection):base()
		{
			this.CellTemplate = new TreeGridCellAlarmPartitions(devicePartitionCollection);
		}
	}
}
