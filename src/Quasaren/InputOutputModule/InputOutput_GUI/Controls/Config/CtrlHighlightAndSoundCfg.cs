/*
 * Shows video devices and their cameras as a checkable tree plus a sound checkbox, and writes the
 * picks into an output action's config. Init stores the action and calls SetValues, which rebuilds
 * the tree from the global device list, loads the saved camera ids, drops ids not found in the
 * tree and checks the matching rows. Clicks in the check column go through CheckUncheckNode to
 * AddRemoveCameraFromList, which keeps checkedCamera and the node checks in step under
 * checkedCameraLimit. IsChanged compares checkedCamera and the sound box with the config, and Save
 * copies both back, so Init must come first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Static;
using static Quasaren.Common.Root;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Globalizator;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
	public class CtrlHighlightAndSoundCfg : UserControl, IClose, ISave
	{
		private IOutputAction outputAction;
		/// <summary>
		/// Ids of the picked cameras, in the order they were added; Save stores this order and
		/// IsChanged compares by position.
		/// </summary>
		private List<int> checkedCamera = new List<int>();
		/// <summary>
		/// Upper bound on checkedCamera.Count that the click handlers keep; with 1, a second camera
		/// can be picked only after the first is unchecked.
		/// </summary>
		private int checkedCameraLimit = 1;
		private bool isChanged;

		private IContainer components;
		private Panel panel1;
		private CheckBox checkBoxSound;
		private Label label1;
		private NContextMenu nContextMenu;
		private NToolStripMenuItem collapseAllToolStripMenuItem;
		private NToolStripMenuItem expandAllToolStripMenuItem;
		private TreeGridView treeGridView_devices;
		private DataGridViewCheckBoxColumn colCheckBox;
		private TreeGridColumn colName;
		private TreeGridTextBoxColumn colDescription;

        private string text_pickCamera = "You have to pick camera first";

        /// <summary>
        /// Set by Init; IsChanged and Save read the config through the backing field.
        /// </summary>
        public IOutputAction OutputAction { get => outputAction; set => outputAction = value; }

		public CtrlHighlightAndSoundCfg()
		{
			Globalizator.Globalizator.TranslateStrings(this, "");
			InitializeComponent();

			// These palette colours run after InitializeComponent, so they replace the fixed
			// colours the designer code assigns to the grid and its cell styles.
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

			BackColor = BasePalette.Graphite;

			// Overwrites the literal designer texts with the shared StaticTexts strings.
			SetTexts();

			// The sound panel starts hidden, but Save still writes checkBoxSound.Checked, which
			// SetValues fills from the config.
			panel1.Visible = false;
		}

		private void SetTexts()
		{
			label1.Text = StaticTexts.text_sound;
			checkBoxSound.Text = StaticTexts.text_soundOn;
			collapseAllToolStripMenuItem.Text = StaticTexts.text_collapseAll;
			expandAllToolStripMenuItem.Text = StaticTexts.text_expandAll;
		}

		/// <summary>
		/// The tree is rebuilt before the saved ids are applied, so checks are set only on nodes
		/// created for the current device list. Ids that no longer match a camera are left out of
		/// checkedCamera.
		/// </summary>
		private void SetValues()
		{
			RebuildDevices(BaseQuasarenRoot.Devices.Devices);
			checkedCamera.Clear();
			checkedCamera.AddRange(outputAction.Config.CameraIdList);
			// For example, a saved list [3, 9] where no tree row has id 9 becomes [3], so
			// IsChanged then reports a change until Save writes [3].
			checkedCamera.RemoveAll(id => !CameraExists(id));

			foreach (TreeGridNode node in treeGridView_devices.Rows)
			{
				INodeCheck nodeCamera = node as INodeCheck;
				if (nodeCamera != null && checkedCamera.Contains(nodeCamera.QuasarenId))
				{
					nodeCamera.Check = true;
				}
			}

			isChanged = false;

            // Set after the camera checks, from the same config that Save later writes this box
            // back into.
            checkBoxSound.Checked = OutputAction.Config.SoundOn;
		}

		/// <summary>
		/// Searches two levels only, top-level device nodes and their direct children, matching the
		/// shape AddDeviceNode builds; an empty tree returns false.
		/// </summary>
		private bool CameraExists(int id)
		{
			foreach (TreeGridNode devNode in treeGridView_devices.Nodes)
			{
				foreach (TreeGridNode row in devNode.Nodes)
				{
					INodeCheck cam = row as INodeCheck;
					if (cam != null && cam.QuasarenId == id)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Must be called before IsChanged or Save so that the action and the checked list are
		/// loaded.
		/// </summary>
		public void Init(IOutputAction action)
		{
			OutputAction = action;
			SetValues();
		}

		/// <summary>
		/// Locks are taken in the order device list, then tree. Any other code that takes both
		/// locks must use the same order. A null device list leaves the tree empty.
		/// </summary>
		private void RebuildDevices(List<IDevice> devices)
		{
			// Rows are cleared before the null check, so a null device list still leaves no old
			// rows behind.
			treeGridView_devices.Rows.Clear();

			if (devices != null)
			{
				lock (devices)
				{
					lock (treeGridView_devices)
					{
						treeGridView_devices.Nodes.Clear();
						foreach (var device in devices)
						{
							AddDeviceNode(device, null);
						}
					}
				}
			}
		}

		/// <summary>
		/// A node is built for every device, but only video devices are added to the tree, together
		/// with one child per camera.
		/// </summary>
		private void AddDeviceNode(IDevice dev, TreeGridNode root)
		{
			lock (treeGridView_devices)
			{
				DeviceNode devNode = new DeviceNode(dev, treeGridView_devices);
				if (devNode != null)
				{
					IDeviceVideo video = dev as IDeviceVideo;
					if (video != null)
					{
						// RebuildDevices passes null, so every video device becomes a top-level
						// node.
						if (root != null)
						{
							root.Nodes.Add(devNode);
						}
						else
						{
							treeGridView_devices.Nodes.Add(devNode);
						}

						foreach (ICamera cam in video.Cameras)
						{   //  Videos Add
							// Each camera of the video device gets a child node under its device,
							// in the order video.Cameras yields them.
							CameraNode camNode = new CameraNode(cam, treeGridView_devices);
							if (camNode != null)
							{
								devNode.Nodes.Add(camNode);
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// A click in the check column toggles the row's current check value. Once the list holds
        /// checkedCameraLimit cameras, only unchecking is allowed; any attempt to check shows the
        /// limit message instead.
        /// </summary>
        private void treeGridView_devices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is colCheckBox; a negative RowIndex is the header row, which is ignored.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0) //  Checked when clicked on 0 columns
            {
                // The requested value is the inverse of the cell's current value, so clicking a
                // checked row asks for false.
                bool value = !(bool)treeGridView_devices.Rows[e.RowIndex].Cells[0].Value;

                {
                    // Example with limit 1: list [5], clicking checked camera 5 gives value false
                    // and takes this branch; clicking unchecked camera 7 gives true and falls to
                    // the message.
                    if (checkedCamera.Count == checkedCameraLimit && value == false)
                    {
                        CheckUncheckNode(e.RowIndex, value);
                    }
                    else if (checkedCamera.Count < checkedCameraLimit)
                    {
                        CheckUncheckNode(e.RowIndex, value);
                    }
                    else
                    {
                        NMessageBox.ShowF(StaticTexts.text_max1videoCamera, StaticTexts.text_CaptionInformation);
                    }
                }
            }
        }

        /// <summary>
        /// A device row applies the new value to each of its camera children in order. With a limit
        /// of 1, checking a device that has cameras 5 and 7 adds only 5, because when 7 is reached
        /// the list is already full and 7 is not in it.
        /// </summary>
        private void CheckUncheckNode(int rowIndex, bool value)
		{
			// A device row fans the value out to its cameras; otherwise the row is treated as a
			// single camera row.
			DeviceNode dn = treeGridView_devices.Rows[rowIndex] as DeviceNode;
			if (dn != null)
			{
				foreach (TreeGridNode row in dn.Nodes)
				{
					INodeCheck camNode = (CameraNode)row;
					if (camNode != null)
					{
						AddRemoveCameraFromList(camNode.QuasarenId, value, camNode);
					}
				}
			}
			else
			{
				CameraNode cameraNode = treeGridView_devices.Rows[rowIndex] as CameraNode;
				if (cameraNode != null)
				{
					INodeCheck camNode = cameraNode;
					if (camNode != null)
					{
						AddRemoveCameraFromList(camNode.QuasarenId, value, camNode);
					}
				}
			}
		}

		/// <summary>
		/// Below the limit this adds or removes the id, never twice, and sets the node's check. At
		/// the limit it can only remove an id that is already listed, so an extra camera stays
		/// unchecked.
		/// </summary>
		private void AddRemoveCameraFromList(int QuasarenId, bool value, INodeCheck camNode)
		{
			if (checkedCamera.Count < checkedCameraLimit)
			{
				if (value)
				{
					if (!checkedCamera.Contains(QuasarenId))
					{
						checkedCamera.Add(QuasarenId);
					}
				}
				else
				{
					if (checkedCamera.Contains(QuasarenId))
					{
						checkedCamera.Remove(QuasarenId);
					}
				}

				camNode.Check = value;
			}
			else
			{
				// Example with limit 1 and list [5]: unchecking 5 removes it and clears the check,
				// while a request for 7 changes nothing.
				if (checkedCamera.Contains(QuasarenId))
				{
					checkedCamera.Remove(QuasarenId);
					camNode.Check = value;
				}
			}
		}

        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Expands only top-level device nodes; with the two-level tree this shows every camera
            // row.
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

        /// <summary>
        /// The comparison depends on order: a saved list of [3, 8] against a picked list of [8, 3]
        /// counts as a change. Returns false until Init has supplied an action.
        /// </summary>
        public bool IsChanged()
		{
			if (outputAction == null)
				return false;

			// cameras

			if (outputAction.Config.CameraIdList.Count != checkedCamera.Count)
                return true;
			// Reached only when both lists have the same length, so indexing checkedCamera stays
			// in range.
			for (int i = 0; i < outputAction.Config.CameraIdList.Count; i++)
			{
				if (outputAction.Config.CameraIdList[i] != checkedCamera[i])
					return true;
			}

			// other

			if (outputAction.Config.SoundOn != checkBoxSound.Checked)
				return true;

			// Camera ids and sound both match the config.
			return false;
		}

		/// <summary>
		/// Init must have run before this, because outputAction is used without a null check.
		/// Clearing and refilling keeps the config's own list instance rather than handing it
		/// checkedCamera, so later clicks do not change the saved config.
		/// </summary>
		public bool Save()
		{
			outputAction.Config.CameraIdList.Clear();
			outputAction.Config.CameraIdList.AddRange(checkedCamera);

            outputAction.Config.SoundOn = checkBoxSound.Checked;

			return true;
		}

        /// <summary>
        /// Does nothing and reports false; no state is restored.
        /// </summary>
        public bool Reset()
        {
            return false;
        }

        /// <summary>
        /// The getter hands out a new empty TreeNode on each call and the setter discards its
        /// value.
        /// </summary>
        public System.Windows.Forms.TreeNode Node
        {
            get
            {
                return new System.Windows.Forms.TreeNode();
            }
            set { }
        }

        /// <summary>
        /// No description of changes is built; callers always get an empty string.
        /// </summary>
        public string GetInfoChange()
        {
            return "";
        }

		/// <summary>
		/// components owns nContextMenu, which was created with it, so the menu is disposed here
		/// only on an explicit dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the read-only tree docked at the top and the sound panel docked at the bottom,
		/// attaches the collapse and expand menu, and wires CellClick as the only path that changes
		/// checks.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			StringFormat stringFormatCollapse = new StringFormat();
			StringFormat stringFormatExpand = new StringFormat();
			DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
			this.panel1 = new Panel();
			this.label1 = new Label();
			this.checkBoxSound = new CheckBox();
			this.nContextMenu = new NContextMenu(this.components);
			this.collapseAllToolStripMenuItem = new NToolStripMenuItem();
			this.expandAllToolStripMenuItem = new NToolStripMenuItem();
			this.treeGridView_devices = new TreeGridView();
			this.colCheckBox = new DataGridViewCheckBoxColumn();
			this.colName = new TreeGridColumn();
			this.colDescription = new TreeGridTextBoxColumn();
			this.panel1.SuspendLayout();
			this.nContextMenu.SuspendLayout();
			((ISupportInitialize)(this.treeGridView_devices)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = Color.FromArgb(65, 65, 65);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.checkBoxSound);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 287);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(508, 73);
			this.panel1.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(57, 17);
			this.label1.Name = "label1";
			this.label1.Size = new Size(38, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Sound";
			// 
			// checkBoxSound
			// 
			this.checkBoxSound.AutoSize = true;
			this.checkBoxSound.Location = new Point(60, 47);
			this.checkBoxSound.Name = "checkBoxSound";
			this.checkBoxSound.Size = new Size(40, 17);
			this.checkBoxSound.TabIndex = 2;
			this.checkBoxSound.Text = "On";
			this.checkBoxSound.UseVisualStyleBackColor = true;
			// 
			// nContextMenu
			// 
			this.nContextMenu.Items.AddRange(new ToolStripItem[] {
				this.collapseAllToolStripMenuItem,
				this.expandAllToolStripMenuItem});
			this.nContextMenu.Name = "nContextMenu1";
			this.nContextMenu.Size = new Size(135, 48);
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
			this.collapseAllToolStripMenuItem.OffSecondColorFont = Color.FromArgb(192, 192, 192);
			this.collapseAllToolStripMenuItem.OnAngle = 110F;
			this.collapseAllToolStripMenuItem.OnAngleFont = 90F;
			this.collapseAllToolStripMenuItem.OnFirstColor = Color.Black;
			this.collapseAllToolStripMenuItem.OnFirstColorFont = Color.White;
			this.collapseAllToolStripMenuItem.OnSecondColor = Color.FromArgb(244, 149, 43);
			this.collapseAllToolStripMenuItem.OnSecondColorFont = Color.FromArgb(211, 211, 211);
			stringFormatCollapse.Alignment = StringAlignment.Far;
			stringFormatCollapse.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			stringFormatCollapse.LineAlignment = StringAlignment.Center;
			stringFormatCollapse.Trimming = StringTrimming.Character;
			this.collapseAllToolStripMenuItem.SF = stringFormatCollapse;
			this.collapseAllToolStripMenuItem.Size = new Size(134, 22);
			this.collapseAllToolStripMenuItem.StaryImagePositionX = 5;
			this.collapseAllToolStripMenuItem.StaryShutCatPositionX = 120;
			this.collapseAllToolStripMenuItem.StaryTextPositionX = 25;
			this.collapseAllToolStripMenuItem.Text = "Collapse all";
			this.collapseAllToolStripMenuItem.TextOff = "Collapse all";
			this.collapseAllToolStripMenuItem.TextOn = "Collapse all";
			this.collapseAllToolStripMenuItem.Click += new EventHandler(this.collapseAllToolStripMenuItem_Click);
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
			this.expandAllToolStripMenuItem.OffSecondColorFont = Color.FromArgb(192, 192, 192);
			this.expandAllToolStripMenuItem.OnAngle = 110F;
			this.expandAllToolStripMenuItem.OnAngleFont = 90F;
			this.expandAllToolStripMenuItem.OnFirstColor = Color.Black;
			this.expandAllToolStripMenuItem.OnFirstColorFont = Color.White;
			this.expandAllToolStripMenuItem.OnSecondColor = Color.FromArgb(244, 149, 43);
			this.expandAllToolStripMenuItem.OnSecondColorFont = Color.FromArgb(211, 211, 211);
			stringFormatExpand.Alignment = StringAlignment.Far;
			stringFormatExpand.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			stringFormatExpand.LineAlignment = StringAlignment.Center;
			stringFormatExpand.Trimming = StringTrimming.Character;
			this.expandAllToolStripMenuItem.SF = stringFormatExpand;
			this.expandAllToolStripMenuItem.Size = new Size(134, 22);
			this.expandAllToolStripMenuItem.StaryImagePositionX = 5;
			this.expandAllToolStripMenuItem.StaryShutCatPositionX = 120;
			this.expandAllToolStripMenuItem.StaryTextPositionX = 25;
			this.expandAllToolStripMenuItem.Text = "Expand all";
			this.expandAllToolStripMenuItem.TextOff = "Expand all";
			this.expandAllToolStripMenuItem.TextOn = "Expand all";
			this.expandAllToolStripMenuItem.Click += new EventHandler(this.expandAllToolStripMenuItem_Click);
			// 
			// treeGridView_devices
			// 
			this.treeGridView_devices.AllowAllNodesSelection = false;
			this.treeGridView_devices.AllowSelectObjectInApp = true;
			this.treeGridView_devices.AllowUserToAddRows = false;
			this.treeGridView_devices.AllowUserToDeleteRows = false;
			this.treeGridView_devices.AllowUserToResizeRows = false;
			this.treeGridView_devices.BackgroundColor = Color.FromArgb(230, 230, 230);
			this.treeGridView_devices.BorderStyle = BorderStyle.None;
			this.treeGridView_devices.BorderStyleChild = null;
			this.treeGridView_devices.BorderStyleRoot = null;
			this.treeGridView_devices.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			headerCellStyle.BackColor = Color.FromArgb(40, 40, 40);
			headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			headerCellStyle.ForeColor = Color.FromArgb(215, 215, 215);
			headerCellStyle.SelectionBackColor = SystemColors.Highlight;
			headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
			headerCellStyle.WrapMode = DataGridViewTriState.True;
			this.treeGridView_devices.ColumnHeadersDefaultCellStyle = headerCellStyle;
			this.treeGridView_devices.ColumnHeadersVisible = false;
			this.treeGridView_devices.Columns.AddRange(new DataGridViewColumn[] {
				this.colCheckBox,
				this.colName,
				this.colDescription});
			this.treeGridView_devices.ContextMenuStrip = this.nContextMenu;
			defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			defaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
			defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			defaultCellStyle.ForeColor = Color.FromArgb(50, 50, 50);
			defaultCellStyle.SelectionBackColor = Color.FromArgb(190, 190, 190);
			defaultCellStyle.SelectionForeColor = Color.FromArgb(50, 50, 50);
			defaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.treeGridView_devices.DefaultCellStyle = defaultCellStyle;
			this.treeGridView_devices.Dock = DockStyle.Top;
			this.treeGridView_devices.EditMode = DataGridViewEditMode.EditOnEnter;
			this.treeGridView_devices.EnableHeadersVisualStyles = false;
			this.treeGridView_devices.GridColor = Color.Black;
			this.treeGridView_devices.Location = new Point(0, 0);
			this.treeGridView_devices.MultiSelect = false;
			this.treeGridView_devices.Name = "treeGridView_devices";
			this.treeGridView_devices.OnDrag = false;
			this.treeGridView_devices.ReadOnly = true;
			this.treeGridView_devices.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			this.treeGridView_devices.RowHeadersVisible = false;
			this.treeGridView_devices.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.treeGridView_devices.ScrollBars = ScrollBars.Vertical;
			this.treeGridView_devices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.treeGridView_devices.ShowFormHint = false;
			this.treeGridView_devices.Size = new Size(508, 292);
			this.treeGridView_devices.TabIndex = 16;
			this.treeGridView_devices.CellClick += new DataGridViewCellEventHandler(this.treeGridView_devices_CellClick);
			// 
			// colCheckBox
			// 
			this.colCheckBox.HeaderText = "Check";
			this.colCheckBox.Name = "colCheckBox";
			this.colCheckBox.ReadOnly = true;
			this.colCheckBox.Width = 30;
			// 
			// colName
			// 
			this.colName.DefaultNodeImage = null;
			this.colName.HeaderText = "Name";
			this.colName.Name = "colName";
			this.colName.ReadOnly = true;
			this.colName.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colName.Width = 800;
			// 
			// colDescription
			// 
			this.colDescription.HeaderText = "Description";
			this.colDescription.MinimumWidth = 2;
			this.colDescription.Name = "colDescription";
			this.colDescription.ReadOnly = true;
			this.colDescription.Resizable = DataGridViewTriState.True;
			this.colDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colDescription.Width = 2;
			// 
			// CtrlHighlightAndSoundCfg
			// 
			this.Controls.Add(this.treeGridView_devices);
			this.Controls.Add(this.panel1);
			this.Name = "CtrlHighlightAndSoundCfg";
			this.Size = new Size(508, 360);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.nContextMenu.ResumeLayout(false);
			((ISupportInitialize)(this.treeGridView_devices)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
