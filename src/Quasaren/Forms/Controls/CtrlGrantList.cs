/*
 * Shows the current group's grant categories as a two-level tree grid, and lets the user switch
 * single grants on or off by clicking the State cell. The constructor runs the designer setup and
 * then copies the column indexes into DGVColumns, which BuildGrantNodes reads when it fills cells.
 * On load, UpdateNodes clears the grid and rebuilds it from
 * BaseQuasarenRoot.UserManager.CurrentGroup; CellClick flips a Grant's HaveGrant and rebuilds
 * again. treeGridView1_SelectionChanged hands off to OnSelectionRowChanged, which detaches the
 * grant menu, stores the selected row for the Play and Stop items, and publishes camera or device
 * rows to Root.SelectedObject.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Enums;
using static Quasaren.Common.Root;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

namespace Quasaren.Forms.Controls
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Grant List Control
    /// </summary>
    public class CtrlGrantList : UserControl
    {
        #region Init

        public event ObjectSelectedEventHandler ObjectSelectedChanged;
        private bool bCameraAttached = false;

        protected NContextMenu contextMenuColumns = new NContextMenu();

        /// <summary>
        /// The Quasaren object that have to be selected (show information)
        /// </summary>
        protected QuasarenObject selectedObject = null;

        /// <summary>
        /// The Quasaren object that have to be selected (show information)
        /// </summary>
        public QuasarenObject SelectedObject
        {
            get { return selectedObject; }
            // Every assignment raises ObjectSelectedChanged, even when the value is unchanged or
            // null.
            set
            {
                // The field is stored before the event is raised, so handlers that read
                // SelectedObject already see the new value.
                selectedObject = value;
                OnSelectedChanged(new ObjectSelectedEventArgs(selectedObject));
            }
        }

        /// <summary>
        /// The selected Node in the list
        /// </summary>
        private TreeGridNode selectedNode = null;

        /// <summary>
        /// The selected Node in the list
        /// </summary>
        protected TreeGridNode SelectedNode
        {
            get { return selectedNode; }
        }
        
        /// <summary>
        /// Adds one root row per category and one child row per grant beneath it. A null argument
        /// adds nothing. Rows are appended to whatever is already in the grid.
        /// </summary>
        public virtual void BuildGrantNodes(GrantsCategories grantCategories)
        {
            if (grantCategories != null)
            {
                foreach (Grants grant in grantCategories.GrantCollection)
                {
                    TreeGridNodeGrantsCategory grantRootNode = new TreeGridNodeGrantsCategory(grant, this.treeGridView1);
                    grantRootNode.Cells[DGVColumns.GrantsName].Value = grant.Category;
                    grantRootNode.Cells[DGVColumns.GrantsDescription].Value = grant.Description;

                    // A category with an empty GrantsList still gets a root row, just with no
                    // children.
                    foreach (Grant g in grant.GrantsList)
                    {
                        // Each grant row keeps its Grant object, and treeGridView1_CellClick later
                        // reads it back to toggle HaveGrant.
                        TreeGridNodeGrant gn = new TreeGridNodeGrant(g, this.treeGridView1);

                        gn.Cells[DGVColumns.GrantName].Value = g.Name;
                        // Grant rows use the GrantsDescription index, which the constructor sets
                        // to the same column as GrantDescription (colDescription), so both row
                        // kinds share that column.
                        gn.Cells[DGVColumns.GrantsDescription].Value = g.Description;

                        // The state cell receives the strings "true" or "false", not a bool. The
                        // state column is a TreeGridImagesColumn and reads this value.
                        if (g.HaveGrant)
                        {
                            gn.Cells[DGVColumns.GrantState].Value = "true";
                        }
                        else
                        {
                            gn.Cells[DGVColumns.GrantState].Value = "false";
                        }

                        grantRootNode.Nodes.Add(gn);
                    }

                    // Each category row is added to the grid only after all its grant children are
                    // attached.
                    this.treeGridView1.Nodes.Add(grantRootNode);
                }
            }
        }

        public virtual void UpdateNodes()
        {
            // Clearing first keeps repeated calls from stacking duplicate category rows.
            // BuildGrantNodes only appends.
            treeGridView1.Nodes.Clear();
            // If CurrentGroup is null, this member access throws before BuildGrantNodes runs;
            // BuildGrantNodes only guards against a null GrantsCategories.
            BuildGrantNodes(BaseQuasarenRoot.UserManager.CurrentGroup.GrantsCategories);
        }

        /// <summary>
        /// Walks every descendant that has children but changes nothing on any node.
        /// </summary>
        public virtual void UpdateNode(TreeGridNode node)
        {
            foreach (TreeGridNode childNode in node.Nodes)
            {
                // Only nodes with children are walked into, so a category's grant rows are reached
                // but never recursed into.
                if (childNode.Nodes != null)
                    if (childNode.Nodes.Count > 0)
                        UpdateNode(childNode);
            }
        }

        #endregion

        #region Event methods

        /// <summary>
        /// Listeners receive this control as the sender.
        /// </summary>
        protected virtual void OnSelectedChanged(ObjectSelectedEventArgs e)
        {
            // The null check skips raising when there are no subscribers.
            if (ObjectSelectedChanged != null)
                ObjectSelectedChanged(this, e);
        }

        protected virtual void OnCameraNodeAdded(AddedEventArgs e)
        {
        }

        protected virtual void OnDeviceNodeAdded(AddedEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
      
        public CtrlGrantList()
        {
            // InitializeComponent must run first, because the column Index values read below are
            // assigned only when Columns.AddRange adds the columns to the grid.
            InitializeComponent();

            // These palette colors are the same values InitializeComponent already assigns to each
            // item.
            menuItemExpandAll.OffSecondColorFont = BasePalette.Silver;
            menuItemExpandAll.OnSecondColorFont = BasePalette.LightGray;

            menuItemCollapseAll.OffSecondColorFont = BasePalette.Silver;
            menuItemCollapseAll.OnSecondColorFont = BasePalette.LightGray;

            menuItemColumns.OffSecondColorFont = BasePalette.Silver;
            menuItemColumns.OnSecondColorFont = BasePalette.LightGray;

            menuItemCameraPlay.OffSecondColorFont = BasePalette.Silver;
            menuItemCameraPlay.OnSecondColorFont = BasePalette.LightGray;

            menuItemCameraStop.OffSecondColorFont = BasePalette.Silver;
            menuItemCameraStop.OnSecondColorFont = BasePalette.LightGray;

            nToolStripMenuItem_extern.OffSecondColorFont = BasePalette.Silver;
            nToolStripMenuItem_extern.OnSecondColorFont = BasePalette.LightGray;

            // DGVColumns is written here from the designer column indexes. BuildGrantNodes depends
            // on these values, so this must run before the first UpdateNodes call. Category and
            // grant rows share the name and description columns.
            DGVColumns.GrantDescription = colDescription.Index;
            // With the designer order colName, colDescription, colState, this gives GrantName =
            // GrantsName = 0, GrantDescription = GrantsDescription = 1 and GrantState = 2.
            DGVColumns.GrantName = colName.Index;
            DGVColumns.GrantState = colState.Index;

            DGVColumns.GrantsName = colName.Index;
            DGVColumns.GrantsDescription = colDescription.Index;
        }

        /// <summary>
        /// Only a camera row can start a drag, and it offers a link effect carrying the camera.
        /// </summary>
        private void treeGridView1_DragBegin(object sender, DragEventArgs e)
        {
            if (treeGridView1.SelectedRows != null && treeGridView1.SelectedRows.Count > 0)
            {
                // MultiSelect is false, so index 0 is the only selected row; the as-cast gives
                // null for category and grant rows.
                TreeGridNodeCamera nc = treeGridView1.SelectedRows[0] as TreeGridNodeCamera;
                if (nc != null)
                {
                    DoDragDrop(new CameraDragBox(nc.Camera), DragDropEffects.Link);
                }
            }
        }

        /// <summary>
        /// Each call appends another separator and the grant items. Pair every call with
        /// DetachGrantMenu so separators do not pile up.
        /// </summary>
        protected void AttachGrantMenu()
        {
            this.nContextMenu1.Items.Add(new NToolStripSeparator());
            // The items come from nContextMenuGrant, which is not the ContextMenuStrip of any
            // control here; this call is how they reach the visible menu.
            this.nContextMenu1.Items.AddRange(this.nContextMenuGrant.Items);
        }

        /// <summary>
        /// Reverses AttachGrantMenu. It removes the grant items, then removes one trailing
        /// separator. If it runs without a prior attach and the menu happens to end in a separator,
        /// that separator is removed as well.
        /// </summary>
        protected void DetachGrantMenu()
        {
            foreach (ToolStripItem tsi in this.nContextMenuGrant.Items)
                this.nContextMenu1.Items.Remove(tsi);
            // Example: the four designer items, plus a separator and three grant items, make
            // eight. Removing the three grant items leaves five, the last is a separator, and
            // removing it brings the menu back to four.
            int count = this.nContextMenu1.Items.Count;
            if ((count > 0) && (this.nContextMenu1.Items[count - 1] is NToolStripSeparator))
                this.nContextMenu1.Items.RemoveAt(count - 1);
        }

        /// <summary>
        /// Always detaches the grant menu first, then records the selected row. Only camera and
        /// device rows set Root.SelectedObject and return Success. Every other row, including grant
        /// rows, returns NotSupported and leaves Root.SelectedObject as it was. The caller must
        /// ensure at least one row is selected.
        /// </summary>
        protected virtual ReturnCode OnSelectionRowChanged()
        {
            ReturnCode ret = ReturnCode.NotSupported;
            DetachGrantMenu();
            // The row is stored before the type tests, so SelectedNode also follows category and
            // grant rows; the Play and Stop handlers then find no camera and do nothing.
            this.selectedNode = this.treeGridView1.SelectedRows[0] as TreeGridNode;

            if (this.treeGridView1.SelectedRows[0] is TreeGridNodeCamera)
            {
                TreeGridNodeCamera nd = (TreeGridNodeCamera)this.treeGridView1.SelectedRows[0];

                // This writes the static Root.SelectedObject, not this control's SelectedObject
                // property, so ObjectSelectedChanged is not raised here.
                Root.SelectedObject = (nd.Camera as QuasarenObject);
                ret = ReturnCode.Success;
            }
            else if (this.treeGridView1.SelectedRows[0] is TreeGridNodeDeviceIP)
            {
                TreeGridNodeDeviceIP nd = (TreeGridNodeDeviceIP)this.treeGridView1.SelectedRows[0];

                Root.SelectedObject = (nd.Device as QuasarenObject);
                ret = ReturnCode.Success;
            }
            // The return value is discarded by treeGridView1_SelectionChanged; only overrides or
            // other callers can use it.
            return ret;
        }

        /// <summary>
        /// Selection handling is skipped while Root.NPropertyGrid is null. Exceptions from
        /// OnSelectionRowChanged are swallowed.
        /// </summary>
        private void treeGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (this.treeGridView1.SelectedRows != null)
                if (this.treeGridView1.SelectedRows.Count > 0)
                {
                    // Returning here leaves selectedNode and the context menu as they were from
                    // the previous selection.
                    if (Root.NPropertyGrid == null)
                        return;

                    try
                    {
                        OnSelectionRowChanged();
                    }
                    catch { }
                }
        }

        private void treeGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
            }
        }

        private void menuItemExpandAll_Click(object sender, EventArgs e)
        {
            // Only top-level rows are expanded. That covers the whole tree as BuildGrantNodes
            // builds it, because grant rows have no children.
            foreach (TreeGridNode gn in treeGridView1.Nodes)
                gn.Expand();
        }

        private void menuItemCollapseAll_Click(object sender, EventArgs e)
        {
            foreach (TreeGridNode gn in treeGridView1.Nodes)
                gn.Collapse();
        }

        /// <summary>
        /// Acts on the row stored by the last selection change, not on the row under the mouse.
        /// Nothing happens unless that row is a camera.
        /// </summary>
        private void menuItemCameraPlay_Click(object sender, EventArgs e)
        {
            // selectedNode is null until the first selection change, and then the as-cast gives
            // null as well.
            TreeGridNodeCamera nc = this.SelectedNode as TreeGridNodeCamera;
            if (nc != null)
            {
                // The Camera is not null-checked; any exception from PlayLive leaves this handler
                // unhandled.
                nc.Camera.PlayLive();
            }
        }

        private void menuItemCameraStop_Click(object sender, EventArgs e)
        {
            TreeGridNodeCamera nc = this.SelectedNode as TreeGridNodeCamera;
            if (nc != null)
            {
                nc.Camera.StopLive();
            }
        }

        private void treeGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void nToolStripMenuItem_extern_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed when it closes.
            using (var externProperties = new Quasaren.Forms.Devices.Forms.ExternProperties(3))
            {
                // The dialog is shown without an owner, and its result is ignored.
                externProperties.ShowDialog();
            }
        }

        private void treeGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Toggles the clicked grant's HaveGrant flag only when the click lands on a
        /// TreeGridNodeGrant row in the state column. Category rows and other columns are ignored.
        /// Any exception is swallowed, so a failed toggle leaves the grid unchanged with no
        /// message.
        /// </summary>
        private void treeGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the column header gives RowIndex -1; Rows[-1] throws, and the catch
                // below swallows it, so header clicks do nothing.
                if (this.treeGridView1.Rows[e.RowIndex] is TreeGridNodeGrant)
                {
                    // DGVColumns.GrantState holds the colState index, 2 with the designer order,
                    // so only State cell clicks toggle a grant.
                    if (e.ColumnIndex == DGVColumns.GrantState)
                    {
                        // The change goes straight into the Grant object held by the row; nothing
                        // here saves it anywhere else.
                        if (((TreeGridNodeGrant)this.treeGridView1.Rows[e.RowIndex]).Grant.HaveGrant)
                        {
                            ((TreeGridNodeGrant)this.treeGridView1.Rows[e.RowIndex]).Grant.HaveGrant = false;
                        }
                        else
                        {
                            ((TreeGridNodeGrant)this.treeGridView1.Rows[e.RowIndex]).Grant.HaveGrant = true;
                        }
                        // The whole tree is rebuilt from the current group after every toggle, so
                        // the state cell always reflects the Grant object, and expanded or
                        // collapsed states are lost.
                        this.UpdateNodes();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The tree is filled when the control loads, so CurrentGroup must be available by then.
        /// </summary>
        private void CtrlGrantList_Load(object sender, EventArgs e)
        {
            // Unlike the cell-click handler, exceptions here are not caught.
            UpdateNodes();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns both context menus, because they were created with this.components,
            // so they are disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of Columns.AddRange fixes the column indexes that the constructor copies into
        /// DGVColumns; reordering it changes which cell holds name, description and state.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat5 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat6 = new System.Drawing.StringFormat();
            this.treeGridView1 = new TreeGridView();
            this.colName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.colDescription = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            this.colState = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridImagesColumn();
            this.nContextMenu1 = new NContextMenu(this.components);
            this.menuItemExpandAll = new NToolStripMenuItem();
            this.menuItemCollapseAll = new NToolStripMenuItem();
            this.nToolStripSeparator1 = new NToolStripSeparator();
            this.menuItemColumns = new NToolStripMenuItem();
            this.nContextMenuGrant = new NContextMenu(this.components);
            this.menuItemCameraPlay = new NToolStripMenuItem();
            this.menuItemCameraStop = new NToolStripMenuItem();
            this.nToolStripMenuItem_extern = new NToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).BeginInit();
            this.nContextMenu1.SuspendLayout();
            this.nContextMenuGrant.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeGridView1
            // 
            this.treeGridView1.AllowUserToAddRows = false;
            this.treeGridView1.AllowUserToDeleteRows = false;
            this.treeGridView1.AllowUserToOrderColumns = true;
            this.treeGridView1.AllowUserToResizeRows = false;
            this.treeGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.treeGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.treeGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colDescription,
            this.colState});
            this.treeGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.treeGridView1.GridColor = System.Drawing.SystemColors.ActiveBorder;
            this.treeGridView1.Location = new System.Drawing.Point(0, 0);
            this.treeGridView1.MultiSelect = false;
            this.treeGridView1.Name = "treeGridView1";
            this.treeGridView1.RowHeadersVisible = false;
            this.treeGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.treeGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView1.Size = new System.Drawing.Size(650, 398);
            this.treeGridView1.TabIndex = 0;
            this.treeGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeGridView1_MouseDown);
            this.treeGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView1_RowEnter);
            this.treeGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView1_CellClick);
            this.treeGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView1_CellContentClick);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colName.DefaultNodeImage = null;
            this.colName.Frozen = true;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 141;
            // 
            // colDescription
            // 
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colState
            // 
            this.colState.HeaderText = "State";
            this.colState.Name = "colState";
            this.colState.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemExpandAll,
            this.menuItemCollapseAll,
            this.nToolStripSeparator1,
            this.menuItemColumns});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(140, 76);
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
            this.menuItemExpandAll.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.menuItemExpandAll.OnAngle = 110F;
            this.menuItemExpandAll.OnAngleFont = 90F;
            this.menuItemExpandAll.OnFirstColor = System.Drawing.Color.Black;
            this.menuItemExpandAll.OnFirstColorFont = System.Drawing.Color.White;
            this.menuItemExpandAll.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.menuItemExpandAll.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.menuItemExpandAll.SF = stringFormat1;
            this.menuItemExpandAll.Size = new System.Drawing.Size(139, 22);
            this.menuItemExpandAll.StaryImagePositionX = 5;
            this.menuItemExpandAll.StaryShutCatPositionX = 120;
            this.menuItemExpandAll.StaryTextPositionX = 25;
            this.menuItemExpandAll.Text = "Expand All";
            this.menuItemExpandAll.TextOff = "Expand All";
            this.menuItemExpandAll.TextOn = "Expand All";
            this.menuItemExpandAll.Click += new System.EventHandler(this.menuItemExpandAll_Click);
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
            this.menuItemCollapseAll.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.menuItemCollapseAll.OnAngle = 110F;
            this.menuItemCollapseAll.OnAngleFont = 90F;
            this.menuItemCollapseAll.OnFirstColor = System.Drawing.Color.Black;
            this.menuItemCollapseAll.OnFirstColorFont = System.Drawing.Color.White;
            this.menuItemCollapseAll.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.menuItemCollapseAll.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.menuItemCollapseAll.SF = stringFormat2;
            this.menuItemCollapseAll.Size = new System.Drawing.Size(139, 22);
            this.menuItemCollapseAll.StaryImagePositionX = 5;
            this.menuItemCollapseAll.StaryShutCatPositionX = 120;
            this.menuItemCollapseAll.StaryTextPositionX = 25;
            this.menuItemCollapseAll.Text = "Collapse All";
            this.menuItemCollapseAll.TextOff = "Collapse All";
            this.menuItemCollapseAll.TextOn = "Collapse All";
            this.menuItemCollapseAll.Click += new System.EventHandler(this.menuItemCollapseAll_Click);
            // 
            // nToolStripSeparator1
            // 
            this.nToolStripSeparator1.BackColor = System.Drawing.Color.Black;
            this.nToolStripSeparator1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.nToolStripSeparator1.Name = "nToolStripSeparator1";
            this.nToolStripSeparator1.Size = new System.Drawing.Size(136, 6);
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
            this.menuItemColumns.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.menuItemColumns.OnAngle = 110F;
            this.menuItemColumns.OnAngleFont = 90F;
            this.menuItemColumns.OnFirstColor = System.Drawing.Color.Black;
            this.menuItemColumns.OnFirstColorFont = System.Drawing.Color.White;
            this.menuItemColumns.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.menuItemColumns.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat3.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.menuItemColumns.SF = stringFormat3;
            this.menuItemColumns.Size = new System.Drawing.Size(139, 22);
            this.menuItemColumns.StaryImagePositionX = 5;
            this.menuItemColumns.StaryShutCatPositionX = 120;
            this.menuItemColumns.StaryTextPositionX = 25;
            this.menuItemColumns.Text = "Columns";
            this.menuItemColumns.TextOff = "Columns";
            this.menuItemColumns.TextOn = "Columns";
            // 
            // nContextMenuGrant
            // 
            this.nContextMenuGrant.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCameraPlay,
            this.menuItemCameraStop,
            this.nToolStripMenuItem_extern});
            this.nContextMenuGrant.Name = "nContextMenu1";
            this.nContextMenuGrant.Size = new System.Drawing.Size(118, 70);
            // 
            // menuItemCameraPlay
            // 
            this.menuItemCameraPlay.Border1 = System.Drawing.Color.Black;
            this.menuItemCameraPlay.Border2 = System.Drawing.Color.White;
            this.menuItemCameraPlay.BorderAngle = 110F;
            this.menuItemCameraPlay.Name = "menuItemCameraPlay";
            this.menuItemCameraPlay.OffAngle = 110F;
            this.menuItemCameraPlay.OffAngleFont = 90F;
            this.menuItemCameraPlay.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.menuItemCameraPlay.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.menuItemCameraPlay.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.menuItemCameraPlay.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.menuItemCameraPlay.OffFirstColor = System.Drawing.Color.Black;
            this.menuItemCameraPlay.OffFirstColorFont = System.Drawing.Color.Gray;
            this.menuItemCameraPlay.OffSecondColor = System.Drawing.Color.Black;
            this.menuItemCameraPlay.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.menuItemCameraPlay.OnAngle = 110F;
            this.menuItemCameraPlay.OnAngleFont = 90F;
            this.menuItemCameraPlay.OnFirstColor = System.Drawing.Color.Black;
            this.menuItemCameraPlay.OnFirstColorFont = System.Drawing.Color.White;
            this.menuItemCameraPlay.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.menuItemCameraPlay.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat4.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
            this.menuItemCameraPlay.SF = stringFormat4;
            this.menuItemCameraPlay.Size = new System.Drawing.Size(117, 22);
            this.menuItemCameraPlay.StaryImagePositionX = 5;
            this.menuItemCameraPlay.StaryShutCatPositionX = 120;
            this.menuItemCameraPlay.StaryTextPositionX = 25;
            this.menuItemCameraPlay.Text = "Play";
            this.menuItemCameraPlay.TextOff = "Play";
            this.menuItemCameraPlay.TextOn = "Play";
            this.menuItemCameraPlay.Click += new System.EventHandler(this.menuItemCameraPlay_Click);
            // 
            // menuItemCameraStop
            // 
            this.menuItemCameraStop.Border1 = System.Drawing.Color.Black;
            this.menuItemCameraStop.Border2 = System.Drawing.Color.White;
            this.menuItemCameraStop.BorderAngle = 110F;
            this.menuItemCameraStop.Name = "menuItemCameraStop";
            this.menuItemCameraStop.OffAngle = 110F;
            this.menuItemCameraStop.OffAngleFont = 90F;
            this.menuItemCameraStop.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.menuItemCameraStop.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.menuItemCameraStop.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.menuItemCameraStop.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.menuItemCameraStop.OffFirstColor = System.Drawing.Color.Black;
            this.menuItemCameraStop.OffFirstColorFont = System.Drawing.Color.Gray;
            this.menuItemCameraStop.OffSecondColor = System.Drawing.Color.Black;
            this.menuItemCameraStop.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.menuItemCameraStop.OnAngle = 110F;
            this.menuItemCameraStop.OnAngleFont = 90F;
            this.menuItemCameraStop.OnFirstColor = System.Drawing.Color.Black;
            this.menuItemCameraStop.OnFirstColorFont = System.Drawing.Color.White;
            this.menuItemCameraStop.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.menuItemCameraStop.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat5.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat5.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat5.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat5.Trimming = System.Drawing.StringTrimming.Character;
            this.menuItemCameraStop.SF = stringFormat5;
            this.menuItemCameraStop.Size = new System.Drawing.Size(117, 22);
            this.menuItemCameraStop.StaryImagePositionX = 5;
            this.menuItemCameraStop.StaryShutCatPositionX = 120;
            this.menuItemCameraStop.StaryTextPositionX = 25;
            this.menuItemCameraStop.Text = "Stop";
            this.menuItemCameraStop.TextOff = "Stop";
            this.menuItemCameraStop.TextOn = "Stop";
            this.menuItemCameraStop.Click += new System.EventHandler(this.menuItemCameraStop_Click);
            // 
            // nToolStripMenuItem_extern
            // 
            this.nToolStripMenuItem_extern.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_extern.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_extern.BorderAngle = 110F;
            this.nToolStripMenuItem_extern.Name = "nToolStripMenuItem_extern";
            this.nToolStripMenuItem_extern.OffAngle = 110F;
            this.nToolStripMenuItem_extern.OffAngleFont = 90F;
            this.nToolStripMenuItem_extern.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_extern.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_extern.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_extern.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_extern.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_extern.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_extern.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_extern.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_extern.OnAngle = 110F;
            this.nToolStripMenuItem_extern.OnAngleFont = 90F;
            this.nToolStripMenuItem_extern.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_extern.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_extern.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_extern.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat6.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat6.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat6.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat6.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_extern.SF = stringFormat6;
            this.nToolStripMenuItem_extern.Size = new System.Drawing.Size(117, 22);
            this.nToolStripMenuItem_extern.StaryImagePositionX = 5;
            this.nToolStripMenuItem_extern.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_extern.StaryTextPositionX = 25;
            this.nToolStripMenuItem_extern.Text = "Extern";
            this.nToolStripMenuItem_extern.TextOff = "Extern";
            this.nToolStripMenuItem_extern.TextOn = "Extern";
            this.nToolStripMenuItem_extern.Click += new System.EventHandler(this.nToolStripMenuItem_extern_Click);
            // 
            // CtrlGrantList
            // 
            this.AllowDrop = true;
            this.ContextMenuStrip = this.nContextMenu1;
            this.Controls.Add(this.treeGridView1);
            this.Name = "CtrlGrantList";
            this.Size = new System.Drawing.Size(650, 398);
            this.Load += new System.EventHandler(this.CtrlGrantList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).EndInit();
            this.nContextMenu1.ResumeLayout(false);
            this.nContextMenuGrant.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Protected, so derived controls can fill or query the grid directly.
        /// </summary>
        protected TreeGridView treeGridView1;
        /// <summary>
        /// This is the control's ContextMenuStrip; AttachGrantMenu and DetachGrantMenu add and
        /// remove items on it.
        /// </summary>
        protected NContextMenu nContextMenu1;
        private NToolStripMenuItem menuItemExpandAll;
        private NToolStripMenuItem menuItemCollapseAll;
        private NToolStripMenuItem menuItemColumns;
        private NToolStripSeparator nToolStripSeparator1;
        /// <summary>
        /// Holds Play, Stop and Extern until AttachGrantMenu copies them into nContextMenu1.
        /// </summary>
        protected NContextMenu nContextMenuGrant;
        private NToolStripMenuItem menuItemCameraPlay;
        private NToolStripMenuItem menuItemCameraStop;
        private NToolStripMenuItem nToolStripMenuItem_extern;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn colName;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn colDescription;
        /// <summary>
        /// The state column shows the "true" or "false" strings that BuildGrantNodes writes into
        /// it.
        /// </summary>
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridImagesColumn colState;
    }
}
