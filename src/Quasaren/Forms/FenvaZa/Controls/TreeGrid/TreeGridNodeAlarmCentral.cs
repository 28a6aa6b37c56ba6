using System.Collections.Generic;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    /// <summary>
    /// Row of one alarm panel (central) of an alarm system; its children are the rows of the
    /// panel's partitions and zones. The node image shows the panel's alarm state.
    /// </summary>
    public class TreeGridNodeAlarmCentral : TreeGridNodeDev
    {
        private const string ImageCentral = "central";
        private const string ImageCentralAlarm = "centralAlarm";

        static TreeGridNodeAlarmCentral()
        {
            TreeGridNode.ImageDeviceList.Images.Add(ImageCentral, Quasaren.Forms.FenvaZa.Properties.Resources.central);
            TreeGridNode.ImageDeviceList.Images.Add(ImageCentralAlarm, Quasaren.Forms.FenvaZa.Properties.Resources.centralAlarm);
        }

        /// <summary>
        /// The subnodes are not built here; the owner calls RebuildNodes once the node exists.
        /// </summary>
        public TreeGridNodeAlarmCentral(DeviceCentral central, TreeGridView owner)
            : base(central, owner, false, false)
        {
            CanRemove = false;
        }

        protected override void CreateCells(IDevice obj)
        {
            int colIndex = GetColumnIndex("colState");
            // Index 0 is excluded, as in the alarm system row.
            if (colIndex > 0)
            {
                cellState = new TreeGridCellAlarmCentral(obj as DeviceCentral);
                Cells[colIndex] = cellState;
            }
        }

        /// <summary>
        /// The panel's image without any alarm.
        /// </summary>
        public void SetDefaultImage()
        {
            ImageKey = ImageCentral;
        }

        public override void UpdateNodeImage()
        {
            ImageKey = ImageCentral;
        }

        /// <summary>
        /// Shows the alarm image while the panel or one of its partitions is in alarm, and
        /// refreshes the icons of the partition and zone rows.
        /// </summary>
        public override void UpdateStateImages()
        {
            DeviceCentral central = Device as DeviceCentral;
            if (central != null)
                ImageKey = central.IsAlarm() ? ImageCentralAlarm : ImageCentral;

            foreach (TreeGridNode node in Nodes)
            {
                // Rows without a state column have no icons to refresh.
                if (!(node is TreeGridNodeQuasaren) || ((TreeGridNodeQuasaren)node).CellState == null)
                    continue;
                if (node is TreeGridNodeAlarmPartitions)
                    ((TreeGridNodeAlarmPartitions)node).RefreshItems();
                else if (node is TreeGridNodeAlarmZones)
                    ((TreeGridNodeAlarmZones)node).RefreshItems();
            }
        }

        protected override List<TreeGridNode> CreateSubnodes()
        {
            List<TreeGridNode> nodes = new List<TreeGridNode>();
            DeviceCentral central = Device as DeviceCentral;
            if (central != null)
            {
                if (central.DevicePartitionCollection != null)
                    nodes.Add(new TreeGridNodeAlarmPartitions(central.DevicePartitionCollection, TreeGridView));
                if (central.DeviceZoneCollection != null)
                    nodes.Add(new TreeGridNodeAlarmZones(central.DeviceZoneCollection, TreeGridView));
            }
            return nodes;
        }
    }
}
