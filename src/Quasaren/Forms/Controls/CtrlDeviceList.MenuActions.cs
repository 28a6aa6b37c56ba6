/*
 * Manages the device tree's drag-and-drop of media files, its context-menu actions, removal of
 * selected nodes behind a progress dialog, and selecting a row from the object it shows. DragOver
 * stores the target container in nodeToDrop, and DragDrop reads it. MouseDown stores the pressed
 * row in rowClickDown, and MouseUp checks it before it adjusts the selection and attaches cMenu.
 * RemoveSelected collects the removable nodes, asks for confirmation, then runs Remove inside a
 * FormProgress. Remove disconnects IP devices, removes camera and file nodes, then device nodes,
 * and finally rebuilds the affected parent devices. Protected virtual hooks let derived controls
 * extend removal, server connection and selection.
 */
using Seldelor.Utilities.Ranges;

using Microsoft.Win32;

using Quasaren.Common.Base;
using Quasaren.Common.Enums.Devices.Alarm;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Devices.DevFilePlayer;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;


using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.Forms.Controls
{
    public partial class CtrlDeviceList : UserControl, Quasaren.Common.Interfaces.Devices.IDeviceList, Quasaren.Common.Interfaces.ISelectedElement
    {
        #region EVENT
        /// <summary>
        /// Acts only when DragOver last resolved a media-files container and set the Move effect. A
        /// channel is created for each dropped path the device does not already hold, but it is
        /// added only when the path's extension is accepted.
        /// </summary>
        protected virtual void treeGridView1_DragDrop(object sender, DragEventArgs e)
        {
            var nodeDev = nodeToDrop as TreeGridNodeMediaFilesContainer;

            if (nodeDev != null && e.Effect == DragDropEffects.Move)
            {
                string[] draggedItems = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (draggedItems != null)
                {
                    foreach (var s in draggedItems)
                    {
                        if (!nodeDev.Device.CheckFileExist(s))
                        {
                            var fileChannel = nodeDev.Device.CreateNewChannel(s);
                            fileChannel.Filename = s;

                            // The extension is lowercased before lookup, so "Clip.MP4" is checked
                            // as ".mp4". An IndexOf result of -1 means the extension is not
                            // accepted, and the channel is dropped.
                            string ext = Path.GetExtension(s);
                            ext = ext.ToLower();
                            if (fileChannel.AcceptedFilesExtension.IndexOf(ext) > -1)
                                nodeDev.Device.AddFileChannel(fileChannel);
                        }
                    }
                }

                // Rebuilds the container's child rows even when nothing was added, so the tree
                // matches the device's current file list.
                nodeDev.RebuildNodes();
            }
        }

        /// <summary>
        /// Called repeatedly while the cursor moves. It re-resolves the target each time and sets
        /// Move only when the row under the cursor maps to a media-files container and the data
        /// offers FileDrop. Every other case ends with None.
        /// </summary>
        protected virtual void treeGridView1_DragOver(object sender, DragEventArgs e)
        {
            // Cleared on every pass so that DragDrop never uses a target left from an earlier
            // cursor position.
            nodeToDrop = null;
            TreeGridNodeMediaFilesContainer nodeDev = null;

            if (!(sender is TreeGridView tree)) return;

            if (tree.OnDrag)
            {
                Point pt = new Point(e.X, e.Y);
                // Drag event coordinates are in screen space; HitTest needs client coordinates.
                pt = tree.PointToClient(pt);

                var hti = tree.HitTest(pt.X, pt.Y);
                // Header, empty-area and out-of-range hits are rejected before the Rows indexer is
                // used.
                if (hti.Type == DataGridViewHitTestType.Cell && hti.RowIndex < tree.Rows.Count && hti.RowIndex > -1)
                {
                    // Extract the node from the TreeStripRow.
                    var x = tree.Rows[hti.RowIndex] as TreeGridNode;
                    // Hovering over a file row targets the container that owns it, so files can be
                    // dropped anywhere inside a device's list.
                    if (x is TreeGridNodeMediaFile)
                        x = x.Parent;

                    nodeDev = x as TreeGridNodeMediaFilesContainer;
                    // Set even when the row is not a container; DragDrop's cast then gives null
                    // and the drop does nothing.
                    nodeToDrop = x;
                }
            }
            if (nodeDev != null)
            {
                string[] format = e.Data.GetFormats();

                if (format != null)
                {
                    var fmt = new List<string>(format);
                    if (fmt.Contains(DataFormats.FileDrop))
                    {
                        e.Effect = DragDropEffects.Move;
                        return;
                    }
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
            e.Effect = DragDropEffects.None;
        }

        private void nToolStripMenuItemRemove_Click(object sender, EventArgs e)
        {
            RemoveSelected();
        }

        /// <summary>
        /// Collects only selected rows that are TreeGridNodeQuasaren with CanRemove set. Device and
        /// camera nodes are counted for the OnRemoved notification. Nothing happens if no row
        /// qualifies or the user does not answer Yes.
        /// </summary>
        protected virtual void RemoveSelected()
        {
            List<TreeGridNode> listNodes = new List<TreeGridNode>();
            int camCount = 0;
            int devCount = 0;
            foreach (TreeGridNode node in treeGridView1.SelectedRows)
            {
                TreeGridNodeQuasaren quasaren = node as TreeGridNodeQuasaren;
                if (quasaren != null)
                {
                    if (quasaren.CanRemove)
                    {
                        if (node is INodeDevice)
                            devCount++;
                        if (node is INodeCamera)
                            camCount++;
                        listNodes.Add(node);
                    }
                }
            }

            //запрос - удалить или нет объекты
            if (listNodes.Count > 0)
            {
                if (NMessageBox.ShowF(text_AskForRemove, text_Removing, NMessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }
            else
                return;


            //После подтверждения - удаляем не только устройства, но и все привзянные потоки
            // Но удаление сделать в фоне с прогрессом

            FormProgress frm = new FormProgress(Remove, false);
            ((TaskProgress)frm.Progress).Prm = listNodes;
            // The dialog is modal, so OnRemoved runs only after Remove has finished. For example,
            // selecting two cameras and one device gives OnRemoved(3).
            frm.ShowDialog(this);

            // Nodes that are neither devices nor cameras are removed, but they do not trigger the
            // notification.
            if (devCount > 0 || camCount > 0) OnRemoved(devCount + camCount);
        }

        /// <summary>
        /// Any exception while the selection is enumerated is swallowed and reported as false.
        /// </summary>
        protected bool IsRemovebleNodeSelected()
        {
            try
            {
                foreach (TreeGridNode node in treeGridView1.SelectedRows)
                {
                    if (node is TreeGridNodeQuasaren quasaren)
                        if (quasaren.CanRemove)
                            return true;
                }
            }
            catch (Exception)
            { }
            return false;
        }

        /// <summary>
        /// Matches the FormProgress delegate signature. It recovers the node list stored in Prm by
        /// RemoveSelected and always reports success.
        /// </summary>
        private bool Remove(Common.Interfaces.IProgress progress)
        {
            Remove(((TaskProgress)progress).Prm as List<TreeGridNode>, progress);
            return true;
        }

        /// <summary>
        /// Progress is split into two phases. The first 10 points are shared among device nodes
        /// while they are disconnected. The rest is divided by the total node count and added once
        /// per camera or device node. Example: 2 devices among 5 nodes gives 5 per device (reaching
        /// 10), then (100-10)/5 = 18 per camera or device node. Other node kinds add nothing, and
        /// the value is forced to 100 at the end.
        /// </summary>
        private void Remove(List<TreeGridNode> nodes, Common.Interfaces.IProgress progress)
        {
            List<INodeDevice> listDevices = new List<INodeDevice>();
            progress.ProgressValue = 0;
            double step = 0;

            foreach (TreeGridNode node in nodes)
            {
                if (node is INodeDevice)
                    listDevices.Add(node as INodeDevice);
            }

            //--- ускоренный процесс
            if (listDevices.Count > 0)
            {
                // With 4 devices each one adds 2.5, so this phase ends at 10.
                step = 10d / listDevices.Count;
                foreach (INodeDevice node in listDevices)
                {
                    var d = node.Device as Quasaren.Common.Interfaces.Devices.IP.IDeviceIP;
                    if (d != null)
                    {
                        progress.ProgressInfo = DeviceIP.text_StateDisonnecting + " " + node.Device.Name;
                        // IP devices are disabled and disconnected before any node is removed, so
                        // removal works on devices that are already disconnected.
                        d.Enabled = false;
                        d.Disconnect();
                    }
                    else
                        progress.ProgressInfo = node.Device.Name;

                    progress.ProgressValue += step;
                }
            }

            //--- Более медленный процесс
            step = (100 - progress.ProgressValue) / nodes.Count;
            // The list is reused to collect the parent device of each removed camera. A parent
            // appears once per removed child, so it can be rebuilt more than once.
            listDevices.Clear();
            // Cameras and files are removed before any device node is handled.
            foreach (TreeGridNode node in nodes)
            {
                if (node is INodeCamera camNode)
                {
                    progress.ProgressInfo = text_Removing + " " + camNode.Camera.Name;
                    progress.ProgressValue += step;

                    if (camNode.ParentNode != null)
                        listDevices.Add(camNode.ParentNode);

                    OnRemoveCameraNode(camNode);
                }
            }
            foreach (TreeGridNode node in nodes)
            {
                if (node is INodeDevice)
                {
                    progress.ProgressInfo = text_Removing + " " + ((INodeDevice)node).Device.ToString();
                    progress.ProgressValue += step;
                    OnRemoveDeviceNode(node as INodeDevice);
                }
            }
            // Only parents that are TreeGridNodeDev are refreshed.
            foreach (INodeDevice node in listDevices)
            {
                if (node is TreeGridNodeDev)
                    OnDeviceNodeUpdate(node as TreeGridNodeDev);
            }
            progress.ProgressValue = 100;
        }

        /// <summary>
        /// Dispatches by concrete node type. Any other INodeCamera kind is passed over.
        /// </summary>
        protected virtual void OnRemoveCameraNode(INodeCamera node)
        {
            if (node is TreeGridNodeCamera)
                OnCameraRemove((TreeGridNodeCamera)node);
            else if (node is TreeGridNodeMediaFile)
                OnFileRemove((TreeGridNodeMediaFile)node);
        }

        protected virtual void OnRemoveDeviceNode(INodeDevice node)
        {
            if (node is TreeGridNodeDev)
                OnDeviceRemove((TreeGridNodeDev)node);
        }

        /// <summary>
        /// Empty hook; the base control does nothing extra when a device node is removed.
        /// </summary>
        protected virtual void OnDeviceRemove(TreeGridNodeDev devNode)
        {
        }

        /// <summary>
        /// Only cameras whose device implements IDynamicStreams have their stream removed here.
        /// </summary>
        protected virtual void OnCameraRemove(TreeGridNodeCamera camNode)
        {
            //Удаляем подпотоки
            if (camNode.Camera.Device is Common.Interfaces.Devices.IDynamicStreams strm)
                strm.RemoveStream(camNode.Camera);
        }

        /// <summary>
        /// Takes the file channel out of the device that owns it; the tree is updated later through
        /// the parent rebuild.
        /// </summary>
        protected virtual void OnFileRemove(TreeGridNodeMediaFile fileNode)
        {
            fileNode.MediaFile.Device.RemoveFileChannel(fileNode.MediaFile);
        }

        protected virtual void OnDeviceNodeUpdate(INodeDevice node)
        {
            // BeginInvoke queues the rebuild on the control's UI thread, whatever thread the
            // progress task runs on.
            if (node is TreeGridNodeDev)
                this.BeginInvoke(((TreeGridNodeDev)node).RebuildNodesVoid);
        }

        protected virtual void OnRemoved(int count)
        {
        }

        // Выделяет в списке устройств камеру по объекту
        bool SelectCamera(Object obj)
        {
            //Проход по дереву
            for (int i = 0; i < treeGridView1.Rows.Count; i++)
            {
                // Linear scan matching by reference. The selection is cleared only when the
                // matching row is not already selected, so a multi-selection that contains it is
                // kept. Returns false when no row holds the camera.
                if (treeGridView1.Rows[i] is INodeCamera)
                {
                    INodeCamera n = (INodeCamera)treeGridView1.Rows[i];
                    if (n.Camera == obj)
                    {
                        if (!treeGridView1.Rows[i].Selected)
                            treeGridView1.ClearSelection();
                        treeGridView1.Rows[i].Selected = true;
                        return true;
                    }
                }
            }
            return false;
        }

        //выделяет устройство по объекту
        void SelectDevice(Object obj)
        {
            //Проход по дереву
            for (int i = 0; i < treeGridView1.Rows.Count; i++)
            {
                // Same scan for device rows. When nothing matches, the current selection is left
                // unchanged.
                if (treeGridView1.Rows[i] is INodeDevice)
                {
                    INodeDevice n = (INodeDevice)treeGridView1.Rows[i];
                    if (n.Device == obj)
                    {
                        if (!treeGridView1.Rows[i].Selected)
                            treeGridView1.ClearSelection();
                        treeGridView1.Rows[i].Selected = true;
                        return;
                    }
                }
            }
        }

        //Выделить нужный объект
        public virtual void SelectObject(object sender, object obj)
        {
            // A call raised by this control's own selection is ignored, as is a request for the
            // object already selected.
            if (sender == this)
                return;
            if (SelectedObject == obj)
                return;

            if (obj is Quasaren.Common.Interfaces.Devices.ICamera)
            {
                Quasaren.Common.Interfaces.Devices.ICamera cam = obj as Quasaren.Common.Interfaces.Devices.ICamera;
                // A division stream that has no row of its own falls back to the row of its main
                // stream.
                if (!SelectCamera(obj))
                    if (cam.IsDivisionStream)
                        SelectCamera(cam.StreamMain);
            }
            else if (obj is Quasaren.Common.Interfaces.Devices.IDevice)
            {
                SelectDevice(obj);
            }
            else
            {
                //Проход по дереву
                for (int i = 0; i < treeGridView1.Rows.Count; i++)
                {
                    // Other objects are matched through the node's NodeObject.
                    if (treeGridView1.Rows[i] is TreeGridNodeQuasaren)
                    {
                        TreeGridNodeQuasaren n = treeGridView1.Rows[i] as TreeGridNodeQuasaren;
                        if (n != null)
                            if (n.NodeObject == obj)
                            {
                                if (!treeGridView1.Rows[i].Selected)
                                    treeGridView1.ClearSelection();
                                treeGridView1.Rows[i].Selected = true;
                                return;
                            }
                    }
                }
                // Unlike the camera and device branches, an unmatched object here clears the whole
                // selection.
                treeGridView1.ClearSelection();
            }
        }

        public virtual bool IsDisposedObject { get { return base.IsDisposed; } }

        #endregion


        /// <summary>
        /// Remembers the row under the press; MouseUp acts only when the button is released over
        /// that same row.
        /// </summary>
        private void treeGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hti = treeGridView1.HitTest(e.X, e.Y);

            if (hti.Type == DataGridViewHitTestType.Cell)
                rowClickDown = treeGridView1.Rows[hti.RowIndex] as TreeGridNode;
        }

        private void treeGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a plain right-click, with no modifier keys held, changes the selection and
                // attaches the menu.
                if (e.Button == System.Windows.Forms.MouseButtons.Right &&
                    Control.ModifierKeys == 0)
                {
                    // The SD items follow SelectedDevice as it is before this handler changes the
                    // selection below.
                    bool flag = SelectedDevice is ISDExtras;
                    nToolStripMenuItem_SD.Visible = flag;
                    nToolStripMenuItem_SDDownload.Visible = flag;
                    nToolStripSeparator_SDup.Visible = flag;


                    DataGridView.HitTestInfo hti = treeGridView1.HitTest(e.X, e.Y);

                    if (hti.Type == DataGridViewHitTestType.Cell)
                    {
                        TreeGridNode node = treeGridView1.Rows[hti.RowIndex] as TreeGridNode;
                        TreeGridNode otherNode = null;

                        if (node == null)
                            return;
                        if (node != rowClickDown)
                            return;

                        if (treeGridView1.SelectedRows.Count > 0)
                            otherNode = treeGridView1.SelectedRows[treeGridView1.SelectedRows.Count - 1] as TreeGridNode;

                        // If the last selected row has a different node type than the clicked row,
                        // that row is used instead, so the menu matches the existing selection's
                        // type.
                        if (otherNode != null)
                            if (otherNode.NodeType != node.NodeType)
                                node = otherNode;

                        // Clicking an unselected row replaces the selection with it; clicking
                        // inside the current selection keeps the multi-selection.
                        if (!node.Selected)
                        {
                            treeGridView1.ClearSelection();
                            node.Selected = true;
                        }

                        OnNodeSelectedChanged(new TreeGridNodeEventBase(node));
                    }

                    treeGridView1.ContextMenuStrip = cMenu;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns, so the menu state is refreshed
                // and the stored press row never carries over to the next click.
                UpdateMenu();
                rowClickDown = null;
            }
        }


        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rebuilds each top-level device node; nested nodes are handled by their parent's
            // rebuild.
            foreach (TreeGridNodeDev node in treeGridView1.Nodes)
            {
                node.RebuildNodes();
            }
        }




        private void menuItem_SaveKeyVideo_Click(object sender, EventArgs e)
        {
            Quasaren.Common.Interfaces.Devices.ICamera cam = SelectedObject as Quasaren.Common.Interfaces.Devices.ICamera;

            if (cam != null)
                CtrlDeviceListEngine.SaveKeyVideo(cam);
        }

        private void toolStripMenuItem_resetAlarms_Click(object sender, EventArgs e)
        {
            Quasaren.Common.Interfaces.Devices.Alarm.IDeviceCentral central = SelectedObject as Quasaren.Common.Interfaces.Devices.Alarm.IDeviceCentral;
            if (central != null)
                central.ResetAlarms();
        }

        private void activatePGMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form receives whatever central is selected, including null when the selection is
            // not an alarm central.
            Quasaren.Common.Interfaces.Devices.Alarm.IDeviceCentral central = SelectedObject as Quasaren.Common.Interfaces.Devices.Alarm.IDeviceCentral;
            FormSelectOutput frm = new FormSelectOutput();
            frm.central = central;
            frm.ShowDialog();
        }

        private void remoteConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Quasaren.Common.Interfaces.Devices.IQuasarenDevice dev = SelectedObject as Quasaren.Common.Interfaces.Devices.IQuasarenDevice;

            if (dev != null)
                CtrlDeviceListEngine.QuasarenRemoteConfiguration(dev);
        }

        private void showPreviewStreamsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeGridNodeDeviceIP node = SelectedNode as TreeGridNodeDeviceIP;
            if (node != null)
            {
                // The menu check is toggled first, and the node then takes its new state;
                // selections that are not IP devices are ignored.
                showPreviewStreamsToolStripMenuItem.Checked = !showPreviewStreamsToolStripMenuItem.Checked;
                node.ShowPreviewStreams = showPreviewStreamsToolStripMenuItem.Checked;
            }
        }

        private void nToolStripMenuItemFind_Click(object sender, EventArgs e)
        {
            treeGridView1.ShowFinder();
        }



        protected virtual void nToolStripMenuItem_SD_Click(object sender, EventArgs e)
        {
            // Does nothing unless test mode is on.
            if (!Quasaren.Common.Static.Version.TestMode)
                return;

            try{
                // Builds a standalone file-player device over the selected device's SD directory,
                // opens its channels, wraps it in a new container and shows it in a separate
                // CtrlDeviceList. The window is non-modal, top-most and kept in fcd. Any exception
                // is swallowed.
                string path = Paths.Camera_SdDirectory(SelectedDevice.ToString());
                var sd = new SFilePlayerDevice();
                sd.DirectoryPath = path;


                List<Quasaren.Common.Interfaces.Devices.IFilePlayerChannel> list = sd.OpenNewChannels();

                if (list != null)
                {
                    foreach (var ch in list)
                        sd.AddFileChannel(ch);
                }

                var dc = new Quasaren.Devices.DeviceContainer.SDevicesContainer(null);
                dc.Add(sd);

                var ctrl = new CtrlDeviceList();
                ctrl.Devices = dc;
                fcd = new FormControlDisplay(ctrl, Quasaren.Common.Static.StaticTexts.text_Download, FormControlDisplay.Buttons.Close | FormControlDisplay.Buttons.CloseAll);
                fcd.ShowInTaskbar = true;
                fcd.Show();
                fcd.TopMost = true;
            }
            catch(Exception){}
        }

        private void nToolStripMenuItem_SDDownload_Click(object sender, EventArgs e)
        {
            // Only this device type offers SD download; any other selection returns immediately.
            Quasaren.Devices.Solmelio.NVIP_8DN7560HIRH2P dev = SelectedDevice as Quasaren.Devices.Solmelio.NVIP_8DN7560HIRH2P;
            if (dev == null)
                return;

            if (dev.IsConnected)
            {
                // Starts with both ends at MinValue; SD_Info fills the range by reference before
                // it seeds the date dialog.
                Range<DateTime> range = new Range<DateTime>(DateTime.MinValue, DateTime.MinValue);
                dev.SD_Info(ref range);

                var ff = new Quasaren.Forms.FenvaZa.Form_SDDownloader();
                ff.Initialize(range);
                DialogResult r = ff.ShowDialog();

                // Read back even when the dialog is cancelled, but used only on OK, where it
                // becomes the parameter of a non-modal progress form.
                range = ff.DateInterval;

                if (r == DialogResult.OK)
                {
                    form = new FormProgress(dev.SD_DownloadUpdate, true);
                    ((TaskProgress)form.Progress).Prm = range;
                    form.Show();
                }
            }
            else
            {
                NMessageBox.ShowF(this, StaticTexts.text_noConnection, StaticTexts.text_device, NMessageBoxButtons.OK, NMessageBoxIcons.Error);
            }
        }

        //Get selected nodes with CameraStreem
        List<TreeGridNodeCamera> SelectedCameraNodes => 
            ((treeGridView1.SelectedRows.Cast<DataGridViewRow>().Where(r => r is TreeGridNodeCamera)).Cast<TreeGridNodeCamera>()).ToList();

        /// <summary>
        /// Built from the current selection on each access.
        /// </summary>
        List<Quasaren.Devices.QUASARENDevice.QuasarenStream> SelectedQuasarenStreams
        {
            // Only cameras that are QuasarenStream are kept, so the list may be empty but not
            // null.
            get => SelectedCameraNodes?.Select(n => n.Camera)?.Where(c=> c is QuasarenStream)?.Cast<QuasarenStream>().ToList();
        }

        //Connect stream on server
        private void miConnectOnServer_Click(object sender, EventArgs e)
        {
            if (CanRemoteConnectionChange())
                OnCallConnectOnServer();
        }

        protected virtual void OnCallConnectOnServer()
        {
            // Each selected stream is asked to open on the server; other selected rows are
            // ignored.
            SelectedQuasarenStreams?.ForEach(ns => ns.OpenStreamOnServer());
        }

        //Disconnect stream from server
        private void miDiconnectOnServer_Click(object sender, EventArgs e)
        {
            if (CanRemoteConnectionChange())
                OnCallDisconnectOnServer();
        }

        protected virtual void OnCallDisconnectOnServer()
        {
            SelectedQuasarenStreams?.ForEach(ns => ns.CloseStreamOnServer());
        }

        protected virtual bool CanRemoteConnectionChange()
        {
            // The decision is passed to the engine with the currently selected streams, which may
            // be an empty list.
            return CtrlDeviceListEngine.CanRemoteConnectionChange(SelectedQuasarenStreams);
        }

        private void nToolStripMenuItemShowDeviceNames_Click(object sender, EventArgs e)
        {
            if (treeGridView1.Config != null)
            {
                // Flips the config flag; the menu check then mirrors the new value.
                treeGridView1.Config.ShowDeviceNameFromServer = !treeGridView1.Config.ShowDeviceNameFromServer;
                nToolStripMenuItemShowDeviceNames.Checked = treeGridView1.Config?.ShowDeviceNameFromServer ?? false;
            }
        }

        private void audioAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Triggers an audio alarm only on selected camera rows whose channel is a
            // CameraChannel with audio/light alarm support and a connected device; other rows are
            // skipped without notice.
            foreach (DataGridViewRow dr in treeGridView1.SelectedRows)
            {
                TreeGridNodeCamera nodeCam = dr as TreeGridNodeCamera;
                if (nodeCam != null && nodeCam.Camera != null)
                {
                    CameraChannel ch = nodeCam.Camera as CameraChannel;
                    if (ch != null && ch.HasAudioLightIOAlarm && ch.IsDeviceConnected)
                        ch.ActivateTvDeviceAlarm(TvAlarmType.Audio);
                }
            }
        }

        private void lightAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same filter as the audio action, but sends the light alarm type.
            foreach (DataGridViewRow dr in treeGridView1.SelectedRows)
            {
                TreeGridNodeCamera nodeCam = dr as TreeGridNodeCamera;
                if (nodeCam != null && nodeCam.Camera != null)
                {
                    CameraChannel ch = nodeCam.Camera as CameraChannel;
                    if (ch != null && ch.HasAudioLightIOAlarm && ch.IsDeviceConnected)
                        ch.ActivateTvDeviceAlarm(TvAlarmType.Light);
                }
            }
        }
    }
}
