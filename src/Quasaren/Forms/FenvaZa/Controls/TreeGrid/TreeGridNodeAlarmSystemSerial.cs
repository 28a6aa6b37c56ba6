/*
 * Shows an alarm DeviceSystemSerial in the tree grid as an IP-device node whose children are one
 * TreeGridNodeAlarmCentral for each entry in the device's CentralList. CreateCells puts a
 * serial-system state cell in "colState", puts the device address in the description cell and puts
 * QuasarenId in the index cell. SetStandardImage and UpdateStateImages pass image resets and state
 * refreshes to central children only and ignore other child types.
 */
using System.Collections.Generic;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Devices.Alarm;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeAlarmSystemSerial : TreeGridNodeDeviceIP
    {
        public TreeGridNodeAlarmSystemSerial(DeviceSystemSerial device_in, TreeGridView owner)
            : base(device_in, owner, true)
        {
            SetStandardImage();
        }

        public void SetStandardImage()
        {
            // This is called from the constructor, so it only affects central children that are
            // already in Nodes then.
            foreach (TreeGridNode node in Nodes)
            {
                if (node is TreeGridNodeAlarmCentral)
                {
                    TreeGridNodeAlarmCentral nodeCentral = (TreeGridNodeAlarmCentral)node;
                    nodeCentral.SetDefaultImage();
                }
            }
        }

        protected override void CreateCells(IDevice obj)
        {
            DeviceSystemSerial device = obj as DeviceSystemSerial;

            int colIndex = GetColumnIndex("colState");
            // Only a "colState" column index above zero gets the serial-system state cell; column
            // 0 is never replaced.
            if (colIndex > 0)
            {
                cellState = new TreeGridCellAlarmSystemSerial(device);
                Cells[colIndex] = cellState;
            }

            // Address and QuasarenId are read without a null check, so obj must be a
            // DeviceSystemSerial.
            if (CellDescription != null)
                CellDescription.Value = device.Address.ToString();
            if (cellIndex != null)
                cellIndex.Value = device.QuasarenId;
        }

        public override void UpdateNodeImage()
        {
            base.UpdateNodeImage();

        }

        public override void UpdateStateImages()
        {
            // Nothing is refreshed on this node itself; each central child updates its own state
            // images.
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
        /// Returns an empty list unless Device is an IDeviceSystemSerial. Each central node
        /// rebuilds its own nodes before it is collected, so the whole branch under the serial
        /// system comes from this one call.
        /// </summary>
        protected override List<TreeGridNode> CreateSubnodes()
        {
            List<TreeGridNode> nodes = new List<TreeGridNode>();

            if (Device is IDeviceSystemSerial)
            {
                foreach (IDeviceCentral cnt in (Device as DeviceSystemSerial).CentralList)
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
