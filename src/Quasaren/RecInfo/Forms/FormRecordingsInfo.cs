/*
 * Shows a docked tree grid of devices and their cameras with recording details, built from the
 * application's device list and refreshed once a second by a timer. The constructor sets the
 * column indexes, header texts and the Columns menu. Load pushes the checkbox, interval and
 * accuracy settings into static fields of CameraNode and RecordingsInfoHelper, builds the nodes
 * and raises Root.RecOpenWindow. Each tick rebuilds the tree once the device list has settled
 * after a change and refreshes every top-level device node. When forced connect is checked, the
 * tick also starts or times the helper's background refresh task and shows a countdown in the
 * state label. Outside selection requests, dragging rows, CSV export and saving a reference file
 * all go through the same grid and helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using System.Drawing;
using Quasaren.RecInfo.Nodes;

using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Common.Net;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.FenvaZa;
using WeifenLuo.WinFormsUI.Docking;

namespace Quasaren.RecInfo.Forms
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Besides being a dockable window, it implements ISelectedElement, so a caller can ask it to
    /// select the row of a given camera or device and can check through IsDisposedObject whether
    /// the form still exists.
    /// </summary>
    public class FormRecordingsInfo : DockContent, ISelectedElement
    {
        /// <summary>
        /// These start as the designer order 0 to 7 and are overwritten by SetIndexes. Being public
        /// and static, one set of values is shared by all instances, and the form constructed last
        /// sets them.
        /// </summary>
        public static int COL_NAME = 0;
        public static int COL_OVERWRITE = 1;
        public static int COL_HDD = 2;
        public static int COL_RECTIME = 3;
        public static int COL_RECFROM = 4;
        public static int COL_STATE = 5;
        public static int COL_RECTO = 6;
        public static int COL_LASTUPDATE = 7;
        /// <summary>
        /// Holds the root's device list as of the last build, and is also the object locked while
        /// the tree is cleared and refilled.
        /// </summary>
        List<IDevice> _devices;

        /// <summary>
        /// The designer's default size of the window; the docking library's DockContent has no such
        /// property, so the value is only kept.
        /// </summary>
        public new System.Drawing.Size DefaultSize { get; set; }

        private TreeGridView treeGridView1;
        private System.Windows.Forms.Timer timer1;
        public NContextMenu nContextMenu1;
        protected NToolStripMenuItem menuItemCollapseAll;
        protected NToolStripMenuItem menuItemExpandAll;
        protected NToolStripSeparator nToolStripSeparator1;
        protected NToolStripMenuItem menuItemColumns;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private CtrlNPicture ExportCSV;
        private NNumericUpDown nudPeriod;
        private NCheckBox chbConnectAndRefresh;
        private Label labelState;
        private Label labelInterval;
        private Label labelAccuracy;
        private NNumericUpDown nudAccuracy;
        private CtrlNPicture SaveReferenceState;
        private TreeGridColumn ColumnName;
        private DataGridViewTextBoxColumn ColumnOverwrite;
        private DataGridViewTextBoxColumn ColumnHdd;
        private DataGridViewTextBoxColumn ColumnRecTime;
        private DataGridViewTextBoxColumn ColumnRecFrom;
        private DataGridViewTextBoxColumn colRecTo;
        private DataGridViewTextBoxColumn colState;
        private DataGridViewTextBoxColumn lastUpdate;

        /// <summary>
        /// Compared with the root's TimeLastModification in IsRebuildNeeded. BuildDeviceNodes sets
        /// it after each build, so a rebuild happens once per change of the list.
        /// </summary>
        DateTime timeNodesBuild = DateTime.Now;
        /// <summary>
        /// Created in SetContextMenu and shown as the dropdown of the Columns menu item.
        /// </summary>
        protected NContextMenu contextMenuColumns = null;
        /// <summary>
        /// Holds the IP devices that were not connected when UpdateDevicesToRefresh last ran. That
        /// method replaces the list as a whole rather than editing it.
        /// </summary>
        List<IDevice> devsToRefresh = new List<IDevice>();
        /// <summary>
        /// Used by WaitForUpdateRecInfo to decide whether a RecordInfo has changed, by comparing
        /// the XML serialization of the two values.
        /// </summary>
        ClonerGeneric<RecordInfo> comparer = new ClonerGeneric<RecordInfo>();
        private IContainer components = null;

        /// <summary>
        /// The order matters here. SetTextes finds headers through the COL_ indexes, so SetIndexes
        /// must run before it, and SetContextMenu needs the columns and menu items that
        /// InitializeComponent creates.
        /// </summary>
        public FormRecordingsInfo()
        {
            InitializeComponent();
            SetIndexes();
            SetTextes();
            SetContextMenu();
        }

        /// <summary>
        /// False by default, so the interval is read in hours unless the key combination was held
        /// during the last toggle.
        /// </summary>
        bool useIntervalMin = false;
        void UpdateTimerUnits()
        {
            // Holding V and X together while the option is toggled switches the interval unit from
            // hours to minutes. The unit is read only here, so it keeps its value until the next
            // toggle.
            if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.V) &&
                System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.X))
                useIntervalMin = true;
            else
                useIntervalMin = false;
            // The label shows the unit that RefreshPeriod will use from the next toggle or value
            // change on, either [min] or [h].
            labelInterval.Text = string.Format("{0} [{1}]", StaticTexts.text_Interval, useIntervalMin ? "min" : "h");
        }

        // indexes
        void SetIndexes()
            {
                // Each index is the column's position in the grid, which follows the AddRange
                // order in InitializeComponent.
                COL_NAME = ColumnName.Index;
                COL_OVERWRITE = ColumnOverwrite.Index;
                COL_HDD = ColumnHdd.Index;
                COL_RECTIME = ColumnRecTime.Index;
                COL_RECFROM = ColumnRecFrom.Index;
                COL_STATE = colState.Index;
                COL_RECTO = colRecTo.Index;
                COL_LASTUPDATE = lastUpdate.Index;
            }

        // language
        void SetTextes()
            {
                Text = StaticTexts.text_RecordingsInfo;
                // Only these six headers are relabelled. The Recording to and State columns keep
                // their designer texts.
                treeGridView1.Columns[COL_NAME].HeaderText = StaticTexts.text_name;
                treeGridView1.Columns[COL_OVERWRITE].HeaderText = StaticTexts.text_overwriteTime;
                treeGridView1.Columns[COL_HDD].HeaderText = StaticTexts.text_hddStatus;
                treeGridView1.Columns[COL_RECTIME].HeaderText = StaticTexts.text_recordingTime;
                treeGridView1.Columns[COL_RECFROM].HeaderText = StaticTexts.text_TableRecordFrom;
                // This header uses a fixed text rather than one from StaticTexts.
                treeGridView1.Columns[COL_LASTUPDATE].HeaderText = "Last connect";
                menuItemCollapseAll.Text = StaticTexts.text_collapseAll;
                menuItemExpandAll.Text = StaticTexts.text_expandAll;
                menuItemColumns.Text = StaticTexts.text_columns;
                ExportCSV.Text = StaticTexts.text_ExportToCSV;
                // At construction useIntervalMin is still false, so the label first shows hours.
                labelInterval.Text = string.Format("{0} [{1}]", StaticTexts.text_Interval, useIntervalMin ? "min" : "h");
                labelAccuracy.Text = string.Format("{0} [min]", StaticTexts.text_Accuracy);
                chbConnectAndRefresh.Text = StaticTexts.text_ForceConnect;
            }

        // context menu
        void SetContextMenu()
            {
                // Only columns visible at construction get an entry in the Columns submenu.
                contextMenuColumns = new NContextMenu(components);
                foreach (DataGridViewColumn c in treeGridView1.Columns)
                {
                    if (c.Visible)
                        contextMenuColumns.Items.Add(new NToolStripMenuItemGridColumn(c));
                }
                // создание contextMenu
                ((NToolStripMenuItem)nContextMenu1.Items[menuItemColumns.Name]).DropDown = contextMenuColumns;
                // The context menu is attached here, after its Columns entry has been given the
                // dropdown.
                treeGridView1.ContextMenuStrip = nContextMenu1;
            }

        private void FormRecordingsInfo_Load(object sender, EventArgs e)
        {
            // The checkbox state is applied before the nodes are built, so the static CameraNode
            // settings are in place when the nodes first refresh.
            OnCheckedChanged();
            // Applies the accuracy from the designer default of 10, giving CameraNode.Accuracy a
            // value of 10 minutes before any node refreshes.
            RefreshAccuracy();
            BuildDeviceNodes();
            // Root.RecOpenWindow stays true until FormClosing clears it.
            OpenRecordWindow();
        }

        // build nodes
        void BuildDeviceNodes()
            {
                // Each level may be null before the application root is ready. In that case the
                // tree is left as it is and timeNodesBuild stays unchanged.
                if (Root.BaseQuasarenRoot == null) return;
                if (Root.BaseQuasarenRoot.Devices == null) return;
                if (Root.BaseQuasarenRoot.Devices.Devices == null) return;
                // === device nodes ===
                try
                {
                    // The list object is locked while the nodes are made, so other code that locks
                    // the same list cannot change it mid-build.
                    _devices = Root.BaseQuasarenRoot.Devices.Devices;
                    if (_devices != null)
                        lock (_devices)
                        {
                            // AddDeviceNode locks the grid again. Monitor locks are reentrant on
                            // the same thread, so that nested lock does not block here.
                            lock (treeGridView1)
                            {
                                // The tree is cleared and refilled from scratch, so any expansion
                                // and selection state is lost on each rebuild.
                                treeGridView1.Nodes.Clear();
                                foreach (var d in _devices)
                                {
                                    // Every device is added at the top level. Passing a null root
                                    // makes AddDeviceNode add the node to the grid itself.
                                    AddDeviceNode(d, null);
                                }
                            }
                        }
                }
                catch (Exception ex)
                {
                    // The error is logged and whatever part of the tree was already filled stays
                    // in place. The build stamp is still updated afterwards, so the next tick does
                    // not retry at once.
                    Root.LogException(ex.ToString());
                }
                // The build time is taken from the device list's modification stamp, not from the
                // clock, so IsRebuildNeeded compares like with like.
                if (Root.BaseQuasarenRoot != null) timeNodesBuild = Root.BaseQuasarenRoot.Devices.TimeLastModification;
            }

        /// <summary>
        /// Wraps one device in a DeviceNode bound to this grid. The node is added under root when
        /// root is given, and as a top-level row otherwise.
        /// </summary>
        protected void AddDeviceNode(IDevice dev, TreeGridNode root)
            {
                lock (treeGridView1)
                {
                    DeviceNode nodeDev = new DeviceNode(dev, treeGridView1);
                    if (nodeDev != null)
                    {
                        if (root != null)
                            root.Nodes.Add(nodeDev);
                        else
                            treeGridView1.Nodes.Add(nodeDev);
                    }
                }
            }

        /// <summary>
        /// A Windows Forms timer raises this on the UI thread every 1000 ms, as set in
        /// InitializeComponent. Each tick checks for a rebuild, refreshes the values, and then
        /// rewrites the state label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Ticks can still arrive while the form is being torn down, so node refresh is
                // skipped once the form is disposed.
                if (!IsDisposed)
                {
                    // The rebuild comes before the refresh, so freshly built nodes get their
                    // values on the same tick.
                    if (IsRebuildNeeded) BuildDeviceNodes();
                    RefreshValues();
                }

                // When forced connect is off, text stays empty, so every tick clears the label.
                string text = "";
                bool textReady = false;
                if (chbConnectAndRefresh.Checked)
                {
                    // The periodic reconnect runs only when the interval has elapsed since the
                    // last periodic refresh. OnCheckedChanged resets that time to
                    // DateTime.MinValue, so the first tick after the box is checked always starts
                    // a run.
                    if (Time.IsTimeout(CameraNode.ConnectAndRefreshInterval.TotalSeconds, RecordingsInfoHelper.TimeLastRefreshPeriodically))
                    {
                        // The helper's list of devices to refresh is renewed on each timeout,
                        // whether or not a new task is started.
                        RecordingsInfoHelper.UpdateDevicesToRefresh();
                        // Only one background refresh task is started. Once
                        // ActionPeriodicallyRefresh is set, later timeouts just restart the
                        // countdown instead of launching another task.
                        if (RecordingsInfoHelper.ActionPeriodicallyRefresh == null)
                        {
                            text = StaticTexts.text_QuasarenStarting;
                            // The task runs RefreshPeriodically(true) on the thread pool. This
                            // form does not clear the task reference afterwards.
                            RecordingsInfoHelper.ActionPeriodicallyRefresh = System.Threading.Tasks.Task.Run(() => RecordingsInfoHelper.RefreshPeriodically(true));
                        }
                        else
                        {
                            // With a task already present, text stays empty. If devices are still
                            // connecting, the label then shows only the connecting count.
                            textReady = true;
                            RecordingsInfoHelper.TimeLastRefreshPeriodically = DateTime.Now;
                        }
                    }
                    else
                    {
                        // The remaining time counts down from the last refresh plus the interval.
                        // For example, a 1 h interval and a last refresh at 10:00 shows 15 minutes
                        // left at 10:45.
                        text = CameraNode.GetTextTimeRemained(RecordingsInfoHelper.TimeLastRefreshPeriodically + CameraNode.ConnectAndRefreshInterval - DateTime.Now);
                        // Marking the text as ready lets the connecting count be appended below.
                        textReady = true;
                    }

                }

                // The count of devices still connecting is appended only to a countdown or ready
                // text, and only while a refresh task exists and has devices left.
                if (textReady && RecordingsInfoHelper.ActionPeriodicallyRefresh != null && RecordingsInfoHelper.CntToConnect > 0)
                {
                    // For example, with 3 devices left, the label reads the countdown followed by
                    // the connecting text and ": 3".
                    text += " " + StaticTexts.text_Connecting + ": " + RecordingsInfoHelper.CntToConnect;
                }

                labelState.Text = text;
            }
            catch (Exception ex)
            {
                Root.LogException(ex.ToString());
            }
        }

        // refresh all values
        void RefreshValues()
            {
                try
                {
                    // Only top-level rows are visited here. Nodes at that level that are not
                    // DeviceNode are skipped.
                    foreach (TreeGridNode n in treeGridView1.Nodes)
                    {
                        DeviceNode dn = n as DeviceNode;
                        if (dn != null)
                        {
                            // For each device the state is refreshed before the values. An
                            // exception stops the loop for the remaining devices on this tick, and
                            // they are refreshed again on the next tick.
                            dn.RefreshState();
                            dn.RefreshValues();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Root.LogException(ex.ToString());
                }
            }

        /// <summary>
        /// A rebuild is needed only when the device list changed since the last build and that
        /// change is older than 1000 ms. This lets a burst of edits settle before the tree is
        /// recreated.
        /// </summary>
        protected bool IsRebuildNeeded   // true - if need rebuild
        {
            get
            {

                // When the root is null, no rebuild is reported.
                if (Root.BaseQuasarenRoot != null)
                    if (timeNodesBuild != Root.BaseQuasarenRoot.Devices.TimeLastModification)
                    {
                        // For example, a modification at 12:00:00.500 triggers a rebuild on the
                        // first tick after 12:00:01.500.
                        if (Root.BaseQuasarenRoot.Devices.TimeLastModification.AddMilliseconds(1000) < DateTime.Now)
                            return true;
                    }
                return false;
            }
        }

        // select node
        void SelectNode(object obj)
            {
                // Rows are scanned in display order and the first match wins. Camera nodes are
                // checked before device nodes on each row.
                for (int i = 0; i < treeGridView1.Rows.Count; i++)
                {
                    // A row that is neither a CameraNode nor a DeviceNode is passed over. Matching
                    // uses reference equality against obj.
                    CameraNode node = treeGridView1.Rows[i] as CameraNode;
                    if (node != null)
                    {
                        if (node.Camera == obj)
                        {
                            // The selection is cleared first, so only the matched row stays
                            // selected.
                            treeGridView1.ClearSelection();
                            node.Selected = true;
                            return;
                        }
                    }
                    DeviceNode nodeDevice = treeGridView1.Rows[i] as DeviceNode;
                    if (nodeDevice != null)
                    {
                        if (nodeDevice.Device == obj)
                        {
                            treeGridView1.ClearSelection();
                            nodeDevice.Selected = true;
                            return;
                        }
                    }

                }
            }


        #region ISelectedElement Members

        public void SelectObject(object sender, object obj)
        {
            // Selections raised by this form are ignored so that a selection does not echo back
            // into itself.
            if (ReferenceEquals(sender, this)) return;
            SelectNode(obj);
        }

        /// <summary>
        /// Lets a caller tell whether this form is gone before sending it a selection.
        /// </summary>
        public bool IsDisposedObject
        {
            get { return IsDisposed; }
        }

        #endregion

        private void menuItemExpandAll_Click(object sender, EventArgs e)   // EXPAND
        {
            // Only the top-level nodes are expanded or collapsed by these two handlers.
            foreach (TreeGridNode n in treeGridView1.Nodes)
                n.Expand();
        }

        private void menuItemCollapseAll_Click(object sender, EventArgs e)  // COLLAPSE
        {
            foreach (TreeGridNode n in treeGridView1.Nodes)
                n.Collapse();
        }

        // DRAG AND DROP
        private void treeGridView1_DragBegin(object sender, DragEventArgs e)
        {
            try
            {
                // Nothing is dragged when no row is selected.
                if (treeGridView1.SelectedRows != null &&
                    treeGridView1.SelectedRows.Count > 0)
                {
                    List<ICamera> cams = new List<ICamera>();
                    List<IDevice> devs = new List<IDevice>();
                    List<TreeGridNode> selected = new List<TreeGridNode>();
                    // The selected rows are copied into a list so that they can be sorted.
                    foreach (TreeGridNode dgvr in treeGridView1.SelectedRows) // DataGridViewSelectedRowCollection
                        selected.Add(dgvr);

                    // Selected rows are sorted by row index so that the dragged items follow the
                    // order shown on screen rather than the order in which they were selected.
                    selected.Sort(TreeGridNode.CompareTreeNodeByRowIndex);

                    foreach (TreeGridNode selectedRow in selected)
                    {
                        // Rows that implement neither INodeCamera nor INodeDevice add nothing to
                        // the drag.
                        if (selectedRow is INodeCamera)
                        {
                            cams.Add((selectedRow as INodeCamera).Camera);
                        }
                        else if (selectedRow is INodeDevice)
                        {
                            devs.Add((selectedRow as INodeDevice).Device);
                        }
                    }
                    // A drag carries either cameras or devices, never both. If any camera is
                    // selected, the selected devices are dropped from the drag.
                    if (cams.Count > 0)
                    {
                        // DoDragDrop runs until the drop ends. The data box carries the cameras in
                        // screen order and offers move or link effects.
                        DoDragDrop(new CameraDragBox(cams), DragDropEffects.Move | DragDropEffects.Link);
                    }
                    else if (devs.Count > 0)
                    {
                        DoDragDrop(new DeviceDragBox(devs), DragDropEffects.Move | DragDropEffects.Link);
                    }
                }
            }
            catch (Exception ex)
            {
                Root.LogException(ex.ToString());
            }
        }

        // дополнительные функции, доступные из меню

        //Сохранение в файл CSV
        private void SaveToCSV(DataGridView DGV)
            {
                try
                {
                    // The dialog starts on a fixed default file name with a CSV-only filter.
                    NSaveFileDialog frm = new NSaveFileDialog();
                    frm.Filter = @"CSV (*.csv)|*.csv";
                    frm.FileName = "QuasarenRecordingReport.csv";

                    // The CSV is written by the helper from its own data. The grid passed in is
                    // not read.
                    if (frm.ShowDialog())
                        RecordingsInfoHelper.CreateRecordingsInfoCSV(frm.FileName);
                }
                catch (Exception ex)
                {
                    // Export errors are shown to the user instead of only being logged.
                    MessageBox.Show(ex.ToString());
                }
            }

        private void ExportCSV_Click(object sender, EventArgs e)
        {
            SaveToCSV(treeGridView1);
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
        }

        private void chbConnectAndRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // The same handling runs from Load, so the initial and later states are applied alike.
            OnCheckedChanged();
        }

        void OnCheckedChanged()
        {
            // This runs on load and on every toggle. It pushes the checkbox state into the static
            // flags of the helper and CameraNode, and clears the last-refresh time.
            bool val = chbConnectAndRefresh.Checked;
            // Clears any old countdown. The next tick writes the label again.
            labelState.Text = "";
            RecordingsInfoHelper.ConnectAndRefresh = val;
            // DateTime.MinValue makes the next timeout check succeed at once.
            RecordingsInfoHelper.TimeLastRefreshPeriodically = DateTime.MinValue;
            // The interval box and its label are visible only while forced connect is on.
            nudPeriod.Visible = val;
            CameraNode.ConnectAndRefresh = val;
            labelInterval.Visible = val;
            RefreshPeriod();
            // The unit is recomputed after RefreshPeriod, so the new interval uses the unit from
            // the previous toggle and the label uses the new one.
            UpdateTimerUnits();
        }

        void UpdateDevicesToRefresh()
        {
            lock (devsToRefresh)
            {
                // Only devices that implement IDeviceIP and are not connected are kept. Every
                // other device is left out.
                devsToRefresh = Root.BaseQuasarenRoot.Devices.Devices.Where(d => d is IDeviceIP && !(d as IDeviceIP).IsConnected).ToList<IDevice>();
            }
        }

        void OpenRecordWindow()
        {
            // Paired with FormRecordingsInfo_FormClosing, which sets this flag back to false.
            Root.RecOpenWindow = true;
        }

        /// <summary>
        /// This polls until the recorder's RemoteRecordInfo differs from val in its XML
        /// serialization. It returns false once the timeout in seconds has passed.
        /// </summary>
        bool WaitForUpdateRecInfo(RecordInfo val, IRemoteRecorder recorder, double timeout = 5)
        {
            // The timeout is measured from the call time and is checked before each compare. The
            // default is 5 seconds.
            DateTime start = DateTime.Now;
            while (true)
            {
                if (Time.IsTimeout(timeout, start))
                    return false;

                // RemoteRecordInfo is read again on each pass. Two records whose XML
                // serializations are equal count as unchanged.
                if (!comparer.Equals(val, recorder.RemoteRecordInfo, Seldelor.Utilities.Serializers.SerializationMethod.Xml))
                {
                    return true;
                }
            }
        }

        #region Accuracy
        private void nudPeriod_ValueChanged(object sender, EventArgs e)
        {
            // Changing the number recomputes the interval at once, with the unit chosen at the
            // last toggle.
            RefreshPeriod();
        }

        /// <summary>
        /// Both results go into the static CameraNode.ConnectAndRefreshInterval, which the tick
        /// uses for its timeout and countdown.
        /// </summary>
        void RefreshPeriod()
        {
            // With a nudPeriod value of 3, the interval is 3 h (180 min), or 3 min when the minute
            // unit is active. When unchecked, the interval is zero.
            if (chbConnectAndRefresh.Checked)
                CameraNode.ConnectAndRefreshInterval = TimeSpan.FromMinutes((double)nudPeriod.Value * (useIntervalMin ? 1 : 60));
            else
                CameraNode.ConnectAndRefreshInterval = TimeSpan.FromMinutes(0);
        }

        /// <summary>
        /// With the designer settings (minimum 1, step 10, start 10), the box moves 10, 20, 30 and
        /// so on from its start.
        /// </summary>
        void RefreshAccuracy()
        {
            // Accuracy is stored as whole minutes taken from the numeric box.
            CameraNode.Accuracy = TimeSpan.FromMinutes((double)nudAccuracy.Value);
        }

        private void nudAccuracyy_ValueChanged(object sender, EventArgs e)
        {
            // Each change applies at once, with no need to toggle forced connect.
            RefreshAccuracy();
        }
        #endregion

        private void FormRecordingsInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the flag set by OpenRecordWindow during Load.
            Root.RecOpenWindow = false;
        }

        private void SaveReferenceState_Click(object sender, EventArgs e)
        {
            // The reference file has a fixed name in the configuration directory, so each save
            // replaces the previous one.
            string path = Paths.ConfigurationDirectory + @"\ReferenceRecordConfig.xml";
            // The helper builds the reference file from its own data, not from the grid rows.
            RecordingsInfoHelper.CreateRecordingsReferenceFile(path);
        }

        /// <summary>
        /// The components container owns the timer and both context menus, so disposing it also
        /// stops the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Each numeric box gets its Value before its ValueChanged handler is attached, so no
        /// handler runs during construction, and Load applies the values instead. timer1 is enabled
        /// here, so it ticks whenever a message loop runs. The period box allows 1 to 24 and starts
        /// at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.nContextMenu1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.menuItemCollapseAll = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.menuItemExpandAll = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripSeparator1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator();
            this.menuItemColumns = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.treeGridView1 = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SaveReferenceState = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.labelAccuracy = new System.Windows.Forms.Label();
            this.nudAccuracy = new Quasaren.Forms.NBase_GUI.Controls.NNumericUpDown();
            this.labelState = new System.Windows.Forms.Label();
            this.labelInterval = new System.Windows.Forms.Label();
            this.nudPeriod = new Quasaren.Forms.NBase_GUI.Controls.NNumericUpDown();
            this.chbConnectAndRefresh = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            this.ExportCSV = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ColumnName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.ColumnOverwrite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHdd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRecTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRecFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastUpdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nContextMenu1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAccuracy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCollapseAll,
            this.menuItemExpandAll,
            this.nToolStripSeparator1,
            this.menuItemColumns});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(137, 76);
            // 
            // menuItemCollapseAll
            // 
            this.menuItemCollapseAll.Border1 = System.Drawing.Color.Black;
            this.menuItemCollapseAll.Border2 = System.Drawing.Color.White;
            this.menuItemCollapseAll.BorderAngle = 110F;
            this.menuItemCollapseAll.Name = "menuItemCollapseAll";
            this.menuItemCollapseAll.OffAngle = 110F;
            this.menuItemCollapseAll.OffAngleFont = 90F;
            this.menuItemCollapseAll.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.menuItemCollapseAll.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.menuItemCollapseAll.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.menuItemCollapseAll.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.menuItemCollapseAll.OffFirstColor = System.Drawing.Color.Black;
            this.menuItemCollapseAll.OffFirstColorFont = System.Drawing.Color.Gray;
            this.menuItemCollapseAll.OffSecondColor = System.Drawing.Color.Black;
            this.menuItemCollapseAll.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.menuItemCollapseAll.OnAngle = 110F;
            this.menuItemCollapseAll.OnAngleFont = 90F;
            this.menuItemCollapseAll.OnFirstColor = System.Drawing.Color.Black;
            this.menuItemCollapseAll.OnFirstColorFont = System.Drawing.Color.White;
            this.menuItemCollapseAll.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.menuItemCollapseAll.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.menuItemCollapseAll.SF = stringFormat1;
            this.menuItemCollapseAll.Size = new System.Drawing.Size(136, 22);
            this.menuItemCollapseAll.StaryImagePositionX = 5;
            this.menuItemCollapseAll.StaryShutCatPositionX = 120;
            this.menuItemCollapseAll.StaryTextPositionX = 25;
            this.menuItemCollapseAll.Text = "Collapse All";
            this.menuItemCollapseAll.TextOff = "Collapse All";
            this.menuItemCollapseAll.TextOn = "Collapse All";
            this.menuItemCollapseAll.Click += new System.EventHandler(this.menuItemCollapseAll_Click);
            // 
            // menuItemExpandAll
            // 
            this.menuItemExpandAll.Border1 = System.Drawing.Color.Black;
            this.menuItemExpandAll.Border2 = System.Drawing.Color.White;
            this.menuItemExpandAll.BorderAngle = 110F;
            this.menuItemExpandAll.Name = "menuItemExpandAll";
            this.menuItemExpandAll.OffAngle = 110F;
            this.menuItemExpandAll.OffAngleFont = 90F;
            this.menuItemExpandAll.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.menuItemExpandAll.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.menuItemExpandAll.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.menuItemExpandAll.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.menuItemExpandAll.OffFirstColor = System.Drawing.Color.Black;
            this.menuItemExpandAll.OffFirstColorFont = System.Drawing.Color.Gray;
            this.menuItemExpandAll.OffSecondColor = System.Drawing.Color.Black;
            this.menuItemExpandAll.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.menuItemExpandAll.OnAngle = 110F;
            this.menuItemExpandAll.OnAngleFont = 90F;
            this.menuItemExpandAll.OnFirstColor = System.Drawing.Color.Black;
            this.menuItemExpandAll.OnFirstColorFont = System.Drawing.Color.White;
            this.menuItemExpandAll.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.menuItemExpandAll.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.menuItemExpandAll.SF = stringFormat2;
            this.menuItemExpandAll.Size = new System.Drawing.Size(136, 22);
            this.menuItemExpandAll.StaryImagePositionX = 5;
            this.menuItemExpandAll.StaryShutCatPositionX = 120;
            this.menuItemExpandAll.StaryTextPositionX = 25;
            this.menuItemExpandAll.Text = "Expand All";
            this.menuItemExpandAll.TextOff = "Expand All";
            this.menuItemExpandAll.TextOn = "Expand All";
            this.menuItemExpandAll.Click += new System.EventHandler(this.menuItemExpandAll_Click);
            // 
            // nToolStripSeparator1
            // 
            this.nToolStripSeparator1.BackColor = System.Drawing.Color.Black;
            this.nToolStripSeparator1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.nToolStripSeparator1.Name = "nToolStripSeparator1";
            this.nToolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // menuItemColumns
            // 
            this.menuItemColumns.Border1 = System.Drawing.Color.Black;
            this.menuItemColumns.Border2 = System.Drawing.Color.White;
            this.menuItemColumns.BorderAngle = 110F;
            this.menuItemColumns.Name = "menuItemColumns";
            this.menuItemColumns.OffAngle = 110F;
            this.menuItemColumns.OffAngleFont = 90F;
            this.menuItemColumns.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.menuItemColumns.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.menuItemColumns.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.menuItemColumns.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.menuItemColumns.OffFirstColor = System.Drawing.Color.Black;
            this.menuItemColumns.OffFirstColorFont = System.Drawing.Color.Gray;
            this.menuItemColumns.OffSecondColor = System.Drawing.Color.Black;
            this.menuItemColumns.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.menuItemColumns.OnAngle = 110F;
            this.menuItemColumns.OnAngleFont = 90F;
            this.menuItemColumns.OnFirstColor = System.Drawing.Color.Black;
            this.menuItemColumns.OnFirstColorFont = System.Drawing.Color.White;
            this.menuItemColumns.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.menuItemColumns.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat3.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.menuItemColumns.SF = stringFormat3;
            this.menuItemColumns.Size = new System.Drawing.Size(136, 22);
            this.menuItemColumns.StaryImagePositionX = 5;
            this.menuItemColumns.StaryShutCatPositionX = 120;
            this.menuItemColumns.StaryTextPositionX = 25;
            this.menuItemColumns.Text = "Columns";
            this.menuItemColumns.TextOff = "Columns";
            this.menuItemColumns.TextOn = "Columns";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.treeGridView1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(645, 461);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // treeGridView1
            // 
            this.treeGridView1.AllowAllNodesSelection = false;
            this.treeGridView1.AllowSelectObjectInApp = true;
            this.treeGridView1.AllowUserToAddRows = false;
            this.treeGridView1.AllowUserToDeleteRows = false;
            this.treeGridView1.AllowUserToResizeRows = false;
            this.treeGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.treeGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.treeGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeGridView1.BorderStyleChild = null;
            this.treeGridView1.BorderStyleRoot = null;
            this.treeGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.treeGridView1.ColumnHeadersHeight = 17;
            this.treeGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName,
            this.ColumnOverwrite,
            this.ColumnHdd,
            this.ColumnRecTime,
            this.ColumnRecFrom,
            this.colRecTo,
            this.colState,
            this.lastUpdate});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.treeGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.treeGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.treeGridView1.EnableHeadersVisualStyles = false;
            this.treeGridView1.GridColor = System.Drawing.Color.Black;
            this.treeGridView1.Location = new System.Drawing.Point(3, 3);
            this.treeGridView1.Name = "treeGridView1";
            this.treeGridView1.OnDrag = false;
            this.treeGridView1.RowHeadersVisible = false;
            this.treeGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView1.ShowFormHint = false;
            this.treeGridView1.Size = new System.Drawing.Size(639, 427);
            this.treeGridView1.TabIndex = 0;
            this.treeGridView1.DragBegin += new System.Windows.Forms.DragEventHandler(this.treeGridView1_DragBegin);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SaveReferenceState);
            this.panel1.Controls.Add(this.labelAccuracy);
            this.panel1.Controls.Add(this.nudAccuracy);
            this.panel1.Controls.Add(this.labelState);
            this.panel1.Controls.Add(this.labelInterval);
            this.panel1.Controls.Add(this.nudPeriod);
            this.panel1.Controls.Add(this.chbConnectAndRefresh);
            this.panel1.Controls.Add(this.ExportCSV);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel1.Location = new System.Drawing.Point(3, 436);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(639, 22);
            this.panel1.TabIndex = 1;
            // 
            // SaveReferenceState
            // 
            this.SaveReferenceState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveReferenceState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.SaveReferenceState.HideText = false;
            this.SaveReferenceState.Location = new System.Drawing.Point(576, 0);
            this.SaveReferenceState.Name = "SaveReferenceState";
            this.SaveReferenceState.Size = new System.Drawing.Size(63, 22);
            this.SaveReferenceState.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.SaveReferenceState.TabIndex = 9;
            this.SaveReferenceState.Text = "Save ref.";
            this.SaveReferenceState.ToolTipString = "";
            this.SaveReferenceState.Click += new System.EventHandler(this.SaveReferenceState_Click);
            // 
            // labelAccuracy
            // 
            this.labelAccuracy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAccuracy.AutoSize = true;
            this.labelAccuracy.Location = new System.Drawing.Point(406, 2);
            this.labelAccuracy.Name = "labelAccuracy";
            this.labelAccuracy.Size = new System.Drawing.Size(77, 13);
            this.labelAccuracy.TabIndex = 8;
            this.labelAccuracy.Text = "Accuracy [min]";
            this.labelAccuracy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudAccuracy
            // 
            this.nudAccuracy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nudAccuracy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.nudAccuracy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nudAccuracy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.nudAccuracy.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudAccuracy.Location = new System.Drawing.Point(360, 3);
            this.nudAccuracy.Maximum = new decimal(new int[] {
            1661992959,
            1808227885,
            5,
            0});
            this.nudAccuracy.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAccuracy.Name = "nudAccuracy";
            this.nudAccuracy.PaleteMode = default(Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode);
            this.nudAccuracy.Size = new System.Drawing.Size(40, 16);
            this.nudAccuracy.TabIndex = 7;
            this.nudAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudAccuracy.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudAccuracy.ValueAsInt = 10;
            this.nudAccuracy.ValueChanged += new System.EventHandler(this.nudAccuracyy_ValueChanged);
            // 
            // labelState
            // 
            this.labelState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(247, 2);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(49, 13);
            this.labelState.TabIndex = 6;
            this.labelState.Text = "00:00:00";
            this.labelState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelInterval
            // 
            this.labelInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new System.Drawing.Point(156, 2);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(57, 13);
            this.labelInterval.TabIndex = 5;
            this.labelInterval.Text = "Interval [h]";
            this.labelInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPeriod
            // 
            this.nudPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.nudPeriod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.nudPeriod.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nudPeriod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.nudPeriod.Location = new System.Drawing.Point(118, 3);
            this.nudPeriod.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.nudPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPeriod.Name = "nudPeriod";
            this.nudPeriod.PaleteMode = default(Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode);
            this.nudPeriod.Size = new System.Drawing.Size(32, 16);
            this.nudPeriod.TabIndex = 4;
            this.nudPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudPeriod.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPeriod.ValueAsInt = 1;
            this.nudPeriod.ValueChanged += new System.EventHandler(this.nudPeriod_ValueChanged);
            // 
            // chbConnectAndRefresh
            // 
            this.chbConnectAndRefresh.AutoSize = true;
            this.chbConnectAndRefresh.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbConnectAndRefresh.Location = new System.Drawing.Point(0, 0);
            this.chbConnectAndRefresh.Name = "chbConnectAndRefresh";
            this.chbConnectAndRefresh.Size = new System.Drawing.Size(98, 22);
            this.chbConnectAndRefresh.TabIndex = 3;
            this.chbConnectAndRefresh.Text = "Force connect ";
            this.chbConnectAndRefresh.UseVisualStyleBackColor = true;
            this.chbConnectAndRefresh.CheckedChanged += new System.EventHandler(this.chbConnectAndRefresh_CheckedChanged);
            // 
            // ExportCSV
            // 
            this.ExportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExportCSV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ExportCSV.HideText = false;
            this.ExportCSV.Location = new System.Drawing.Point(489, 0);
            this.ExportCSV.Name = "ExportCSV";
            this.ExportCSV.Size = new System.Drawing.Size(80, 22);
            this.ExportCSV.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ExportCSV.TabIndex = 1;
            this.ExportCSV.Text = "Save CSV";
            this.ExportCSV.ToolTipString = "";
            this.ExportCSV.Click += new System.EventHandler(this.ExportCSV_Click);
            // 
            // ColumnName
            // 
            this.ColumnName.DefaultNodeImage = null;
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnOverwrite
            // 
            this.ColumnOverwrite.HeaderText = "Time to overwrite";
            this.ColumnOverwrite.Name = "ColumnOverwrite";
            this.ColumnOverwrite.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnHdd
            // 
            this.ColumnHdd.HeaderText = "Hdd status";
            this.ColumnHdd.Name = "ColumnHdd";
            this.ColumnHdd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnRecTime
            // 
            this.ColumnRecTime.HeaderText = "Recording time";
            this.ColumnRecTime.Name = "ColumnRecTime";
            this.ColumnRecTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnRecFrom
            // 
            this.ColumnRecFrom.HeaderText = "Recording from";
            this.ColumnRecFrom.Name = "ColumnRecFrom";
            this.ColumnRecFrom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRecTo
            // 
            this.colRecTo.HeaderText = "Recording to";
            this.colRecTo.Name = "colRecTo";
            this.colRecTo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colState
            // 
            this.colState.HeaderText = "State";
            this.colState.Name = "colState";
            this.colState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lastUpdate
            // 
            this.lastUpdate.HeaderText = "Last update";
            this.lastUpdate.Name = "lastUpdate";
            this.lastUpdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FormRecordingsInfo
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(645, 461);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DefaultSize = new System.Drawing.Size(569, 496);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "FormRecordingsInfo";
            this.Text = "Recordings Info";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRecordingsInfo_FormClosing);
            this.Load += new System.EventHandler(this.FormRecordingsInfo_Load);
            this.nContextMenu1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAccuracy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeriod)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
