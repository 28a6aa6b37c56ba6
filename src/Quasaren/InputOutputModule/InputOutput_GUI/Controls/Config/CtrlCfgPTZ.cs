/*
 * Lets a user choose which PTZ cameras an output action drives, and which PTZ function and number
 * they run, in a tree grid of devices and their cameras. Init binds the action and calls
 * SetValues. SetValues rebuilds the tree from the root device list, restores ticks and copies the
 * matching saved entries into the working list cameraPTZSettings. Ticking rows adds or removes
 * entries in that list, and the combo box and number box rewrite the function and number of every
 * entry. IsChanged compares the working list with the action's stored list by index, and Save
 * replaces the stored list with it, so an action must be bound before Save runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Common.Static;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using static Quasaren.Common.Root;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    /// <summary>
    /// The working state lives in cameraPTZSettings. The bound action's config is written only in
    /// Save, which also refreshes the action's description.
    /// </summary>
    public class CtrlCfgPTZ : UserControl, IClose, ISave
    {
        /// <summary>
        /// Null until Init or the OutputAction setter runs. IsChanged treats null as unchanged,
        /// while SetValues and Save read through this field without a check.
        /// </summary>
        private IOutputAction outputAction;
        private IContainer components;
        private TreeGridView treeGridView_devices;
        private NContextMenu nContextMenu;
        private NToolStripMenuItem expandAllToolStripMenuItem;
        private NToolStripMenuItem collapseAllToolStripMenuItem;
        private DataGridViewCheckBoxColumn colCheckBox;
        private TreeGridColumn colName;
        private NGroupBox nGroupBox_ptz;
        private Label label_ptzAction;
        private ComboBox comboBox1;
        private Label labelNumber;
        private NumericUpDown numericUpDown;
        
        /// <summary>
        /// Setting this alone does not reload the panel. Only Init also calls SetValues.
        /// </summary>
        public IOutputAction OutputAction
        {
            get
            {
                return outputAction;
            }
            set
            {
                outputAction = value;
            }
        }
        
        /// <summary>
        /// Working copy of the per-camera settings, with at most one entry per QuasarenId.
        /// SetValues fills it from the saved config, clicks and the two option controls change it,
        /// and Save copies it back.
        /// </summary>
        List<CameraPTZSettings> cameraPTZSettings = new List<CameraPTZSettings>();

        public CtrlCfgPTZ()
        {
            InitializeComponent();
            // The palette colours are applied again after InitializeComponent, in case the
            // designer styles are replaced.
            treeGridView_devices.BackgroundColor = BasePalette.GrayLight;
            if (treeGridView_devices.ColumnHeadersDefaultCellStyle != null)
            {
                treeGridView_devices.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                treeGridView_devices.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
            }
            if (treeGridView_devices.DefaultCellStyle != null)
            {
                treeGridView_devices.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                treeGridView_devices.DefaultCellStyle.ForeColor = BasePalette.TextDark;
                treeGridView_devices.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                treeGridView_devices.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
            }

            expandAllToolStripMenuItem.OffSecondColorFont = BasePalette.Silver;
            expandAllToolStripMenuItem.OnSecondColorFont = BasePalette.LightGray;
            collapseAllToolStripMenuItem.OffSecondColorFont = BasePalette.Silver;
            collapseAllToolStripMenuItem.OnSecondColorFont = BasePalette.LightGray;

            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.Gainsboro;

            // These texts come from StaticTexts and replace the English defaults set in
            // InitializeComponent.
            SetTexts();
            SetComboBox();
        }
        private void SetComboBox()
        {
            comboBox1.Items.Add(StaticTexts.text_autoscan);
            comboBox1.Items.Add(StaticTexts.text_tour);
            comboBox1.Items.Add(StaticTexts.text_pattern);
            comboBox1.Items.Add(StaticTexts.text_preset);
            // Index 0 means a new action starts on auto scan. This assignment runs before any
            // camera is ticked, so the handler changes nothing.
            comboBox1.SelectedIndex = 0;
        }
        /// <summary>
        /// Reloads the tree, the ticks, the option controls and the working list from the bound
        /// action, so OutputAction must already be set when this runs.
        /// </summary>
        private void SetValues()
        {
            // The tree is rebuilt before the ticks are restored, because the loop below finds
            // saved cameras by walking the new rows.
            RebuildDevices(Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices);
            cameraPTZSettings.Clear();
            // With no saved entries, the combo box and number box keep their current values: index
            // 0 and 1 on a fresh panel.
            if (outputAction.Config.CamPTZSettings.Count > 0)
            {
                // The panel shows one function and one number for every camera, so they are read
                // from the first saved entry only. The list was cleared above, so setting these
                // controls fires their change handlers over an empty list and leaves the saved
                // entries as they are.
                numericUpDown.Value = outputAction.Config.CamPTZSettings[0].PTZFunctionNum;
                comboBox1.SelectedIndex = SetComboboxIndex(outputAction.Config.CamPTZSettings[0].PTZFunction);

            }
            // Saved entries are copied in row order, not in their stored order. IsChanged compares
            // the two lists by index, so a different order alone counts as a change.
            foreach (TreeGridNode node in treeGridView_devices.Rows)
            {
                INodeCheck iNodeCheck = node as INodeCheck;
                if (iNodeCheck != null)
                {
                    // A saved camera that is no longer in the tree, for example because PTZ was
                    // turned off, is not copied. Saving then drops it.
                    int nodeExist = outputAction.Config.CamPTZSettings.FindIndex(CameraPTZSettings => CameraPTZSettings.QuasarenId == iNodeCheck.QuasarenId);
                    // Example: saved entries for ids A and B with only B in the tree give a
                    // working list holding just B. IsChanged then reports a change because the
                    // counts 1 and 2 differ.
                    if (nodeExist >= 0)
                    {
                        cameraPTZSettings.Add(outputAction.Config.CamPTZSettings[nodeExist]);
                        // Check is set on the node directly and does not pass through
                        // AddRemoveFromCameraPTZList, which is why the entry is added on the line
                        // above.
                        iNodeCheck.Check = true;
                    }
                }
            }
        }
        /// <summary>
        /// Called once from the constructor, before any action is bound.
        /// </summary>
        private void SetTexts()
        {
            labelNumber.Text = StaticTexts.text_number;
            collapseAllToolStripMenuItem.Text = StaticTexts.text_collapseAll;
            expandAllToolStripMenuItem.Text = StaticTexts.text_expandAll;
            label_ptzAction.Text = StaticTexts.text_ptzFunction;
            nGroupBox_ptz.Text = StaticTexts.text_ptzSettings;
        }

        /// <summary>
        /// The index order must match the order of items added in SetComboBox. An index with no
        /// match, including -1, falls back to auto scan.
        /// </summary>
        private PTZcameraFunction GetPTZFunction()
        {
            switch (comboBox1.SelectedIndex)
            {
                case 0: return PTZcameraFunction.autoscanx;
                case 1: return PTZcameraFunction.tourx;
                case 2: return PTZcameraFunction.patternx;
                case 3: return PTZcameraFunction.presetx;
                default: return PTZcameraFunction.autoscanx;
            }
        }
        /// <summary>
        /// This is the reverse of GetPTZFunction. An unknown function shows as auto scan, so the
        /// index returned is never -1.
        /// </summary>
        private int SetComboboxIndex(PTZcameraFunction _function)
        {
            // -1 is only a starting value. Every branch, the default included, assigns a value
            // from 0 to 3.
            int index = -1;
            switch (_function)
            {
                case PTZcameraFunction.autoscanx:
                    {
                        index = 0;
                        break;
                    }
                case PTZcameraFunction.tourx:
                    {
                        index = 1;
                        break;
                    }
                case PTZcameraFunction.patternx:
                    {
                        index = 2;
                        break;
                    }
                case PTZcameraFunction.presetx:
                    {
                        index = 3;
                        break;
                    }
                default:
                    {
                        index = 0;
                        break;
                    }
            }
            return index;
        }

        /// <summary>
        /// Calling this again rebuilds everything and clears the working list, so unsaved ticks and
        /// option edits are discarded.
        /// </summary>
        public void Init(IOutputAction action)
        {
            this.OutputAction = action;
            SetValues();
        }

        /// <summary>
        /// A null device list leaves the tree empty, and the lock is skipped.
        /// </summary>
        private void RebuildDevices(List<Quasaren.Common.Interfaces.Devices.IDevice> devices)
        {
            // Rows are cleared outside the locks. Nodes are cleared again inside them before the
            // devices are added.
            treeGridView_devices.Rows.Clear();
            if (devices == null)
            {
                return;
            }
            // The device list is locked while it is enumerated, so code holding the same lock
            // cannot change it meanwhile. AddDeviceNode locks the grid again, which works because
            // a lock held by the same thread can be taken again.
            lock (devices)
            {
                lock (treeGridView_devices)
                {
                    treeGridView_devices.Nodes.Clear();
                    foreach (Quasaren.Common.Interfaces.Devices.IDevice device in devices)
                    {
                        // Each device is passed with no parent node, so it becomes a top-level
                        // node of the grid.
                        AddDeviceNode(device, null);
                    }
                }
            }
        }
        /// <summary>
        /// Only cameras that are PTZ-capable and have PTZ enabled are listed. A device with none of
        /// them is not added at all.
        /// </summary>
        private void AddDeviceNode(Quasaren.Common.Interfaces.Devices.IDevice dev, TreeGridNode root)
        {
            lock (treeGridView_devices)
            {
                // The device node is built first but attached only after its PTZ cameras are
                // known.
                DeviceNode newDevice = new DeviceNode(dev, treeGridView_devices);
                foreach (Quasaren.Common.Interfaces.Devices.ICameraStream channel in dev.Channels)
                {
                    CameraNode cameraNode = new CameraNode(channel as Quasaren.Common.Interfaces.Devices.ICamera, treeGridView_devices);
                    if (cameraNode.Camera is ICameraPTZ && (cameraNode.Camera as ICameraPTZ).EnabledPtz)
                    {
                        newDevice.Nodes.Add(cameraNode);
                    }
                }

                if (newDevice.Nodes.Count > 0)
                {
                    // RebuildDevices always passes null here, so in the calls made from this class
                    // the device goes straight into the grid's root nodes.
                    if (root != null)
                    {
                        root.Nodes.Add(newDevice);
                    }
                    else
                    {
                        treeGridView_devices.Nodes.Add(newDevice);
                    }
                }
            }
        }

        /// <summary>
        /// Column 0 is the tick box. The cell still holds the old value here, so the new state is
        /// its negation.
        /// </summary>
        private void treeGridView_devices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // Every selected row is handled, but the new state is read from the clicked row
                // e.RowIndex, so all selected rows take the same state.
                foreach (TreeGridNode node in treeGridView_devices.SelectedRows)
                {
                    INodeCheck iNodeCheck = node as INodeCheck;
                    if (iNodeCheck != null)
                    {
                        // Ticking a device sets Check on the device node first, then syncs each of
                        // its cameras with the list. The continue skips the single-camera path for
                        // the device row itself.
                        DeviceNode deviceNode = node as DeviceNode;
                        if (deviceNode != null)
                        {
                            deviceNode.Clicked = true;
                            // Example: a device whose cell reads false gets Check true. Each
                            // camera under it is then passed to AddRemoveFromCameraPTZList, which
                            // decides by that camera's own Check.
                            deviceNode.Check = !(bool)treeGridView_devices.Rows[e.RowIndex].Cells[0].Value;
                            foreach (TreeGridNode cam in deviceNode.Nodes)
                            {
                                // The cast is to CameraNode, so child rows of any other type are
                                // passed over.
                                INodeCheck cameraNode = cam as CameraNode;
                                if (cameraNode != null)
                                {
                                    AddRemoveFromCameraPTZList(cameraNode);
                                }
                            }
                            continue;
                        }
                        // Example: an unticked camera cell holds false, so Check becomes true and
                        // the camera is added with the function and number shown at that moment.
                        iNodeCheck.Check = !(bool)treeGridView_devices.Rows[e.RowIndex].Cells[0].Value;
                        AddRemoveFromCameraPTZList(iNodeCheck);

                    }
                }
            }
        }

        /// <summary>
        /// The list holds at most one entry per QuasarenId. Ticking a camera twice adds nothing,
        /// and unticking a camera that is absent does nothing.
        /// </summary>
        private void AddRemoveFromCameraPTZList(INodeCheck nodeCheck)
        {
            if (nodeCheck.Check)
            {
                // Lookups match on QuasarenId only, so the function and number play no part in
                // finding an entry.
                if (!cameraPTZSettings.Exists(CameraPTZSettings => CameraPTZSettings.QuasarenId == nodeCheck.QuasarenId))
                {
                    // A new entry takes the function and number shown at that moment.
                    cameraPTZSettings.Add(new CameraPTZSettings(nodeCheck.QuasarenId, GetPTZFunction(), (int)numericUpDown.Value));
                }
            }
            else
            {
                if (cameraPTZSettings.Exists(CameraPTZSettings => CameraPTZSettings.QuasarenId == nodeCheck.QuasarenId))
                {
                    // Exists has already confirmed a match, so FindIndex cannot return -1 here.
                    cameraPTZSettings.RemoveAt(cameraPTZSettings.FindIndex(CameraPTZSettings => CameraPTZSettings.QuasarenId == nodeCheck.QuasarenId));
                }
            }
        }

        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeGridView_devices.ExpandAll();
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeGridView_devices.CollapseAll();
        }

        /// <summary>
        /// Every ticked camera follows the one selected function. Each entry is read, changed and
        /// stored back, so the update holds even if CameraPTZSettings is a value type.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < cameraPTZSettings.Count; i++)
            {
                CameraPTZSettings h = cameraPTZSettings[i];
                h.PTZFunction = GetPTZFunction();
                cameraPTZSettings[i] = h;
            }

        }

        /// <summary>
        /// The same copy-and-store pattern applies the one number to every ticked camera.
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < cameraPTZSettings.Count; i++)
            {
                CameraPTZSettings h = cameraPTZSettings[i];
                // The decimal is cast to int. The range set in InitializeComponent, from the
                // default minimum of 0 up to 10000, fits in an int, and with no decimal places
                // nothing is truncated.
                h.PTZFunctionNum = (int)numericUpDown.Value;
                cameraPTZSettings[i] = h;
            }
        }

        #region INodeControl members
        

        /// <summary>
        /// With no action bound there is nothing to compare, so no change is reported. A different
        /// count shows a change without comparing entries.
        /// </summary>
        public bool IsChanged()
        {
            if (outputAction == null)
            {
                return false;
            }
            if (outputAction.Config.CamPTZSettings.Count != cameraPTZSettings.Count)
            {
                return true;
            }
            // Each pair is compared with Equals, so the result depends on how CameraPTZSettings
            // defines equality. Two lists with the same entries in a different order count as
            // changed.
            for (int i = 0; i < cameraPTZSettings.Count; i++)
            {
                if (!cameraPTZSettings[i].Equals(outputAction.Config.CamPTZSettings[i]))
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// The stored list is replaced as a whole with the working list. The description is
        /// refreshed afterwards so it reflects the new settings.
        /// </summary>
        public bool Save()
        {
            // Clear then AddRange keeps the same list object inside the config and replaces only
            // its contents. Whether later edits to an entry reach the config depends on whether
            // CameraPTZSettings is a class or a struct.
            outputAction.Config.CamPTZSettings.Clear();
            outputAction.Config.CamPTZSettings.AddRange(cameraPTZSettings);
            outputAction.AddDescription();

            // There is no validation, so an empty working list removes every stored entry, and
            // true is returned in every case.
            return true;
        }

        /// <summary>
        /// Returns false without touching the panel or the working list.
        /// </summary>
        public bool Reset()
        {
            return false;
        }

        /// <summary>
        /// The getter builds a new, empty TreeNode on each read and the setter discards its value,
        /// so nothing is stored.
        /// </summary>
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

        #endregion

        /// <summary>
        /// Returns an empty string whatever IsChanged reports.
        /// </summary>
        public string GetInfoChange()
        {
            return "";
        }

        /// <summary>
        /// The context menu is created with the components container, so it is disposed together
        /// with that container here.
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
        /// The grid fills the space above a group box that is docked at the bottom and holds the
        /// function combo box and the number box. The grid and its columns are read-only, so ticks
        /// change only through the click handler and SetValues. The handlers are wired here, so the
        /// later SelectedIndex assignment in SetComboBox already reaches
        /// comboBox1_SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            StringFormat expandFormat = new StringFormat();
            StringFormat collapseFormat = new StringFormat();
            this.treeGridView_devices = new TreeGridView();
            this.colCheckBox = new DataGridViewCheckBoxColumn();
            this.colName = new TreeGridColumn();
            this.nContextMenu = new NContextMenu(this.components);
            this.expandAllToolStripMenuItem = new NToolStripMenuItem();
            this.collapseAllToolStripMenuItem = new NToolStripMenuItem();
            this.nGroupBox_ptz = new NGroupBox();
            this.label_ptzAction = new Label();
            this.comboBox1 = new ComboBox();
            this.labelNumber = new Label();
            this.numericUpDown = new NumericUpDown();
            ((ISupportInitialize)this.treeGridView_devices).BeginInit();
            this.nContextMenu.SuspendLayout();
            this.nGroupBox_ptz.SuspendLayout();
            ((ISupportInitialize)this.numericUpDown).BeginInit();
            this.SuspendLayout();
            // 
            // treeGridView_devices
            // 
            this.treeGridView_devices.AllowAllNodesSelection = false;
            this.treeGridView_devices.AllowUserToAddRows = false;
            this.treeGridView_devices.AllowUserToDeleteRows = false;
            this.treeGridView_devices.AllowUserToResizeRows = false;
            this.treeGridView_devices.BackgroundColor = BasePalette.GrayLight;
            this.treeGridView_devices.BorderStyle = BorderStyle.None;
            this.treeGridView_devices.BorderStyleChild = null;
            this.treeGridView_devices.BorderStyleRoot = null;
            this.treeGridView_devices.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = BasePalette.BlackLight;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            headerCellStyle.ForeColor = BasePalette.TextLight;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.treeGridView_devices.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.treeGridView_devices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView_devices.ColumnHeadersVisible = false;
            this.treeGridView_devices.Columns.AddRange(new DataGridViewColumn[] {
            this.colCheckBox,
            this.colName});
            this.treeGridView_devices.ContextMenuStrip = this.nContextMenu;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = BasePalette.GrayLight;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            defaultCellStyle.ForeColor = BasePalette.TextDark;
            defaultCellStyle.SelectionBackColor = BasePalette.extra29;
            defaultCellStyle.SelectionForeColor = BasePalette.TextDark;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.treeGridView_devices.DefaultCellStyle = defaultCellStyle;
            this.treeGridView_devices.Dock = DockStyle.Fill;
            this.treeGridView_devices.EditMode = DataGridViewEditMode.EditOnEnter;
            this.treeGridView_devices.EnableHeadersVisualStyles = false;
            this.treeGridView_devices.GridColor = Color.Black;
            this.treeGridView_devices.Location = new Point(0, 0);
            this.treeGridView_devices.Margin = new Padding(0);
            this.treeGridView_devices.Name = "treeGridView_devices";
            this.treeGridView_devices.OnDrag = false;
            this.treeGridView_devices.ReadOnly = true;
            this.treeGridView_devices.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.treeGridView_devices.RowHeadersVisible = false;
            this.treeGridView_devices.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.treeGridView_devices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView_devices.ShowFormHint = false;
            this.treeGridView_devices.Size = new Size(287, 348);
            this.treeGridView_devices.TabIndex = 9;
            this.treeGridView_devices.CellContentClick += new DataGridViewCellEventHandler(this.treeGridView_devices_CellContentClick);
            // 
            // colCheckBox
            // 
            this.colCheckBox.HeaderText = "Check";
            this.colCheckBox.Name = "colCheckBox";
            this.colCheckBox.ReadOnly = true;
            this.colCheckBox.Resizable = DataGridViewTriState.False;
            this.colCheckBox.Width = 30;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DefaultNodeImage = null;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Resizable = DataGridViewTriState.False;
            this.colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // nContextMenu
            // 
            this.nContextMenu.Items.AddRange(new ToolStripItem[] {
            this.expandAllToolStripMenuItem,
            this.collapseAllToolStripMenuItem});
            this.nContextMenu.Name = "nContextMenu1";
            this.nContextMenu.Size = new Size(135, 48);
            // 
            // expandAllToolStripMenuItem
            // 
            this.expandAllToolStripMenuItem.Border1 = Color.Black;
            this.expandAllToolStripMenuItem.Border2 = Color.White;
            this.expandAllToolStripMenuItem.BorderAngle = 110F;
            this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
            this.expandAllToolStripMenuItem.OffAngle = 110F;
            this.expandAllToolStripMenuItem.OffAngleFont = 90F;
            this.expandAllToolStripMenuItem.OffEnabledFirstColorFont = Color.Black;
            this.expandAllToolStripMenuItem.OffEnabledSecondColorFont = Color.White;
            this.expandAllToolStripMenuItem.OffEnableFirstColor = Color.DarkGray;
            this.expandAllToolStripMenuItem.OffEnableSecondColor = Color.WhiteSmoke;
            this.expandAllToolStripMenuItem.OffFirstColor = Color.Black;
            this.expandAllToolStripMenuItem.OffFirstColorFont = Color.Gray;
            this.expandAllToolStripMenuItem.OffSecondColor = Color.Black;
            this.expandAllToolStripMenuItem.OffSecondColorFont = BasePalette.Silver;
            this.expandAllToolStripMenuItem.OnAngle = 110F;
            this.expandAllToolStripMenuItem.OnAngleFont = 90F;
            this.expandAllToolStripMenuItem.OnFirstColor = Color.Black;
            this.expandAllToolStripMenuItem.OnFirstColorFont = Color.White;
            this.expandAllToolStripMenuItem.OnSecondColor = Color.FromArgb(244, 149, 43);
            this.expandAllToolStripMenuItem.OnSecondColorFont = BasePalette.LightGray;
            expandFormat.Alignment = StringAlignment.Far;
            expandFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            expandFormat.LineAlignment = StringAlignment.Center;
            expandFormat.Trimming = StringTrimming.Character;
            this.expandAllToolStripMenuItem.SF = expandFormat;
            this.expandAllToolStripMenuItem.Size = new Size(134, 22);
            this.expandAllToolStripMenuItem.StaryImagePositionX = 5;
            this.expandAllToolStripMenuItem.StaryShutCatPositionX = 120;
            this.expandAllToolStripMenuItem.StaryTextPositionX = 25;
            this.expandAllToolStripMenuItem.Text = "Expand all";
            this.expandAllToolStripMenuItem.TextOff = "Expand all";
            this.expandAllToolStripMenuItem.TextOn = "Expand all";
            this.expandAllToolStripMenuItem.Click += new EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // collapseAllToolStripMenuItem
            // 
            this.collapseAllToolStripMenuItem.Border1 = Color.Black;
            this.collapseAllToolStripMenuItem.Border2 = Color.White;
            this.collapseAllToolStripMenuItem.BorderAngle = 110F;
            this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            this.collapseAllToolStripMenuItem.OffAngle = 110F;
            this.collapseAllToolStripMenuItem.OffAngleFont = 90F;
            this.collapseAllToolStripMenuItem.OffEnabledFirstColorFont = Color.Black;
            this.collapseAllToolStripMenuItem.OffEnabledSecondColorFont = Color.White;
            this.collapseAllToolStripMenuItem.OffEnableFirstColor = Color.DarkGray;
            this.collapseAllToolStripMenuItem.OffEnableSecondColor = Color.WhiteSmoke;
            this.collapseAllToolStripMenuItem.OffFirstColor = Color.Black;
            this.collapseAllToolStripMenuItem.OffFirstColorFont = Color.Gray;
            this.collapseAllToolStripMenuItem.OffSecondColor = Color.Black;
            this.collapseAllToolStripMenuItem.OffSecondColorFont = BasePalette.Silver;
            this.collapseAllToolStripMenuItem.OnAngle = 110F;
            this.collapseAllToolStripMenuItem.OnAngleFont = 90F;
            this.collapseAllToolStripMenuItem.OnFirstColor = Color.Black;
            this.collapseAllToolStripMenuItem.OnFirstColorFont = Color.White;
            this.collapseAllToolStripMenuItem.OnSecondColor = Color.FromArgb(244, 149, 43);
            this.collapseAllToolStripMenuItem.OnSecondColorFont = BasePalette.LightGray;
            collapseFormat.Alignment = StringAlignment.Far;
            collapseFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            collapseFormat.LineAlignment = StringAlignment.Center;
            collapseFormat.Trimming = StringTrimming.Character;
            this.collapseAllToolStripMenuItem.SF = collapseFormat;
            this.collapseAllToolStripMenuItem.Size = new Size(134, 22);
            this.collapseAllToolStripMenuItem.StaryImagePositionX = 5;
            this.collapseAllToolStripMenuItem.StaryShutCatPositionX = 120;
            this.collapseAllToolStripMenuItem.StaryTextPositionX = 25;
            this.collapseAllToolStripMenuItem.Text = "Collapse all";
            this.collapseAllToolStripMenuItem.TextOff = "Collapse all";
            this.collapseAllToolStripMenuItem.TextOn = "Collapse all";
            this.collapseAllToolStripMenuItem.Click += new EventHandler(this.collapseAllToolStripMenuItem_Click);
            // 
            // nGroupBox_ptz
            // 
            this.nGroupBox_ptz.Controls.Add(this.label_ptzAction);
            this.nGroupBox_ptz.Controls.Add(this.comboBox1);
            this.nGroupBox_ptz.Controls.Add(this.labelNumber);
            this.nGroupBox_ptz.Controls.Add(this.numericUpDown);
            this.nGroupBox_ptz.Dock = DockStyle.Bottom;
            this.nGroupBox_ptz.Location = new Point(0, 348);
            this.nGroupBox_ptz.Name = "nGroupBox_ptz";
            this.nGroupBox_ptz.Padding = new Padding(0);
            this.nGroupBox_ptz.Size = new Size(287, 124);
            this.nGroupBox_ptz.TabIndex = 25;
            this.nGroupBox_ptz.TabStop = false;
            this.nGroupBox_ptz.Text = "PTZ options";
            // 
            // label_ptzAction
            // 
            this.label_ptzAction.AutoSize = true;
            this.label_ptzAction.Location = new Point(8, 30);
            this.label_ptzAction.Name = "label_ptzAction";
            this.label_ptzAction.Size = new Size(60, 13);
            this.label_ptzAction.TabIndex = 22;
            this.label_ptzAction.Text = "PTZ action";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(10, 52);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(121, 21);
            this.comboBox1.TabIndex = 21;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // labelNumber
            // 
            this.labelNumber.AutoSize = true;
            this.labelNumber.Location = new Point(196, 30);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new Size(44, 13);
            this.labelNumber.TabIndex = 14;
            this.labelNumber.Text = "Number";
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new Point(202, 52);
            this.numericUpDown.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new Size(52, 20);
            this.numericUpDown.TabIndex = 20;
            this.numericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
            // 
            // CtrlCfgPTZ
            // 
            this.BackColor = BasePalette.Graphite;
            this.Controls.Add(this.treeGridView_devices);
            this.Controls.Add(this.nGroupBox_ptz);
            this.ForeColor = BasePalette.Gainsboro;
            this.Name = "CtrlCfgPTZ";
            this.Size = new Size(287, 472);
            ((ISupportInitialize)this.treeGridView_devices).EndInit();
            this.nContextMenu.ResumeLayout(false);
            this.nGroupBox_ptz.ResumeLayout(false);
            this.nGroupBox_ptz.PerformLayout();
            ((ISupportInitialize)this.numericUpDown).EndInit();
            this.ResumeLayout(false);
        }
    }
}
