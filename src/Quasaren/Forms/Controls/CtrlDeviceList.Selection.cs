/*
 * Handles selection in the device tree grid and the commands that act on it. A selection change
 * detaches the type-specific menus, raises the node and camera or device events and publishes the
 * selected object; a selection that becomes empty starts a delayed attempt to select a device row
 * again. UpdateMenu sets context menu visibility from the selected node. The Play and Connect
 * handlers start asynchronous work on the selected rows, while Stop and Disconnect queue pool work
 * items that request a devices save when they finish. A timer either rebuilds the nodes or
 * refreshes the rows on screen. The collapsed state of device nodes is stored per group and user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Devices;

namespace Quasaren.Forms.Controls
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;
    public partial class CtrlDeviceList : UserControl, IDeviceList, ISelectedElement, ICollapsingNodes
    {
        /// <summary>
        /// Sets the context menu items for the kind of selected node: camera, IP device, or
        /// anything else. The early returns leave the try block, but the finally block still runs
        /// and tidies the separators.
        /// </summary>
        protected void UpdateMenu()
        {
            try
            {
                if (SelectedNode is INodeCamera)
                {
                    ICamera camera = ((INodeCamera)SelectedNode).Camera;
                    // A camera node without a camera returns before any item changes, so the menu
                    // keeps its previous visibility.
                    if (camera == null) return;
                    // Play, Stop and the separator are hidden first, so that at most one of Play
                    // or Stop is shown again below.
                    menuItemCameraSeparator.Visible = false;
                    menuItemCameraPlay.Visible = false;
                    // Turning on the alarm is offered only when the camera has an audio/light IO
                    // alarm and its device is connected.
                    if (camera.HasAudioLightIOAlarm && camera.IsDeviceConnected)
                        turnOnAlarmToolStripMenuItem.Visible = true;
                    else
                        turnOnAlarmToolStripMenuItem.Visible = false;
                    activateAlarmToolStripMenuItem.Visible = true;
                    menuItemCameraStop.Visible = false;
                    // Without AllowControl, neither Play nor Stop is shown, and the separator
                    // stays hidden.
                    if (camera.AllowControl)
                    {
                        menuItemCameraSeparator.Visible = true;
                        if (camera.Device is IDeviceIP)
                        {
                            // A camera on a disconnected IP device can only be played, so the
                            // camera state is not checked.
                            if (!((IDeviceIP)camera.Device).IsConnected)
                            {
                                menuItemCameraPlay.Visible = true;
                                return;
                            }
                        }
                        // Stop is offered only for an enabled camera whose state is not Empty;
                        // every other state offers Play instead.
                        if (camera.Enabled && camera.State != ECameraState.Empty) menuItemCameraStop.Visible = true;
                        else menuItemCameraPlay.Visible = true;
                    }
                }
                else if (SelectedNode is INodeDevice)
                {
                    IDevice device = ((INodeDevice)SelectedNode).Device;
                    // Only IP devices change the menu here; other device nodes leave every item as
                    // it was.
                    if (device is IDeviceIP)
                    {
                        // Every device item is reset to hidden, so that only the checks below
                        // decide what appears.
                        activateAlarmToolStripMenuItem.Visible = false;
                        turnOnAlarmToolStripMenuItem.Visible = false;
                        menuItemDeviceSeparator.Visible = false;
                        nToolStripMenuItemConnect.Visible = false;
                        nToolStripMenuItemDisconnect.Visible = false;
                        // Remote configuration needs a Quasaren device and a user whose group is
                        // Full or has RemoteConfiguration set. A null BaseQuasarenRoot hides the
                        // item.
                        if (device is IQuasarenDevice &&
                            Root.BaseQuasarenRoot != null &&
                            (Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.GroupType == GroupType.Full ||
                            Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.RemoteConfiguration))
                        {
                            remoteConfigurationToolStripMenuItem.Visible = true;
                        }
                        else
                        {
                            remoteConfigurationToolStripMenuItem.Visible = false;
                        }
                        // The preview-streams item is a check item that mirrors the node's
                        // ShowPreviewStreams flag, and it appears only for dual-stream devices.
                        if (TreeGridNodeDev.IsDualStream(device))
                        {
                            TreeGridNodeDeviceIP node = (SelectedNode as TreeGridNodeDeviceIP);
                            showPreviewStreamsToolStripMenuItem.Checked = node.ShowPreviewStreams;
                            showPreviewStreamsToolStripMenuItem.Visible = true;
                        }
                        else
                            showPreviewStreamsToolStripMenuItem.Visible = false;
                        // Without AllowControl, neither Connect nor Disconnect is shown.
                        if (device.AllowControl)
                        {
                            menuItemDeviceSeparator.Visible = true;
                            // Any state other than Disconnected or disabled (the state Disconnect
                            // leaves), including one still in progress, offers Disconnect rather than
                            // Connect.
                            if (((IDeviceIP)device).State != DeviceIPState.Disconnected && ((IDeviceIP)device).State != DeviceIPState.disabled)
                                nToolStripMenuItemDisconnect.Visible = true;
                            else
                                nToolStripMenuItemConnect.Visible = true;
                        }
                    }
                }
                else
                {
                    // For a node that is neither a camera nor a device, only the two alarm items
                    // are hidden; the other items keep their state.
                    activateAlarmToolStripMenuItem.Visible = false;
                    turnOnAlarmToolStripMenuItem.Visible = false;
                }
            }
            catch
            {
            }
            finally
            {
                // Removes a separator directly after another separator, then a trailing one. For
                // example, [A, Sep, Sep, B, Sep]: the scan at index 2 sees a separator before it
                // and removes it, giving [A, Sep, B, Sep]; the trailing Sep is then removed,
                // leaving [A, Sep, B]. Separators are removed from the collection, not hidden, so
                // they are gone on later calls.
                ToolStripItemCollection items = cMenu.Items;
                if (items.Count > 0)
                {
                    // The scan runs downward and stops at index 1, so items[i - 1] always exists.
                    // Removing the item at i does not shift the indices still to be visited.
                    for (int i = items.Count - 1; i > 0; i--)
                    {
                        if (items[i] is ToolStripSeparator)
                        {
                            if (items[i - 1] is ToolStripSeparator)
                            {
                                items.RemoveAt(i);
                            }
                        }
                    }
                    if (items[items.Count - 1] is ToolStripSeparator)
                    {
                        items.RemoveAt(items.Count - 1);
                    }
                }
            }
        }
        /// <summary>
        /// Works only on SelectedRows[0], so the caller must ensure that at least one row is
        /// selected. All type-specific menus are detached first, so none from the previous node
        /// stays attached. Camera, device and Quasaren node are tried in that order, and the first
        /// match wins. Only the camera and device branches return OK; a Quasaren system node still
        /// returns Error.
        /// </summary>
        protected virtual ReturnCode OnSelectionRowChanged()
        {
            ReturnCode result = ReturnCode.Error;
            DetachCameraMenu();
            DetachDeviceIPMenu();
            DetachFileContainerMenu();
            DetachMediaFileMenu();
            DetachQuasarenStreamMenu();
            DetachAlarmSystemMenu();
            DetachAlarmCentralMenu();

            OnNodeSelectedChanged(new TreeGridNodeEventBase(treeGridView1.SelectedRows[0] as TreeGridNode));
            INodeCamera nodeCamera = treeGridView1.SelectedRows[0] as INodeCamera;
            if (nodeCamera != null)
            {
                // AllowSelectObjectInApp chooses between selecting the object across the
                // application through Windows.SelectObject and setting only this control's
                // SelectedObject.
                if (AllowSelectObjectInApp) Common.Root.Windows.SelectObject(this, nodeCamera.Camera); else SelectedObject = nodeCamera.Camera as Common.Base.QuasarenObject;
                OnCameraSelected(new TreeGridNodeCameraEventArgs(nodeCamera));
                result = ReturnCode.OK;
            }
            else
            {
                TreeGridNodeDev nodeDevice = treeGridView1.SelectedRows[0] as TreeGridNodeDev;
                if (nodeDevice != null)
                {
                    // The device branch also sets Root.SelectedObject whatever
                    // AllowSelectObjectInApp is; the camera branch does not.
                    Root.SelectedObject = nodeDevice.Device as Common.Base.QuasarenObject;
                    if (AllowSelectObjectInApp) Common.Root.Windows.SelectObject(this, nodeDevice.Device); else SelectedObject = nodeDevice.Device as Common.Base.QuasarenObject;
                    OnDeviceSelected(new TreeGridNodeDeviceEventArgs(nodeDevice));
                    result = ReturnCode.OK;
                }
                else
                {
                    TreeGridNodeQuasaren nodeSystem = treeGridView1.SelectedRows[0] as TreeGridNodeQuasaren;
                    if (nodeSystem != null)
                    {
                        if (AllowSelectObjectInApp) Common.Root.Windows.SelectObject(this, nodeSystem.NodeObject); else SelectedObject = nodeSystem.NodeObject as Common.Base.QuasarenObject;
                    }
                }
            }
            // Tracks the selected Quasaren node separately from the result above. The dynamic
            // stream menu is attached only for nodes that can be removed.
            var tn = treeGridView1.SelectedRows[0] as TreeGridNodeQuasaren;
            if (tn != null)
            {
                selectedTreeGridNodeQuasaren = tn;
                if (selectedTreeGridNodeQuasaren.CanRemove)
                {
                    AttachDynamicStreamMenu();
                }
            }
            else selectedTreeGridNodeQuasaren = null;

            return result;
        }

        /// <summary>
        /// With rows selected, OnSelectionRowChanged runs, and any exception it throws is
        /// discarded. With none selected, a background thread waits one second and then posts a
        /// retry to the UI thread.
        /// </summary>
        private void treeGridView1_SelectionChanged(object sender, EventArgs e)
        {
            object objectLock = new object();
            if (treeGridView1.SelectedRows != null)
            if (treeGridView1.SelectedRows.Count > 0)
            {
                try
                {
                    OnSelectionRowChanged();
                }
                catch (Exception ex)
                {
                }
            }
            else if (treeGridView1.SelectedRows.Count == 0)
            {
                Thread thread = new Thread(() => {
                    System.Threading.Thread.Sleep(1000);
                    // When the control's handle does not exist, InvokeRequired is false, and the
                    // retry is dropped.
                    if (InvokeRequired)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            // The selection is checked again because the user or code may have
                            // selected a row during the delay.
                            if (treeGridView1.SelectedRows.Count == 0)
                            {
                                treeGridView1.ClearSelection();
                                int count = treeGridView1.Rows.Count - 1;
                                if (count > -1)
                                {
                                    // The scan runs from the last row down to row 1, so row 0 is
                                    // never chosen. With 5 rows it checks rows 4, 3, 2 and 1, and
                                    // it stops at the first device row even if a selection
                                    // appeared in the meantime.
                                    for (int i = count; i > 0; i--)
                                    {
                                        if (treeGridView1.Rows[i] is INodeDevice)
                                        {
                                            if (treeGridView1.SelectedRows.Count == 0)
                                            {
                                                treeGridView1.Rows[i].Selected = true;
                                            }
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached only when Rows.Count is 0: the grid is told that its
                                    // last row was removed, and SelectedObject1 is cleared.
                                    treeGridView1.LastRowWasRemoved();
                                    SelectedObject1 = null;
                                }
                            }
                        }));
                    }
                });
                thread.IsBackground = true;
                thread.Start();
            }
        }
        private void menuItemExpandAll_Click(object sender, EventArgs e)
        {
            // Walks treeGridView1.Nodes and expands each node; how far children follow depends on
            // TreeGridNode.Expand.
            foreach (TreeGridNode node in treeGridView1.Nodes)
                node.Expand();
        }

        private void menuItemCollapseAll_Click(object sender, EventArgs e)
        {
            foreach (TreeGridNode node in treeGridView1.Nodes)
                node.Collapse();
        }

        /// <summary>
        /// Expands the device node whose address equals that of objectToExpand and collapses every
        /// other device node; non-device nodes are left alone. Both casts are dereferenced, so
        /// objectToExpand and each node's device must be IDeviceIP.
        /// </summary>
        public void OnlyOneExpand(object objectToExpand)
        {
            foreach (TreeGridNode node in treeGridView1.Nodes)
            {
                INodeDevice deviceNode = node as INodeDevice;
                if (deviceNode != null)
                {
                    IDeviceIP device = deviceNode.Device as IDeviceIP;
                    IDeviceIP deviceToExpand = objectToExpand as IDeviceIP;
                    if (device.Address.GetAddress() == deviceToExpand.Address.GetAddress())
                        node.Expand();
                    else
                        node.Collapse();
                }
            }
        }
        
        /// <summary>
        /// Saves only collapsed top-level device nodes, keyed by QuasarenId, to a file under the
        /// directory for the current group and user. Expanded state is the default, so it is not
        /// stored.
        /// </summary>
        public void SaveUserFormsSettings()
        {
            // Only TreeGridNodeDev nodes are recorded, by the QuasarenId of their device.
            List<int> notExpendetDevices = new List<int>();
            foreach (TreeGridNode node in treeGridView1.Nodes)
            {
                if (!node.IsNodeExpanded)
                {
                    TreeGridNodeDev deviceNode = node as TreeGridNodeDev;
                    if (deviceNode != null)
                        notExpendetDevices.Add(deviceNode.Device.QuasarenId);
                }
            }
            SettingsAndPermissions.UserFormsSettings settings = new SettingsAndPermissions.UserFormsSettings();
            settings.settings.NotExpendetDevices = notExpendetDevices;

            // The path is UsersConfigurationDirectory/groupId/userId/UserFormsSettings, for
            // example .../3/17/UserFormsSettings for group 3 and user 17. LoadUserFormsSettings
            // builds the same path, so the two must stay in step.
            settings.Save(System.IO.Path.Combine(Paths.UsersConfigurationDirectory, Root.BaseQuasarenRoot.UserManager.CurrentGroup.QuasarenId.ToString(), Root.BaseQuasarenRoot.UserManager.CurrentLogin.User.QuasarenId.ToString(), "UserFormsSettings"));
        }

        /// <summary>
        /// Collapses each device node whose QuasarenId was saved. Nodes that are not listed keep
        /// their current state, so this must run after the nodes exist.
        /// </summary>
        public void LoadUserFormsSettings()
        {
            
            SettingsAndPermissions.UserFormsSettings settings = new SettingsAndPermissions.UserFormsSettings();
            settings.Load(System.IO.Path.Combine(Paths.UsersConfigurationDirectory, Root.BaseQuasarenRoot.UserManager.CurrentGroup.QuasarenId.ToString(), Root.BaseQuasarenRoot.UserManager.CurrentLogin.User.QuasarenId.ToString(), "UserFormsSettings"));
            List<int> notExpendetDevices = settings.settings.NotExpendetDevices;

            foreach (TreeGridNode node in treeGridView1.Nodes)
            {
                TreeGridNodeDev deviceNode = node as TreeGridNodeDev;
                if (deviceNode != null)
                    if (notExpendetDevices.Contains(deviceNode.Device.QuasarenId))
                        node.Collapse();
            }

        }
        /// <summary>
        /// For each selected camera row, media files play live, and a disconnected IP device gets
        /// one connect-and-play for each run of cameras from the same device. Then any controllable
        /// camera is enabled and played asynchronously.
        /// </summary>
        private void menuItemCameraPlay_Click(object sender, EventArgs e)
        {
            bool connecting = false;
            IDeviceIP previouslySelectedDevice = null;
            foreach (object o in treeGridView1.SelectedRows)
            {

                INodeCamera camera = o as INodeCamera;
                if (camera != null)
                {

                    if (camera != null)
                    {
                        TreeGridNodeMediaFile tgnmf = camera as TreeGridNodeMediaFile;
                        if (tgnmf != null)
                            tgnmf.MediaFile.PlayLive();

                        // For example, with cameras A1 and A2 on disconnected device A, then B1 on
                        // disconnected device B: A1 connects A; A2 shares A's device, so
                        // connecting stays true and it is skipped; B1 has a different device, so
                        // the flag resets and B is connected.
                        if (previouslySelectedDevice != camera.Camera.Device)
                            connecting = false;
                        if (!connecting)
                            if (camera.Camera.Device is DeviceIP)
                                if (!((DeviceIP)camera.Camera.Device).IsConnected)
                                {
                                    connecting = true;
                                    DeviceIP.AsyncConnectAndPlay((DeviceIP)camera.Camera.Device, false);
                                    // The 200 ms pause runs on the UI thread after each connect is
                                    // started.
                                    System.Threading.Thread.Sleep(200);
                                }
                        // For a device that is not IDeviceIP this stores null, so the next
                        // camera's device always compares as different.
                        previouslySelectedDevice = camera.Camera.Device as IDeviceIP;
                        if (camera.Camera.AllowControl)
                        {
                            camera.Camera.Enabled = true;
                            DeviceIP.AsyncCameraPlay(camera.Camera, false);
                        }
                    }
                }
            }
            // A devices save is requested right after the asynchronous plays are started, not
            // after they finish.
            Save.Configuration.SaveDevicesRequest();
        }
        /// <summary>
        /// Media-file nodes stop synchronously. Other controllable cameras are stopped on the
        /// thread pool, where AsyncStop requests the save for each camera.
        /// </summary>
        private void menuItemCameraStop_Click(object sender, EventArgs e)
        {
            foreach (object o in treeGridView1.SelectedRows)
            {
                INodeCamera camera = o as INodeCamera;
                if (camera != null)
                {
                    TreeGridNodeMediaFile tgnmf = camera as TreeGridNodeMediaFile;
                    if (tgnmf != null && tgnmf.MediaFile != null)
                        tgnmf.MediaFile.StopLive();
                    else 
                    if (camera.Camera.AllowControl)
                    {
                        System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(AsyncStop), new object[] { camera.Camera });
                    }
                }
            }
           
        }

        /// <summary>
        /// Expects an object[] with the camera at index 0. The camera is stopped and then disabled,
        /// and any exception is discarded. The finally block still requests a devices save on
        /// failure.
        /// </summary>
        private void AsyncStop(object arg)
        {
            try
            {
                ICamera camera = ((object[])arg)[0] as ICamera;
                ReturnCode ret = camera.StopLive();
                camera.Enabled = false;
            }
            catch { }
            finally
            {
                  Save.Configuration.SaveDevicesRequest();
            }
        }

        /// <summary>
        /// Keeps selectedTreeGridNodeQuasaren matching the entered row; OnSelectionRowChanged sets
        /// the same field.
        /// </summary>
        private void treeGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (treeGridView1.Rows[e.RowIndex] is TreeGridNodeQuasaren)
            {
                selectedTreeGridNodeQuasaren = (TreeGridNodeQuasaren)treeGridView1.Rows[e.RowIndex];
            }
            else
                selectedTreeGridNodeQuasaren = null;
        }
        private void activateAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only TreeGridNodeCamera rows that have a camera raise an alarm; other selected rows
            // are skipped.
            foreach (DataGridViewRow node in treeGridView1.SelectedRows)
            {
                TreeGridNodeCamera nodeCamera = node as TreeGridNodeCamera;
                if (nodeCamera != null && nodeCamera.Camera != null)
                {
                    nodeCamera.Camera.ActivateAlarm();
                }
            }
        }
        /// <summary>
        /// Counts enabled devices, not their live connection state. Disconnect disables a device,
        /// so it drops out of this count.
        /// </summary>
        private int currentlyConnectedDevicesCount()
        {
            return Common.Root.BaseQuasarenRoot.Devices.Devices.Where(x => x.Enabled).Count();
        }
        private void nToolStripMenuItemConnect_Click(object sender, EventArgs e)
        {
            // The limit check counts every selected row, including any already enabled. For
            // example, a limit of 10 with 8 enabled devices and 3 selected rows gives 11 > 10, so
            // a message is shown and nothing is connected.
            if (Common.Root.BaseQuasarenRoot != null && Common.Root.ConnectionManagementSetup.UserConnectionLimitActive 
                && currentlyConnectedDevicesCount() + treeGridView1.GetSelectedRows().Count() > Common.Root.ConnectionManagementSetup.UserConnectionLimit)
            {
                Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_connectionLimitReached + ", " +StaticTexts.text_disconnectNotUsingDevicesAndTryAgain);
                return;
            }
            
            foreach (DataGridViewRow node in treeGridView1.GetSelectedRows())
            {
                // The cast is direct, so every selected row must be a TreeGridNodeDeviceIP here.
                TreeGridNodeDeviceIP nodeDevice = (TreeGridNodeDeviceIP)node;
                
                if (nodeDevice != null)
                {
                    if (nodeDevice.Device.AllowControl)
                        DeviceIP.AsyncConnectAndPlay(nodeDevice.Device, true);
                }
            }
            Save.Configuration.SaveDevicesRequest();
        }
        /// <summary>
        /// Each controllable selected device is disconnected on the thread pool; the save request
        /// comes from AsyncDisconnect.
        /// </summary>
        private void nToolStripMenuItemDisconnect_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow node in treeGridView1.GetSelectedRows())
            {
                TreeGridNodeDeviceIP nodeDevice = (TreeGridNodeDeviceIP)node;
                if (nodeDevice != null)
                {
                    if (nodeDevice.Device.AllowControl)
                        ThreadPool.QueueUserWorkItem(new WaitCallback(AsyncDisconnect), new object[] { nodeDevice.Device });
                }
            }
        }

        /// <summary>
        /// Cameras and the device are marked disabled before the lock and again inside it. Inside
        /// the lock on the device, each camera that is not Empty is stopped before Disconnect. Any
        /// other code locking the same device instance waits for this sequence, and the disabled
        /// state makes UpdateMenu offer Connect afterwards.
        /// </summary>
        private void AsyncDisconnect(object arg)
        {
            try
            {
                IDeviceIP device = ((object[])arg)[0] as IDeviceIP;
                if (device != null)
                {
                    foreach (ICamera camera in device.Channels)
                    {
                        camera.Enabled = false;
                    }
                    device.Enabled = false;
                    lock (device)
                    {
                        foreach (ICamera camera in device.Channels)
                        { 
                            camera.Enabled = false;
                            if (camera.State != ECameraState.Empty)
                                camera.StopLive();
                        }
                        ReturnCode ret = device.Disconnect();
                        device.Enabled = false;
                    }
                }
            }
            catch { }
            finally
            {
                Save.Configuration.SaveDevicesRequest();
            }
            
        }
        /// <summary>
        /// On each tick, either all nodes are rebuilt and the selection cleared, or the visible
        /// rows refresh their state. Any exception is discarded, so the next tick tries again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (treeGridView1 == null) return;
                if (IsRebuildNeeded)
                {
                    RecreateNodes();
                    // If rows were selected, clearing them raises SelectionChanged with no rows,
                    // which starts the delayed reselection of a device row.
                    treeGridView1.ClearSelection();
                }
                else
                {
                    // Only rows that are on screen refresh their state, which keeps each tick
                    // cheap on long lists. Every row has to be a TreeGridNodeQuasaren, or the
                    // foreach cast throws into the catch.
                    foreach (TreeGridNodeQuasaren node in treeGridView1.Rows)
                    {
                        if (node.Displayed)
                            node.RefreshState();
                    }
                     
                }
            }
            catch (Exception ex)
            {
                
            }
        }
        /// <summary>
        /// Handles only the first selected row, because of the break. The foreach cast requires
        /// that row to be a TreeGridNodeMediaFilesContainer. A null result from OpenNewChannels
        /// adds nothing and skips the rebuild.
        /// </summary>
        private void nToolStripMenuItemAddFile_Click(object sender, EventArgs e)
        {
            foreach (TreeGridNodeMediaFilesContainer node in treeGridView1.SelectedRows)
            {

                System.Collections.Generic.List<IFilePlayerChannel> newChannels = node.Device.OpenNewChannels();
                if (newChannels != null)
                {
                    foreach (IFilePlayerChannel newChannel in newChannels)
                    {
                        node.Device.AddFileChannel(newChannel);
                    }
                    node.RebuildNodes();
                }
                break;
            }
        }
        
        #region Interfaces
        /// <summary>
        /// Clears the selection as a side effect, so the Select methods replace the current
        /// selection instead of adding to it. The lock is re-entrant, so callers that already hold
        /// it on treeGridView1 do not block. The cast through object is needed because T is not
        /// constrained.
        /// </summary>
        protected List<T> GetNodes<T>()
        {
            List<T> camNodes = new List<T>();
            lock (treeGridView1)
            {
                treeGridView1.ClearSelection();
                foreach (TreeGridNode node in treeGridView1.Rows)
                {
                    if (node is T)
                        camNodes.Add((T)(object)node);
                }
            }
            return camNodes;
        }

        /// <summary>
        /// Selects only the first node whose camera equals cam. A null cam just clears the
        /// selection, and OK is returned in every case.
        /// </summary>
        public ReturnCode SelectCamera(ICamera cam)
        {

            lock (treeGridView1)
            {
                List<INodeCamera> camNodes = GetNodes<INodeCamera>();
                if (cam != null)
                {
                    foreach (INodeCamera node in camNodes)
                        if (cam.Equals(node.Camera))
                        {
                            ((TreeGridNode)node).Selected = true;
                            break;
                        }
                }
            }
            return ReturnCode.OK;
        }
        /// <summary>
        /// Each camera node is selected if it matches any camera in the list; the inner break stops
        /// scanning the list once a node matches.
        /// </summary>
        public ReturnCode SelectCamera(List<ICamera> cam)
        {
            lock (treeGridView1)
            {
                List<INodeCamera> camNodes = GetNodes<INodeCamera>();
                if (cam != null)
                {
                    foreach (INodeCamera node in camNodes)
                    {
                        foreach (ICamera c in cam)
                            if (c.Equals(node.Camera))
                            {
                                ((TreeGridNode)node).Selected = true;
                                break;
                            }
                    }
                }
            }
            return ReturnCode.OK;
        }
        /// <summary>
        /// Only TreeGridNodeDeviceIP nodes are considered, and the first one whose device equals
        /// dev is selected; a null dev just clears the selection.
        /// </summary>
        public ReturnCode SelectDevice(IDevice dev)
        {
            lock (treeGridView1)
            {
                List<TreeGridNodeDeviceIP> devNodes = GetNodes<TreeGridNodeDeviceIP>();
                if (dev != null)
                {
                    foreach (TreeGridNodeDeviceIP node in devNodes)
                        if (dev.Equals(node.Device))
                        {
                            node.Selected = true;
                            break;
                        }
                }
            }
            return ReturnCode.OK;
        }
        /// <summary>
        /// Selects every IP device node whose device matches any entry in the list.
        /// </summary>
        public ReturnCode SelectDevice(List<IDevice> dev)
        {
            lock (treeGridView1)
            {
                List<TreeGridNodeDeviceIP> devNodes = GetNodes<TreeGridNodeDeviceIP>();
                if (dev != null)
                {
                    foreach (TreeGridNodeDeviceIP node in devNodes)
                    {
                        foreach (IDevice d in dev)
                            if (d.Equals(node.Device))
                            {
                                node.Selected = true;
                                break;
                            }
                    }
                }
            }
            return ReturnCode.OK;
        }

        /// <summary>
        /// Each selected row is cast directly to INodeCamera, so every selected row must be a
        /// camera node. Only rows whose Selected flag is set contribute their camera.
        /// </summary>
        public List<ICamera> GetSelectedCameres()
        {
            List<ICamera> selCams = new List<ICamera>();
            lock (treeGridView1)
            {
                if (treeGridView1.GetSelectedRows() != null)
                {
                    foreach (DataGridViewRow row in treeGridView1.GetSelectedRows())
                    {
                        INodeCamera node = (INodeCamera)row;
                        if (((TreeGridNode)node).Selected)
                            selCams.Add(node.Camera);
                    }
                }
            }
            return selCams;
        }
        /// <summary>
        /// Each selected row is cast directly to TreeGridNodeDeviceIP, so every selected row must
        /// be an IP device node.
        /// </summary>
        public List<IDevice> GetSelectedDevices()
        {
            List<IDevice> selDevs = new List<IDevice>();
            lock (treeGridView1)
            {
                if (treeGridView1.GetSelectedRows() != null)
                {
                    foreach (DataGridViewRow row in treeGridView1.GetSelectedRows())
                    {
                        TreeGridNodeDeviceIP node = (TreeGridNodeDeviceIP)row;
                        if (node.Selected)
                            selDevs.Add(node.Device);
                    }
                }
            }
            return selDevs;
        }
        #endregion

        /// <summary>
        /// Only a file drop sets the drag effect; for other data the effect is left unchanged.
        /// </summary>
        protected virtual void treeGridView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {

                e.Effect = DragDropEffects.Move | DragDropEffects.Copy | DragDropEffects.Scroll;
            }
        }
    }
}
