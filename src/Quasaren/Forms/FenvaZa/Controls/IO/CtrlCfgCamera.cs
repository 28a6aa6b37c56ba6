/*
 * Shows the devices and their cameras as a tree grid with a checkbox column and lets the user pick
 * camera ids up to a configurable limit. The caller calls InitializeParameter first, optionally
 * InitializeMessages, then Initialize or InitializeWithValidateFunction. Initialize builds the
 * rows and loads the caller's list into a working copy. Clicks on the checkbox column pass through
 * a limit check in the click handler and then through AddRemoveCameraFromList, which keeps the
 * working list and the node check state in step. Save copies the working list back into the
 * caller's list, and DeviceNode is the device row type, whose check can cascade to its child rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using static Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView;

namespace Quasaren.Forms.FenvaZa.Controls.IO
{
    /// <summary>
    /// Edits a list of camera ids that the caller owns. The parameter object, the message texts and
    /// the validation predicate are all supplied from outside before or during initialization.
    /// </summary>
    public class CtrlCfgCamera : UserControl, IClose, ISave
    {
        /// <summary>
        /// Reads through the parameter object, so it throws NullReferenceException until
        /// InitializeParameter has supplied one.
        /// </summary>
        public bool OneCheckedMode => paramiters.oneCheckedMode;

        /// <summary>
        /// Holds the texts shown in message boxes. Each field is null until InitializeMessages
        /// runs.
        /// </summary>
        public struct CfgCamera_Texts
        {
            public string OneLimitExceeded;
            public string Fewlimitexceeded;
            public string SelectConditionIsNotReached;
        }

        /// <summary>
        /// Shared by reference with the caller, so InitializeMessages changes the caller's instance
        /// as well.
        /// </summary>
        public class CfgCamera_Paramiters
        {
            /// <summary>
            /// The single-pick behaviour comes only from a limit of exactly 1; there is no separate
            /// switch.
            /// </summary>
            public bool oneCheckedMode => checkedCameraLimit == 1;
            /// <summary>
            /// With the default of 1, the control starts in one-pick mode, where a new pick
            /// replaces the old one.
            /// </summary>
            public int checkedCameraLimit = 1;
            /// <summary>
            /// When this is false, a check at the limit is still passed on. Outside one-pick mode
            /// it is then dropped silently; with a limit of 2 and two cameras picked, checking a
            /// third changes nothing.
            /// </summary>
            public bool showLimitMessage = false;
            /// <summary>
            /// When this is true, each click that is passed on calls Save at once, so the caller's
            /// list follows every change.
            /// </summary>
            public bool isAutoSaveOn = false;
            /// <summary>
            /// Passed to DeviceNodeBuilder together with the one-pick flag before the rows are
            /// rebuilt.
            /// </summary>
            public TreeDeviceMode Mode = TreeDeviceMode.DeviceAndStream;

            public CfgCamera_Paramiters()
            {
            }
        }

        #region Data

        /// <summary>
        /// The caller's list, kept by reference. It stays null until Initialize, and IsChanged
        /// reports no change while it is null.
        /// </summary>
        protected List<int> cameraIdList;
        /// <summary>
        /// Ids are kept in the order they were picked, and IsChanged compares positions.
        /// </summary>
        protected List<int> checkedCamera = new List<int>();
        protected bool isChanged = false;
        private CfgCamera_Paramiters paramiters;
        private CfgCamera_Texts textToDisplay;
        /// <summary>
        /// A null predicate makes every id valid. The predicate only gates new checks, so ids
        /// already in the caller's list are shown as checked without being tested.
        /// </summary>
        protected Predicate<int> externalValidateFunction;
        protected bool DataIsValid(int QuasarenId)
        {
            if (externalValidateFunction != null)
                return externalValidateFunction(QuasarenId);
            else
                return true;
        }

        #endregion Data

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because the next two calls restyle and relabel the
        /// controls it creates, replacing the designer's colours and texts.
        /// </summary>
        public CtrlCfgCamera()
        {
            InitializeComponent();
            InicializeControlsColor();
            InitializeTexts();
        }

        private void InicializeControlsColor()
        {
            treeGridView_devices.BackgroundColor = NBase_GUI.CalsavexPalette.BasePalette.GrayLight;

            if (treeGridView_devices.ColumnHeadersDefaultCellStyle != null)
            {
                treeGridView_devices.ColumnHeadersDefaultCellStyle.BackColor = NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
                treeGridView_devices.ColumnHeadersDefaultCellStyle.ForeColor = NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            }

            if (treeGridView_devices.DefaultCellStyle != null)
            {
                treeGridView_devices.DefaultCellStyle.BackColor = NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
                treeGridView_devices.DefaultCellStyle.ForeColor = NBase_GUI.CalsavexPalette.BasePalette.TextDark;
                treeGridView_devices.DefaultCellStyle.SelectionBackColor = NBase_GUI.CalsavexPalette.BasePalette.extra29;
                treeGridView_devices.DefaultCellStyle.SelectionForeColor = NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            }

            expandAllToolStripMenuItem.OffSecondColorFont = NBase_GUI.CalsavexPalette.BasePalette.Silver;
            expandAllToolStripMenuItem.OnSecondColorFont = NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            collapseAllToolStripMenuItem.OffSecondColorFont = NBase_GUI.CalsavexPalette.BasePalette.Silver;
            collapseAllToolStripMenuItem.OnSecondColorFont = NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            BackColor = NBase_GUI.CalsavexPalette.BasePalette.Graphite;
        }

        private void InitializeTexts()
        {
            collapseAllToolStripMenuItem.Text = StaticTexts.text_collapseAll;
            expandAllToolStripMenuItem.Text = StaticTexts.text_expandAll;
        }

        #endregion Constructor

        #region Public methods

        /// <summary>
        /// Stores the reference without copying it. If Initialize runs before this, the rebuild
        /// throws inside its try block, the exception is swallowed, and the tree stays empty.
        /// </summary>
        public void InitializeParameter(CfgCamera_Paramiters Paramiters)
        {
            paramiters = Paramiters;
        }

        /// <summary>
        /// Call this only after InitializeParameter, because it writes to the parameter object. A
        /// non-empty limit text turns on limit messages, which blocks checks past the limit instead
        /// of letting them through.
        /// </summary>
        public void InitializeMessages(string oneLimitExceeded, string fewlimitexceeded, string selectConditionIsNotReached)
        {
            // The test is against the empty string only, so passing null for either limit text
            // also turns limit messages on.
            if (oneLimitExceeded != "" || fewlimitexceeded != "")
                paramiters.showLimitMessage = true;
            textToDisplay = new CfgCamera_Texts { OneLimitExceeded = oneLimitExceeded, Fewlimitexceeded = fewlimitexceeded, SelectConditionIsNotReached = selectConditionIsNotReached };
        }

        /// <summary>
        /// Save writes back into this same list instance, so the caller sees saved picks in the
        /// list it passed in.
        /// </summary>
        public void Initialize(List<int> cameraIdList)
        {
            this.cameraIdList = cameraIdList;
            // The rows must exist before SetValues, which sets the check state on them.
            RebuildDevice();
            SetValues();
        }

        /// <summary>
        /// The predicate is stored before Initialize so that it is in place before any click can
        /// reach AddRemoveCameraFromList.
        /// </summary>
        public void InitializeWithValidateFunction(List<int> cameraIdList, Predicate<int> validateFunction)
        {
            externalValidateFunction = validateFunction;
            Initialize(cameraIdList);
        }

        #endregion Public methods

        /// <summary>
        /// Exceptions from building the tree are swallowed, so a failure leaves the grid with
        /// whatever rows it had and the control still initializes.
        /// </summary>
        private void RebuildDevice()
        {
            try
            {
                DeviceNodeBuilder.SetParameters(paramiters.Mode, OneCheckedMode);
                DeviceNodeBuilder.RebuildDevicesFromRoot(treeGridView_devices);
                // Forces a layout pass after the rows have been replaced.
                treeGridView_devices.PerformLayout();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The working selection is a copy, so edits stay separate from cameraIdList until Save.
        /// </summary>
        protected virtual void SetValues()
        {
            checkedCamera.Clear();
            checkedCamera.AddRange(cameraIdList);

            // Only rows that implement INodeCheck are touched, and device rows are matched by
            // their device id. Because the cascade flag is not set, checking a device row here
            // does not check its children. Ids with no matching row stay in checkedCamera without
            // any visible box.
            foreach (TreeGridNode node in treeGridView_devices.Rows)
            {
                if ((node as INodeCheck) is INodeCheck netDeviceNode)
                {
                    if (checkedCamera.Contains(netDeviceNode.QuasarenId))
                        netDeviceNode.Check = true;
                    else
                        netDeviceNode.Check = false;
                }
            }
            // Marks the freshly loaded state as unchanged.
            isChanged = false;
        }

        private void treeGridView_devices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // Rows whose first cell is a CheckBoxEmptyCell show no box and ignore clicks.
                if (treeGridView_devices.Rows[e.RowIndex].Cells[0] is CheckBoxEmptyCell)
                    return;
                // The new state is the inverse of what the cell shows now, because the checkbox
                // column is read-only and the cell is never toggled by the grid itself.
                bool isCheck = (bool)treeGridView_devices.Rows[e.RowIndex].Cells[0].Value ? false : true;

                // At the limit only unchecking passes through. With a limit of 2 and two cameras
                // picked, a click that unchecks is applied, while a click that checks falls to the
                // branches below.
                if (checkedCamera.Count == paramiters.checkedCameraLimit && !isCheck)
                {
                    // The first branch tests for equality, so a loaded selection already above the
                    // limit is not covered by it. With a limit of 2, three ids loaded and messages
                    // on, even an uncheck ends in the message branch.
                    CheckUncheckNode(e.RowIndex, isCheck);
                    if (paramiters.isAutoSaveOn)
                        Save();
                }
                else if (checkedCamera.Count < paramiters.checkedCameraLimit)
                {
                    // Below the limit, both checking and unchecking go through.
                    // AddRemoveCameraFromList still applies validation.
                    CheckUncheckNode(e.RowIndex, isCheck);
                    if (paramiters.isAutoSaveOn)
                        Save();
                }
                else if (!paramiters.showLimitMessage)
                {
                    // At the limit with messages off, the decision is left to
                    // AddRemoveCameraFromList. There a check either replaces the old pick in
                    // one-pick mode or is dropped.
                    CheckUncheckNode(e.RowIndex, isCheck);
                    if (paramiters.isAutoSaveOn)
                        Save();
                }
                else
                {
                    // At the limit with messages enabled, the click is refused and the tree and
                    // list stay unchanged.
                    if (OneCheckedMode)
                        NMessageBox.ShowF(textToDisplay.OneLimitExceeded, StaticTexts.text_CaptionInformation);
                    else
                        NMessageBox.ShowF(textToDisplay.Fewlimitexceeded, StaticTexts.text_CaptionInformation);
                    // Returns before any autosave, so the caller's list is not touched.
                    return;
                }
            }
        }

        /// <summary>
        /// A device row applies the value to each of its camera rows in turn, and the limit is
        /// tested per camera. With a limit of 3, one camera already picked and a device holding
        /// four cameras, only the first two children get checked.
        /// </summary>
        private void CheckUncheckNode(int rowIndex, bool value)
        {
            // A device click applies the value only to the camera rows below it. The device row's
            // own Check is not set by this path.
            if (treeGridView_devices.Rows[rowIndex] is DeviceNode deviceNode)
            {
                foreach (CameraNode camera in deviceNode.Nodes)
                {
                    if (camera is INodeCheck netNodeCamera)
                    {
                        // Messages are suppressed for children of a device click, so a camera that
                        // fails validation is skipped without a prompt for each one.
                        AddRemoveCameraFromList(netNodeCamera.QuasarenId, value, netNodeCamera, false);
                    }
                }
            }
            else if ((treeGridView_devices.Rows[rowIndex] as CameraNode) is CameraNode d_Node)
            {
                if (d_Node is INodeCheck netStreamNode)
                {
                    // A direct camera click uses the default, so a validation failure shows a
                    // message.
                    AddRemoveCameraFromList(netStreamNode.QuasarenId, value, netStreamNode);
                }
            }
        }

        /// <summary>
        /// Only the cell values are reset here; node Check flags are not touched.
        /// </summary>
        private void ClearAllChecked()
        {
            // Covers every row, device rows included, and only writes the value shown in the
            // checkbox cell.
            for (int i = 0; i < treeGridView_devices.Rows.Count; i++)
                treeGridView_devices.Rows[i].Cells[0].Value = false;
        }

        /// <summary>
        /// The list and the node's Check are updated together so that checkedCamera matches the
        /// boxes shown. A camera that fails validation is left unchanged in both.
        /// </summary>
        private void AddRemoveCameraFromList(int QuasarenId, bool value, INodeCheck camNode, bool ShowMessage = true)
        {
            // Below the limit, any valid check or any uncheck is applied.
            if (checkedCamera.Count < paramiters.checkedCameraLimit)
            {
                //Camera can be added to list
                if (value)
                {
                    //user want add camara from list.
                    if (DataIsValid(QuasarenId))
                    {
                        // Guards against duplicates, for example when a device click reaches a
                        // camera that is already picked.
                        if (!checkedCamera.Contains(QuasarenId))
                            checkedCamera.Add(QuasarenId);
                    }
                    else
                    {
                        if (ShowMessage)
                            NMessageBox.ShowF(textToDisplay.SelectConditionIsNotReached, StaticTexts.text_CaptionInformation);
                        // Returns before camNode.Check is set, so the box keeps its old state.
                        return;
                    }
                }
                else
                {
                    // Unchecking an id that is not in the list still clears the box below.
                    if (checkedCamera.Contains(QuasarenId))
                        checkedCamera.Remove(QuasarenId);
                }

                // Reached only after a valid add or any removal, so the list and the box change
                // together.
                camNode.Check = value;
            }
            else
            {
                // In one-pick mode a new pick replaces the old one. All boxes are cleared before
                // the list is reset so that only the new camera stays shown as checked.
                if (OneCheckedMode & value)
                {
                    // In this branch the validation message is shown whatever ShowMessage says.
                    if (DataIsValid(QuasarenId))
                    {
                        // Clears every box on the grid, including the box of the camera being
                        // replaced, before the new pick's box is set.
                        ClearAllChecked();
                        checkedCamera.Clear();
                        checkedCamera.Add(QuasarenId);
                        camNode.Check = value;
                    }
                    else
                        NMessageBox.ShowF(textToDisplay.SelectConditionIsNotReached, StaticTexts.text_CaptionInformation);
                }

                else if (checkedCamera.Contains(QuasarenId))
                {
                    // At the limit, only an uncheck of an id that is already listed changes
                    // anything. A check outside one-pick mode falls through with both list and box
                    // unchanged.
                    checkedCamera.Remove(QuasarenId);
                    camNode.Check = value;
                }
            }
        }

        #region Context menu

        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Walks the grid's Nodes collection and expands each node in it. The collapse handler
            // below does the same with Collapse.
            foreach (TreeGridNode node in treeGridView_devices.Nodes)
            {
                node.Expand();
            }
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeGridNode node in treeGridView_devices.Nodes)
            {
                node.Collapse();
            }
        }

        #endregion Context menu

        #region ISave methods

        /// <summary>
        /// The comparison depends on order, so the same ids in a different order count as a change.
        /// Before Initialize it reports no change.
        /// </summary>
        public virtual bool IsChanged()
        {
            // Before Initialize, there is nothing to compare against.
            if (cameraIdList == null)
                return false;

            // A differing count settles the result without a loop. For example, caller [5, 7]
            // against working [5] gives true.
            if (cameraIdList.Count != checkedCamera.Count)
                return true;

            for (int i = 0; i < cameraIdList.Count; i++)
            {
                // [5, 7] against [7, 5] returns true at index 0, even though the sets are equal.
                if (cameraIdList[i] != checkedCamera[i])
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces the caller's contents in pick order, so IsChanged returns false right after a
        /// Save. It always returns true.
        /// </summary>
        public virtual bool Save()
        {
            cameraIdList.Clear();
            cameraIdList.AddRange(checkedCamera);
            return true;
        }

        /// <summary>
        /// Changes nothing and always reports false.
        /// </summary>
        public bool Reset()
        {
            return false;
        }

        #endregion ISave methods

        #region Implementation of Inode

        /// <summary>
        /// Each read returns a new empty TreeNode, and assignments are discarded.
        /// </summary>
        public TreeNode Node { get => new(); set { } }

        /// <summary>
        /// Always returns an empty string, whatever has changed.
        /// </summary>
        public string GetInfoChange()
        {
            return "";
        }

        #endregion Implementation of Inode

        #region Designer

        protected TableLayoutPanel tLP_01;
        protected TreeGridView treeGridView_devices;
        private NContextMenu nContextMenu;
        private NToolStripMenuItem expandAllToolStripMenuItem;
        private NToolStripMenuItem collapseAllToolStripMenuItem;
        private DataGridViewCheckBoxColumn colCheckBox;
        private TreeGridColumn colName;
        private TreeGridTextBoxColumn colDescription;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, which holds the context menu, and then the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The palette colours and StaticTexts labels set in the constructor override the colours
        /// and menu texts assigned here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            StringFormat collapseFormat = new StringFormat();
            StringFormat expandFormat = new StringFormat();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            nContextMenu = new NContextMenu(components);
            collapseAllToolStripMenuItem = new NToolStripMenuItem();
            expandAllToolStripMenuItem = new NToolStripMenuItem();
            tLP_01 = new TableLayoutPanel();
            treeGridView_devices = new TreeGridView();
            colCheckBox = new DataGridViewCheckBoxColumn();
            colName = new TreeGridColumn();
            colDescription = new TreeGridTextBoxColumn();
            nContextMenu.SuspendLayout();
            tLP_01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeGridView_devices).BeginInit();
            SuspendLayout();
            // 
            // nContextMenu
            // 
            nContextMenu.Items.AddRange(new ToolStripItem[] { collapseAllToolStripMenuItem, expandAllToolStripMenuItem });
            nContextMenu.Name = "nContextMenu1";
            nContextMenu.Size = new Size(135, 48);
            // 
            // collapseAllToolStripMenuItem
            // 
            collapseAllToolStripMenuItem.Border1 = Color.Black;
            collapseAllToolStripMenuItem.Border2 = Color.White;
            collapseAllToolStripMenuItem.BorderAngle = 110F;
            collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            collapseAllToolStripMenuItem.OffAngle = 110F;
            collapseAllToolStripMenuItem.OffAngleFont = 90F;
            collapseAllToolStripMenuItem.OffEnabledFirstColorFont = Color.Black;
            collapseAllToolStripMenuItem.OffEnabledSecondColorFont = Color.White;
            collapseAllToolStripMenuItem.OffEnableFirstColor = Color.DarkGray;
            collapseAllToolStripMenuItem.OffEnableSecondColor = Color.WhiteSmoke;
            collapseAllToolStripMenuItem.OffFirstColor = Color.Black;
            collapseAllToolStripMenuItem.OffFirstColorFont = Color.Gray;
            collapseAllToolStripMenuItem.OffSecondColor = Color.Black;
            collapseAllToolStripMenuItem.OffSecondColorFont = Color.FromArgb(192, 192, 192);
            collapseAllToolStripMenuItem.OnAngle = 110F;
            collapseAllToolStripMenuItem.OnAngleFont = 90F;
            collapseAllToolStripMenuItem.OnFirstColor = Color.Black;
            collapseAllToolStripMenuItem.OnFirstColorFont = Color.White;
            collapseAllToolStripMenuItem.OnSecondColor = Color.FromArgb(244, 149, 43);
            collapseAllToolStripMenuItem.OnSecondColorFont = Color.FromArgb(211, 211, 211);
            collapseFormat.Alignment = StringAlignment.Far;
            collapseFormat.HotkeyPrefix = HotkeyPrefix.None;
            collapseFormat.LineAlignment = StringAlignment.Center;
            collapseFormat.Trimming = StringTrimming.Character;
            collapseAllToolStripMenuItem.SF = collapseFormat;
            collapseAllToolStripMenuItem.Size = new Size(134, 22);
            collapseAllToolStripMenuItem.StaryImagePositionX = 5;
            collapseAllToolStripMenuItem.StaryShutCatPositionX = 120;
            collapseAllToolStripMenuItem.StaryTextPositionX = 25;
            collapseAllToolStripMenuItem.Text = "Collapse all";
            collapseAllToolStripMenuItem.TextOff = "Collapse all";
            collapseAllToolStripMenuItem.TextOn = "Collapse all";
            collapseAllToolStripMenuItem.Click += new EventHandler(collapseAllToolStripMenuItem_Click);
            // 
            // expandAllToolStripMenuItem
            // 
            expandAllToolStripMenuItem.Border1 = Color.Black;
            expandAllToolStripMenuItem.Border2 = Color.White;
            expandAllToolStripMenuItem.BorderAngle = 110F;
            expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
            expandAllToolStripMenuItem.OffAngle = 110F;
            expandAllToolStripMenuItem.OffAngleFont = 90F;
            expandAllToolStripMenuItem.OffEnabledFirstColorFont = Color.Black;
            expandAllToolStripMenuItem.OffEnabledSecondColorFont = Color.White;
            expandAllToolStripMenuItem.OffEnableFirstColor = Color.DarkGray;
            expandAllToolStripMenuItem.OffEnableSecondColor = Color.WhiteSmoke;
            expandAllToolStripMenuItem.OffFirstColor = Color.Black;
            expandAllToolStripMenuItem.OffFirstColorFont = Color.Gray;
            expandAllToolStripMenuItem.OffSecondColor = Color.Black;
            expandAllToolStripMenuItem.OffSecondColorFont = Color.FromArgb(192, 192, 192);
            expandAllToolStripMenuItem.OnAngle = 110F;
            expandAllToolStripMenuItem.OnAngleFont = 90F;
            expandAllToolStripMenuItem.OnFirstColor = Color.Black;
            expandAllToolStripMenuItem.OnFirstColorFont = Color.White;
            expandAllToolStripMenuItem.OnSecondColor = Color.FromArgb(244, 149, 43);
            expandAllToolStripMenuItem.OnSecondColorFont = Color.FromArgb(211, 211, 211);
            expandFormat.Alignment = StringAlignment.Far;
            expandFormat.HotkeyPrefix = HotkeyPrefix.None;
            expandFormat.LineAlignment = StringAlignment.Center;
            expandFormat.Trimming = StringTrimming.Character;
            expandAllToolStripMenuItem.SF = expandFormat;
            expandAllToolStripMenuItem.Size = new Size(134, 22);
            expandAllToolStripMenuItem.StaryImagePositionX = 5;
            expandAllToolStripMenuItem.StaryShutCatPositionX = 120;
            expandAllToolStripMenuItem.StaryTextPositionX = 25;
            expandAllToolStripMenuItem.Text = "Expand all";
            expandAllToolStripMenuItem.TextOff = "Expand all";
            expandAllToolStripMenuItem.TextOn = "Expand all";
            expandAllToolStripMenuItem.Click += new EventHandler(expandAllToolStripMenuItem_Click);
            // 
            // tLP_01
            // 
            tLP_01.ColumnCount = 1;
            tLP_01.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tLP_01.Controls.Add(treeGridView_devices, 0, 0);
            tLP_01.Dock = DockStyle.Fill;
            tLP_01.Location = new Point(0, 0);
            tLP_01.Name = "tLP_01";
            tLP_01.RowCount = 2;
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tLP_01.Size = new Size(500, 400);
            tLP_01.TabIndex = 12;
            // 
            // treeGridView_devices
            // 
            treeGridView_devices.AllowAllNodesSelection = false;
            treeGridView_devices.AllowSelectObjectInApp = true;
            treeGridView_devices.AllowUserToAddRows = false;
            treeGridView_devices.AllowUserToDeleteRows = false;
            treeGridView_devices.AllowUserToResizeRows = false;
            treeGridView_devices.BackgroundColor = Color.FromArgb(230, 230, 230);
            treeGridView_devices.BorderStyle = BorderStyle.None;
            treeGridView_devices.BorderStyleChild = null;
            treeGridView_devices.BorderStyleRoot = null;
            treeGridView_devices.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = Color.FromArgb(40, 40, 40);
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            headerCellStyle.ForeColor = Color.FromArgb(215, 215, 215);
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            treeGridView_devices.ColumnHeadersDefaultCellStyle = headerCellStyle;
            treeGridView_devices.ColumnHeadersVisible = false;
            treeGridView_devices.Columns.AddRange(new DataGridViewColumn[] { colCheckBox, colName, colDescription });
            treeGridView_devices.ContextMenuStrip = nContextMenu;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            defaultCellStyle.ForeColor = Color.FromArgb(50, 50, 50);
            defaultCellStyle.SelectionBackColor = Color.FromArgb(190, 190, 190);
            defaultCellStyle.SelectionForeColor = Color.FromArgb(50, 50, 50);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            treeGridView_devices.DefaultCellStyle = defaultCellStyle;
            treeGridView_devices.Dock = DockStyle.Fill;
            treeGridView_devices.EditMode = DataGridViewEditMode.EditOnEnter;
            treeGridView_devices.EnableHeadersVisualStyles = false;
            treeGridView_devices.GridColor = Color.Black;
            treeGridView_devices.Location = new Point(3, 263);
            treeGridView_devices.Name = "treeGridView_devices";
            treeGridView_devices.OnDrag = false;
            treeGridView_devices.ReadOnly = true;
            treeGridView_devices.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            treeGridView_devices.RowHeadersVisible = false;
            treeGridView_devices.ScrollBars = ScrollBars.Vertical;
            treeGridView_devices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            treeGridView_devices.ShowFormHint = false;
            treeGridView_devices.Size = new Size(494, 14);
            treeGridView_devices.TabIndex = 11;
            treeGridView_devices.CellContentClick += new DataGridViewCellEventHandler(treeGridView_devices_CellContentClick);
            // 
            // colCheckBox
            // 
            colCheckBox.HeaderText = "Check";
            colCheckBox.Name = "colCheckBox";
            colCheckBox.ReadOnly = true;
            colCheckBox.Width = 30;
            // 
            // colName
            // 
            colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colName.DefaultNodeImage = null;
            colName.HeaderText = "Name";
            colName.Name = "colName";
            colName.ReadOnly = true;
            colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colDescription
            // 
            colDescription.HeaderText = "Description";
            colDescription.Name = "colDescription";
            colDescription.ReadOnly = true;
            colDescription.Resizable = DataGridViewTriState.True;
            colDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
            colDescription.Visible = false;
            // 
            // CtrlCfgCamera
            // 
            BackColor = Color.FromArgb(65, 65, 65);
            Controls.Add(tLP_01);
            Name = "CtrlCfgCamera";
            Size = new Size(500, 400);
            nContextMenu.ResumeLayout(false);
            tLP_01.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)treeGridView_devices).EndInit();
            ResumeLayout(false);
        }

        #endregion Designer
    }

    #region Tree

    /// <summary>
    /// A tree row for one device. Its checkbox can be set with or without cascading to the child
    /// rows.
    /// </summary>
    public class DeviceNode : TreeGridNodeDev, INodeCheck
    {
        private IDevice device;

        public IDevice Device { get => device; set => device = value; }

        private bool clicked = false;
        /// <summary>
        /// Must be set to true before Check is assigned if the value is to cascade to the child
        /// rows.
        /// </summary>
        public bool Clicked { get => clicked; set => clicked = value; }

        private bool check = false;

        public DeviceNode(IDevice device_in, TreeGridView owner) : base(device_in, owner)
        {
            device = device_in;
            // Adds the device's formatted address to the name text that the base constructor put
            // into the name cell.
            cellName.Value += DeviceIP.GetFormattedAddress(device as IDeviceIP);
            // Each device row starts unchecked.
            Cells[0].Value = check;
        }

        public bool Check
        {
            get => check;

            // Cascading to child cameras happens only when Clicked was set. The flag is reset
            // first, so it acts once per click and a child's own setter cannot trigger the cascade
            // again.
            set
            {
                check = value;
                Cells[0].Value = check;
                if (clicked)
                {
                    clicked = !clicked;
                    foreach (TreeGridNode node in Nodes)
                    {
                        if (node is INodeCheck netNode)
                        {
                            // A child DeviceNode would cascade only if its own Clicked flag were
                            // set.
                            netNode.Check = check;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the box without cascading to children, for syncing the parent from its children's
        /// state.
        /// </summary>
        public bool CheckOnly
        {
            get => check;
            set
            {
                check = value;
                Cells[0].Value = check;
            }
        }

        /// <summary>
        /// This only unchecks the device when none of its cameras are checked. It never checks the
        /// device when some are.
        /// </summary>
        public void CountSelected()
        {
            int count = 0;
            foreach (TreeGridNode node in Nodes)
            {
                if ((node as INodeCheck) is INodeCheck camera)
                {
                    if (camera.Check)
                        count++;
                }
            }
            // With two child cameras both unchecked, count is 0 and the box is cleared. With one
            // checked, the device box is left as it was.
            if (count == 0)
            {
                CheckOnly = false;
                Cells[0].Value = check;
            }
        }

        /// <summary>
        /// The id always comes from the device, so assignments are ignored.
        /// </summary>
        public int QuasarenId { get => device.QuasarenId; set { } }

        protected override List<TreeGridNode> CreateSubnodes()
        {
            return null;
        }
    }

    #endregion Tree
}
