/*
 * Grid column whose cell template is an output-icon cell built from the given output collection.
 * It replaces the plain template the base constructor sets.
 */
using Quasaren.Common.Interfaces.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridAlarmOutputsImagesColumn: TreeGridImagesColumn
	{
		public TreeGridAlarmOutputsImagesColumn(IDeviceOutputCollection deviceOutputCollection):base()
		{
			this.CellTemplate = new TreeGridCellAlarmOutputs(deviceOutputCollection);
		}
	}
}
