/*
 * Shows an alarm zone collection as a tree-grid node that the user cannot remove. It keeps the
 * collection in DeviceZoneCollection, takes its row height from the state cell when one exists,
 * and passes RefreshItems on to that cell.
 */
using Quasaren.Common.Interfaces.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeAlarmZones : TreeGridNodeQuasarenItem<IDeviceZoneCollection>
    {

        private IDeviceZoneCollection deviceZoneCollection;

        public IDeviceZoneCollection DeviceZoneCollection
        {
            get { return deviceZoneCollection; }
            set { deviceZoneCollection = value; }
        }

        /// <summary>
        /// cellState must already hold a TreeGridCellAlarmZones; if it is null or of another type,
        /// the cast or the call throws.
        /// </summary>
        public void RefreshItems()
        {
            ((TreeGridCellAlarmZones)cellState).RefreshItems();
        }


        public TreeGridNodeAlarmZones(IDeviceZoneCollection dev, TreeGridView owner) : base(dev, owner)
        {
            CanRemove = false;

            deviceZoneCollection = dev;
            if (CellState != null)
            {
                Height = CellState.CalculatedRowHeight;
            }

        }
    }
}
