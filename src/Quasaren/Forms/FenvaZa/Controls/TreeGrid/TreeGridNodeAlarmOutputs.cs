using Quasaren.Common.Interfaces.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// Row of an alarm panel's outputs: one icon per output in the state column.
    /// </summary>
    public class TreeGridNodeAlarmOutputs : TreeGridNodeQuasarenItem<IDeviceOutputCollection>
    {
        private IDeviceOutputCollection deviceOutputCollection;

        public IDeviceOutputCollection DeviceOutputCollection
        {
            get { return deviceOutputCollection; }
            set { deviceOutputCollection = value; }
        }

        public TreeGridNodeAlarmOutputs(IDeviceOutputCollection dev, TreeGridView owner) : base(dev, owner)
        {
            // Output rows are structural children of a panel and can never be removed by the user.
            CanRemove = false;

            deviceOutputCollection = dev;

            if (CellState != null)
            {
                Height = CellState.CalculatedRowHeight;
            }
        }

        public void RefreshItems()
        {
            ((TreeGridCellAlarmOutputs)cellState)?.RefreshItems();
        }

        protected override void CreateCells(IDeviceOutputCollection obj)
        {
            int colIndex = GetColumnIndex("colState");
            // As in the partitions row, a state column placed first in the grid gets no cell.
            if (colIndex > 0)
            {
                cellState = new TreeGridCellAlarmOutputs(obj);
                Cells[colIndex] = cellState;
            }
        }
    }
}
