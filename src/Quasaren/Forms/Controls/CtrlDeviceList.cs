/*
 * Shows devices and their cameras as nodes in a tree grid, tracks which node is selected, and
 * changes the context menus to suit the kind of device or camera picked. The constructor builds
 * everything in a fixed order: it translates strings, builds the components, colours and labels
 * the menus, wires the grid events, and then copies each context menu's items into arrays. Node
 * building starts in RecreateNodes, moves to the UI thread, and runs in BuildDeviceNodes. That
 * method synchronizes the nodes and, when the sync asks for it, selects the current window object
 * again. The selection callbacks first raise their events and then adjust menu visibility and the
 * shared Root camera-channel state. The selectedNode field, written only in OnNodeSelectedChanged,
 * is what SelectedObject and SelectedDevice read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Devices.DeviceContainer;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using IContainer = global::System.ComponentModel.IContainer;
using Timer = System.Windows.Forms.Timer;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.Controls
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;
    public partial class CtrlDeviceList : UserControl, IDeviceList, ISelectedElement
    {
        /// <summary>
        /// Filled with ToArray at the end of the constructor, so each array keeps the items its
        /// menu held at that moment, separate from any later change to that menu's Items
        /// collection.
        /// </summary>
        private ToolStripItem[] _CameraMenuItems;
        private ToolStripItem[] _DeviceIPMenu;
        private ToolStripItem[] _MenuMediaPlayer;
        private ToolStripItem[] _MenuMediaFile;
        private ToolStripItem[] _MenuTestCam;
        private ToolStripItem[] _MenuAlarmCentral;
        private ToolStripItem[] _MenuAlarmSystem;
        /// <summary>
        /// Written by the SelectedObject setter through SelectedObject1, but the SelectedObject
        /// getter never reads it; it reads selectedNode instead.
        /// </summary>
        private QuasarenObject selectedObject = null;
        /// <summary>
        /// While this is null, InvokeRecreateNodes builds nothing.
        /// </summary>
        protected DevicesContainer devices;
        protected TreeGridNode nodeToDrop = null;
        private FormControlDisplay fcd;
        private FormProgress form = null;

        protected TreeGridView treeGridView1;
        protected NToolStripMenuItem menuItemExpandAll;
        protected NToolStripMenuItem menuItemCollapseAll;
        protected NToolStripMenuItem menuItemColumns;
        protected NToolStripSeparator nToolStripSeparator1;
        protected NToolStripMenuItem menuItemCameraPlay;
        protected NToolStripMenuItem menuItemCameraStop;
        protected NToolStripMenuItem nToolStripMenuItemConnect;
        protected NToolStripMenuItem nToolStripMenuItemDisconnect;
        protected Timer timer1;
        protected NToolStripMenuItem nToolStripMenuItem_extern;
        protected NToolStripMenuItem nToolStripMenuItemView;
        public NContextMenu cMenu;
        public NContextMenu cCameraMenu;
        public NContextMenu cDeviceIPMenu;
        public NContextMenu nContextMenuMediaPlayer;
        /// <summary>
        /// Field initializers run before the constructor body, so these defaults are already set
        /// when TranslateStrings(this, "") runs; SetTexts later copies whatever the fields hold at
        /// that point.
        /// </summary>
        protected string text_ColName = "Name";
        protected string text_ColStateName = "State";
        protected string text_ColDesc = "Desctription";
        protected string text_ColClients = "Clients count";
        protected string text_MenuCollapseAll = "Collapse all";
        protected string text_MenuExpandAll = "Expand all";
        protected string text_MenuRecorder = "Record";
        protected string text_MenuColumns = "Columns";
        protected string text_MenuCamPlay = "Play";
        protected string text_MenuCamStop = "Stop";
        protected string text_MenuDevConnect = "Connect";
        protected string text_MenuDevDisconnect = "Disconnect";
        protected string text_View = "View";

        protected string text_Remove = "Remove";
        protected string text_Removing = "Removing...";
        protected string text_AskForRemoveDevices = "Remove selected devices?";
        protected string text_AskForRemove = "Remove selected?";

        protected NToolStripMenuItem nToolStripMenuItemAddFile;
        protected TreeGridColumnIndex colIndex;
        protected TreeGridColumn colName;
        protected TreeGridImagesColumn colState;
        protected TreeGridTextBoxColumn colDescription;
        protected TreeGridTextAndImageColumn colWatcherCount;
        protected TreeGridTextBoxColumn colOwner;

        public NContextMenu nContextMenuMediaFile;
        protected NToolStripMenuItem nToolStripMenuItemRemoveFile;

        protected DataTable dt = new DataTable("Devices table");
        protected DataColumn dcValidity = new DataColumn("Devices");
        protected DataColumn dcSource = new DataColumn("Description");
        /// <summary>
        /// Stays null until the constructor creates it after InitializeComponent, because it needs
        /// the components container built there; it then gets one item per column that is visible
        /// at that time.
        /// </summary>
        protected NContextMenu contextMenuColumns = null;

        protected NContextMenu nContextMenuAlarmSystem;
        protected ToolStripMenuItem refreshToolStripMenuItem;

        public NContextMenu nContextMenuTestCam;
        protected NToolStripMenuItem menuItem_SaveKeyVideo;
        
        protected NContextMenu nContextMenuAlarmCentral;
        protected ToolStripMenuItem toolStripMenuItem_resetAlarms;
        protected ToolStripMenuItem activatePGMToolStripMenuItem;
        protected ToolStripMenuItem remoteConfigurationToolStripMenuItem;
        protected ToolStripMenuItem showPreviewStreamsToolStripMenuItem;
        protected NToolStripMenuItem nToolStripMenuItemFind;
        protected ToolStripMenuItem activateAlarmToolStripMenuItem;
        private NToolStripMenuItem nToolStripMenuItem_SD;
        private IContainer components;
        protected NToolStripSeparator nToolStripSeparator_SDup;
        private NToolStripMenuItem nToolStripMenuItem_SDDownload;
        private NToolStripMenuItem miConnectOnServer;
        private NToolStripMenuItem miDiconnectOnServer;
        private NToolStripMenuItem nToolStripMenuItemShowDeviceNames;
        private ToolStripMenuItem turnOnAlarmToolStripMenuItem;
        private ToolStripMenuItem audioAlarmToolStripMenuItem;
        private ToolStripMenuItem lightAlarmToolStripMenuItem;
        private ToolStripMenuItem iOAlarmToolStripMenuItem;

        #region Events

        /// <summary>
        /// Keys into the component's Events list. Each key is also the lock for its own event, so
        /// adding, removing and reading one event's handlers are serialized without blocking the
        /// other two events.
        /// </summary>
        private object CameraSelectedEvent = new object();
        private object DeviceSelectedEvent = new object();
        private object NodeSelectedChangedEvent = new object();

        /// <summary>Occurs when element selected.</summary>
        public event ObjectSelectedEventHandler ObjectSelectedChanged;

        /// <summary>Occurs when camera selected.</summary>
        public event EventHandler<TreeGridNodeCameraEventArgs> CameraSelected
        {
            // Adds or removes through the Events list under the CameraSelectedEvent lock;
            // OnCameraSelected reads the combined delegate under the same lock.
            add
            {
                lock (CameraSelectedEvent)
                    Events.AddHandler(CameraSelectedEvent, value);
            }
            remove
            {
                lock (CameraSelectedEvent)
                    Events.RemoveHandler(CameraSelectedEvent, value);
            }
        }

        /// <summary>Occurs when device selected.</summary>
        public event EventHandler<TreeGridNodeDeviceEventArgs> DeviceSelected
        {
            add
            {
                lock (DeviceSelectedEvent)
                    Events.AddHandler(DeviceSelectedEvent, value);
            }
            remove
            {
                lock (DeviceSelectedEvent)
                    Events.RemoveHandler(DeviceSelectedEvent, value);
            }
        }

        /// <summary>Occurs when node selected.</summary>
        public event EventHandler<TreeGridNodeEventBase> NodeSelectedChanged
        {
            add
            {
                lock (NodeSelectedChangedEvent)
                    Events.AddHandler(NodeSelectedChangedEvent, value);
            }
            remove
            {
                lock (NodeSelectedChangedEvent)
                    Events.RemoveHandler(NodeSelectedChangedEvent, value);
            }
        }

        #endregion

        /// <summary>
        /// Only passes the value to and from the grid; this control keeps no copy.
        /// </summary>
        public bool AllowSelectObjectInApp
        {
            get { return treeGridView1.AllowSelectObjectInApp; }
            set
            {
                treeGridView1.AllowSelectObjectInApp = value;
            }
        }

        protected QuasarenObject SelectedObject1
        {
            get => selectedObject;
            set => selectedObject = value;
        }

        public TreeGridTextAndImageColumn ColWatcherCount { get { return colWatcherCount; } } 
        public TreeGridTextBoxColumn ColOwner { get { return colOwner; } }

        /// <summary>
        /// The setter stores the value and raises ObjectSelectedChanged with it. The getter ignores
        /// the stored value and returns the NodeObject of the selected node, cast to
        /// QuasarenObject, when that node is a TreeGridNodeQuasaren, and null otherwise. So reading
        /// right after a set can give a different object until selectedNode changes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public QuasarenObject SelectedObject
        {
            set
            {
                SelectedObject1 = value;
                OnSelectedChanged(new ObjectSelectedEventArgs(SelectedObject1));
            }
            get
            {
                if (SelectedNode is TreeGridNodeQuasaren node) 
                    return node.NodeObject as QuasarenObject;
                
                return null;
            }
        }

        /// <summary>
        /// A selected Device is returned as it is, and a selected ICamera yields its Device cast to
        /// IDevice (null if that cast fails); any other object, or no selection, gives null. Device
        /// is tested first, so an object that is both a Device and an ICamera returns itself.
        /// </summary>
        public IDevice SelectedDevice
        {
            get
            {
                switch (SelectedObject)
                {
                    case Device selectedObject:
                        return selectedObject;
                    
                    case ICamera selectedObject:
                        return selectedObject.Device as IDevice;
                }

                return null;
            }
        }

        protected TreeGridNode SelectedNode
        {
            get { return selectedNode; }
        }

        /// <summary>
        /// Assigned only in OnNodeSelectedChanged; until the first node selection it stays null,
        /// and SelectedObject and SelectedDevice return null.
        /// </summary>
        private TreeGridNode selectedNode = null;
        /// <summary>
        /// StopRefresh sets this back to false.
        /// </summary>
        private bool bRefreshRunning = false;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator menuItemCameraSeparator =
            new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator();
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator menuItemDeviceSeparator =
            new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator();

        private bool configMode = false;

        public bool ConfigMode
        {
            get {  return configMode; }
            set 
            { 
                configMode = value;
            }
        }

        /// <summary>
        /// OnCameraSelected calls AttachCameraMenu only while this is false.
        /// </summary>
        private bool bCameraAttached = false;
        /// <summary>
        /// Every column and menu item used here must already exist, so the constructor calls this
        /// after InitializeComponent and InitializeControlsColor; menu texts not held in the text_
        /// fields come from StaticTexts.
        /// </summary>
        private void SetTexts()
        {
            colDescription.HeaderText = text_ColDesc;
            colName.HeaderText = text_ColName;
            colState.HeaderText = text_ColStateName;
            colWatcherCount.HeaderText = text_ColClients;

            menuItemCollapseAll.Text = text_MenuCollapseAll;
            menuItemExpandAll.Text = text_MenuExpandAll;
            nToolStripMenuItem_extern.Text = text_MenuRecorder;
            menuItemColumns.Text = text_MenuColumns;

            menuItemCameraPlay.Text = text_MenuCamPlay;
            menuItemCameraStop.Text = text_MenuCamStop;
            nToolStripMenuItemConnect.Text = text_MenuDevConnect;
            nToolStripMenuItemDisconnect.Text = text_MenuDevDisconnect;
            
            nToolStripMenuItemView.Text = text_View;
            nToolStripMenuItemRemoveFile.Text = text_Remove;
            toolStripMenuItem_resetAlarms.Text = Quasaren.Common.Static.StaticTexts.text_alarmReset;
            remoteConfigurationToolStripMenuItem.Text = Quasaren.Common.Static.StaticTexts.text_RemoteConfiguration;
            activatePGMToolStripMenuItem.Text = Quasaren.Common.Static.StaticTexts.text_activateCommandOutput;
            refreshToolStripMenuItem.Text = Quasaren.Common.Static.StaticTexts.text_refresh;
            showPreviewStreamsToolStripMenuItem.Text = Quasaren.Common.Static.StaticTexts.text_ShowDivisionStreams;

            nToolStripMenuItemFind.Text = Quasaren.Common.Static.StaticTexts.text_Find;
            activateAlarmToolStripMenuItem.Text = Quasaren.Common.Static.StaticTexts.text_AlarmActivate;
            
            turnOnAlarmToolStripMenuItem.Text = Quasaren.Common.Static.StaticTexts.text_TurnOnAlarm;
            audioAlarmToolStripMenuItem.Text = Quasaren.Common.Static.StaticTexts.text_AudioAlarm;
            lightAlarmToolStripMenuItem.Text = Quasaren.Common.Static.StaticTexts.text_LightAlarm;
            iOAlarmToolStripMenuItem.Text = Quasaren.Common.Static.StaticTexts.text_OutAlarm;

            miConnectOnServer.Text = Quasaren.Common.Static.StaticTexts.text_ConnectOnServer;
            miDiconnectOnServer.Text = Quasaren.Common.Static.StaticTexts.text_DisconnectOnServer;
            nToolStripMenuItemShowDeviceNames.Text = Quasaren.Common.Static.StaticTexts.text_ShowDeviceNamesFromServer; 
        }

        /// <summary>Re-create device nodes.</summary>
        public virtual void RecreateNodes()
        {
            // Off the UI thread, BeginInvoke queues the rebuild and returns at once, so the nodes
            // are not rebuilt yet when this method returns.
            if (InvokeRequired)
                BeginInvoke(new RunInvoke(InvokeRecreateNodes));
            else
                InvokeRecreateNodes();
        }
        protected virtual void InvokeRecreateNodes()
        {
            if (devices !=null)
                BuildDeviceNodes(devices.Devices, null);
        }
        /// <summary>
        /// Starts at construction time. BuildDeviceNodes moves it to the root's device
        /// TimeLastModification, or to DateTime.Now when no root exists, but only when the sync
        /// reports that a selection is needed.
        /// </summary>
        protected DateTime timeNodesBuild = DateTime.Now;

        protected void StopRefresh()
        {
            bRefreshRunning = false;
        }
         
        /// <summary>
        /// The devices parameter hides the devices field. With a root node, only that node's
        /// children are synchronized; with null, the grid's top level is. The bool returned by
        /// SynchronizeDeviceNodes decides whether the timestamp is updated and the selection is
        /// reapplied.
        /// </summary>
        public virtual void BuildDeviceNodes(List<IDevice> devices, TreeGridNode root)
        {
            
            bool bNeedSelect = false;
            if (root != null)
                bNeedSelect = DeviceTreeGridView.SynchronizeDeviceNodes(devices, root, false) ;
            else
                bNeedSelect = DeviceTreeGridView.SynchronizeDeviceNodes(devices, treeGridView1, false);

            if (bNeedSelect)
            {
                if (Quasaren.Common.Root.BaseQuasarenRoot != null)
                    timeNodesBuild = Quasaren.Common.Root.BaseQuasarenRoot.Devices.TimeLastModification;
                else
                    timeNodesBuild = DateTime.Now;


                // A list holding at least one device selects Windows.CurrentObject again. A null
                // or empty list clears the selection: for example, synchronizing an empty list
                // that returns true ends in SelectObject(null, null).
                if (devices != null && devices.Count > 0)
                    SelectObject(null, Quasaren.Common.Root.Windows.CurrentObject);
                else
                    SelectObject(null, null);

            }
        }

        /// <summary>
        /// UpdateNode refreshes only the children of the node it is given, so top-level nodes act
        /// here purely as containers; a camera placed directly at top level is not refreshed.
        /// </summary>
        public virtual void UpdateNodes()
        {
            foreach (TreeGridNode node in treeGridView1.Nodes)
                UpdateNode(node);
        }

        public virtual void UpdateNode(TreeGridNode node)
        {
             
            // Depth first: a node's subtree is handled before that node's own camera image. When
            // Nodes is null, the lifted comparison is false and no recursion happens.
            foreach (TreeGridNode n in node.Nodes)
            {
                if (n.Nodes?.Count > 0)
                    UpdateNode(n);

                if (n is TreeGridNodeCamera camera)
                    camera.UpdateNodeImage();
            }
        }

        protected virtual void OnSelectedChanged(ObjectSelectedEventArgs e)
        {
            if (ObjectSelectedChanged != null)
                ObjectSelectedChanged(this, e);
        }

        /// <summary>
        /// The delegate is copied under the lock and invoked after the lock is released, so
        /// handlers run without holding it. Subscribers are notified before the menus below are
        /// changed.
        /// </summary>
        protected virtual void OnCameraSelected(TreeGridNodeCameraEventArgs e)
        {
            EventHandler<TreeGridNodeCameraEventArgs> handler;
            lock (CameraSelectedEvent)
                handler = (EventHandler<TreeGridNodeCameraEventArgs>)Events[CameraSelectedEvent];
            if (handler != null)
                handler(this, e);
             // The View item shows only while Root.AnyFormIsNotNull is true.
             nToolStripMenuItemView.Visible = Root.AnyFormIsNotNull;
            // Attaches the camera menu only while bCameraAttached is false.
            if(!bCameraAttached)
                AttachCameraMenu();
            
            // show or hide the menu overall connection
            bool hideShowMiConnect = false;
            // Connect and disconnect on server show only when three things hold: at least one
            // selected stream, the current user's owner group allows RemoteConnectionsManagement
            // (a null anywhere in that chain counts as false), and at least one selected stream's
            // device IsConnected. For example, three selected streams with no connected device
            // keep both items hidden.
            if (SelectedQuasarenStreams?.Count > 0 &&
                (Quasaren.Common.Root.BaseQuasarenRoot?.UserManager?.CurrentLogin?.User?.OwnerGroup?.RemoteConnectionsManagement ?? false))
            {
                var conectedServerDevice = SelectedQuasarenStreams?
                            .Where(s => s.Device.IsConnected)
                            .ToList();

                if (conectedServerDevice?.Count > 0)
                    hideShowMiConnect = true;
            }

            miConnectOnServer.Visible = hideShowMiConnect;
            miDiconnectOnServer.Visible = hideShowMiConnect;
            
            // Becomes null when the selected camera is not a CameraChannel; OnDeviceSelected also
            // clears it.
            Root.SelectCameraChanel = e.Cam as CameraChannel;
        }

        /// <summary>
        /// Handlers run first, then the menu is chosen by device type. IDeviceIP is checked first:
        /// an IP device that is also an IDeviceSystem gets both the IP and alarm-system menus.
        /// IFilePlayerDevice and IDeviceCentral are tested only for non-IP devices, so a central
        /// that is also IDeviceIP does not get the alarm-central menu. Devices of any other type
        /// attach nothing.
        /// </summary>
        protected virtual void OnDeviceSelected(TreeGridNodeDeviceEventArgs e)
        {
            EventHandler<TreeGridNodeDeviceEventArgs> handler;
            lock (DeviceSelectedEvent)
                handler = (EventHandler<TreeGridNodeDeviceEventArgs>)Events[DeviceSelectedEvent];
            if (handler != null)
                handler(this, e);
            
            if (e.Node.Device is IDeviceIP)
            {
                AttachDeviceIPMenu();
                if (e.Node.Device is IDeviceSystem)
                    AttachAlarmSystemMenu();
            }
            else if (e.Node.Device is IFilePlayerDevice)
                AttachFileContainerMenu();
            else if (e.Node.Device is IDeviceCentral)
                AttachAlarmCentralMenu();

            // Selecting a device disables the schedule form's container and clears its schedule,
            // if that form exists.
            if (Root.FormSchedule != null)
            {
                Root.FormSchedule.ScheduleContainerEnabled = false;
                Root.FormSchedule.Schedule = null;
            }

            nToolStripMenuItemShowDeviceNames.Checked = treeGridView1.Config?.ShowDeviceNameFromServer?? false;
            // The show-names option only applies to QuasarenDevice nodes. Its checked state falls back
            // to false when the grid has no config.
            nToolStripMenuItemShowDeviceNames.Visible = e.Node.Device is QuasarenDevice;

            // Cleared so that a camera channel picked earlier does not stay current once a device
            // is selected.
            Root.SelectCameraChanel = null;
        }

        protected virtual void OnNodeSelectedChanged(TreeGridNodeEventBase e)
        {
            // Set before the handlers run, so a handler reading SelectedObject or SelectedDevice
            // already sees the new node.
            selectedNode = e.Node;

            EventHandler<TreeGridNodeEventBase> handler;
            lock (NodeSelectedChangedEvent)
                handler = (EventHandler<TreeGridNodeEventBase>)Events[NodeSelectedChangedEvent];
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Each menu item gets the same Silver off and LightGray on second-font colours; the header
        /// back colour is set only when the header style is not null.
        /// </summary>
        private void InitializeControlsColor()
        {
            menuItemCollapseAll.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            menuItemCollapseAll.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            menuItemExpandAll.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            menuItemExpandAll.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            nToolStripMenuItem_extern.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItem_extern.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            menuItemColumns.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            menuItemColumns.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            nToolStripMenuItemView.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItemView.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            menuItemCameraPlay.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            menuItemCameraPlay.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            menuItemCameraStop.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            menuItemCameraStop.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            nToolStripMenuItemConnect.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItemConnect.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            nToolStripMenuItemDisconnect.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItemDisconnect.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            nToolStripMenuItemAddFile.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItemAddFile.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            if (treeGridView1.ColumnHeadersDefaultCellStyle != null)
                treeGridView1.ColumnHeadersDefaultCellStyle.BackColor = CalsavexPalette.BasePalette.BlackLight;
            nToolStripMenuItemRemoveFile.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            nToolStripMenuItemRemoveFile.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
            menuItem_SaveKeyVideo.OffSecondColorFont = CalsavexPalette.BasePalette.Silver;
            menuItem_SaveKeyVideo.OnSecondColorFont = CalsavexPalette.BasePalette.LightGray;
        }

        public CtrlDeviceList()
        {
            // Runs before InitializeComponent, when only the field initializers, such as the text_
            // defaults, have run.
            Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");

            InitializeComponent();

            // Created after InitializeComponent because it needs the components container made
            // there.
            contextMenuColumns = new NContextMenu(components);
            InitializeControlsColor();

            treeGridView1.StandardTab = true;
            treeGridView1.SetDefaultColors();
            treeGridView1.SetDefaultNodeBorderStyle();

            SetTexts();

            // Hidden before the column menu is built below, so the watcher-count and owner columns
            // get no toggle item in it.
            colWatcherCount.Visible = false;
            colOwner.Visible = false;
            treeGridView1.DragBegin += new DragEventHandler(treeGridView1_DragBegin);

            // Only columns visible at this point get a toggle item; the finished menu becomes the
            // drop-down of the Columns item in cMenu.
            foreach (DataGridViewColumn column in treeGridView1.Columns)
                if (column.Visible)
                    contextMenuColumns.Items.Add(new NToolStripMenuItemGridColumn(column));

            ((NToolStripMenuItem)cMenu.Items[menuItemColumns.Name]).DropDown = contextMenuColumns;

            // The grid's node-collection changes and selection changes are routed to this
            // control's own handlers.
            treeGridView1.Nodes.CollectionModified += new EventHandler(Nodes_CollectionModified);
            treeGridView1.SelectionChanged += treeGridView1_SelectionChanged;
            // The collapsed devices are saved for the user at each collapse or expand; the list
            // reads them back when it loads (LoadUserFormsSettings).
            treeGridView1.NodeCollapsed += (s, e) => SaveUserFormsSettings();
            treeGridView1.NodeExpanded += (s, e) => SaveUserFormsSettings();
            cMenu.VisibleChanged += new EventHandler(nContextMenu1_VisibleChanged);

            // cMenu is the grid's base context menu; the Attach methods called on selection work
            // with the item arrays filled below.
            treeGridView1.ContextMenuStrip = cMenu;

            // Runs before the item arrays are filled, so the arrays record the menus as this mode
            // setup leaves them.
            InitializationDependOfMode();

            // These copies are taken last, after every other menu change in the constructor.
            _CameraMenuItems = cCameraMenu.Items.Cast<ToolStripItem>().ToArray();
            _DeviceIPMenu = cDeviceIPMenu.Items.Cast<ToolStripItem>().ToArray();
            _MenuMediaPlayer = nContextMenuMediaPlayer.Items.Cast<ToolStripItem>().ToArray();
            _MenuMediaFile = nContextMenuMediaFile.Items.Cast<ToolStripItem>().ToArray();
            _MenuTestCam = nContextMenuTestCam.Items.Cast<ToolStripItem>().ToArray();
            _MenuAlarmCentral = nContextMenuAlarmCentral.Items.Cast<ToolStripItem>().ToArray();
            _MenuAlarmSystem = nContextMenuAlarmSystem.Items.Cast<ToolStripItem>().ToArray();
        }

        private TreeGridNode rowClickDown = null;

        private TreeGridNodeQuasaren selectedTreeGridNodeQuasaren = null;
    }
}
