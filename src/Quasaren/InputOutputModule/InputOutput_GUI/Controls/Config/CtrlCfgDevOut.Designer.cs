namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    partial class CtrlCfgDevOut
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Drawing.StringFormat expandStringFormat = new System.Drawing.StringFormat();
            System.Drawing.StringFormat collapseStringFormat = new System.Drawing.StringFormat();
            this.panelPeriod = new System.Windows.Forms.Panel();
            this.label_valueRange = new System.Windows.Forms.Label();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.labelSecond1 = new System.Windows.Forms.Label();
            this.numericUpDownPeriod = new System.Windows.Forms.NumericUpDown();
            this.treeGridView_devices = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.colCheckBox = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridViewCheckBoxColumn();
            this.colName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.colDescription = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            this.nContextMenu = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.expandAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.collapseAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.panelPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).BeginInit();
            this.nContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPeriod
            // 
            this.panelPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPeriod.Controls.Add(this.label_valueRange);
            this.panelPeriod.Controls.Add(this.labelPeriod);
            this.panelPeriod.Controls.Add(this.labelSecond1);
            this.panelPeriod.Controls.Add(this.numericUpDownPeriod);
            this.panelPeriod.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPeriod.Location = new System.Drawing.Point(0, 322);
            this.panelPeriod.Name = "panelPeriod";
            this.panelPeriod.Size = new System.Drawing.Size(296, 49);
            this.panelPeriod.TabIndex = 15;
            // 
            // label_valueRange
            // 
            this.label_valueRange.AutoSize = true;
            this.label_valueRange.Location = new System.Drawing.Point(178, 23);
            this.label_valueRange.Name = "label_valueRange";
            this.label_valueRange.Size = new System.Drawing.Size(35, 13);
            this.label_valueRange.TabIndex = 4;
            this.label_valueRange.Text = "label1";
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Location = new System.Drawing.Point(9, 3);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(86, 13);
            this.labelPeriod.TabIndex = 3;
            this.labelPeriod.Text = "Activation period";
            // 
            // labelSecond1
            // 
            this.labelSecond1.AutoSize = true;
            this.labelSecond1.Location = new System.Drawing.Point(118, 23);
            this.labelSecond1.Name = "labelSecond1";
            this.labelSecond1.Size = new System.Drawing.Size(53, 13);
            this.labelSecond1.TabIndex = 2;
            this.labelSecond1.Text = "[seconds]";
            // 
            // numericUpDownPeriod
            // 
            this.numericUpDownPeriod.Location = new System.Drawing.Point(12, 21);
            this.numericUpDownPeriod.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDownPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPeriod.Name = "numericUpDownPeriod";
            this.numericUpDownPeriod.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownPeriod.TabIndex = 1;
            this.numericUpDownPeriod.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownPeriod_KeyDown);
            // 
            // treeGridView_devices
            // 
            this.treeGridView_devices.AllowAllNodesSelection = false;
            this.treeGridView_devices.AllowUserToAddRows = false;
            this.treeGridView_devices.AllowUserToDeleteRows = false;
            this.treeGridView_devices.AllowUserToResizeRows = false;
            this.treeGridView_devices.BackgroundColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            this.treeGridView_devices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeGridView_devices.BorderStyleChild = null;
            this.treeGridView_devices.BorderStyleRoot = null;
            this.treeGridView_devices.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            columnHeadersCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersCellStyle.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
            columnHeadersCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            columnHeadersCellStyle.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            columnHeadersCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridView_devices.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.treeGridView_devices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView_devices.ColumnHeadersVisible = false;
            this.treeGridView_devices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckBox,
            this.colName,
            this.colDescription});
            this.treeGridView_devices.ContextMenuStrip = this.nContextMenu;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            defaultCellStyle.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            defaultCellStyle.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
            defaultCellStyle.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.treeGridView_devices.DefaultCellStyle = defaultCellStyle;
            this.treeGridView_devices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView_devices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.treeGridView_devices.EnableHeadersVisualStyles = false;
            this.treeGridView_devices.GridColor = System.Drawing.Color.Black;
            this.treeGridView_devices.Location = new System.Drawing.Point(0, 0);
            this.treeGridView_devices.MultiSelect = false;
            this.treeGridView_devices.Name = "treeGridView_devices";
            this.treeGridView_devices.OnDrag = false;
            this.treeGridView_devices.ReadOnly = true;
            this.treeGridView_devices.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.treeGridView_devices.RowHeadersVisible = false;
            this.treeGridView_devices.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.treeGridView_devices.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.treeGridView_devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView_devices.ShowFormHint = false;
            this.treeGridView_devices.Size = new System.Drawing.Size(296, 322);
            this.treeGridView_devices.TabIndex = 13;
            this.treeGridView_devices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_devices_CellClick);
            this.treeGridView_devices.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeGridView_devices_KeyUp);
            // 
            // colCheckBox
            // 
            this.colCheckBox.HeaderText = "colCheckBox";
            this.colCheckBox.Name = "colCheckBox";
            this.colCheckBox.ReadOnly = true;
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
            this.colDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDescription.Visible = false;
            // 
            // nContextMenu
            // 
            this.nContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.collapseAllToolStripMenuItem,
            this.expandAllToolStripMenuItem});
            this.nContextMenu.Name = "nContextMenu1";
            this.nContextMenu.Size = new System.Drawing.Size(135, 48);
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
            this.expandAllToolStripMenuItem.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.expandAllToolStripMenuItem.OnAngle = 110F;
            this.expandAllToolStripMenuItem.OnAngleFont = 90F;
            this.expandAllToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.expandAllToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.expandAllToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.expandAllToolStripMenuItem.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            expandStringFormat.Alignment = System.Drawing.StringAlignment.Far;
            expandStringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            expandStringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            expandStringFormat.Trimming = System.Drawing.StringTrimming.Character;
            this.expandAllToolStripMenuItem.SF = expandStringFormat;
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.expandAllToolStripMenuItem.StaryImagePositionX = 5;
            this.expandAllToolStripMenuItem.StaryShutCatPositionX = 120;
            this.expandAllToolStripMenuItem.StaryTextPositionX = 25;
            this.expandAllToolStripMenuItem.Text = "Expand all";
            this.expandAllToolStripMenuItem.TextOff = "Expand all";
            this.expandAllToolStripMenuItem.TextOn = "Expand all";
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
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
            this.collapseAllToolStripMenuItem.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.collapseAllToolStripMenuItem.OnAngle = 110F;
            this.collapseAllToolStripMenuItem.OnAngleFont = 90F;
            this.collapseAllToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.collapseAllToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.collapseAllToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.collapseAllToolStripMenuItem.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            collapseStringFormat.Alignment = System.Drawing.StringAlignment.Far;
            collapseStringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            collapseStringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            collapseStringFormat.Trimming = System.Drawing.StringTrimming.Character;
            this.collapseAllToolStripMenuItem.SF = collapseStringFormat;
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.collapseAllToolStripMenuItem.StaryImagePositionX = 5;
            this.collapseAllToolStripMenuItem.StaryShutCatPositionX = 120;
            this.collapseAllToolStripMenuItem.StaryTextPositionX = 25;
            this.collapseAllToolStripMenuItem.Text = "Collapse all";
            this.collapseAllToolStripMenuItem.TextOff = "Collapse all";
            this.collapseAllToolStripMenuItem.TextOn = "Collapse all";
            this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
            // 
            // CtrlCfgDevOut
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.Controls.Add(this.treeGridView_devices);
            this.Controls.Add(this.panelPeriod);
            this.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.Name = "CtrlCfgDevOut";
            this.Size = new System.Drawing.Size(296, 371);
            this.panelPeriod.ResumeLayout(false);
            this.panelPeriod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).EndInit();
            this.nContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView treeGridView_devices;
        private System.Windows.Forms.Panel panelPeriod;
        private System.Windows.Forms.Label labelSecond1;
        private System.Windows.Forms.NumericUpDown numericUpDownPeriod;
        private System.Windows.Forms.Label labelPeriod;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem expandAllToolStripMenuItem;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem collapseAllToolStripMenuItem;
        private System.Windows.Forms.Label label_valueRange;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridViewCheckBoxColumn colCheckBox;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn colName;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn colDescription;
    }
}
