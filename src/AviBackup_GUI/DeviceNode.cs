/*
 * Represents a device as a read-only parent row whose children are camera rows. The device's
 * formatted IP address is appended to its camera-column text. Both selection columns get painted
 * empty cells, so the device row itself offers nothing to tick.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Devices;
using Quasaren.Common.Interfaces;
using AviBackup_GUI.Nodes;

namespace AviBackup_GUI
{
    public class DeviceNode : TreeGridNodeDev, INodeDevice
    {
        private static int CID_LOCAL { get { return Controls.AviBackup.CID_LOCAL; } }
        private static int CID_REMOTE { get { return Controls.AviBackup.CID_REMOTE; } }
        private static int CID_CAMERA { get { return Controls.AviBackup.CID_CAMERA; } }


        public DeviceNode(IDevice device_in, TreeGridView owner) : base(device_in, owner)
        {

            DataGridViewCell cell;
            cell = Cells[CID_CAMERA];
            // Appends to whatever the base constructor put in the cell. With an object value, +=
            // concatenates strings, so a null value yields just the address.
            cell.Value += DeviceIP.GetFormattedAddress(device_in as IDeviceIP);


            Cells[CID_LOCAL] = new CheckBoxEmptyCell();
            Cells[CID_REMOTE] = new CheckBoxEmptyCell();

            ReadOnly = true;
        }

        IDevice INodeDevice.Device
        {
            get { return Device; }
        }

        /// <summary>
        /// Returns null when the device has no channel list. Otherwise only channels that are
        /// cameras with a non-null Record get a node, so the returned list may be empty.
        /// </summary>
        protected override List<TreeGridNode> CreateSubnodes()
        {
            if (Device.Channels == null) return null;
            List<TreeGridNode> nodes = new List<TreeGridNode>();
            foreach (ICameraStream camStream in Device.Channels)
            {
                ICamera cam = camStream as ICamera;
                if (cam != null)
                {
                    if(cam.Record != null)
                    {
                        CameraNode camNode = new CameraNode(cam, TreeGridView);
                        if (camNode != null)
                        {
                            nodes.Add(camNode);
                        }
                    }

                }
            }
            return nodes;
        }
    }
}
