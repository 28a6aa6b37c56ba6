
/*
 * Shows stream groups and their camera streams in a tree grid, and lets the user create, rename,
 * remove and reorder groups, with context-menu actions for cameras, IP devices and alarm centrals.
 * OnLoad takes the device container from the application root and loads the groups from the
 * current user's group. A 900 ms timer then compares the groups' and devices' last-modification
 * times with the times stored at the last rebuild, and either resynchronizes the whole tree or
 * refreshes the visible rows. A change of row selection goes through SelectedNode into
 * SelectedObject, which moves the matching submenu items into the shared context menu cMenu after
 * the previous ones are detached. Group edits are followed by Save, which writes the whole groups
 * container.
 */
namespace Quasaren.Forms.Controls
{
    using Root = global::Quasaren.Common.Root;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Forms.FenvaZa.Controls.TreeGrid;
    using Forms.NBase_GUI.Controls;
    using Forms.NBase_GUI.Controls.Menu;
    using Forms.FenvaZa;
    using static Forms.FenvaZa.FormQuasaren;
    using Common;
    using Common.Base;
    using Common.Enums;
    using Common.Enums.Devices;
    using Common.Enums.Devices.Alarm;
    using Common.Interfaces;
    using Common.Interfaces.Devices;
    using Common.Interfaces.Devices.Alarm;
    using Common.Interfaces.Devices.IP;
    using Common.Static;
    using global::Quasaren.Devices;
    using global::Quasaren.Devices.DeviceContainer;
    using global::Quasaren.Devices.Groups;
    using global::Quasaren.Devices.QUASARENDevice;
    using Enums;
    using Video;
    using Forms.NBase_GUI.Forms;
    using Forms.FenvaZa.Controls;


    /// <summary>
    /// The control works in one of two modes, chosen once in the constructor from the user's
    /// StreamGroupConfiguration right. In editable mode the top toolbar is shown and drops are
    /// accepted. In read-only mode the toolbar panel is collapsed and rows can only be dragged out
    /// of the control.
    /// </summary>
    public class CtrlStreamsGroupsList : NBaseControl, IDeviceList
    {
        /// <summary>
        /// Only the constructor sets this flag. Changing it later switches no drag handlers and no
        /// panels.
        /// </summary>
        private bool editable = false;

        #region Constructor
        /// <summary>
        /// Holds one toggle item for each column that was visible at construction. It is hung as
        /// the dropdown of the last item in cHeaderMenu.
        /// </summary>
        protected NContextMenu contextMenuColumns = null;

        public CtrlStreamsGroupsList()
        {
            InitializeComponent();
            cMenu.VisibleChanged += cMenu_VisibleChanged;
            CreateColumnsSubMenu();
            groupsGridView.AllowSelectObjectInApp = false;
            groupsGridView.Nodes.CollectionModified += Nodes_CollectionModified;
            groupsGridView.SelectionChanged += groupsGridView_SelectionChanged;
            InitializationDependOfModeAndPrivileges();
            Editable = Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.StreamGroupConfiguration;
            // Read-only mode subscribes only DragBegin. Editable mode also sets AllowDrop and
            // subscribes DragEnter, DragOver and DragDrop, so only this mode can change groups by
            // dropping.
            if (!Editable) SetInEditableMode(); else SetEditableMode();
            InitializeControlsColor();
            SetTexts();
        }

        #endregion

        #region Delegats
        /// <summary>
        /// Used as the title of the removal confirmation box in RemoveSelected.
        /// </summary>
        protected string text_RemovingWithDots = StaticTexts.text_Removing + "...";

        /// <summary>
        /// Parameterless delegate that RecreateNodes passes to BeginInvoke so the rebuild runs on
        /// the UI thread.
        /// </summary>
        private delegate void RunInvoke();
        #endregion

        public bool Editable
        {
            get { return editable; }
            set { editable = value; }
        }

        #region Fields

        /// <summary>
        /// Set only through the Devices property. Because of the `as` cast there, any
        /// IDevicesContainer that is not a DevicesContainer leaves this field null, and
        /// InvokeRecreateNodes then builds nothing.
        /// </summary>
        protected DevicesContainer devices;
        /// <summary>
        /// Stays null until OnLoad assigns it. RecreateNodes calls made before then build nothing.
        /// </summary>
        protected StreamsGroupsContainer groups;
        /// <summary>
        /// Written by the SelectedObject setter and cleared by CallWaitingThread. The
        /// SelectedObject getter does not read it; it reads SelectedNode.
        /// </summary>
        private IQuasarenObject selectedObject;

        /// <summary>
        /// Last-modification times seen at the last rebuild. IsRebuildNeeded compares them with the
        /// containers' current times. Both start at construction time, so the first tick after load
        /// normally finds a difference.
        /// </summary>
        protected DateTime updatedNodeTimeByGroups = DateTime.Now;
        protected DateTime updatedNodeTimeByDevices = DateTime.Now;

        private TreeGridNode selectedNode = null;
        /// <summary>
        /// The row under the cursor when a mouse button went down. MouseUp acts only when the
        /// button is released over this same row, and it always resets the field.
        /// </summary>
        private TreeGridNode rowClickDown = null;
        /// <summary>
        /// Separators that the Attach methods place in front of moved submenu items. DetachMenu
        /// removes a separator only when it is left as the last item of cMenu.
        /// </summary>
        private NToolStripSeparator menuItemCameraSeparator = new NToolStripSeparator();
        private NToolStripSeparator menuItemDeviceSeparator = new NToolStripSeparator();

        protected TreeGridView groupsGridView;
        protected NToolStripMenuItem menuItemExpandAll;
        protected NToolStripMenuItem menuItemCollapseAll;
        protected NToolStripSeparator nToolStripSeparator1;
        protected NToolStripMenuItem menuItemCameraPlay;
        protected NToolStripMenuItem menuItemCameraStop;
        protected System.Windows.Forms.Timer RefreshTimer;
        protected NToolStripMenuItem StreamViewItem;
        /// <summary>
        /// The menu shown over cells. Its fixed items (collapse, expand, alarm) stay in place, and
        /// submenu items from CameraSubMenu, GroupSubMenu and the alarm menus are moved in and out
        /// of it as the selection changes.
        /// </summary>
        public NContextMenu cMenu;
        /// <summary>
        /// These holding menus are never shown directly. They only store items until TakeMenuItems
        /// moves them into cMenu, and DetachMenu moves them back.
        /// </summary>
        public NContextMenu CameraSubMenu;
        protected NContextMenu nContextMenuAlarmSystem;
        protected ToolStripMenuItem refreshToolStripMenuItem;
        public NContextMenu nContextMenuTestCam;
        protected NToolStripMenuItem menuItem_SaveKeyVideo;
        protected NContextMenu nContextMenuAlarmCentral;
        protected ToolStripMenuItem toolStripMenuItem_resetAlarms;
        protected ToolStripMenuItem activatePGMToolStripMenuItem;
        protected ToolStripMenuItem activateAlarmToolStripMenuItem;
        /// <summary>
        /// Owner of the menus and the timer created in InitializeComponent. Dispose disposes it.
        /// </summary>
        private IContainer components;
        private NToolStripMenuItem miConnectOnServer;
        private NToolStripMenuItem miDiconnectOnServer;
        private TreeGridColumnIndex colIndex;
        private TreeGridColumn colName;
        private TreeGridImagesColumn colState;
        private TreeGridTextBoxColumn colDescription;
        /// <summary>
        /// Panel1 holds the group toolbar and Panel2 holds the grid. Read-only mode collapses
        /// Panel1.
        /// </summary>
        private SplitContainer mainPanels;
        private NToolStrip TopMenu;
        private NToolStripButton btnAdd;
        private NToolStripButton btnRemove;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel lblGroupName;
        private ToolStripTextBox txtGroupName;
        public NContextMenu GroupSubMenu;
        protected NToolStripMenuItem GroupViewItem;
        public NContextMenu cHeaderMenu;
        protected NToolStripMenuItem nToolStripMenuItemFind;
        protected NToolStripMenuItem nToolStripMenuItem4;
        protected NToolStripMenuItem nToolStripMenuItem5;
        protected NToolStripSeparator nToolStripSeparator2;
        protected NToolStripMenuItem menuItemColumns;
        private ToolStripMenuItem turnOnAlarmToolStripMenuItem;
        private ToolStripMenuItem audioAlarmToolStripMenuItem;
        private ToolStripMenuItem lightAlarmToolStripMenuItem;
        private ToolStripMenuItem iOAlarmToolStripMenuItem;

        #endregion

        #region Properties

        #endregion

        #region Private Methods

        /// <summary>
        /// Enables drops on the control and wires all four drag handlers of the grid.
        /// </summary>
        private void SetEditableMode()
        {
            AllowDrop = true;
            groupsGridView.DragBegin += DragBegin;
            groupsGridView.DragOver += DragOver;
            groupsGridView.DragDrop += DragDrop;
            groupsGridView.DragEnter += DragEnter;
        }

        /// <summary>
        /// Keeps dragging out of the grid and removes the toolbar, so no group can be added,
        /// removed or renamed.
        /// </summary>
        private void SetInEditableMode()
        {
            groupsGridView.DragBegin += DragBegin;
            mainPanels.Panel1Collapsed = true;
            mainPanels.Panel1.Hide();
        }

        /// <summary>
        /// The column list is taken once, here, so a column hidden before this point gets no toggle
        /// item. The last item of cHeaderMenu must be an NToolStripMenuItem; with
        /// InitializeComponent's ordering that item is menuItemColumns.
        /// </summary>
        private void CreateColumnsSubMenu()
        {
            contextMenuColumns = new NContextMenu(components);
            foreach (DataGridViewColumn col in groupsGridView.Columns)
                if (col.Visible)
                    contextMenuColumns.Items.Add(new NToolStripMenuItemGridColumn(col));
            (this.cHeaderMenu.Items[this.cHeaderMenu.Items.Count - 1] as NToolStripMenuItem).DropDown = this.contextMenuColumns;
        }

        /// <summary>
        /// Replaces the English literals set in InitializeComponent with localized StaticTexts.
        /// Both View items, for streams and for groups, get the same text_Show caption.
        /// </summary>
        private void SetTexts()
        {
            colDescription.HeaderText = StaticTexts.text_description;
            colName.HeaderText = StaticTexts.text_name;
            colState.HeaderText = StaticTexts.text_state;
            menuItemCollapseAll.Text = StaticTexts.text_collapseAll;
            menuItemExpandAll.Text = StaticTexts.text_expandAll;
            menuItemColumns.Text = StaticTexts.text_columns;
            menuItemCameraPlay.Text = StaticTexts.text_play;
            menuItemCameraStop.Text = StaticTexts.text_stop;
            StreamViewItem.Text = StaticTexts.text_Show;
            GroupViewItem.Text = StaticTexts.text_Show;
            toolStripMenuItem_resetAlarms.Text = StaticTexts.text_alarmReset;
            activatePGMToolStripMenuItem.Text = StaticTexts.text_activateCommandOutput;
            refreshToolStripMenuItem.Text = StaticTexts.text_refresh;
            nToolStripMenuItemFind.Text = StaticTexts.text_Find;
            activateAlarmToolStripMenuItem.Text = StaticTexts.text_AlarmActivate;
            turnOnAlarmToolStripMenuItem.Text = StaticTexts.text_TurnOnAlarm;
            audioAlarmToolStripMenuItem.Text = StaticTexts.text_AudioAlarm;
            lightAlarmToolStripMenuItem.Text = StaticTexts.text_LightAlarm;
            iOAlarmToolStripMenuItem.Text = StaticTexts.text_OutAlarm;
            miConnectOnServer.Text = StaticTexts.text_ConnectOnServer;
            miDiconnectOnServer.Text = StaticTexts.text_DisconnectOnServer;
            lblGroupName.Text = StaticTexts.text_name;
        }

        private void InitializeControlsColor()
        {
            groupsGridView.StandardTab = true;
            groupsGridView.SetDefaultColors();
            groupsGridView.SetDefaultNodeBorderStyle();
        }

        /// <summary>
        /// Removes Play and Stop from CameraSubMenu for non-admin users and in client mode; either
        /// condition is enough. After removal TakeMenuItems never moves them into cMenu, so later
        /// Visible changes to them in UpdateMenu have no effect on the shown menu. Nothing changes
        /// when no login is present.
        /// </summary>
        private void InitializationDependOfModeAndPrivileges()
        {
            if (Common.Root.BaseQuasarenRoot?.CurrentLogin != null)
            {
                if (Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.GroupType != GroupType.Admin)
                {
                    CameraSubMenu.Items.Remove(this.menuItemCameraPlay);
                    CameraSubMenu.Items.Remove(this.menuItemCameraStop);
                    this.menuItemCameraPlay.Visible = false;
                    this.menuItemCameraStop.Visible = false;
                }

                if (Common.Root.IsClientMode)
                {
                    CameraSubMenu.Items.Remove(this.menuItemCameraPlay);
                    CameraSubMenu.Items.Remove(this.menuItemCameraStop);
                    this.menuItemCameraPlay.Visible = false;
                    this.menuItemCameraStop.Visible = false;
                }
            }
        }

        /// <summary>
        /// Assigning Devices here already calls RecreateNodes, but groups is still null at that
        /// point, so the first tree is built by a later timer tick, when IsRebuildNeeded reports a
        /// change.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Devices == null && Common.Root.BaseQuasarenRoot != null)
                Devices = Common.Root.BaseQuasarenRoot.Devices;

            groups = new StreamsGroupsContainer();
            // The container assigned through the out parameter replaces the instance created on
            // the line above.
            StreamsGroupsContainer.LoadChannelGroupFromUserGroup(out groups);
            // The timer starts only after groups has a value, because IsRebuildNeeded reads
            // groups.TimeLastModification without a null check.
            RefreshTimer.Start();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Each assignment, including null, starts RecreateNodes.
        /// </summary>
        public IDevicesContainer Devices
        {
            get { return devices; }
            set
            {
                devices = value as DevicesContainer;
                RecreateNodes();
            }
        }

        /// <summary>
        /// The getter is derived from SelectedNode, not from the stored field, and returns null for
        /// nodes that are not TreeGridNodeQuasaren. The setter attaches the camera or group submenu
        /// and turns the group-name editor on only for groups. It does not detach earlier submenu
        /// items, so callers detach first, as OnSelectionRowChanged does. Objects that are neither
        /// cameras nor StreamsGroups are stored, but change no menu.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IQuasarenObject SelectedObject
        {
            get
            {
                var n = SelectedNode as TreeGridNodeQuasaren;
                if (n != null) return n.NodeObject;
                return null;
            }
            set
            {
                selectedObject = value;
                if (selectedObject is ICamera)
                {
                    // The View entry is offered only when at least one video form exists;
                    // UpdateViewStreamMenu fills it when cMenu opens.
                    StreamViewItem.Visible = Root.AnyFormIsNotNull;
                    AttachCameraMenu();
                    SetGroupNameEditorOn(false);
                }
                else
                {
                    var group = selectedObject as StreamsGroup;
                    if (group != null)
                    {
                        GroupViewItem.Visible = Root.AnyFormIsNotNull;
                        AttachGroupSubMenu(); SetGroupNameEditorOn(true, group.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Called with no name when hiding, so the text box is emptied for cameras.
        /// </summary>
        private void SetGroupNameEditorOn(bool isTrue, string name = "")
        {
            txtGroupName.Text = name;
            txtGroupName.Visible = isTrue;
            lblGroupName.Visible = isTrue;
        }

        /// <summary>
        /// The setter maps camera nodes to their Camera and group nodes to their NodeObject. Any
        /// other node type, such as a device row, updates only the node field, and SelectedObject
        /// and the attached menus stay as they were.
        /// </summary>
        protected TreeGridNode SelectedNode { 
            get { return selectedNode; }
            set
            {
                selectedNode = value;
                if (selectedNode is INodeCamera)
                    SelectedObject = ((INodeCamera)selectedNode).Camera;
                else if (selectedNode is TreeGridNodeStreamsGroup)
                    SelectedObject = ((TreeGridNodeStreamsGroup)selectedNode).NodeObject;
            }
        }

        /// <summary>
        /// Runs every 900 ms on the UI thread. Either a full rebuild runs, or only rows currently
        /// displayed get RefreshState, so the cost of a quiet tick depends on the visible rows.
        /// Every exception is swallowed here.
        /// </summary>
        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (groupsGridView == null) return;
                if (IsRebuildNeeded) RecreateNodes();
                else foreach (TreeGridNodeQuasaren r in groupsGridView.Rows)
                        if (r.Displayed)
                            r.RefreshState();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Need invoke
        /// </summary>
        public virtual void RecreateNodes()
        {
            // BeginInvoke returns at once, so when called off the UI thread the rebuild is
            // finished only after this method has returned.
            if (InvokeRequired)
                BeginInvoke(new RunInvoke(InvokeRecreateNodes));
            else
                InvokeRecreateNodes();
        }

        /// <summary>
        /// Need invoke
        /// </summary>
        protected virtual void InvokeRecreateNodes()
        {
            // The stored times are updated only after a rebuild, so the next tick sees no change
            // until a container is modified again. The device time is read from the application
            // root's container, not from the devices field.
            if (devices != null && groups != null)
                if (IsRebuildNeeded)
                {
                    BuildDeviceNodes(devices.Devices, groups.Groups.Cast<IStreamsGroup>().ToList());
                    updatedNodeTimeByGroups = groups.TimeLastModification;
                    updatedNodeTimeByDevices = Common.Root.BaseQuasarenRoot.Devices.TimeLastModification;
                }
        }

        /// <summary>
        /// The parameters hide the fields of the same names. The tree itself is reconciled with the
        /// groups and devices by StreamsGroupsTreeGridView.SynchronizeDeviceNodes.
        /// </summary>
        public virtual void BuildDeviceNodes(List<IDevice> devices, List<IStreamsGroup> groups)
        {
            bool result = false;
            
            result = StreamsGroupsTreeGridView.SynchronizeDeviceNodes(groups, devices, groupsGridView);
        }

        /// <summary>
        /// Each change to the top-level node collection calls OnAddedToTreeGridView again on every
        /// top-level node, not only on the added ones. It holds a lock on the collection while
        /// iterating.
        /// </summary>
        private void Nodes_CollectionModified(object sender, EventArgs e)
        {
            lock (groupsGridView.Nodes)
                foreach (TreeGridNode node in groupsGridView.Nodes)
                    node.OnAddedToTreeGridView();
        }
        /// <summary>
        /// True when either the groups or the devices changed since the last rebuild, but only once
        /// the device container's last modification is more than 1000 ms old, so a burst of device
        /// changes leads to one rebuild. For example, devices modified at t=0 ms: a tick at t=500
        /// ms returns false, and the tick at t=1400 ms returns true. A null root makes the lifted
        /// comparison on the first line false.
        /// </summary>
        protected bool IsRebuildNeeded
        {
            get
            {
                if (updatedNodeTimeByGroups != groups.TimeLastModification &&
                    Common.Root.BaseQuasarenRoot?.Devices.TimeLastModification.AddMilliseconds(1000) <
                    DateTime.Now) return true;
                if (updatedNodeTimeByDevices !=
                    Common.Root.BaseQuasarenRoot.Devices.TimeLastModification &&
                    Common.Root.BaseQuasarenRoot?.Devices.TimeLastModification.AddMilliseconds(1000) <
                    DateTime.Now) return true;
                return false;
            }
        }

        /// <summary>
        /// Only right-clicks change the grid's ContextMenuStrip: the header menu over column
        /// headers and cMenu over cells. Clicks elsewhere keep whichever menu was set before.
        /// </summary>
        private void groupsGridView_MouseDown(object sender, MouseEventArgs e)
        {
            var hit = groupsGridView.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.Cell)
                rowClickDown = groupsGridView.Rows[hit.RowIndex] as TreeGridNode;
            if (e.Button == MouseButtons.Right)
            {
                switch (((DataGridView)sender).HitTest(e.X, e.Y).Type)
                {
                    case DataGridViewHitTestType.ColumnHeader:
                        groupsGridView.ContextMenuStrip = cHeaderMenu;
                        break;
                    case DataGridViewHitTestType.Cell:
                        groupsGridView.ContextMenuStrip = cMenu;
                        break;
                }
            }
        }

        /// <summary>
        /// On a right-click release over the pressed row, with no modifier keys held, the selection
        /// is fitted to the menu. If the last selected row has a different NodeType from the
        /// clicked row, that last row is used instead. For example, with a group selected,
        /// right-clicking a camera keeps the group selection. A row that is not already selected
        /// becomes the only selection. The finally block updates the menu and clears rowClickDown
        /// for every button.
        /// </summary>
        private void treeGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right &&
                    Control.ModifierKeys == Keys.None)
                {
                    var hit = groupsGridView.HitTest(e.X, e.Y);
                    if (hit.Type == DataGridViewHitTestType.Cell)
                    {
                        var node = groupsGridView.Rows[hit.RowIndex] as TreeGridNode;
                        if ((node == null) || node != rowClickDown) return;
                        TreeGridNode last = null;
                        if (groupsGridView.SelectedRows.Count > 0) last = groupsGridView.SelectedRows[groupsGridView.SelectedRows.Count - 1] as TreeGridNode;

                        if (last != null) if (last.NodeType != node.NodeType) node = last;

                        if (!node.Selected)
                        {
                            groupsGridView.ClearSelection();
                            node.Selected = true;
                        }
                    }
                }
            }
            finally
            {
                UpdateMenu();
                rowClickDown = null;
            }
        }

        /// <summary>
        /// An empty selection is not handled at once. CallWaitingThread restores a selection after
        /// a delay, unless something gets selected in the meantime.
        /// </summary>
        private void groupsGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (groupsGridView.SelectedRows != null)
            {
                if (groupsGridView.SelectedRows.Count > 0)
                {
                    OnSelectionRowChanged();
                }
                else
                {
                    CallWaitingThread();
                }
            }
        }
        /// <summary>
        /// All four submenus are detached before SelectedNode is set, so the setter attaches only
        /// the submenu for the first selected row. Exceptions, for example a first row that is not
        /// a TreeGridNode, are swallowed.
        /// </summary>
        protected void OnSelectionRowChanged()
        {
            try
            {
                DetachGroupSubMenu();
                DetachCameraMenu();
                DetachAlarmSystemMenu();
                DetachAlarmCentralMenu();
                SelectedNode = groupsGridView.SelectedRows[0] as TreeGridNode;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Waits 1 s on a background thread, then marshals to the UI thread. If the selection is
        /// still empty, it scans from the last row upward and selects the first INodeDevice found.
        /// The loop stops before row 0, so row 0 is never chosen. For example, with rows 0 to 4 and
        /// devices at 1 and 3, row 3 is selected. With no rows at all, it tells the grid that the
        /// last row was removed and clears selectedObject. If the control has no handle,
        /// InvokeRequired is false and nothing happens.
        /// </summary>
        private void CallWaitingThread()
        {
            Thread th = new Thread(() =>
            {
                Thread.Sleep(1000);
                if (InvokeRequired)
                {
                    BeginInvoke(new System.Action(() =>
                    {
                        if (groupsGridView.SelectedRows.Count == 0)
                        {
                            groupsGridView.ClearSelection();
                            var ind = groupsGridView.Rows.Count - 1;
                            if (ind > -1)
                            {
                                for (int i = ind; i > 0; i--)
                                {
                                    if (groupsGridView.Rows[i] is INodeDevice)
                                    {
                                        if (groupsGridView.SelectedRows.Count == 0) groupsGridView.Rows[i].Selected = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                groupsGridView.LastRowWasRemoved();
                                selectedObject = null;
                            }
                        }
                    }));
                }
            });
            // As a background thread it does not keep the process alive during its one-second
            // sleep.
            th.IsBackground = true;
            th.Start();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddStreamsGroups();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            RemoveSelected();
        }

        /// <summary>
        /// Runs when focus leaves the name box. The text, even an empty one, is written to the
        /// selected group and to the group node's object. The row is redrawn and the groups are
        /// saved. Nothing happens when the selection is not a StreamsGroup.
        /// </summary>
        private void txtGroupName_Leave(object sender, EventArgs e)
        {
            if (SelectedObject != null && SelectedObject is StreamsGroup)
            {
                (SelectedObject as StreamsGroup).Name = txtGroupName.Text;
                var node = selectedNode as TreeGridNodeStreamsGroup;
                if (node != null)
                {
                    node.NodeObject.Name = txtGroupName.Text;
                    node.RefreshState();
                }

                Save();
            }

        }
        
        /// <summary>
        /// Adds one group with the localized default name and saves. No node is created here; the
        /// new row appears after a timer tick finds IsRebuildNeeded true.
        /// </summary>
        protected virtual void AddStreamsGroups()
        {
            groups.Add(new StreamsGroup() {Name = StaticTexts.text_Group });
            Save();
        }

        /// <summary>
        /// Works on every selected row. Answering anything but Yes returns before Remove and Save.
        /// With an empty selection no question is asked and Save still runs.
        /// </summary>
        protected virtual void RemoveSelected()
        {
            // Собираем выделенные ноды камер
            var nodes = new List<TreeGridNode>();
            var groupNodes = new List<TreeGridNodeStreamsGroup>();
            foreach (TreeGridNode selected in groupsGridView.SelectedRows)
            {
                nodes.Add(selected);
            }

            // Удаляем
            if (nodes.Count > 0)
            {
                if (NMessageBox.ShowF(StaticTexts.text_removeSelectedQuestion, text_RemovingWithDots, NMessageBoxButtons.Yes | NMessageBoxButtons.No) != DialogResult.Yes) return;
                Remove(nodes);
            }

            Save();
        }

        /// <summary>
        /// Only group membership changes. Selected group nodes drop their StreamsGroup from the
        /// container. A selected camera node whose parent is a group node has its QuasarenId
        /// removed from that parent group. Camera nodes outside a group and device nodes change
        /// nothing, and no camera or device is removed from the device container.
        /// </summary>
        protected void Remove(List<TreeGridNode> nodes)
        {
            // remove group nodes

            foreach (var node in nodes.OfType<TreeGridNodeStreamsGroup>())
            {
                groups.Remove(node.NodeObject as StreamsGroup);
            }

            foreach (var node in nodes)
            {
                var parent = node.Parent;

                if (node is INodeCamera)
                {
                    if (parent is TreeGridNodeStreamsGroup )
                        ((parent as TreeGridNodeStreamsGroup).NodeObject as StreamsGroup).Remove(((INodeCamera)node).Camera.QuasarenId);
                }
            }
        }

        /// <summary>
        /// Writes the whole groups container at once, never only the changed group.
        /// </summary>
        private void Save()
        {
            StreamsGroupsContainer.SaveGroups(groups);
        }

        #endregion

        #region Camera menu
        /// <summary>
        /// The items are moved, not copied, from the holding menu. TakeMenuItems records them so
        /// DetachMenu can return them later.
        /// </summary>
        protected void AttachAlarmSystemMenu()
        {
            cMenu.Items.Add(menuItemDeviceSeparator);
            cMenu.Items.AddRange(TakeMenuItems(nContextMenuAlarmSystem));
            menuItemDeviceSeparator.Visible = true;
        }

        /// <summary>
        /// Also hides the stream View item, like every Detach method, so a stale View entry does
        /// not stay visible.
        /// </summary>
        protected void DetachAlarmSystemMenu()
        {
            StreamViewItem.Visible = false;
            DetachMenu(nContextMenuAlarmSystem);
        }

        /// <summary>
        /// Adds nothing unless the user may reset alarms. The command-output item stays in the menu
        /// but is shown only when the user may also change alarm outputs.
        /// </summary>
        protected void AttachAlarmCentralMenu()
        {
            if (Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.AlarmCanReset)
            {
                cMenu.Items.Add(menuItemDeviceSeparator);
                cMenu.Items.AddRange(TakeMenuItems(nContextMenuAlarmCentral));
                menuItemDeviceSeparator.Visible = true;
                activatePGMToolStripMenuItem.Visible = Common.Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.AlarmOutputsCanChange;
            }
        }

        protected void DetachAlarmCentralMenu()
        {
            StreamViewItem.Visible = false;
            DetachMenu(nContextMenuAlarmCentral);
        }


        /// <summary>
        /// The separator and Play/Stop are hidden. Group rows get only the View entry, which
        /// UpdateViewGroupMenu fills when the menu opens.
        /// </summary>
        protected void AttachGroupSubMenu()
        {
            cMenu.Items.Add(menuItemCameraSeparator);
            cMenu.Items.AddRange(TakeMenuItems(GroupSubMenu));
            menuItemCameraSeparator.Visible = false;
            menuItemCameraPlay.Visible = false;
            menuItemCameraStop.Visible = false;
        }

        protected void DetachGroupSubMenu()
        {
            StreamViewItem.Visible = false;
            DetachMenu(GroupSubMenu);
        }

        /// <summary>
        /// Play and Stop start hidden; UpdateMenu decides their visibility after the right-click.
        /// In test mode a new separator and the test items follow. That new separator is not kept
        /// in a field, so DetachMenu removes it only when it is left last.
        /// </summary>
        protected void AttachCameraMenu()
        {
            cMenu.Items.Add(menuItemCameraSeparator);
            cMenu.Items.AddRange(TakeMenuItems(CameraSubMenu));
            menuItemCameraSeparator.Visible = false;
            menuItemCameraPlay.Visible = false;
            menuItemCameraStop.Visible = false;

            if (Common.Static.Version.TestMode)
            {
                cMenu.Items.Add(new NToolStripSeparator());
                cMenu.Items.AddRange(TakeMenuItems(nContextMenuTestCam));
            }
        }

        /// <summary>
        /// Test items are detached only while test mode is on, matching the attach condition.
        /// </summary>
        protected void DetachCameraMenu()
        {
            StreamViewItem.Visible = false;
            DetachMenu(CameraSubMenu);
            if (Common.Static.Version.TestMode) DetachMenu(nContextMenuTestCam);
        }

        /// <summary>
        /// Maps each holding menu to the items last moved out of it. Once moved, those items are no
        /// longer in menu.Items, so DetachMenu needs this record to find them.
        /// </summary>
        private readonly Dictionary<NContextMenu, ToolStripItem[]> attachedMenuItems = new Dictionary<NContextMenu, ToolStripItem[]>();

        /// <summary>
        /// The snapshot array is required because moving an item into cMenu removes it from
        /// menu.Items, which would change the collection while it is enumerated. An empty menu
        /// returns an empty array and leaves the earlier record in place. For example, a
        /// CameraSubMenu left with three items after Play/Stop were removed yields three items.
        /// </summary>
        private ToolStripItem[] TakeMenuItems(NContextMenu menu)
        {
            var items = menu.Items.Cast<ToolStripItem>().ToArray();
            if (items.Length > 0) attachedMenuItems[menu] = items;
            return items;
        }

        /// <summary>
        /// Takes the menu's items out of cMenu again and returns them to the menu. The separator
        /// added in front of them by the Attach methods is removed only when it ends up last in cMenu.
        /// </summary>
        protected void DetachMenu(NContextMenu menu)
        {
            // Example: with cMenu holding Collapse, Expand, separator, Activate, Turn on, the
            // camera separator, View, Connect and Disconnect, the last three go back to
            // CameraSubMenu. The camera separator is then last and is removed. The fixed separator
            // before Activate stays, because it is never last.
            ToolStripItem[] items;
            if (!attachedMenuItems.TryGetValue(menu, out items))
                items = menu.Items.Cast<ToolStripItem>().ToArray();
            foreach (ToolStripItem item in items)
                if (cMenu.Items.Contains(item))
                {
                    cMenu.Items.Remove(item);
                    menu.Items.Add(item);
                }

            var len = (cMenu).Items.Count;

            if (len > 0)
                if (cMenu.Items[len - 1] is NToolStripSeparator)
                    cMenu.Items.RemoveAt(len - 1);
        }

        /// <summary>
        /// Update camera menu
        /// </summary>
        protected void UpdateMenu()
        {
            // Called from MouseUp after the selection has been adjusted. The visibility rules are
            // spelled out in the comments below. Any exception leaves the menu as it was.
            try
            {
                // The alarm submenu needs a camera with an audio, light or IO alarm and a
                // connected device. Activate Alarm is shown for every camera. Play and Stop are
                // considered only when the camera allows control.
                if (SelectedNode is INodeCamera)
                {
                    ICamera cam = ((INodeCamera)SelectedNode).Camera;
                    // A node with no camera returns early and keeps the visibility from the
                    // previous selection.
                    if (cam == null) return;
                    menuItemCameraSeparator.Visible = false;
                    menuItemCameraPlay.Visible = false;
                    if (cam.HasAudioLightIOAlarm && cam.IsDeviceConnected)
                        turnOnAlarmToolStripMenuItem.Visible = true;
                    else
                        turnOnAlarmToolStripMenuItem.Visible = false;
                    activateAlarmToolStripMenuItem.Visible = true;
                    menuItemCameraStop.Visible = false;

                    if (cam.AllowControl)
                    {
                        menuItemCameraSeparator.Visible = true;

                        // A controllable camera on an IP device that is not connected offers only
                        // Play, since playing first connects the device.
                        if (cam.Device is IDeviceIP)
                            if (!(cam.Device as IDeviceIP).IsConnected)
                            {
                                menuItemCameraPlay.Visible = true;
                                return;
                            }

                        // Stop is offered only for an enabled camera that is neither idle nor
                        // closed. For example, an enabled camera in the idle state offers Play.
                        if ((cam.Enabled) &&
                            (cam.State != ECameraState.idle) &&
                            (cam.State != ECameraState.closed))
                            menuItemCameraStop.Visible = true;
                        else
                            menuItemCameraPlay.Visible = true;
                    }
                }
                else
                {
                    activateAlarmToolStripMenuItem.Visible = false;
                    turnOnAlarmToolStripMenuItem.Visible = false;
                }
            }
            catch
            {
            }
        }
        #endregion
        private void nToolStripMenuItemFind_Click(object sender, EventArgs e)
        {
            groupsGridView.ShowFinder();
        }

        private void menuItemExpandAll_Click(object sender, EventArgs e)
        {
            groupsGridView.ExpandAll();
        }

        private void menuItemCollapseAll_Click(object sender, EventArgs e)
        {
            groupsGridView.CollapseAll();
        }

        /// <summary>
        /// Only TreeGridNodeCamera rows with a camera raise an alarm; other selected rows are
        /// skipped by the null-conditional calls.
        /// </summary>
        private void activateAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in groupsGridView.SelectedRows)
            {
                (row as TreeGridNodeCamera)?.Camera?.ActivateAlarm();
            }
        }

        /// <summary>
        /// For each selected camera row, media-file nodes play their file live. A controllable
        /// camera is then enabled and played asynchronously. A disconnected IP device gets one
        /// asynchronous connect-and-play for each run of adjacent rows on that device. For example,
        /// with rows A1 and A2 on disconnected device A and then B1, A1 starts the connect, A2
        /// skips it, and B1 resets the flag because its device differs. Each connect start blocks
        /// the UI thread for 200 ms. A device configuration save is requested once at the end.
        /// </summary>
        private void menuItemCameraPlay_Click(object sender, EventArgs e)
        {
            var needToConnect = false;
            IDeviceIP lastDevice = null;

            foreach (INodeCamera ncamera in groupsGridView.SelectedRows)
            {
                if (ncamera == null) continue;
                if (ncamera is TreeGridNodeMediaFile)
                    ((TreeGridNodeMediaFile)ncamera).MediaFile.PlayLive();

                if (lastDevice != ncamera.Camera.Device) needToConnect = false;
                if (!needToConnect)
                {
                    if (ncamera.Camera.Device is DeviceIP)
                        if (!((DeviceIP)ncamera.Camera.Device).IsConnected)
                        {
                            needToConnect = true;
                            DeviceIP.AsyncConnectAndPlay((DeviceIP)ncamera.Camera.Device, false);
                            Thread.Sleep(200);
                        }
                }

                lastDevice = ncamera.Camera.Device as IDeviceIP;

                if (ncamera.Camera.AllowControl)
                {
                    ncamera.Camera.Enabled = true;
                    DeviceIP.AsyncCameraPlay(ncamera.Camera, false);
                }
            }
            Quasaren.Save.Configuration.SaveDevicesRequest();
        }


        /// <summary>
        /// A media-file node with a media file stops that file on the UI thread. Every other camera
        /// row, including a media-file node whose MediaFile is null, is stopped on the thread pool
        /// only when the camera allows control.
        /// </summary>
        private void menuItemCameraStop_Click(object sender, EventArgs e)
        {
            foreach (INodeCamera ncamera in groupsGridView.SelectedRows)
            {
                if (ncamera != null)
                    if (ncamera is TreeGridNodeMediaFile && ((TreeGridNodeMediaFile)ncamera).MediaFile != null)
                        ((TreeGridNodeMediaFile)ncamera).MediaFile.StopLive();
                    else if (ncamera.Camera.AllowControl)
                        ThreadPool.QueueUserWorkItem(AsyncStop, new object[] { ncamera.Camera });
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread: it stops the live stream, then disables the camera. The
        /// finally block requests a device configuration save even when stopping throws.
        /// </summary>
        private void AsyncStop(object arg)
        {
            try
            {
                var cam = (((object[])arg)[0] as ICamera);
                var result = cam.StopLive();
                cam.Enabled = false;
            }
            catch
            {
            }
            finally
            {
                Quasaren.Save.Configuration.SaveDevicesRequest();
            }
        }

        #region NToolStripMenuItems rules

        /// <summary>
        /// Each selected row is cast directly to TreeGridNodeDeviceIP. Only devices that allow
        /// control are connected and played. A save request follows for the whole batch.
        /// </summary>
        private void nToolStripMenuItemConnect_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in groupsGridView.GetSelectedRows())
            {
                var node = (TreeGridNodeDeviceIP)row;
                if (node?.Device.AllowControl == true)
                    DeviceIP.AsyncConnectAndPlay(node.Device, true);
            }
            Quasaren.Save.Configuration.SaveDevicesRequest();
        }

        #region stop thread

        /// <summary>
        /// Each controllable device is disconnected on its own thread-pool work item, so the UI
        /// thread does not wait for Disconnect.
        /// </summary>
        private void nToolStripMenuItemDisconnect_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in groupsGridView.GetSelectedRows())
            {
                var node = (TreeGridNodeDeviceIP)row;
                if (node?.Device.AllowControl == true)
                    ThreadPool.QueueUserWorkItem(AsyncDisconnect, new object[] { node.Device });
            }
        }

        /// <summary>
        /// The channels and the device are marked disabled before the lock is taken, so the flags
        /// change even while another holder of the device lock is busy. Inside the lock, each
        /// channel that is not idle is stopped, then the device is disconnected. Errors are
        /// swallowed, and the save request in finally runs in every case.
        /// </summary>
        private void AsyncDisconnect(object arg)
        {
            try
            {
                var device = (((object[])arg)[0] as IDeviceIP);
                if (device != null)
                {
                    foreach (ICamera channel in device.Channels)
                        channel.Enabled = false;
                    device.Enabled = false;
                    lock (device)
                    {
                        ReturnCode result;
                        foreach (ICamera channel in device.Channels)
                        {
                            channel.Enabled = false;
                            if (channel.State != ECameraState.idle)
                                channel.StopLive();
                        }
                        result = device.Disconnect();
                        device.Enabled = false;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                Quasaren.Save.Configuration.SaveDevicesRequest();
            }
        }

        #endregion

        /// <summary>
        /// Only a selected camera is handed to CtrlDeviceListEngine.SaveKeyVideo; other selections
        /// are ignored.
        /// </summary>
        private void menuItem_SaveKeyVideo_Click(object sender, EventArgs e)
        {
            var cam = SelectedObject as ICamera;
            if (cam != null)
                CtrlDeviceListEngine.SaveKeyVideo(cam);
        }

        /// <summary>
        /// Every top-level node is cast to TreeGridNodeDev and rebuilds its own child nodes.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeGridNodeDev node in groupsGridView.Nodes)
            {
                node.RebuildNodes();
            }
        }

        /// <summary>
        /// Acts only when the selected node's object is an alarm central.
        /// </summary>
        private void toolStripMenuItem_resetAlarms_Click(object sender, EventArgs e)
        {
            IDeviceCentral central = SelectedObject as IDeviceCentral;
            if (central != null)
                central.ResetAlarms();
        }

        /// <summary>
        /// Opens a modal dialog bound to the selected central, so the UI waits until an output is
        /// chosen or the dialog is closed.
        /// </summary>
        private void activatePGMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IDeviceCentral central = SelectedObject as IDeviceCentral;
            if (central != null)
            {
                FormSelectOutput form = new FormSelectOutput();
                form.central = central;
                form.ShowDialog();
            }
        }

        #endregion Option menu
        #region Menu setting
        /// <summary>
        /// The View submenu is rebuilt each time cMenu opens, so it lists the video forms and
        /// camera slots that exist at that moment. Camera rows get the stream menu; every other row
        /// gets the group menu.
        /// </summary>
        private void cMenu_VisibleChanged(object sender, EventArgs e)
        {
            if (cMenu.Visible)
            {
                if (SelectedNode is INodeCamera)
                    UpdateViewStreamMenu();
                else
                    UpdateViewGroupMenu();
            }
        }

        #region ViewGroup Menu

        /// <summary>
        /// Builds one entry for each open video form, titled with the form's VideoWindowName and
        /// wired to OpenStreamsOnVideoWindow. With two or more forms, those entries become the
        /// dropdown of GroupViewItem; for example, with the primary form and form 4 open, two
        /// entries appear. With exactly one form, its entry has no dropdown items, so nothing is
        /// moved and a click on GroupViewItem itself runs nToolStripMenuItem1_Click. With no forms
        /// the item is hidden.
        /// </summary>
        private void UpdateViewGroupMenu()
        {
            if (GroupViewItem.Visible)
            {
                GroupViewItem.DropDownItems.Clear();
                NToolStripMenuItem m1 = null;
                NToolStripMenuItem m2 = null;
                NToolStripMenuItem m3 = null;
                NToolStripMenuItem m4 = null;
                NToolStripMenuItem m5 = null;
                NToolStripMenuItem m6 = null;
                int cnt = 0;

                if (Root.FormVideoPrimary == null &&
                    Root.FormVideoSecondary == null &&
                    Root.FormVideo3 == null &&
                    Root.FormVideo4 == null &&
                    Root.FormVideo5 == null &&
                    Root.FormVideo6 == null)
                {
                    GroupViewItem.Visible = false;
                    return;
                }
                if (Root.FormVideoPrimary != null)
                {
                    m1 = new NToolStripMenuItem(Root.FormVideoPrimary.VideoWindowName);
                    m1.Click += OpenStreamsOnVideoWindow;
                    cnt++;
                }
                if (Root.FormVideoSecondary != null)
                {
                    m2 = new NToolStripMenuItem(Root.FormVideoSecondary.VideoWindowName);
                    m2.Click += OpenStreamsOnVideoWindow;
                    cnt++;
                }
                if (Root.FormVideo3 != null)
                {
                    m3 = new NToolStripMenuItem(Root.FormVideo3.VideoWindowName);
                    m3.Click += OpenStreamsOnVideoWindow;
                    cnt++;
                }
                if (Root.FormVideo4 != null)
                {
                    m4 = new NToolStripMenuItem(Root.FormVideo4.VideoWindowName);
                    m4.Click += OpenStreamsOnVideoWindow;
                    cnt++;
                }
                if (Root.FormVideo5 != null)
                {
                    m5 = new NToolStripMenuItem(Root.FormVideo5.VideoWindowName);
                    m5.Click += OpenStreamsOnVideoWindow;
                    cnt++;
                }
                if (Root.FormVideo6 != null)
                {
                    m6 = new NToolStripMenuItem(Root.FormVideo6.VideoWindowName);
                    m6.Click += OpenStreamsOnVideoWindow;
                    cnt++;
                }
                if (cnt > 1)
                {
                    if (m1 != null) GroupViewItem.DropDownItems.Add(m1);
                    if (m2 != null) GroupViewItem.DropDownItems.Add(m2);
                    if (m3 != null) GroupViewItem.DropDownItems.Add(m3);
                    if (m4 != null) GroupViewItem.DropDownItems.Add(m4);
                    if (m5 != null) GroupViewItem.DropDownItems.Add(m5);
                    if (m6 != null) GroupViewItem.DropDownItems.Add(m6);
                    GroupViewItem.Visible = true;
                }
                else
                {
                    if (m1 != null)
                    {
                        while (m1.DropDownItems.Count > 0)
                            GroupViewItem.DropDownItems.Add(m1.DropDownItems[0]);
                        GroupViewItem.Visible = true;
                    }
                    else if (m2 != null)
                    {
                        while (m2.DropDownItems.Count > 0)
                            GroupViewItem.DropDownItems.Add(m2.DropDownItems[0]);
                        GroupViewItem.Visible = true;
                    }
                    else if (m3 != null)
                    {
                        while (m3.DropDownItems.Count > 0)
                            GroupViewItem.DropDownItems.Add(m3.DropDownItems[0]);
                        GroupViewItem.Visible = true;
                    }
                    else if (m4 != null)
                    {
                        while (m4.DropDownItems.Count > 0)
                            GroupViewItem.DropDownItems.Add(m4.DropDownItems[0]);
                        GroupViewItem.Visible = true;
                    }
                    else if (m5 != null)
                    {
                        while (m5.DropDownItems.Count > 0)
                            GroupViewItem.DropDownItems.Add(m5.DropDownItems[0]);
                        GroupViewItem.Visible = true;
                    }
                    else if (m6 != null)
                    {
                        while (m6.DropDownItems.Count > 0)
                            GroupViewItem.DropDownItems.Add(m6.DropDownItems[0]);
                        GroupViewItem.Visible = true;
                    }
                }
            }
        }

        #endregion ViewGroup Menu

        #region ViewStream Menu
        /// <summary>
        /// Follows the same pattern as the group menu, but titles each form entry with the form's
        /// Text and fills it with that form's camera slots. With two or more forms the slots are
        /// nested under per-form entries. With one form its slots appear directly under
        /// StreamViewItem. The while loops end because adding an item to StreamViewItem removes it
        /// from the source dropdown, so Count drops by one on each pass.
        /// </summary>
        private void UpdateViewStreamMenu()
        {
            if (SelectedNode is INodeCamera)
            {
                if (StreamViewItem.Visible)
                {
                    StreamViewItem.DropDownItems.Clear();
                    NToolStripMenuItem m1 = null;
                    NToolStripMenuItem m2 = null;
                    NToolStripMenuItem m3 = null;
                    NToolStripMenuItem m4 = null;
                    NToolStripMenuItem m5 = null;
                    NToolStripMenuItem m6 = null;
                    int cnt = 0;

                    if (Root.FormVideoPrimary == null &&
                        Root.FormVideoSecondary == null &&
                        Root.FormVideo3 == null &&
                        Root.FormVideo4 == null &&
                        Root.FormVideo5 == null &&
                        Root.FormVideo6 == null)
                    {
                        StreamViewItem.Visible = false;
                        return;
                    }

                    if (Root.FormVideoPrimary != null)
                    {
                        m1 = new NToolStripMenuItem(Root.FormVideoPrimary.Text);
                        CreateViewCameraItems(m1, Root.FormVideoPrimary, new EventHandler(itemVideo1View_Click));
                        cnt++;
                    }
                    if (Root.FormVideoSecondary != null)
                    {
                        m2 = new NToolStripMenuItem(Root.FormVideoSecondary.Text);
                        CreateViewCameraItems(m2, Root.FormVideoSecondary, new EventHandler(itemVideo2View_Click));
                        cnt++;
                    }
                    if (Root.FormVideo3 != null)
                    {
                        m3 = new NToolStripMenuItem(Root.FormVideo3.Text);
                        CreateViewCameraItems(m3, Root.FormVideo3, new EventHandler(itemVideo3View_Click));
                        cnt++;
                    }
                    if (Root.FormVideo4 != null)
                    {
                        m4 = new NToolStripMenuItem(Root.FormVideo4.Text);
                        CreateViewCameraItems(m4, Root.FormVideo4, new EventHandler(itemVideo4View_Click));
                        cnt++;
                    }
                    if (Root.FormVideo5 != null)
                    {
                        m5 = new NToolStripMenuItem(Root.FormVideo5.Text);
                        CreateViewCameraItems(m5, Root.FormVideo5, new EventHandler(itemVideo5View_Click));
                        cnt++;
                    }
                    if (Root.FormVideo6 != null)
                    {
                        m6 = new NToolStripMenuItem(Root.FormVideo6.Text);
                        CreateViewCameraItems(m6, Root.FormVideo6, new EventHandler(itemVideo6View_Click));
                        cnt++;
                    }

                    if (cnt > 1)
                    {
                        if (m1 != null) StreamViewItem.DropDownItems.Add(m1);
                        if (m2 != null) StreamViewItem.DropDownItems.Add(m2);
                        if (m3 != null) StreamViewItem.DropDownItems.Add(m3);
                        if (m4 != null) StreamViewItem.DropDownItems.Add(m4);
                        if (m5 != null) StreamViewItem.DropDownItems.Add(m5);
                        if (m6 != null) StreamViewItem.DropDownItems.Add(m6);
                        StreamViewItem.Visible = true;
                    }
                    else
                    {
                        if (m1 != null)
                        {
                            while (m1.DropDownItems.Count > 0)
                                StreamViewItem.DropDownItems.Add(m1.DropDownItems[0]);
                            StreamViewItem.Visible = true;
                        }
                        else if (m2 != null)
                        {
                            while (m2.DropDownItems.Count > 0)
                                StreamViewItem.DropDownItems.Add(m2.DropDownItems[0]);
                            StreamViewItem.Visible = true;
                        }
                        else if (m3 != null)
                        {
                            while (m3.DropDownItems.Count > 0)
                                StreamViewItem.DropDownItems.Add(m3.DropDownItems[0]);
                            StreamViewItem.Visible = true;
                        }
                        else if (m4 != null)
                        {
                            while (m4.DropDownItems.Count > 0)
                                StreamViewItem.DropDownItems.Add(m4.DropDownItems[0]);
                            StreamViewItem.Visible = true;
                        }
                        else if (m5 != null)
                        {
                            while (m5.DropDownItems.Count > 0)
                                StreamViewItem.DropDownItems.Add(m5.DropDownItems[0]);
                            StreamViewItem.Visible = true;
                        }
                        else if (m6 != null)
                        {
                            while (m6.DropDownItems.Count > 0)
                                StreamViewItem.DropDownItems.Add(m6.DropDownItems[0]);
                            StreamViewItem.Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one item for each camera slot of the form's active window, labelled with the slot
        /// index plus one. The label gives the camera name and device name, with the device address
        /// for IP devices; an empty slot gets a dash placeholder. For example, a slot with Index 4
        /// holding camera Gate on device NVR reads "5: Gate (NVR)". The Tag holds the slot's
        /// 0-based position in this enumeration, which ViewCamera adds to the first slot's index.
        /// </summary>
        private void CreateViewCameraItems(NToolStripMenuItem mnuVideo,
            FormVideoPtzController videoForm, EventHandler itemClick)
        {
            var itemIndex = 0;
            foreach (CamParams cam in videoForm.VideoPtzControl10.WindowActive.Cameras)
            {
                string txt = "- - -";
                if (cam.Icamera != null)
                {
                    if (cam.Icamera.Device is IDeviceIP)
                        txt = string.Format("{0} ({1}, {2})",
                    cam.Icamera.Name, cam.Icamera.Device.Name, (cam.Icamera.Device as IDeviceIP).Address.GetAddress());

                    else
                        txt = string.Format("{0} ({1})",
                    cam.Icamera.Name, cam.Icamera.Device.Name);
                    
                }
                var item = new NToolStripMenuItem((cam.Index + 1) + ": " + txt);
                item.Tag = itemIndex;
                item.Click += itemClick;
                mnuVideo.DropDownItems.Add(item);
                itemIndex++;
            }
        }
        /// <summary>
        /// Each of the six handlers binds its menu item to one video form and passes it to
        /// ViewCamera; only the form differs.
        /// </summary>
        private void itemVideo1View_Click(object sender, EventArgs e)
        {
            var item = sender as NToolStripMenuItem;
            ViewCamera(item, Root.FormVideoPrimary);
        }

        private void itemVideo2View_Click(object sender, EventArgs e)
        {
            NToolStripMenuItem item = sender as NToolStripMenuItem;
            ViewCamera(item, Root.FormVideoSecondary);
        }

        private void itemVideo3View_Click(object sender, EventArgs e)
        {
            NToolStripMenuItem item = sender as NToolStripMenuItem;
            ViewCamera(item, Root.FormVideo3);
        }

        private void itemVideo4View_Click(object sender, EventArgs e)
        {
            NToolStripMenuItem item = sender as NToolStripMenuItem;
            ViewCamera(item, Root.FormVideo4);
        }

        private void itemVideo5View_Click(object sender, EventArgs e)
        {
            NToolStripMenuItem item = sender as NToolStripMenuItem;
            ViewCamera(item, Root.FormVideo5);
        }

        private void itemVideo6View_Click(object sender, EventArgs e)
        {
            NToolStripMenuItem item = sender as NToolStripMenuItem;
            ViewCamera(item, Root.FormVideo6);
        }

        /// <summary>
        /// The camera comes from the first selected row, and only camera rows count. The target
        /// slot is the active window's first slot index plus the item's Tag. For example, a first
        /// slot with Index 8 and Tag 2 gives camera index 10 for ChangeCamera. Tag must be a boxed
        /// int, as CreateViewCameraItems sets it.
        /// </summary>
        private void ViewCamera(NToolStripMenuItem item, FormVideoPtzController videoForm)
        {
            ICamera cam = null;
            if (groupsGridView.SelectedRows.Count > 0)
                if (groupsGridView.SelectedRows[0] as INodeCamera != null)
                    cam = ((INodeCamera)groupsGridView.SelectedRows[0]).Camera;
            if (item != null && cam != null)
            {
                int itemName = (int)item.Tag;
                if (videoForm != null)
                {
                    int camIndex = videoForm.VideoPtzControl10.WindowActive.Cameras[0].Index + itemName;
                    videoForm.VideoPtzControl10.ChangeCamera(camIndex, cam);
                }
            }
        }
        #endregion ViewStream Menu
        #endregion Menu setting
        #region Methods of control interface

        /// <summary>
        /// This clears the grid selection as a side effect, so every Select method that uses it
        /// replaces the selection instead of adding to it. The lock is re-entrant, so callers that
        /// already hold it on the UI thread do not block. The cast through object is needed because
        /// T has no constraint.
        /// </summary>
        protected List<T> GetNodes<T>()
        {
            var result = new List<T>();
            lock (groupsGridView)
            {
                groupsGridView.ClearSelection();
                foreach (TreeGridNode row in groupsGridView.Rows)
                {
                    if (row is T)
                        result.Add((T)(object)row);
                }
            }
            return result;
        }

        /// <summary>
        /// Selects the first camera node whose camera Equals cam. A null cam leaves the selection
        /// cleared. The result is success in every case, whether or not a match is found.
        /// </summary>
        public ReturnCode SelectCamera(ICamera cam)
        {
            lock (groupsGridView)
            {
                var lst = GetNodes<INodeCamera>();
                if (cam != null)
                    foreach (var ncamera in lst)
                        if (cam.Equals(ncamera.Camera))
                        {
                            ((TreeGridNode)ncamera).Selected = true;
                            break;
                        }
            }
            return ReturnCode.success;
        }

        /// <summary>
        /// Each camera node is selected when it matches any camera in the list. The break leaves
        /// only the inner loop. For example, a list of cameras X and Y with both present selects
        /// both rows, after the selection was cleared.
        /// </summary>
        public ReturnCode SelectCamera(List<ICamera> cam)
        {
            lock (groupsGridView)
            {
                var lst = GetNodes<INodeCamera>();
                if (cam != null)
                    foreach (var ncamera in lst)
                        foreach (var c in cam)
                            if (c.Equals(ncamera.Camera))
                            {
                                ((TreeGridNode)ncamera).Selected = true;
                                break;
                            }
            }
            return ReturnCode.success;
        }

        /// <summary>
        /// Only TreeGridNodeDeviceIP rows are searched, so devices of other node types are never
        /// selected here.
        /// </summary>
        public ReturnCode SelectDevice(IDevice dev)
        {
            lock (groupsGridView)
            {
                var lst = GetNodes<TreeGridNodeDeviceIP>();
                if (dev != null)
                    foreach (var node in lst)
                        if (dev.Equals(node.Device))
                        {
                            node.Selected = true;
                            break;
                        }
            }
            return ReturnCode.success;
        }

        public ReturnCode SelectDevice(List<IDevice> dev)
        {
            lock (groupsGridView)
            {
                var lst = GetNodes<TreeGridNodeDeviceIP>();
                if (dev != null)
                    foreach (var node in lst)
                        foreach (var c in dev)
                            if (c.Equals(node.Device))
                            {
                                node.Selected = true;
                                break;
                            }
            }
            return ReturnCode.success;
        }

        /// <summary>
        /// Each selected row is cast to INodeCamera directly, so the caller must make sure only
        /// camera rows are selected.
        /// </summary>
        public List<ICamera> GetSelectedCameres()
        {
            var result = new List<ICamera>();
            lock (groupsGridView)
            {
                if (groupsGridView.GetSelectedRows() != null)
                    foreach (DataGridViewRow row in groupsGridView.GetSelectedRows())
                    {
                        var cam = (INodeCamera)row;
                        if (((TreeGridNode)cam).Selected) result.Add(cam.Camera);
                    }
            }
            return result;
        }

        /// <summary>
        /// Each selected row is cast to TreeGridNodeDeviceIP, with the same condition on the
        /// selection as GetSelectedCameres.
        /// </summary>
        public List<IDevice> GetSelectedDevices()
        {
            var result = new List<IDevice>();
            lock (groupsGridView)
            {
                if (groupsGridView.GetSelectedRows() != null)
                    foreach (DataGridViewRow row in groupsGridView.GetSelectedRows())
                    {
                        var cam = (TreeGridNodeDeviceIP)row;
                        if (cam.Selected) result.Add(cam.Device);
                    }
            }
            return result;
        }
        /// <summary>
        /// Matches by reference, not by Equals. When the target row is already selected, the rest
        /// of the selection is kept. Otherwise the selection is cleared and only the target row is
        /// selected. Returns true when a row was found.
        /// </summary>
        private bool SelectCamera(object obj)
        {
            for (int i = 0; i < groupsGridView.Rows.Count; i++)
            {
                if (groupsGridView.Rows[i] is INodeCamera)
                {
                    var cam = (INodeCamera)groupsGridView.Rows[i];
                    if (cam.Camera == obj)
                    {
                        if (!(groupsGridView.Rows[i]).Selected) groupsGridView.ClearSelection();
                        groupsGridView.Rows[i].Selected = true;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same rule as the private SelectCamera, applied to INodeDevice rows, without a result.
        /// </summary>
        private void SelectDevice(object obj)
        {
            for (int i = 0; i < groupsGridView.Rows.Count; i++)
            {
                if (groupsGridView.Rows[i] is INodeDevice)
                {
                    var dev = (INodeDevice)groupsGridView.Rows[i];
                    if (dev.Device == obj)
                    {
                        if (!(groupsGridView.Rows[i]).Selected) groupsGridView.ClearSelection();
                        groupsGridView.Rows[i].Selected = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Selection requests raised by this control itself, or for the object already selected,
        /// are ignored. If a camera is missing and it is a division stream, its main stream is
        /// tried next. Any other object is looked up by node object. A miss clears the selection
        /// only in that last case; a missed camera or device leaves the selection unchanged.
        /// </summary>
        public virtual void SelectObject(object sender, object obj)
        {
            if (sender == this) return;
            if (SelectedObject == obj) return;

            if (obj is ICamera)
            {
                ICamera c = obj as ICamera;
                if (!SelectCamera(obj))
                    if (c.IsDivisionStream) SelectCamera((object)c.StreamMain);
            }
            else if (obj is IDevice) SelectDevice(obj);
            else
            {
                for (int i = 0; i < groupsGridView.Rows.Count; i++)
                {
                    if (groupsGridView.Rows[i] is TreeGridNodeQuasaren)
                    {
                        var n = groupsGridView.Rows[i] as TreeGridNodeQuasaren;
                        if (n != null)
                            if (n.NodeObject == obj)
                            {
                                if (!(groupsGridView.Rows[i]).Selected) groupsGridView.ClearSelection();
                                groupsGridView.Rows[i].Selected = true;
                                return;
                            }
                    }
                }
                groupsGridView.ClearSelection();
            }
        }
        #endregion Methods of control interface

        #region Props
        public virtual bool IsDisposedObject
        {
            get { return IsDisposed; }
        }
        #endregion Props

        #region Left menu panel combo
        /// <summary>
        /// The QuasarenStream cameras in the selection feed CanchangeRemoteConnection and the
        /// server connect and disconnect items.
        /// </summary>
        private List<TreeGridNodeCamera> SelectedCameraNodes => groupsGridView.SelectedRows.Cast<DataGridViewRow>().Where(r => r is TreeGridNodeCamera).Cast<TreeGridNodeCamera>().ToList();
        private List<QuasarenStream> SelectedQuasarenStreams => SelectedCameraNodes?.Select(n => n.Camera).Where(c => c is QuasarenStream).Cast<QuasarenStream>().ToList();
        protected virtual bool CanchangeRemoteConnection => CtrlDeviceListEngine.CanRemoteConnectionChange(SelectedQuasarenStreams);

        private void miConnectOnServer_Click(object sender, EventArgs e)
        {
            // The server-side open and close apply only to QuasarenStream cameras, and only when
            // the engine allows a remote connection change for that set.
            if (CanchangeRemoteConnection)
                SelectedQuasarenStreams?.ForEach(ns => ns.OpenStreamOnServer());
        }

        private void miDiconnectOnServer_Click(object sender, EventArgs e)
        {
            // The same permission check as connecting, followed by closing each selected stream on
            // the server.
            if (CanchangeRemoteConnection) 
                SelectedQuasarenStreams?.ForEach(ns => ns.CloseStreamOnServer());
        }

        #endregion Left menu panel

        #region DragDrop
        /// <summary>
        /// In internalDrag, a drop on this grid comes from this grid's own DragBegin; externalDrag
        /// marks drags that came from elsewhere. DoDragDrop blocks until the drop ends, so the
        /// reset to noDrag in DragBegin happens after any InternalDragDrop.
        /// </summary>
        public DragMode dragMode { get; set; }
        protected virtual void DragEnter(object sender, DragEventArgs e)
        {
            // Only an idle state is switched, so entering during an own drag keeps internalDrag.
            if (dragMode == DragMode.noDrag) dragMode = DragMode.externalDrag;
        }
        /// <summary>
        /// Cameras take priority: if the selection holds any camera, only cameras are dragged and
        /// the selected groups are left out. Groups are dragged only when no camera is selected.
        /// Any exception is shown in a message box instead of being thrown.
        /// </summary>
        protected virtual void DragBegin(object sender, DragEventArgs e)
        {
            dragMode = DragMode.internalDrag;
            try
            {
                if (groupsGridView.SelectedRows?.Count > 0)
                {
                    var cams = new List<ICamera>();
                    var camgrs = new List<IStreamsGroup>();
                    foreach (var node in GetSelectedNodes)
                    {
                        var camNode = node as INodeCamera;
                        if (camNode != null) cams.Add(camNode.Camera);
                        else
                        {
                            var grNode = node as TreeGridNodeStreamsGroup;
                            if (grNode != null) camgrs.Add((StreamsGroup)grNode.NodeObject);
                        }
                    }
                    DragDropEffects result = DragDropEffects.Move | DragDropEffects.Link;

                    if (cams.Count > 0) DoDragDrop(new CameraDragBox(cams), result);
                    else
                    if (camgrs.Count > 0) DoDragDrop(new DragBoxElement<IStreamsGroup>(camgrs), result);

                    dragMode = DragMode.noDrag;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Dispatch on the drag origin recorded in dragMode. A sender that is not a TreeGridView is
        /// ignored.
        /// </summary>
        protected virtual void DragOver(object sender, DragEventArgs e)
        {
            var tree = sender as TreeGridView;
            if (tree == null) return;

            if (dragMode == DragMode.externalDrag) ExternalDragOver(tree, e); else InternalDragOver(tree, e);
        }

        protected virtual void DragDrop(object sender, DragEventArgs e)
        {
            var tree = sender as TreeGridView;
            if (tree == null) return;
            if (dragMode == DragMode.externalDrag) ExternalDragDrop(tree, e); else InternalDragDrop(tree, e);
        }

        /// <summary>
        /// Internal drags show every effect anywhere; the target is only checked on drop.
        /// </summary>
        private static void InternalDragOver(TreeGridView tree, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// On a group row, a group payload is reordered relative to the target group, and a camera
        /// payload moves the selected cameras into that group. On a camera row inside a group, the
        /// selected cameras are inserted at that camera's position. Camera moves use the current
        /// grid selection, not the drag data. Drops on other rows change nothing and save nothing.
        /// </summary>
        private void InternalDragDrop(TreeGridView tree, DragEventArgs e)
        {
            var node = GetNode(tree, e);

            var overNode = node as TreeGridNodeStreamsGroup;
            if (overNode != null)
            {
                var overGroup = overNode.NodeObject as StreamsGroup;
                var index = groups.Groups.IndexOf(overGroup);
                if (index > -1)
                {
                    if (e.Data.GetDataPresent(typeof(DragBoxElement<IStreamsGroup>)))
                    {
                        var dragNodes = e.Data.GetData(typeof(DragBoxElement<IStreamsGroup>)) as DragBoxElement<IStreamsGroup>;
                        var dragNodesfirst = dragNodes.FirstItems;

                        groups.Move(dragNodes.Items.Cast<StreamsGroup>().ToList(), overGroup);
                    }
                    else if (e.Data.GetDataPresent(typeof(CameraDragBox)))
                    {
                        AddMovedStreamToGroup(overGroup);
                    }

                    this.Save();
                }
            }
            else
            {
                var overStreamNodes = node as INodeCamera;
                if (overStreamNodes != null)
                {
                    var overGrNodes = node.Parent as TreeGridNodeStreamsGroup;
                    if (overGrNodes != null)
                    {
                        var index = (overGrNodes.NodeObject as StreamsGroup).IndexOf(overStreamNodes.Camera.QuasarenId);
                        if (index > -1)
                        {
                            AddMovedStreamToGroup(overGrNodes.NodeObject as StreamsGroup, index);
                        }
                        this.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Selected nodes whose parent is a group node supply their camera id once each. Cameras
        /// from other groups are also removed from their old group first. Selected nodes outside
        /// any group are ignored. For example, with id 7 selected in group A and id 9 in group B,
        /// dropping on B at index 2 removes 7 from A and calls Add with [7, 9] and index 2. An
        /// index of -1 uses the append overload.
        /// </summary>
        private void AddMovedStreamToGroup(StreamsGroup groupDropedOn, int index = -1)
        {
                var nodes = GetSelectedNodes;
                List<int> dragNodes = new List<int>();

                foreach (var nd in nodes)
                {
                    var parentNode = nd.Parent as TreeGridNodeStreamsGroup;
                    if (parentNode != null)
                    {
                        if ((StreamsGroup)parentNode.NodeObject == groupDropedOn)
                        {
                            if (!dragNodes.Contains((nd as INodeCamera).Camera.QuasarenId)) dragNodes.Add((nd as INodeCamera).Camera.QuasarenId);
                        }
                        else
                        {
                            (parentNode.NodeObject as StreamsGroup).Remove((nd as INodeCamera).Camera.QuasarenId);
                            if (!dragNodes.Contains((nd as INodeCamera).Camera.QuasarenId)) dragNodes.Add((nd as INodeCamera).Camera.QuasarenId);
                        }
                    }
                }
            if (index == -1)
                groupDropedOn.Add(dragNodes);
            else
                groupDropedOn.Add(dragNodes, index);
        }

        /// <summary>
        /// External drags may be dropped only on group rows; elsewhere the cursor shows no effect.
        /// </summary>
        private static void ExternalDragOver(TreeGridView tree, DragEventArgs e)
        {
            if (GetNode(tree, e) is TreeGridNodeStreamsGroup) e.Effect = DragDropEffects.Move; else e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Only visible cameras from a CameraDragBox are added. Each is replaced by its main
        /// stream, and duplicates are skipped, so two sub-streams of one camera add a single id.
        /// The list is viewed as IEnumerable&lt;ICameraStream&gt; through interface covariance for
        /// the Contains check. The group is saved even if nothing was added.
        /// </summary>
        private void ExternalDragDrop(TreeGridView tree, DragEventArgs e)
        {
            var node = GetNode(tree, e) as TreeGridNodeStreamsGroup;
            if (node != null)
            {
                var nCameras = new List<ICamera>();
                if (e.Data.GetDataPresent(typeof(CameraDragBox)))
                {
                    var dragStreamNodes = e.Data.GetData(typeof(CameraDragBox)) as CameraDragBox;
                    if (dragStreamNodes?.Items != null)
                        foreach (var nCamera in dragStreamNodes.Items)
                        {
                            if (nCamera.Visible)
                                if (!((IEnumerable<ICameraStream>)nCameras).Contains(nCamera.StreamMain)) nCameras.Add(nCamera.StreamMain as ICamera);
                        }
                }
                var grp = node.NodeObject as StreamsGroup;
                foreach (var nCamera in nCameras) grp.Add(nCamera.QuasarenId);
                
                Save();
            }          
        }

        /// <summary>
        /// Sorting by row index makes the order follow the tree from top to bottom, whatever order
        /// the rows were selected in.
        /// </summary>
        private List<TreeGridNode> GetSelectedNodes
        {
            get
            {
                var nodes = new List<TreeGridNode>();
                foreach (TreeGridNode selected in groupsGridView.SelectedRows)
                {
                    nodes.Add(selected);
                }
                nodes.Sort(TreeGridNode.CompareTreeNodeByRowIndex);
                return nodes;
            }
        }

        /// <summary>
        /// Drag event coordinates are screen coordinates, so they are converted to grid client
        /// coordinates before the hit test. Returns null when the point is not over a valid cell
        /// row.
        /// </summary>
        private static TreeGridNode GetNode(TreeGridView tree, DragEventArgs e)
        {
            var point = tree.PointToClient(new Point(e.X, e.Y));
            var hit = tree.HitTest(point.X, point.Y);
            if (hit.Type == DataGridViewHitTestType.Cell
                && hit.RowIndex < tree.Rows.Count
                && hit.RowIndex > -1)
            {
                var node = tree.Rows[hit.RowIndex] as TreeGridNode;
                return node;
            }

            return null;
        }
        #endregion DragDrop

        #region Open streams at video window
        /// <summary>
        /// Handles clicks on GroupViewItem itself, which happens when it has no dropdown entries.
        /// </summary>
        private void nToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OpenStreamsOnVideoWindow(sender, e);
        }

        /// <summary>
        /// Picks the window from the first of the digits 1 to 6 found in the item text, checked in
        /// that order; text with none of them falls back to window A1. For example, a title
        /// containing 4 and no lower digit maps to window A4.
        /// </summary>
        private void OpenStreamsOnVideoWindow(object sender, EventArgs e)
        {
            var nTb = sender as NToolStripMenuItem;
            if (nTb != null)
            {
                VideoWindow WindowsID;
                var Name = nTb.Text;
                if (Name.Contains("1")) WindowsID = VideoWindow.A1_Video_Form;
                else if (Name.Contains("2")) WindowsID = VideoWindow.A2_Video_Form;
                else if (Name.Contains("3")) WindowsID = VideoWindow.A3_Video_Form;
                else if (Name.Contains("4")) WindowsID = VideoWindow.A4_Video_Form;
                else if (Name.Contains("5")) WindowsID = VideoWindow.A5_Video_Form;
                else if (Name.Contains("6")) WindowsID = VideoWindow.A6_Video_Form;
                else WindowsID = VideoWindow.A1_Video_Form;

                OpenStreamsOnVideoWindow(WindowsID);
            }
        }

        /// <summary>
        /// Collects every camera in the device list whose QuasarenId is in the selected group. The
        /// order follows the device camera list, not the group's order. Nothing opens unless the
        /// selected node is a group.
        /// </summary>
        private void OpenStreamsOnVideoWindow(VideoWindow WindowsID)
        {
            var node = selectedNode as TreeGridNodeStreamsGroup;

            if (node != null)
            {
                var group = node.NodeObject as StreamsGroup;
                var list = new List<ICamera>();
                list.AddRange(
                    Common.Root.BaseQuasarenRoot.Devices.GetCameraList()
                        .Where(a => (group.StreamIdList.Contains(a.QuasarenId))).ToList());
                VideoPopupHelper.ShowPopup(list, WindowsID);
            }
        }
        #endregion Open streams at video window

        #region TreeGridNodes Audio-key I.O. Turn on controls

        /// <summary>
        /// Only CameraChannel cameras with an audio, light or IO alarm on a connected device are
        /// triggered, matching the check UpdateMenu uses to show this submenu; other selected rows
        /// are skipped.
        /// </summary>
        private void audioAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in groupsGridView.SelectedRows)
            {
                var node = row as TreeGridNodeCamera;
                if (node?.Camera != null) {
                    var cam = ((node)?.Camera) as CameraChannel;
                    if (cam != null && cam.HasAudioLightIOAlarm && cam.IsDeviceConnected) cam.ActivateTvDeviceAlarm(TvAlarmType.audio); 
                }
            }
        }

        /// <summary>
        /// Same filter as the audio alarm, with the LED alarm type.
        /// </summary>
        private void lightAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in groupsGridView.SelectedRows) {
                
                var node = row as TreeGridNodeCamera;
                if (node?.Camera != null) {
                    var cam = ((node)?.Camera) as CameraChannel;
                    if (cam != null && cam.HasAudioLightIOAlarm && cam.IsDeviceConnected) cam.ActivateTvDeviceAlarm(TvAlarmType.led); 
                }
            }
        }

        /// <summary>
        /// Same filter again, with the IO alarm type.
        /// </summary>
        private void iOAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in groupsGridView.SelectedRows) {
                
                var node = row as TreeGridNodeCamera;
                if (node?.Camera != null) {
                    var cam = ((node)?.Camera) as CameraChannel;
                    if (cam != null && cam.HasAudioLightIOAlarm && cam.IsDeviceConnected)  cam.ActivateTvDeviceAlarm(TvAlarmType.io);
                }
            }
        }


        #endregion TreeGridNodes Audio-key I.O. Turn on controls

        #region Component Designer generated code

        /// <summary>
        /// The handlers subscribed in the constructor are removed, and the grid's menu reference is
        /// cleared, before components disposes the menus and the timer it owns. Nothing is done
        /// when components is null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                groupsGridView.Nodes.CollectionModified -= Nodes_CollectionModified;
                groupsGridView.SelectionChanged -= groupsGridView_SelectionChanged;
                cMenu.VisibleChanged -= cMenu_VisibleChanged;
                groupsGridView.ContextMenuStrip = null;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the shared colour, angle and layout settings to a menu item. The same caption
        /// goes into Text, TextOn and TextOff; SetTexts later replaces only Text with the localized
        /// string.
        /// </summary>
        private static void SetMenuItemStyle(NToolStripMenuItem item, string name, Size size, string text)
        {
            item.Border1 = Color.Black;
            item.Border2 = Color.White;
            item.BorderAngle = 110f;
            item.Name = name;
            item.OffAngle = 110f;
            item.OffAngleFont = 90f;
            item.OffEnabledFirstColorFont = Color.Black;
            item.OffEnabledSecondColorFont = Color.White;
            item.OffEnableFirstColor = Color.DarkGray;
            item.OffEnableSecondColor = Color.WhiteSmoke;
            item.OffFirstColor = Color.Black;
            item.OffFirstColorFont = Color.Gray;
            item.OffSecondColor = Color.Black;
            item.OffSecondColorFont = Color.FromArgb(192, 192, 192);
            item.OnAngle = 110f;
            item.OnAngleFont = 90f;
            item.OnFirstColor = Color.Black;
            item.OnFirstColorFont = Color.White;
            item.OnSecondColor = Color.FromArgb(244, 149, 43);
            item.OnSecondColorFont = Color.FromArgb(211, 211, 211);
            var format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            format.HotkeyPrefix = HotkeyPrefix.None;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.Character;
            item.SF = format;
            item.Size = size;
            item.StaryImagePositionX = 5;
            item.StaryShutCatPositionX = 120;
            item.StaryTextPositionX = 25;
            item.Text = text;
            item.TextOff = text;
            item.TextOn = text;
        }

        /// <summary>
        /// Creates the menus, toolbar and grid with their handlers. cMenu starts with only
        /// collapse, expand, a separator and the two alarm items; everything else reaches it
        /// through the Attach methods. The timer interval is 900 ms, cells are edited only from
        /// code, rows are selected as a whole, and the toolbar panel is 25 pixels high and fixed.
        /// </summary>
        protected virtual void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(CtrlStreamsGroupsList));
            var headerCellStyle = new DataGridViewCellStyle();
            var defaultCellStyle = new DataGridViewCellStyle();
            var indexCellStyle = new DataGridViewCellStyle();
            cMenu = new NContextMenu(components);
            menuItemCollapseAll = new NToolStripMenuItem();
            menuItemExpandAll = new NToolStripMenuItem();
            nToolStripSeparator1 = new NToolStripSeparator();
            activateAlarmToolStripMenuItem = new ToolStripMenuItem();
            turnOnAlarmToolStripMenuItem = new ToolStripMenuItem();
            audioAlarmToolStripMenuItem = new ToolStripMenuItem();
            lightAlarmToolStripMenuItem = new ToolStripMenuItem();
            iOAlarmToolStripMenuItem = new ToolStripMenuItem();
            CameraSubMenu = new NContextMenu(components);
            StreamViewItem = new NToolStripMenuItem();
            menuItemCameraPlay = new NToolStripMenuItem();
            menuItemCameraStop = new NToolStripMenuItem();
            miConnectOnServer = new NToolStripMenuItem();
            miDiconnectOnServer = new NToolStripMenuItem();
            RefreshTimer = new System.Windows.Forms.Timer(components);
            nContextMenuAlarmSystem = new NContextMenu(components);
            refreshToolStripMenuItem = new ToolStripMenuItem();
            nContextMenuTestCam = new NContextMenu(components);
            menuItem_SaveKeyVideo = new NToolStripMenuItem();
            nContextMenuAlarmCentral = new NContextMenu(components);
            toolStripMenuItem_resetAlarms = new ToolStripMenuItem();
            activatePGMToolStripMenuItem = new ToolStripMenuItem();
            mainPanels = new SplitContainer();
            TopMenu = new NToolStrip();
            btnAdd = new NToolStripButton();
            btnRemove = new NToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            lblGroupName = new ToolStripLabel();
            txtGroupName = new ToolStripTextBox();
            groupsGridView = new TreeGridView();
            colIndex = new TreeGridColumnIndex();
            colName = new TreeGridColumn();
            colState = new TreeGridImagesColumn();
            colDescription = new TreeGridTextBoxColumn();
            GroupSubMenu = new NContextMenu(components);
            GroupViewItem = new NToolStripMenuItem();
            cHeaderMenu = new NContextMenu(components);
            nToolStripMenuItemFind = new NToolStripMenuItem();
            nToolStripMenuItem4 = new NToolStripMenuItem();
            nToolStripMenuItem5 = new NToolStripMenuItem();
            nToolStripSeparator2 = new NToolStripSeparator();
            menuItemColumns = new NToolStripMenuItem();
            cMenu.SuspendLayout();
            CameraSubMenu.SuspendLayout();
            nContextMenuAlarmSystem.SuspendLayout();
            nContextMenuTestCam.SuspendLayout();
            nContextMenuAlarmCentral.SuspendLayout();
            ((ISupportInitialize)mainPanels).BeginInit();
            mainPanels.Panel1.SuspendLayout();
            mainPanels.Panel2.SuspendLayout();
            mainPanels.SuspendLayout();
            TopMenu.SuspendLayout();
            ((ISupportInitialize)groupsGridView).BeginInit();
            GroupSubMenu.SuspendLayout();
            cHeaderMenu.SuspendLayout();
            SuspendLayout();
            // cMenu
            cMenu.ImageScalingSize = new Size(24, 24);
            cMenu.Items.AddRange(new ToolStripItem[] { menuItemCollapseAll, menuItemExpandAll, nToolStripSeparator1, activateAlarmToolStripMenuItem, turnOnAlarmToolStripMenuItem });
            cMenu.Name = "nContextMenu1";
            cMenu.Size = new Size(153, 98);
            // menuItemCollapseAll
            SetMenuItemStyle(menuItemCollapseAll, "menuItemCollapseAll", new Size(152, 22), "Collapse All");
            menuItemCollapseAll.Click += menuItemCollapseAll_Click;
            // menuItemExpandAll
            SetMenuItemStyle(menuItemExpandAll, "menuItemExpandAll", new Size(152, 22), "Expand All");
            menuItemExpandAll.Click += menuItemExpandAll_Click;
            // nToolStripSeparator1
            nToolStripSeparator1.BackColor = Color.Black;
            nToolStripSeparator1.ForeColor = Color.FromArgb(255, 128, 0);
            nToolStripSeparator1.Name = "nToolStripSeparator1";
            nToolStripSeparator1.Size = new Size(149, 6);
            // activateAlarmToolStripMenuItem
            activateAlarmToolStripMenuItem.Name = "activateAlarmToolStripMenuItem";
            activateAlarmToolStripMenuItem.Size = new Size(152, 22);
            activateAlarmToolStripMenuItem.Text = "Activate Alarm";
            activateAlarmToolStripMenuItem.Click += activateAlarmToolStripMenuItem_Click;
            // turnOnAlarmToolStripMenuItem
            turnOnAlarmToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { audioAlarmToolStripMenuItem, lightAlarmToolStripMenuItem, iOAlarmToolStripMenuItem });
            turnOnAlarmToolStripMenuItem.Name = "turnOnAlarmToolStripMenuItem";
            turnOnAlarmToolStripMenuItem.Size = new Size(152, 22);
            turnOnAlarmToolStripMenuItem.Text = "Turn on alarm";
            // audioAlarmToolStripMenuItem
            audioAlarmToolStripMenuItem.Name = "audioAlarmToolStripMenuItem";
            audioAlarmToolStripMenuItem.Size = new Size(180, 22);
            audioAlarmToolStripMenuItem.Text = "Audio alarm";
            audioAlarmToolStripMenuItem.Click += audioAlarmToolStripMenuItem_Click;
            // lightAlarmToolStripMenuItem
            lightAlarmToolStripMenuItem.Name = "lightAlarmToolStripMenuItem";
            lightAlarmToolStripMenuItem.Size = new Size(180, 22);
            lightAlarmToolStripMenuItem.Text = "Light alarm";
            lightAlarmToolStripMenuItem.Click += lightAlarmToolStripMenuItem_Click;
            // iOAlarmToolStripMenuItem
            iOAlarmToolStripMenuItem.Name = "iOAlarmToolStripMenuItem";
            iOAlarmToolStripMenuItem.Size = new Size(180, 22);
            iOAlarmToolStripMenuItem.Text = "IO alarm";
            iOAlarmToolStripMenuItem.Click += iOAlarmToolStripMenuItem_Click;
            // CameraSubMenu
            CameraSubMenu.ImageScalingSize = new Size(24, 24);
            CameraSubMenu.Items.AddRange(new ToolStripItem[] { StreamViewItem, menuItemCameraPlay, menuItemCameraStop, miConnectOnServer, miDiconnectOnServer });
            CameraSubMenu.Name = "nContextMenu1";
            CameraSubMenu.Size = new Size(180, 114);
            // StreamViewItem
            SetMenuItemStyle(StreamViewItem, "StreamViewItem", new Size(179, 22), "View");
            // menuItemCameraPlay
            SetMenuItemStyle(menuItemCameraPlay, "menuItemCameraPlay", new Size(179, 22), "Play");
            menuItemCameraPlay.Click += menuItemCameraPlay_Click;
            // menuItemCameraStop
            SetMenuItemStyle(menuItemCameraStop, "menuItemCameraStop", new Size(179, 22), "Stop");
            menuItemCameraStop.Click += menuItemCameraStop_Click;
            // miConnectOnServer
            SetMenuItemStyle(miConnectOnServer, "miConnectOnServer", new Size(179, 22), "Connect on server");
            miConnectOnServer.Click += miConnectOnServer_Click;
            // miDiconnectOnServer
            SetMenuItemStyle(miDiconnectOnServer, "miDiconnectOnServer", new Size(179, 22), "Diconnect on server");
            miDiconnectOnServer.Click += miDiconnectOnServer_Click;
            // RefreshTimer
            RefreshTimer.Interval = 900;
            RefreshTimer.Tick += RefreshTimer_Tick;
            // nContextMenuAlarmSystem
            nContextMenuAlarmSystem.ImageScalingSize = new Size(24, 24);
            nContextMenuAlarmSystem.Items.AddRange(new ToolStripItem[] { refreshToolStripMenuItem });
            nContextMenuAlarmSystem.Name = "nContextMenuAlarmSystem";
            nContextMenuAlarmSystem.Size = new Size(114, 26);
            // refreshToolStripMenuItem
            refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            refreshToolStripMenuItem.Size = new Size(113, 22);
            refreshToolStripMenuItem.Text = "Refresh";
            refreshToolStripMenuItem.Click += refreshToolStripMenuItem_Click;
            // nContextMenuTestCam
            nContextMenuTestCam.ImageScalingSize = new Size(24, 24);
            nContextMenuTestCam.Items.AddRange(new ToolStripItem[] { menuItem_SaveKeyVideo });
            nContextMenuTestCam.Name = "nContextMenu1";
            nContextMenuTestCam.Size = new Size(152, 26);
            // menuItem_SaveKeyVideo
            SetMenuItemStyle(menuItem_SaveKeyVideo, "menuItem_SaveKeyVideo", new Size(151, 22), "Save key video");
            menuItem_SaveKeyVideo.Click += menuItem_SaveKeyVideo_Click;
            // nContextMenuAlarmCentral
            nContextMenuAlarmCentral.ImageScalingSize = new Size(24, 24);
            nContextMenuAlarmCentral.Items.AddRange(new ToolStripItem[] { toolStripMenuItem_resetAlarms, activatePGMToolStripMenuItem });
            nContextMenuAlarmCentral.Name = "nContextMenuAlarmSystem";
            nContextMenuAlarmCentral.Size = new Size(219, 48);
            // toolStripMenuItem_resetAlarms
            toolStripMenuItem_resetAlarms.Name = "toolStripMenuItem_resetAlarms";
            toolStripMenuItem_resetAlarms.Size = new Size(218, 22);
            toolStripMenuItem_resetAlarms.Text = "Reset alarms";
            toolStripMenuItem_resetAlarms.Click += toolStripMenuItem_resetAlarms_Click;
            // activatePGMToolStripMenuItem
            activatePGMToolStripMenuItem.Name = "activatePGMToolStripMenuItem";
            activatePGMToolStripMenuItem.Size = new Size(218, 22);
            activatePGMToolStripMenuItem.Text = "Activate Command Output";
            activatePGMToolStripMenuItem.Click += activatePGMToolStripMenuItem_Click;
            // mainPanels
            mainPanels.Dock = DockStyle.Fill;
            mainPanels.FixedPanel = FixedPanel.Panel1;
            mainPanels.IsSplitterFixed = true;
            mainPanels.Location = new Point(0, 0);
            mainPanels.Name = "mainPanels";
            mainPanels.Orientation = Orientation.Horizontal;
            mainPanels.Panel1.Controls.Add(TopMenu);
            mainPanels.Panel2.Controls.Add(groupsGridView);
            mainPanels.Size = new Size(554, 233);
            mainPanels.SplitterDistance = 25;
            mainPanels.TabIndex = 8;
            // TopMenu
            TopMenu.ImageScalingSize = new Size(21, 21);
            TopMenu.Items.AddRange(new ToolStripItem[] { btnAdd, btnRemove, toolStripSeparator1, lblGroupName, txtGroupName });
            TopMenu.Location = new Point(0, 0);
            TopMenu.Name = "TopMenu";
            TopMenu.Padding = new Padding(0, 1, 1, 0);
            TopMenu.Size = new Size(554, 29);
            TopMenu.TabIndex = 0;
            TopMenu.Text = "nToolStrip1";
            // btnAdd
            btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnAdd.Image = (Image)resources.GetObject("btnAdd.Image");
            btnAdd.ImageActive = (Image)resources.GetObject("btnAdd.ImageActive");
            btnAdd.ImageDisabled = (Image)resources.GetObject("btnAdd.ImageDisabled");
            btnAdd.ImageNormal = (Image)resources.GetObject("btnAdd.ImageNormal");
            btnAdd.ImageOver = (Image)resources.GetObject("btnAdd.ImageOver");
            btnAdd.ImageTransparentColor = Color.Magenta;
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(25, 25);
            btnAdd.Text = "btnAdd";
            btnAdd.Click += btnAdd_Click;
            // btnRemove
            btnRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnRemove.Image = (Image)resources.GetObject("btnRemove.Image");
            btnRemove.ImageActive = (Image)resources.GetObject("btnRemove.ImageActive");
            btnRemove.ImageDisabled = null;
            btnRemove.ImageNormal = (Image)resources.GetObject("btnRemove.ImageNormal");
            btnRemove.ImageOver = (Image)resources.GetObject("btnRemove.ImageOver");
            btnRemove.ImageTransparentColor = Color.Magenta;
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(25, 25);
            btnRemove.Text = "nToolStripButton2";
            btnRemove.Click += btnRemove_Click;
            // toolStripSeparator1
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 28);
            // lblGroupName
            lblGroupName.Name = "lblGroupName";
            lblGroupName.Size = new Size(39, 25);
            lblGroupName.Text = "Name";
            lblGroupName.Visible = false;
            // txtGroupName
            txtGroupName.Name = "txtGroupName";
            txtGroupName.Size = new Size(100, 28);
            txtGroupName.Visible = false;
            txtGroupName.Leave += txtGroupName_Leave;
            // groupsGridView
            groupsGridView.AllowAllNodesSelection = false;
            groupsGridView.AllowDrop = true;
            groupsGridView.AllowSelectObjectInApp = true;
            groupsGridView.AllowUserToAddRows = false;
            groupsGridView.AllowUserToDeleteRows = false;
            groupsGridView.AllowUserToOrderColumns = true;
            groupsGridView.AllowUserToResizeRows = false;
            groupsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            groupsGridView.BackgroundColor = SystemColors.Window;
            groupsGridView.BorderStyle = BorderStyle.None;
            groupsGridView.BorderStyleChild = null;
            groupsGridView.BorderStyleRoot = null;
            groupsGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = Color.FromArgb(40, 40, 40);
            headerCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            headerCellStyle.ForeColor = Color.FromArgb(204, 138, 0);
            headerCellStyle.SelectionBackColor = Color.FromArgb(40, 40, 40);
            headerCellStyle.SelectionForeColor = Color.FromArgb(204, 138, 0);
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            groupsGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            groupsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            groupsGridView.Columns.AddRange(new DataGridViewColumn[] { colIndex, colName, colState, colDescription });
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.FromArgb(120, 120, 120);
            defaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            defaultCellStyle.ForeColor = Color.FromArgb(220, 220, 220);
            defaultCellStyle.SelectionBackColor = Color.FromArgb(204, 138, 0);
            defaultCellStyle.SelectionForeColor = Color.FromArgb(100, 40, 40, 40);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            groupsGridView.DefaultCellStyle = defaultCellStyle;
            groupsGridView.Dock = DockStyle.Fill;
            groupsGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            groupsGridView.EnableHeadersVisualStyles = false;
            groupsGridView.GridColor = SystemColors.ActiveBorder;
            groupsGridView.Location = new Point(0, 0);
            groupsGridView.Name = "groupsGridView";
            groupsGridView.OnDrag = false;
            groupsGridView.RowHeadersVisible = false;
            groupsGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            groupsGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            groupsGridView.ShowFormHint = false;
            groupsGridView.Size = new Size(554, 204);
            groupsGridView.TabIndex = 0;
            groupsGridView.MouseDown += groupsGridView_MouseDown;
            groupsGridView.MouseUp += treeGridView1_MouseUp;
            // colIndex
            colIndex.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            indexCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colIndex.DefaultCellStyle = indexCellStyle;
            colIndex.HeaderText = "Id";
            colIndex.Name = "colIndex";
            colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            colIndex.Width = 30;
            // colName
            colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colName.DefaultNodeImage = null;
            colName.HeaderText = "Name";
            colName.Name = "colName";
            colName.ReadOnly = true;
            colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            colName.Width = 150;
            // colState
            colState.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colState.HeaderText = "State";
            colState.Name = "colState";
            colState.Resizable = DataGridViewTriState.True;
            colState.SortMode = DataGridViewColumnSortMode.NotSortable;
            colState.Width = 200;
            // colDescription
            colDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colDescription.HeaderText = "Description";
            colDescription.MinimumWidth = 70;
            colDescription.Name = "colDescription";
            colDescription.Resizable = DataGridViewTriState.True;
            colDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
            // GroupSubMenu
            GroupSubMenu.ImageScalingSize = new Size(24, 24);
            GroupSubMenu.Items.AddRange(new ToolStripItem[] { GroupViewItem });
            GroupSubMenu.Name = "nContextMenu1";
            GroupSubMenu.Size = new Size(100, 26);
            // GroupViewItem
            SetMenuItemStyle(GroupViewItem, "GroupViewItem", new Size(99, 22), "View");
            GroupViewItem.Click += nToolStripMenuItem1_Click;
            // cHeaderMenu
            cHeaderMenu.ImageScalingSize = new Size(24, 24);
            cHeaderMenu.Items.AddRange(new ToolStripItem[] { nToolStripMenuItemFind, nToolStripMenuItem4, nToolStripMenuItem5, nToolStripSeparator2, menuItemColumns });
            cHeaderMenu.Name = "nContextMenu1";
            cHeaderMenu.Size = new Size(137, 98);
            // nToolStripMenuItemFind
            SetMenuItemStyle(nToolStripMenuItemFind, "nToolStripMenuItemFind", new Size(136, 22), "Find");
            nToolStripMenuItemFind.Click += nToolStripMenuItemFind_Click;
            // nToolStripMenuItem4
            SetMenuItemStyle(nToolStripMenuItem4, "nToolStripMenuItem4", new Size(136, 22), "Collapse All");
            nToolStripMenuItem4.Visible = false;
            // nToolStripMenuItem5
            SetMenuItemStyle(nToolStripMenuItem5, "nToolStripMenuItem5", new Size(136, 22), "Expand All");
            nToolStripMenuItem5.Visible = false;
            // nToolStripSeparator2
            nToolStripSeparator2.BackColor = Color.Black;
            nToolStripSeparator2.ForeColor = Color.FromArgb(255, 128, 0);
            nToolStripSeparator2.Name = "nToolStripSeparator2";
            nToolStripSeparator2.Size = new Size(133, 6);
            // menuItemColumns
            SetMenuItemStyle(menuItemColumns, "menuItemColumns", new Size(136, 22), "Columns");
            // CtrlStreamsGroupsList
            AllowDrop = true;
            AutoScroll = true;
            Controls.Add(mainPanels);
            Name = "CtrlStreamsGroupsList";
            Size = new Size(554, 233);
            cMenu.ResumeLayout(false);
            CameraSubMenu.ResumeLayout(false);
            nContextMenuAlarmSystem.ResumeLayout(false);
            nContextMenuTestCam.ResumeLayout(false);
            nContextMenuAlarmCentral.ResumeLayout(false);
            mainPanels.Panel1.ResumeLayout(false);
            mainPanels.Panel1.PerformLayout();
            mainPanels.Panel2.ResumeLayout(false);
            ((ISupportInitialize)mainPanels).EndInit();
            mainPanels.ResumeLayout(false);
            TopMenu.ResumeLayout(false);
            TopMenu.PerformLayout();
            ((ISupportInitialize)groupsGridView).EndInit();
            GroupSubMenu.ResumeLayout(false);
            cHeaderMenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
