/*
 * Shows an alarm DeviceSystem in the tree grid as an IP-device node whose children are one
 * TreeGridNodeAlarmCentral for each entry in the system's CentralList. CreateCells fills the state
 * cell, puts the device address in the description cell and puts QuasarenId in the index cell.
 * SetStandardImage and UpdateStateImages walk only the direct children, pass the call to central
 * nodes and skip any other child type.
 */
using System.Collections.Generic;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeAlarmSystem : TreeGridNodeDeviceIP
    {
        public TreeGridNodeAlarmSystem(DeviceSystem device_in, TreeGridView owner)
            : base(device_in, owner, true)
        {
            SetStandardImage();
        }

        protected override void CreateCells(IDevice obj)
        {
            DeviceSystem device = obj as DeviceSystem;

            int colIndex = GetColumnIndex("colState");
            // Only a "colState" column index above zero gets the system state cell, so column 0 is
            // never replaced.
            if (colIndex > 0)
            {
                cellState = new TreeGridCellAlarmSystem(device);
                Cells[colIndex] = cellState;
            }

            // Address and QuasarenId are read without a null check, so obj must be a DeviceSystem.
            if (CellDescription != null)
                CellDescription.Value = device.Address.ToString();
            if (cellIndex != null)
                cellIndex.Value = device.QuasarenId;
        }

        public override void UpdateNodeImage()
        {
            base.UpdateNodeImage();

        }

        public void SetStandardImage()
        {
            // This is called from the constructor, so it only reaches the central children that
            // are already in Nodes at that moment.
            foreach (TreeGridNode node in Nodes)
            {
                if (node is TreeGridNodeAlarmCentral)
                {
                    TreeGridNodeAlarmCentral nodeCentral = (TreeGridNodeAlarmCentral)node;
                    nodeCentral.SetDefaultImage();
                }
            }
        }

        public override void UpdateStateImages()
        {

            // The system node does not refresh its own state images here; it passes the refresh on
            // to each central child.
            foreach (TreeGridNode node in Nodes)
            {
                if (node is TreeGridNodeAlarmCentral)
                {
                    TreeGridNodeAlarmCentral nodeCentral = (TreeGridNodeAlarmCentral)node;
                    nodeCentral.UpdateStateImages();
                }
            }
        }

        /// <summary>
        /// Returns an empty list when Device is not an IDeviceSystem. Each central node rebuilds
        /// its own nodes before it is added, so one call builds the system's whole branch.
        /// </summary>
        protected override List<TreeGridNode> CreateSubnodes()
        {
            List<TreeGridNode> nodes = new List<TreeGridNode>();

            if (Device is IDeviceSystem)
            {
                foreach (IDeviceCentral cnt in (Device as DeviceSystem).CentralList)
                {
                    DeviceCentral central = cnt as DeviceCentral;
                    var nodeCentral = new TreeGridNodeAlarmCentral(central, TreeGridView);
                    if (nodeCentral != null)
                        nodeCentral.RebuildNodes();

                    nodes.Add(nodeCentral);
                }
            }

            return nodes;
        }
    }
}
