/*
 * Shows an alarm partition collection as a tree-grid node that the user cannot remove. CreateCells
 * puts a TreeGridCellAlarmPartitions cell into the "colState" column, the constructor takes the
 * row height from that cell when one exists, and RefreshItems passes refresh requests on to it.
 */
using Quasaren.Common.Interfaces.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeAlarmPartitions : TreeGridNodeQuasarenItem<IDevicePartitionCollection>
    {

        private IDevicePartitionCollection partitionCollection;

        public IDevicePartitionCollection PartitionCollection
        {
            get { return partitionCollection; }
            set { partitionCollection = value; }
        }


        public TreeGridNodeAlarmPartitions(IDevicePartitionCollection dev, TreeGridView owner) :
            base(dev, owner)
        {
            CanRemove = false;

            partitionCollection = dev;

            if (CellState != null)
            {
                Height = CellState.CalculatedRowHeight;
            }
        }

        /// <summary>
        /// The null-conditional call makes this do nothing when no partitions cell was built.
        /// </summary>
        public void RefreshItems()
        {
            ((TreeGridCellAlarmPartitions)cellState)?.RefreshItems();
        }


        protected override void CreateCells(IDevicePartitionCollection obj)
        {
            global::Quasaren.Devices.Alarm.DevicePartitionCollection devicepartitionCollection = obj as global::Quasaren.Devices.Alarm.DevicePartitionCollection;

            int colIndex = GetColumnIndex("colState");
            // Only a "colState" column index above zero receives the partitions cell, so column 0
            // is never replaced and an index below 1 leaves cellState as it was.
            if (colIndex > 0)
            {
                // Because of the `as` cast, any object that is not the concrete
                // DevicePartitionCollection reaches the cell as null.
                cellState = new TreeGridCellAlarmPartitions(devicepartitionCollection);
                Cells[colIndex] = cellState;
            }
        }
    }
}
