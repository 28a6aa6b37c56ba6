/*
 * Represents one device as a read-only row in the backup tree grid, labelled with its formatted IP
 * address, and builds its camera child rows when asked for subnodes. Both checkbox columns hold
 * placeholder cells, so selection happens on the camera rows beneath it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces;
using Quasaren.Devices;
using Quasaren.Forms.NBase_GUI.Controls;
using RecordBackup_GUI.Nodes;

namespace RecordBackup_GUI
{
    public class DeviceNode : TreeGridNodeDev, INodeDevice
    {
        private static int CID_LOCAL { get { return RecordBackup_GUI.Controls.RecordBackup.CID_LOCAL; } }
        private static int CID_REMOTE { get { return RecordBackup_GUI.Controls.RecordBackup.CID_REMOTE; } }
        private static int CID_CAMERA { get { return RecordBackup_GUI.Controls.RecordBackup.CID_CAMERA; } }

        public DeviceNode(IDevice device_in, TreeGridView owner)
            : base(device_in, owner)
        {
            DataGridViewCell cell;
            cell = this.Cells[CID_CAMERA];
            // Appends the formatted address to whatever text the base class already placed in the
            // camera column.
            cell.Value = cell.Value + DeviceIP.GetFormattedAddress(device_in as IDeviceIP);

            this.Cells[CID_LOCAL] =new CheckBoxEmptyCell();
            this.Cells[CID_REMOTE] = new CheckBoxEmptyCell();
            base.ReadOnly = true;

        }

        #region INodeDevice Members

        IDevice INodeDevice.Device
        {
            get { return this.Device; }
        }
        #endregion
        /// <summary>
        /// Returns null rather than an empty list when the device has no channel collection.
        /// Otherwise it returns one CameraNode for each channel that is an ICamera with a non-null
        /// Record, since the CameraNode constructor reads camera.Record.RootFolder.
        /// </summary>
        protected override List<TreeGridNode> CreateSubnodes()
        {
            if (this.Device.Channels == null) return null;

            List<TreeGridNode> camerasNodes = new List<TreeGridNode>();

            foreach (ICameraStream stream in this.Device.Channels)
            {
                ICamera camera = stream as ICamera;
                if (camera == null) continue;
                if (camera.Record == null) continue;

                CameraNode cameraNode = new CameraNode(camera, this.TreeGridView);
                if (cameraNode != null)
                {
                    camerasNodes.Add(cameraNode);
                }
            }
            return camerasNodes;
        }
    }
}
