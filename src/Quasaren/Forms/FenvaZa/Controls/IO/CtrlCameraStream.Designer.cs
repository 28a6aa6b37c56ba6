namespace Quasaren.Forms.FenvaZa.Controls.IO
{
    partial class CtrlCameraStream
    {
        /// <summary> 
        /// Obavezna promenljiva dizajnera.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public struct Settings
        {
            public bool isAutoSaveOn;
            public TreeDeviceMode mode;
            public bool checkedDeviceEnable;
        }
        private Settings paramiters;

        /// <summary> 
        /// Oslobađa sve korišćene resurse.
        /// </summary>
        /// <param name="disposing">tačno ako upravljani resurs treba da se ukloni; inače, netačno.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Metoda je neophodna za potpunu podršku dizajnera - nemojte da menjate sadržaj ove metode u uređivaču koda.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.nContextMenu = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.collapseAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.expandAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.treeGridView_devices = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.colCheckBox = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridViewCheckBoxColumn();
            this.colName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.colDescription = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            this.tLP_01 = new System.Windows.Forms.TableLayoutPanel();
            this.nContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).BeginInit();
            this.tLP_01.SuspendLayout();
            this.SuspendLayout();
            // 
            // nContextMenu
            // 
            this.nContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.collapseAllToolStripMenuItem,
            this.expandAllToolStripMenuItem});
            this.nContextMenu.Name = "nContextMenu1";
            this.nContextMenu.Size = new System.Drawing.Size(135, 48);
            // 
            // collapseAllToolStripMenuItem
            // 
            this.collapseAllToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.collapseAllToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.collapseAllToolStripMenuItem.BorderAngle = 110F;
            this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            this.collapseAllToolStripMenuItem.OffAngle = 110F;
            this.collapseAllToolStripMenuItem.OffAngleFont = 90F;
            this.collapseAllToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.collapseAllToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.collapseAllToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.collapseAllToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.collapseAllToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.collapseAllToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.collapseAllToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.collapseAllToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.collapseAllToolStripMenuItem.OnAngle = 110F;
            this.collapseAllToolStripMenuItem.OnAngleFont = 90F;
            this.collapseAllToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.collapseAllToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.collapseAllToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.collapseAllToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.collapseAllToolStripMenuItem.SF = stringFormat2;
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.collapseAllToolStripMenuItem.StaryImagePositionX = 5;
            this.collapseAllToolStripMenuItem.StaryShutCatPositionX = 120;
            this.collapseAllToolStripMenuItem.StaryTextPositionX = 25;
            this.collapseAllToolStripMenuItem.Text = "Collapse all";
            this.collapseAllToolStripMenuItem.TextOff = "Collapse all";
            this.collapseAllToolStripMenuItem.TextOn = "Collapse all";
            this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
            // 
            // expandAllToolStripMenuItem
            // 
            this.expandAllToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.expandAllToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.expandAllToolStripMenuItem.BorderAngle = 110F;
            this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
            this.expandAllToolStripMenuItem.OffAngle = 110F;
            this.expandAllToolStripMenuItem.OffAngleFont = 90F;
            this.expandAllToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.expandAllToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.expandAllToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.expandAllToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.expandAllToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.expandAllToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.expandAllToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.expandAllToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.expandAllToolStripMenuItem.OnAngle = 110F;
            this.expandAllToolStripMenuItem.OnAngleFont = 90F;
            this.expandAllToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.expandAllToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.expandAllToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.expandAllToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat4.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
            this.expandAllToolStripMenuItem.SF = stringFormat4;
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.expandAllToolStripMenuItem.StaryImagePositionX = 5;
            this.expandAllToolStripMenuItem.StaryShutCatPositionX = 120;
            this.expandAllToolStripMenuItem.StaryTextPositionX = 25;
            this.expandAllToolStripMenuItem.Text = "Expand all";
            this.expandAllToolStripMenuItem.TextOff = "Expand all";
            this.expandAllToolStripMenuItem.TextOn = "Expand all";
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // treeGridView_devices
            // 
            this.treeGridView_devices.AllowAllNodesSelection = false;
            this.treeGridView_devices.AllowSelectObjectInApp = true;
            this.treeGridView_devices.AllowUserToAddRows = false;
            this.treeGridView_devices.AllowUserToDeleteRows = false;
            this.treeGridView_devices.AllowUserToResizeRows = false;
            this.treeGridView_devices.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.treeGridView_devices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeGridView_devices.BorderStyleChild = null;
            this.treeGridView_devices.BorderStyleRoot = null;
            this.treeGridView_devices.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridView_devices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.treeGridView_devices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckBox,
            this.colName,
            this.colDescription});
            this.treeGridView_devices.ContextMenuStrip = this.nContextMenu;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.treeGridView_devices.DefaultCellStyle = dataGridViewCellStyle1;
            this.treeGridView_devices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView_devices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.treeGridView_devices.EnableHeadersVisualStyles = false;
            this.treeGridView_devices.GridColor = System.Drawing.Color.Black;
            this.treeGridView_devices.Location = new System.Drawing.Point(3, 3);
            this.treeGridView_devices.Name = "treeGridView_devices";
            this.treeGridView_devices.OnDrag = false;
            this.treeGridView_devices.ReadOnly = true;
            this.treeGridView_devices.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.treeGridView_devices.RowHeadersVisible = false;
            this.treeGridView_devices.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.treeGridView_devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView_devices.ShowFormHint = false;
            this.treeGridView_devices.Size = new System.Drawing.Size(494, 274);
            this.treeGridView_devices.TabIndex = 11;
            this.treeGridView_devices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_devices_CellContentClick);
            // 
            // colCheckBox
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = false;
            this.colCheckBox.DefaultCellStyle = dataGridViewCellStyle2;
            this.colCheckBox.HeaderText = "Check";
            this.colCheckBox.IndeterminateValue = true;
            this.colCheckBox.Name = "colCheckBox";
            this.colCheckBox.ReadOnly = true;
            this.colCheckBox.ThreeState = true;
            this.colCheckBox.Width = 30;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DefaultNodeImage = null;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDescription
            // 
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDescription.Visible = false;
            // 
            // tLP_01
            // 
            this.tLP_01.ColumnCount = 1;
            this.tLP_01.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLP_01.Controls.Add(this.treeGridView_devices, 0, 0);
            this.tLP_01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLP_01.Location = new System.Drawing.Point(0, 0);
            this.tLP_01.Name = "tLP_01";
            this.tLP_01.RowCount = 2;
            this.tLP_01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tLP_01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tLP_01.Size = new System.Drawing.Size(500, 400);
            this.tLP_01.TabIndex = 12;
            // 
            // CtrlCameraStream
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.tLP_01);
            this.Name = "CtrlCameraStream";
            this.Size = new System.Drawing.Size(500, 400);
            this.nContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).EndInit();
            this.tLP_01.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        protected Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView treeGridView_devices;
        protected System.Windows.Forms.TableLayoutPanel tLP_01;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem expandAllToolStripMenuItem;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem collapseAllToolStripMenuItem;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridViewCheckBoxColumn colCheckBox;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn colName;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn colDescription;
    }
}
