/*
 * Shows the device list and each device's cameras in a tree grid, with checkbox columns for stream
 * on/off, audio and authorization. The constructor publishes the grid's column indexes into static
 * CameraNode fields, which every later handler depends on. On Load, the saved column layout is
 * restored and one node per device is built from Root.BaseQuasarenRoot.Devices.Devices. A
 * one-second timer then either rebuilds the whole tree when the device list has changed, or
 * refreshes the displayed rows. A right-click records the column that the context menu's select
 * and deselect actions will apply to, and Save walks the whole node tree to persist changed camera
 * nodes.
 */
using Seldelor.Utilities.Date;
using Quasaren.Common;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Net.ApplicationServers.Common;
using Quasaren.Net.ApplicationServers.Nodes;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls.DataGrid;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes;
using CameraNode = Quasaren.Net.ApplicationServers.Nodes.CameraNode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Net.ApplicationServers.Controls
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Control ShowsList device list and its camera
    /// </summary>
    public partial class CtrlTreeServerDevices : UserControl, Quasaren.Common.Interfaces.IClose, Quasaren.Common.Interfaces.ISave, Quasaren.Common.Interfaces.ISelectedElement
    {
        /// <summary>
        /// Index of the column under the last mouse-down on a cell, for any mouse button. It is -1
        /// until the first press, and SetSelected does nothing while it is negative.
        /// </summary>
        private int selectedColumnIndex = -1;
        /// <summary>
        /// Set once the Load body has finished without throwing. It stops Load from building the
        /// nodes again and stops column-width changes from being saved before that point.
        /// </summary>
        private bool isLoad;
        /// <summary>
        /// Holds the camera node most recently selected by SelectNode.
        /// </summary>
        private CameraNode cnSelect = null;
        /// <summary>
        /// File name that SaveTreeGridView and LoadTreeGridViewConfigure both join to
        /// ApplicationServersInfo.ConfigDirectoryPath() with a backslash.
        /// </summary>
        private string configFile = "TreeColumnConfig.nconfig";

        /// <summary>
        /// The Devices.TimeLastModification value captured by the last completed build, which
        /// IsRebuildNeeded compares against.
        /// </summary>
        private DateTime timeNodesBuild = DateTime.Now;

        public CtrlTreeServerDevices()
        {
            InitializeComponent();
            // A DataGridViewColumn's Index is -1 until the column is added to a grid, so this call
            // must follow InitializeComponent, which adds all six columns.
            InitializeColumnIndex();

            // Each menu item's font colors from InitializeComponent are replaced here by the
            // shared palette.
            nToolStripMenuItem_select_all.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_select_all.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;

            nToolStripMenuItem_deselect_all.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_deselect_all.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;

            nToolStripMenuItem_selectGroup.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_selectGroup.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;

            nToolStripMenuItem_deselectGroup.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_deselectGroup.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;

            nToolStripMenuItem_CollapseAll.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_CollapseAll.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;

            nToolStripMenuItem_ExpandAll.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_ExpandAll.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;

            nToolStripMenuItem_UseCameraName.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_UseCameraName.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;

            nToolStripMenuItem_UseCameraPath.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_UseCameraPath.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;

            // The grid, header and cell colors are also taken from the palette; the null checks
            // leave a missing style untouched.
            treeGridView1.BackgroundColor = CalsavexPalette.BasePalette.GrayLight;
            if (treeGridView1.ColumnHeadersDefaultCellStyle != null)
            {
                treeGridView1.ColumnHeadersDefaultCellStyle.BackColor = CalsavexPalette.BasePalette.BlackLight;
                treeGridView1.ColumnHeadersDefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextLight;
            }

            if (treeGridView1.DefaultCellStyle != null)
            {
                treeGridView1.DefaultCellStyle.BackColor = CalsavexPalette.BasePalette.GrayLight;
                treeGridView1.DefaultCellStyle.ForeColor = CalsavexPalette.BasePalette.TextDark;
                treeGridView1.DefaultCellStyle.SelectionBackColor = CalsavexPalette.BasePalette.extra29;
                treeGridView1.DefaultCellStyle.SelectionForeColor = CalsavexPalette.BasePalette.TextDark;
            }
            // Replaces the literal English texts given in InitializeComponent.
            SetTexts();

            // Column_Audio is not set in this call, so it keeps the header text given in
            // InitializeComponent.
            TranslateColumnHeaders();

            // In test mode the Path column becomes editable; otherwise it stays read-only, as set
            // in InitializeComponent.
            if (Quasaren.Common.Static.Version.TestMode)
                Column_Path.ReadOnly = false;
        }

        /// <summary>
        /// Writes static members, so every instance of this control shares them. With the column
        /// order of InitializeComponent this gives Path 1, Description 2, Enable 3, Audio 4 and
        /// Authorization 5.
        /// </summary>
        void InitializeColumnIndex()
        {
            CameraNode.IndexPath = Column_Path.Index;
            CameraNode.IndexDescription = Column_Description.Index;
            CameraNode.IndexEnable = Column_On.Index;
            CameraNode.IndexAuthorization = colAuthorizationReq.Index;
            CameraNode.IndexAudio = Column_Audio.Index;
        }

        /// <summary>
        /// True only when a root exists, the list's modification time differs from the last build,
        /// and that modification is more than 1000 ms old. For example, a change at 10:00:00.200
        /// gives false on a tick at 10:00:00.900 and true on the tick at about 10:00:01.900, so a
        /// burst of changes settles before a rebuild.
        /// </summary>
        protected bool IsRebuildNeeded
        {
            get
            {
                if (Root.BaseQuasarenRoot != null && timeNodesBuild != Root.BaseQuasarenRoot.Devices.TimeLastModification)
                {
                    if (Root.BaseQuasarenRoot.Devices.TimeLastModification.AddMilliseconds(1000) < DateTime.Now)
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Set texts for all controls of this window
        /// </summary>
        void SetTexts()
        {
            nToolStripMenuItem_deselect_all.Text = StaticTexts.text_DeselectAll;
            nToolStripMenuItem_select_all.Text = StaticTexts.text_SelectAll;
            nToolStripMenuItem_CollapseAll.Text = StaticTexts.text_collapseAll;
            nToolStripMenuItem_ExpandAll.Text = StaticTexts.text_expandAll;
            nToolStripMenuItem_deselectGroup.Text = StaticTexts.text_deselectGroup;
            nToolStripMenuItem_selectGroup.Text = StaticTexts.text_selectGroup;
            nToolStripMenuItem_UseCameraName.Text = StaticTexts.text_UseCameraName;
            nToolStripMenuItem_UseCameraPath.Text = StaticTexts.text_UseCameraPath;
        }
        /// <summary>
        /// Translate texts for all column headers of this window
        /// </summary>
        void TranslateColumnHeaders()
        {
            Column_Camera.HeaderText = StaticTexts.text_camera;
            Column_Path.HeaderText = StaticTexts.text_path;
            Column_Description.HeaderText = StaticTexts.text_name;
            Column_On.HeaderText = StaticTexts.text_on;
            colAuthorizationReq.HeaderText = StaticTexts.text_authorizationRequired;
        }

        /// <summary>
        /// Load devices
        /// </summary>
        private void CtrlTreeServerDevices_Load(object sender, EventArgs e)
        {
            // Any exception from loading the layout or building the nodes is swallowed here.
            try
            {
                // The column layout saved on width changes is restored before the nodes are built.
                LoadTreeGridViewConfigure();
                // Nodes are built only on the first pass, and only when the root and both device
                // levels are present.
                if (!isLoad && Root.BaseQuasarenRoot != null && Root.BaseQuasarenRoot.Devices != null && Root.BaseQuasarenRoot.Devices.Devices != null)
                    BuildDeviceNodes(Root.BaseQuasarenRoot.Devices.Devices);

                isLoad = true;
            }
            catch
            {
            }

            // The timer starts even after a failure, so a later tick can still build the tree
            // through IsRebuildNeeded.
            timer1.Start();
        }

        /// <summary>
        /// A null root adds the node at the top level of the grid; otherwise it becomes a child of
        /// root. The lock is on the grid object, which BuildDeviceNodes also locks while clearing.
        /// </summary>
        protected void AddDeviceNode(IDevice dev, TreeGridNode root)
        {
            lock (treeGridView1)
            {
                DeviceNodeAS node = new DeviceNodeAS(dev, treeGridView1);
                if (node != null)
                {
                    if (root != null)
                    {
                        root.Nodes.Add(node);
                    }
                    else
                    {
                        treeGridView1.Nodes.Add(node);
                    }
                }
            }
        }

        /// <summary>
        /// Create device nodes for each device in the devices-list
        /// </summary>
        public void BuildDeviceNodes(List<IDevice> devices)
        {
            // A null list changes nothing, including timeNodesBuild.
            if (devices != null)
            {
                // The devices are copied and the modification time is read under one lock on the
                // list. This keeps the recorded time matched to the copied contents and lets the
                // loop run without holding the lock. Root.BaseQuasarenRoot must be set here.
                List<IDevice> devs = new List<IDevice>();
                DateTime time = DateTime.MinValue;
                lock (devices)
                {
                    devs.AddRange(devices);
                    time = Root.BaseQuasarenRoot.Devices.TimeLastModification;
                }
                DateTime timeStart = DateTime.Now;
                try
                {
                    // Fill is turned off while rows are added, so the Description width is not
                    // recomputed for each row. The finally block restores Fill even if adding a
                    // node throws.
                    Column_Description.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    lock (treeGridView1)
                    {
                        treeGridView1.Nodes.Clear();
                    }
                    foreach (IDevice item in devs)
                    {
                        AddDeviceNode(item, null);
                        // Once IsTimeout(5000) reports true, pending window messages are processed
                        // and the clock restarts, so a long build keeps the UI responsive.
                        if(timeStart.IsTimeout(5000))
                        {
                            Application.DoEvents();
                            timeStart = DateTime.Now;
                        }
                    }
                    // This is recorded only after every node is added. If the build throws,
                    // IsRebuildNeeded stays true and the next tick retries.
                    timeNodesBuild = time;
                }
                finally
                {
                    Column_Description.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
        }

        /// <summary>
        /// Writes state into column col of every row, but only when that column is a
        /// DataGridViewCheckBoxColumn. A negative col, such as the initial -1, returns at once.
        /// </summary>
        private void SelectDeselectRows(bool state, int col)
        {
            if (col < 0)
                return;

            if (treeGridView1.Columns[col] is DataGridViewCheckBoxColumn)
            {
                for (int i = 0; i < treeGridView1.Rows.Count; i++)
                {
                    treeGridView1.Rows[i].Cells[col].Value = state;
                }
            }
        }

        /// <summary>
        /// The guard accepts only indexes at or past the Enable column, which are 3, 4 and 5 with
        /// the designer order. Rows excludes the cameras of collapsed devices, so those cameras are
        /// left unchanged.
        /// </summary>
        private void nToolStripMenuItem_select_all_Click(object sender, EventArgs e)
        {
            if (selectedColumnIndex >= CameraNode.IndexEnable)
                SetSelected(treeGridView1.Rows, true);
        }

        private void nToolStripMenuItem_deselect_all_Click(object sender, EventArgs e)
        {
            if (selectedColumnIndex >= CameraNode.IndexEnable)
                SetSelected(treeGridView1.Rows, false);
        }


        /// <summary>
        /// The group actions apply the same rules as select all, but only to the currently selected
        /// rows.
        /// </summary>
        private void nToolStripMenuItem_selectGroup_Click(object sender, EventArgs e)
        {
            if (selectedColumnIndex >= CameraNode.IndexEnable)
                SetSelected(treeGridView1.SelectedRows, true);
        }

        private void nToolStripMenuItem_deselectGroup_Click(object sender, EventArgs e)
        {
            if (selectedColumnIndex >= CameraNode.IndexEnable)
                SetSelected(treeGridView1.SelectedRows, false);
        }

        /// <summary>
        /// Only top-level nodes are collapsed here.
        /// </summary>
        private void nToolStripMenuItem_CollapseAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < treeGridView1.Nodes.Count; i++)
            {
                treeGridView1.Nodes[i].Collapse();
            }
        }

        private void nToolStripMenuItem_ExpandAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < treeGridView1.Nodes.Count; i++)
            {
                treeGridView1.Nodes[i].Expand();
            }
        }

        /// <summary>
        /// Device rows in the selection are skipped; each selected camera row gets the camera's
        /// Name in its Description cell. Only the cell value is set here.
        /// </summary>
        private void nToolStripMenuItem_UseCameraName_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection res = treeGridView1.SelectedRows;
            if (res.Count > 0)
            {
                for (int i = 0; i < res.Count; i++)
                {
                    if (res[i] is CameraNode node)
                    {
                        node.Cells[CameraNode.IndexDescription].Value = ((ICamera)node.Camera).Name;
                    }
                }
            }
        }

        /// <summary>
        /// Same as UseCameraName, but the Description cell receives the camera's Path.
        /// </summary>
        private void nToolStripMenuItem_UseCameraPath_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection res = treeGridView1.SelectedRows;
            if (res.Count > 0)
            {
                for (int i = 0; i < res.Count; i++)
                {
                    if (res[i] is CameraNode node)
                    {
                        node.Cells[CameraNode.IndexDescription].Value = node.Camera.Path; 
                    }
                }
            }
        }

        public void SaveTreeGridView()
        {
            string path = ApplicationServersInfo.ConfigDirectoryPath() + "\\" + configFile;

            treeGridView1.SaveColumnsConfigure(path);
        }

        private void LoadTreeGridViewConfigure()
        {
            string path = ApplicationServersInfo.ConfigDirectoryPath() + "\\" + configFile;

            treeGridView1.LoadColumnsConfigure(path);
        }

        /// <summary>
        /// Starts from the top-level nodes only; SaveNode recurses into the children.
        /// </summary>
        public void Save()
        {
            foreach (TreeGridNode node in treeGridView1.Nodes)
            {
                SaveNode(node);
            }
        }

        /// <summary>
        /// Walks the node and its subnodes, so camera nodes under a collapsed device, which are
        /// not in Rows, are saved too.
        /// </summary>
        private void SaveNode(TreeGridNode node)
        {
            // Only changed camera nodes are saved, but every camera node is reloaded, changed or
            // not.
            if(node is CameraNode camNode)
            {
                if (camNode.IsChanged())
                {
                    camNode.Save();
                }
                camNode.Reload();
            }
            foreach (TreeGridNode child in node.Nodes)
            {
                SaveNode(child);
            }
        }

        /// <summary>
        /// Looks the item up by its Name, so elementName must match a Name set in
        /// InitializeComponent.
        /// </summary>
        private void ActivateDeactivateContextMenuElement(NContextMenu menu, string elementName, bool _value)
        {
            menu.Items[elementName].Visible = _value;
        }

        /// <summary>
        /// Pending edits are ended before any value is written. A row is touched only if it is a
        /// camera node whose cell in the chosen column is an enabled NDataGridViewCheckBoxCell. For
        /// example, index 3 (Enable) goes through StreamEnabled, while 4 or 5 sets the cell value
        /// directly.
        /// </summary>
        private void SetSelected(IList collection, bool value)
        {
            treeGridView1.EndEdit();
            if (collection.Count > 0 && selectedColumnIndex >= 0)
            {
                for (int i = 0; i < collection.Count; i++)
                {
                    if (collection[i] is CameraNode camNode)
                    {
                        if (camNode.Cells[selectedColumnIndex] is NDataGridViewCheckBoxCell cell && cell.Enabled)
                        {
                            if (selectedColumnIndex == CameraNode.IndexEnable)
                                camNode.StreamEnabled = value;
                            else
                                camNode.Cells[selectedColumnIndex].Value = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Out-of-range row and column indexes return early. EndEdit commits the clicked checkbox
        /// before OnEnabledChanged runs, and the clicked camera or device is announced to
        /// Root.Windows with this control as sender.
        /// </summary>
        private void treeGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex > treeGridView1.Rows.Count)
                return;
            if (e.ColumnIndex < 0 || e.ColumnIndex > treeGridView1.ColumnCount)
                return;
            treeGridView1.EndEdit();
            if (treeGridView1.Rows[e.RowIndex] is CameraNode)
            {
                CameraNode node = (CameraNode)treeGridView1.Rows[e.RowIndex];
                Root.Windows.SelectObject(this, node.Camera);
                if (e.ColumnIndex == CameraNode.IndexEnable)
                    node.OnEnabledChanged();
            }
            if (treeGridView1.Rows[e.RowIndex] is DeviceNode)
            {
                DeviceNode node = (DeviceNode)treeGridView1.Rows[e.RowIndex];
                Root.Windows.SelectObject(this, node.Device);
            }
        }

        /// <summary>
        /// Handling right clicks on cells. 
        /// The selection menu items are shown only for the checkbox columns (On/Off, audio, authorization).
        /// The last column clicked will determine which column the menu actions apply to.
        /// </summary>
        private void treeGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column -1 returns before selectedColumnIndex is updated. A column-header row
            // (RowIndex -1) still records its column, but it hides the selection items.
            if (e.ColumnIndex < 0 || e.ColumnIndex > treeGridView1.ColumnCount)
                return;
            if (e.Button == MouseButtons.Right)
            {
                // The four select and deselect items and their two separators are shown only for a
                // data row in the Enable, Authorization or Audio column.
                if (e.RowIndex < 0 || e.RowIndex > treeGridView1.Rows.Count 
                    || (e.ColumnIndex != CameraNode.IndexEnable && e.ColumnIndex != CameraNode.IndexAuthorization && e.ColumnIndex != CameraNode.IndexAudio))
                {
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripMenuItem_select_all", false);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripMenuItem_deselect_all", false);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripMenuItem_selectGroup", false);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripMenuItem_deselectGroup", false);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripSeparator1", false);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripSeparator2", false);
                }
                else
                {
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripMenuItem_select_all", true);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripMenuItem_deselect_all", true);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripMenuItem_selectGroup", true);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripMenuItem_deselectGroup", true);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripSeparator1", true);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripSeparator2", true);
                }
                // The camera name and path items depend only on the column, so they are also shown
                // when the row is a device or the header.
                if (e.ColumnIndex == CameraNode.IndexDescription)
                {
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripSeparator3", true);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripMenuItem_UseCameraName", true);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripMenuItem_UseCameraPath", true);
                }
                else
                {
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripSeparator3", false);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripMenuItem_UseCameraName", false);
                    ActivateDeactivateContextMenuElement(nContextMenu1, "nToolStripMenuItem_UseCameraPath", false);
                }
            }

            // Recorded for every mouse button, so a left click also changes the target of the next
            // menu action.
            selectedColumnIndex = e.ColumnIndex;
        }

        /// <summary>
        /// Every width change after load rewrites the configuration file.
        /// </summary>
        private void treeGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (isLoad)
                SaveTreeGridView();
        }

        /// <summary>
        /// Returns false when the channel counts differ. Otherwise both devices are cast to
        /// IDeviceVideo, and each camera index of dev1 is compared with the same index of dev2
        /// through temporary CameraNode objects.
        /// </summary>
        private bool IsDeviceEqual(IDevice dev1, IDevice dev2)
        {
            if (dev1.ChannelsCount != dev2.ChannelsCount)
                return false;

            IDeviceVideo dev1Video = (IDeviceVideo)dev1;
            IDeviceVideo dev2Video = (IDeviceVideo)dev2;

            for (int i = 0; i < dev1Video.Cameras.Count; i++)
            {
                CameraNode temp1 = new CameraNode(dev1Video.Cameras[i], treeGridView1);
                CameraNode temp2 = new CameraNode(dev2Video.Cameras[i], treeGridView1);
                if (!temp1.Equals(temp2))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns at the first camera row that reports a change, and false when none does or the
        /// grid is empty.
        /// </summary>
        public bool IsChanged()
        {
            for (int i = 0; i < treeGridView1.Rows.Count; i++)
            {
                if (treeGridView1.Rows[i] is CameraNode camNode && camNode.IsChanged())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Saves all nodes and always reports success.
        /// </summary>
        bool Quasaren.Common.Interfaces.ISave.Save()
        {
            Save();
            return true;
        }

        public bool Reset()
        {
            return true;
        }

        public TreeNode Node
        {
            get
            {
                return new TreeNode();
            }
            set
            {

            }
        }

        public string GetInfoChange()
        {
            return "";
        }

        /// <summary>
        /// Matches by reference, and only among rows in Rows. The first matching camera or device
        /// row replaces the selection; no match leaves the selection as it was.
        /// </summary>
        void SelectNode(object obj)
        {
            for (int i = 0; i < treeGridView1.Rows.Count; i++)
            {
                if (treeGridView1.Rows[i] is CameraNode camNode && camNode.Camera == obj)
                {
                    if (treeGridView1.SelectedRows.Count > 0)
                        treeGridView1.ClearSelection();
                    camNode.Selected = true;
                    cnSelect = camNode;
                    return;
                }
                else if (treeGridView1.Rows[i] is DeviceNode deviceNode && deviceNode.Device == obj)
                {
                    if (treeGridView1.SelectedRows.Count > 0)
                        treeGridView1.ClearSelection();
                    deviceNode.Selected = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A null sender, or a call sent by this control itself, is ignored, so selections
        /// announced from CellContentClick are not applied back to this grid.
        /// </summary>
        public void SelectObject(object sender, object obj)
        {
            if (sender == null)
                return;
            if (sender == this)
                return;

            SelectNode(obj);
        }

        #region Close form states
        public bool IsDisposedObject
        {
            get
            {
                return IsDisposed;
            }
        }

        #endregion

        /// <summary>
        /// The timer is disabled while working, so DoEvents inside a long rebuild cannot start
        /// another tick. The finally block re-enables it after a return or a swallowed exception.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            try
            {
                // A tick that rebuilds skips the refresh pass; the new rows are refreshed on the
                // next tick.
                if (IsRebuildNeeded)
                {
                    if (Root.BaseQuasarenRoot != null)
                        BuildDeviceNodes(Root.BaseQuasarenRoot.Devices.Devices);
                    return;
                }
                // Every row is cast to TreeGridNodeQuasaren. A row of another type throws, and the
                // catch below ends this pass without a message.
                foreach (TreeGridNodeQuasaren node in treeGridView1.Rows)
                {
                    // Only rows currently on screen refresh their state, which keeps the work per
                    // tick bounded by the visible area.
                    if (node.Displayed)
                        node.RefreshState();
                }
            }
            catch
            {
            }
            finally
            {
                timer1.Enabled = true;
            }
        }
    }
}
