/*
 * Specialises the device row for IP devices: the state column gets a device-images cell whose
 * Connected item reflects the device's IP state, the description shows the device address, and the
 * name gets the firmware version once the device is connected. For devices with more than two
 * channels, camera children collapse to one stream row per camera unless ShowPreviewStreams is on,
 * and toggling that property rebuilds the children. The connection and state handlers first
 * refresh this row's Connected image, then update camera children while holding the same lock on
 * Nodes that RebuildNodes uses. TreeGridNodeDeviceEventArgs exposes an event's node typed as a
 * device node.
 */
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Devices;
using Quasaren.Forms.FenvaZa.Properties;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeDeviceIP : TreeGridNodeDev
    {
        /// <summary>
        /// The enum names double as image-list keys through ToString.
        /// </summary>
        public enum EDeviceNodeState { DevDisconected = 0, DevConnected = 1 }
        static TreeGridNodeDeviceIP()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(TreeGridNodeDeviceIP), "");
            // Both images are registered under the enum member names, so ImageKey values built
            // from EDeviceNodeState find them.
            TreeGridNode.ImageDeviceList.Images.Add(EDeviceNodeState.DevConnected.ToString(), Quasaren.Forms.FenvaZa.Properties.Resources.devices_normal);
            TreeGridNode.ImageDeviceList.Images.Add(EDeviceNodeState.DevDisconected.ToString(), Quasaren.Forms.FenvaZa.Properties.Resources.dvr);
        }
        private EDeviceNodeState deviceState = EDeviceNodeState.DevDisconected;

        public EDeviceNodeState DeviceState
        {
            get { return deviceState; }
            set { deviceState = value; }
        }
        private bool showPreviewStreams;
        /// <summary>
        /// Rebuilds children only when the value actually changes, so assigning the current value
        /// costs nothing.
        /// </summary>
        public bool ShowPreviewStreams
        {
            get { return showPreviewStreams; }
            set 
            {
                if(showPreviewStreams != value)
                {
                    showPreviewStreams = value;
                    RebuildNodes();
                }
    
            }
        }



        /// <summary>
        /// Null when there is no state cell or it is not a TreeGridDeviceImagesCell, e.g. when the
        /// grid has no "colState" column.
        /// </summary>
        private TreeGridDeviceImagesCell CellDeviceState
        {
            get => CellState as TreeGridDeviceImagesCell;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeGridNodeDeviceIP"/> class.
        /// </summary>
        /// <param name="device_in">The device_in.</param>
        /// <param name="owner">The owner.</param>
        public TreeGridNodeDeviceIP(IDeviceIP device_in, TreeGridView owner, bool rebuildNodes = true)
            : base(device_in, owner, true, rebuildNodes)
        {
            NodeType = TreeGridNodeType.DeviceIp;

            // State images are set up only when a state cell of the device-images kind exists;
            // without it the node still works, just without state icons.
            if (CellDeviceState != null)
            {
                CellDeviceState.HideAllItems();
                info = Device.Name;
                UpdateStateImages();
                AttachEvents(Device);
            }
        }

        public new IDeviceIP Device
        {
            get { return base.Device as IDeviceIP; }
            internal set
            {
                nodeObject = value;
            }
        }

        /// <summary>
        /// The state cell is created only when "colState" has an index above 0, so a missing column
        /// (-1) or a state column at index 0 gets none; the description is set to the device
        /// address.
        /// </summary>
        protected override void CreateCells(IDevice obj)
        {
            IDeviceIP dev = obj as IDeviceIP;
            int index = GetColumnIndex("colState");
            if (index > 0)
            {
                cellState = new TreeGridDeviceImagesCell(dev);
                this.Cells[index] = cellState;
            }
           
            if (CellDescription != null)
                CellDescription.Value = dev.Address.GetAddress();
        }




        protected override ReturnCode AttachEvents(IDevice dev)
        {           
            return ReturnCode.Ok;
        }

        protected override ReturnCode DetachEvents(IDevice dev)
        {                        
            return ReturnCode.Ok;
        }

        /// <summary>
        /// After the base name is set, appends the firmware version only for a connected DeviceIP
        /// that reports one; the Contains check keeps repeated calls from appending it twice, e.g.
        /// "Cam (firmware:X)" stays unchanged on the next call. Any exception leaves the base name
        /// in place.
        /// </summary>
        protected override void UpdateCellName()
        {
            base.UpdateCellName();
            try
            {
                TreeGridCell diplayCell = CellName;
                if (diplayCell == null) return;
                if (diplayCell.Text == null) return;
                IDevFirmware devFw = NodeObject as IDevFirmware;
                if (devFw == null) return;
                if (devFw.FirmwareVersion == null) return;
                if (NodeObject as DeviceIP == null) return;
                if (!(NodeObject as DeviceIP).IsConnected) return;
                if(!diplayCell.Text.Contains(devFw.FirmwareVersion))
                diplayCell.Text = diplayCell.Text + " (firmware:" + devFw.FirmwareVersion + ")";
            }
            catch (Exception)
            {
            }
        }
                
        /// <summary>
        /// Example: a 4-channel device with previews hidden gets no row for division-stream cameras
        /// (null is dropped by CreateSubnodes) and a stream row for each other camera; with
        /// previews shown or at most 2 channels, ordinary camera rows are created.
        /// </summary>
        public override TreeGridNode CreateCameraNode(ICamera camera)
        {
            if(IsDualStream(camera.Device as IDevice) && !ShowPreviewStreams)
            {
                if (camera.IsDivisionStream)
                    return null;
                else
                    return new TreeGridNodeQuasarenStream(camera, TreeGridView);
            }
            return base.CreateCameraNode(camera);
        }
        /// <summary>
        /// Changes all states.
        /// </summary>
        /// <param name="state">The state.</param>
        public override void ChangeAllStates(EImagesBoxState state)
        {
            base.ChangeAllStates(state);
            // Base states are changed first, then the device icons, which exist only with a
            // device-images state cell.
            if (CellDeviceState == null)
                return;
            CellDeviceState.ChangeAllStates(state);
        }






        private void device_NameChanged(object sender, Quasaren.Common.Base.Events.Device.DeviceEventArgs e)
        {
            if (CellName != null)
                CellName.Value = Device.Name;

        }

        /// <summary>
        /// On disconnect every camera child is forced to Off rather than recomputed, while the
        /// device's own icon is recomputed from its state.
        /// </summary>
        private void device_Disconnected(object sender, Quasaren.Common.Base.Events.Device.DeviceEventArgs e)
        {
            UpdateStateImageConnection();
            if (Nodes != null)
                lock (Nodes)
                {

                    foreach (var node in Nodes)
                    {
                        TreeGridNodeCamera cameraNode = node as TreeGridNodeCamera;
                        if (cameraNode != null)
                        {
                            cameraNode.ChangeAllStates(EImagesBoxState.Off);
                        }
                    }
                }
        }

        /// <summary>
        /// On connect each camera child recomputes its own images instead of being forced to one
        /// state.
        /// </summary>
        private void device_Connected(object sender, Quasaren.Common.Base.Events.Device.DeviceEventArgs e)
        {
            UpdateStateImageConnection();
            if (Nodes != null)
                lock (Nodes)
                {

                    foreach (var node in Nodes)
                    {
                        TreeGridNodeCamera cameraNode = node as TreeGridNodeCamera;
                        if (cameraNode != null)
                        {
                            cameraNode.UpdateStateImages();
                        }
                    }
                }
        }

        private void dev_StateChanged(object sender, Quasaren.Common.Base.Events.Device.DeviceIPEventArgs e)
        {
            UpdateStateImageConnection();
            if (Nodes != null)
                lock (Nodes)
                    foreach (var node in Nodes)
                    {
                        if (node is TreeGridNodeCamera)
                        {
                            TreeGridNodeCamera cameraNode = (TreeGridNodeCamera)node;
                            cameraNode.UpdateStateImages();
                        }
                    }
        }
        /// <summary>
        /// With no device every icon in the state cell is hidden; otherwise the node image and the
        /// Connected icon are refreshed.
        /// </summary>
        public override void UpdateStateImages()
        {           
            if (Device == null)
            {
                if (CellDeviceState == null)
                    return;

                CellDeviceState.HideAllItems();
                return;
            }
            UpdateNodeImage();
            UpdateStateImageConnection();
        }
        /// <summary>
        /// Updates the state image connection.
        /// </summary>
        private void UpdateStateImageConnection()
        {
            // Skipped while the node is being removed and when there is no device-images cell.
            if (IsRemoving)
                return;
            if (CellDeviceState == null)
                return;
            // Only a Closed state with IsConnected true shows Active; every other combination,
            // including unlisted states through default, shows Idle, e.g. Connecting gives Idle.
            EImagesBoxState imageState = EImagesBoxState.Idle;
            switch (Device.State)
            {
                case DeviceIPState.Closed:                    
                    if (Device.IsConnected)
                        imageState = EImagesBoxState.Active;
                    else imageState = EImagesBoxState.Idle;
                    break;
                case DeviceIPState.Connecting:
                case DeviceIPState.NewUnknown:
                case DeviceIPState.Opened:
                case DeviceIPState.SearchingDevice:
                case DeviceIPState.NoPermission:
                    imageState = EImagesBoxState.Idle;
                    break;
                case DeviceIPState.NotFound:
                    imageState = EImagesBoxState.Idle;
                    break;
                default:
                case DeviceIPState.None:
                    imageState = EImagesBoxState.Idle;
                    break;
            }
            CellDeviceState.SetState(imageState, TreeGridDeviceImagesCell.EItemsDevice.Connected);
        }

        /// <summary>
        /// Writes the address only when it differs from the shown text, avoiding needless cell
        /// updates on each refresh.
        /// </summary>
        protected override void UpdateCellDescription()
        {
            if (CellDescription != null)
                if (CellDescription.Text != Device.Address.GetAddress())
                    CellDescription.Text = Device.Address.GetAddress();
        }

        public override void RefreshState()
        {
            base.RefreshState();
            // Re-derives the Connected icon on each refresh, so it follows device state changes
            // even without an event.
            if (CellState != null)
                UpdateStateImageConnection();
        }

        #region IDispose and Clonable
        public override object Clone()
        {

            // The base clone is given the same device reference through the internal setter.
            TreeGridNodeDeviceIP node = base.Clone() as TreeGridNodeDeviceIP;
            if (node != null)
                node.Device = this.Device;
            return node;
        }

        /// <summary>
        /// Updates the node image.
        /// </summary>
        public override void UpdateNodeImage()
        {
            // Always uses the connected image key, whatever the device's connection state.
            ImageKey = EDeviceNodeState.DevConnected.ToString();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; 
        /// false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Events are detached while Device still refers to the device, then the reference is
            // cleared before base disposal.
            if (disposing)
            {
                DetachEvents(Device);
                Device = null;
            }
            base.Dispose(disposing);
        }
        #endregion
            #region INodeDevice Members
        public override void DetachEvents()
        {
            base.DetachEvents();
            // Runs the base detach first, then the device-specific one for this row's device.
            DetachEvents(Device);
        }
        #endregion
    }

    /// <summary>
    /// Event data whose Node property returns the source node as a TreeGridNodeDev, or null if it
    /// is another node type.
    /// </summary>
    public class TreeGridNodeDeviceEventArgs : TreeGridNodeEventBase
    {
        public TreeGridNodeDeviceEventArgs(TreeGridNodeDev node)
            : base(node)
        {

        }

        public TreeGridNodeDev Node
        {
            get { return base.Node as TreeGridNodeDev; }
        }

    }
}
