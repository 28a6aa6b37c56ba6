/*
 * A read-only tree grid row for one device, whose child rows are CameraNode instances. A child is
 * created for each channel that is both an ICamera and an IServerClass and has a non-null Record.
 * Refresh, diagnostic reset, space refresh, apply and apply-delete all pass down to the camera
 * children and skip children of any other type. The name column shows the device name, and for IP
 * devices the formatted address is appended.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Devices;
using Quasaren.FileSystem.NRecorder_GUI_2.Controls;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

namespace Quasaren.FileSystem.NRecorder_GUI_2.Nodes
{
    /// <summary>
    /// Default device node
    /// </summary>
    public class DeviceNode : TreeGridNodeDev, INodeDevice
    {
        /// <summary>
        /// Constructor with device and owner in parameter
        /// </summary>
        /// <param name="device_in">Device</param>
        /// <param name="owner">Owner</param>
        public DeviceNode(IDevice device_in, TreeGridView owner) : base(device_in, owner)
        {
            // try to set name
            if (Cells.Count > 0 && Cells[DeviceListRecorder2.COLUMN_NAME] != null)
            {
                // The device name is written only when the cell is still empty after the base
                // constructor.
                if (Cells[DeviceListRecorder2.COLUMN_NAME].Value == null) Cells[DeviceListRecorder2.COLUMN_NAME].Value = device_in.Name;

                var devip = device_in as IDeviceIP;
                if (devip != null)
                {
                    var cell = Cells[DeviceListRecorder2.COLUMN_NAME];
                    // The address is appended to whatever the cell already holds. If the name is
                    // null, the null-conditional gives null and only the address remains.
                    cell.Value = cell.Value?.ToString() + DeviceIP.GetFormattedAddress(devip);
                }
            }

            // set readonly
            ReadOnly = true;
        }

        /// <inheritdoc/>
        public override void RefreshValues()
        {
            // try to set name
            if (Cells.Count > 0 && Cells[DeviceListRecorder2.COLUMN_NAME] != null)
            {
                // Unlike the constructor, an IP device's cell is rebuilt from the name on each
                // refresh, so repeated refreshes do not append the address again.
                if (Cells[DeviceListRecorder2.COLUMN_NAME].Value == null) Cells[DeviceListRecorder2.COLUMN_NAME].Value = nodeObject.Name;

                if (nodeObject is IDeviceIP)
                    Cells[DeviceListRecorder2.COLUMN_NAME].Value = nodeObject.Name + DeviceIP.GetFormattedAddress((IDeviceIP) nodeObject);
            }

            // Only camera rows whose Displayed flag is set are refreshed; the others are skipped.
            foreach (var node in Nodes)
            {
                var camNode = node as CameraNode;
                if (camNode != null)
                    if (camNode.Displayed)
                    {
                        {
                            camNode.RefreshValues();
                        }
                    }
            }
        }

        /// <summary>
        /// Reset diagnostic
        /// </summary>
        public void ResetDiagnostic()
        {
            foreach (var node in Nodes)
            {
                var camNode = node as CameraNode;
                if (camNode != null)
                    camNode.ResetDiagnostic();
            }
        }

        /// <summary>
        /// refreshes space and root folder
        /// </summary>
        public void RefreshSpaceAndRootFolder()
        {
            foreach (var node in Nodes)
            {
                var camNode = node as CameraNode;
                if (camNode != null)
                    camNode.RefreshSpaceAndRootFolder();
            }
        }

        /// <summary>
        /// Apply device node
        /// </summary>
        public void ApplyDeviceNode(IProgress progress)
        {
            // Progress is reset to 0 once for the whole device, then every camera node reports
            // into the same progress object.
            progress.ProgressValue = 0;
            foreach (var node in Nodes)
            {
                var camNode = node as CameraNode;
                camNode?.ApplyCameraNode(progress);
            }
        }

        public void ApplyDeviceNodeDelete(IProgress progress)
        {
            progress.ProgressValue = 0;
            foreach (var node in Nodes)
            {
                var camNode = node as CameraNode;
                camNode?.ApplyCameraNodeDelete(progress);
            }
        }
        public override TreeGridNode CreateCameraNode(ICamera camera)
        {
            // A camera without a Record yields null, and CreateSubnodes drops that entry.
            return camera != null && camera.Record != null ? new CameraNode(camera, TreeGridView) : null;
        }
        #region Implementation of INodeDevice

        /// <inheritdoc/>
        IDevice INodeDevice.Device
        {
            get { return Device; }
        }
        #endregion

        /// <inheritdoc/> 
        protected override List<TreeGridNode> CreateSubnodes()
        {
            // A device with no channel collection returns null rather than an empty list.
            if (Device.Channels == null) return null; // empty

            var list_t = new List<TreeGridNode>();

            foreach (var chanel in Device.Channels)
            {
                var camera = chanel as ICamera;
                // Channels that are not cameras, or not server classes, get no row.
                if (camera != null && camera is Common.Interfaces.IServerClass)
                {
                    var cn_t = CreateCameraNode(camera) as CameraNode;
                    if (cn_t != null)
                    {
                        list_t.Add(cn_t);
                    }
                }
            }
            return list_t;
        }
    }
}
