using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    partial class CtrlCfgDevOut2
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Drawing.StringFormat SF2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat SF1 = new System.Drawing.StringFormat();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelPeriod = new System.Windows.Forms.Panel();
            this.label_deactivateRange = new System.Windows.Forms.Label();
            this.numericUpDown_deactivatePeriod = new System.Windows.Forms.NumericUpDown();
            this.radioButton_outputTimeOff = new System.Windows.Forms.RadioButton();
            this.radioButton_outputTimeOn = new System.Windows.Forms.RadioButton();
            this.radioButton_outputOff = new System.Windows.Forms.RadioButton();
            this.radioButton_outputOn = new System.Windows.Forms.RadioButton();
            this.label_valueRange = new System.Windows.Forms.Label();
            this.numericUpDown_ActivatePeriod = new System.Windows.Forms.NumericUpDown();
            this.nContextMenu = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.collapseAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.expandAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.treeGridView_devices = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.colCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.colDescription = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            this.panelPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_deactivatePeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ActivatePeriod)).BeginInit();
            this.nContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPeriod
            // 
            this.panelPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPeriod.Controls.Add(this.label_deactivateRange);
            this.panelPeriod.Controls.Add(this.numericUpDown_deactivatePeriod);
            this.panelPeriod.Controls.Add(this.radioButton_outputTimeOff);
            this.panelPeriod.Controls.Add(this.radioButton_outputTimeOn);
            this.panelPeriod.Controls.Add(this.radioButton_outputOff);
            this.panelPeriod.Controls.Add(this.radioButton_outputOn);
            this.panelPeriod.Controls.Add(this.label_valueRange);
            this.panelPeriod.Controls.Add(this.numericUpDown_ActivatePeriod);
            this.panelPeriod.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPeriod.Location = new System.Drawing.Point(0, 408);
            this.panelPeriod.Name = "panelPeriod";
            this.panelPeriod.Size = new System.Drawing.Size(508, 104);
            this.panelPeriod.TabIndex = 15;
            // 
            // label_deactivateRange
            // 
            this.label_deactivateRange.AutoSize = true;
            this.label_deactivateRange.Location = new System.Drawing.Point(407, 53);
            this.label_deactivateRange.Name = "label_deactivateRange";
            this.label_deactivateRange.Size = new System.Drawing.Size(35, 13);
            this.label_deactivateRange.TabIndex = 11;
            this.label_deactivateRange.Text = "label1";
            // 
            // numericUpDown_deactivatePeriod
            // 
            this.numericUpDown_deactivatePeriod.Location = new System.Drawing.Point(301, 51);
            this.numericUpDown_deactivatePeriod.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_deactivatePeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_deactivatePeriod.Name = "numericUpDown_deactivatePeriod";
            this.numericUpDown_deactivatePeriod.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_deactivatePeriod.TabIndex = 6;
            this.numericUpDown_deactivatePeriod.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radioButton_outputTimeOff
            // 
            this.radioButton_outputTimeOff.AutoSize = true;
            this.radioButton_outputTimeOff.Location = new System.Drawing.Point(144, 51);
            this.radioButton_outputTimeOff.Name = "radioButton_outputTimeOff";
            this.radioButton_outputTimeOff.Size = new System.Drawing.Size(125, 17);
            this.radioButton_outputTimeOff.TabIndex = 5;
            this.radioButton_outputTimeOff.TabStop = true;
            this.radioButton_outputTimeOff.Text = "Deactivate output for";
            this.radioButton_outputTimeOff.UseVisualStyleBackColor = true;
            this.radioButton_outputTimeOff.CheckedChanged += new System.EventHandler(this.radioButton_outputTimeOff_CheckedChanged);
            // 
            // radioButton_outputTimeOn
            // 
            this.radioButton_outputTimeOn.AutoSize = true;
            this.radioButton_outputTimeOn.Location = new System.Drawing.Point(144, 14);
            this.radioButton_outputTimeOn.Name = "radioButton_outputTimeOn";
            this.radioButton_outputTimeOn.Size = new System.Drawing.Size(109, 17);
            this.radioButton_outputTimeOn.TabIndex = 2;
            this.radioButton_outputTimeOn.TabStop = true;
            this.radioButton_outputTimeOn.Text = "Activate ouput for";
            this.radioButton_outputTimeOn.UseVisualStyleBackColor = true;
            this.radioButton_outputTimeOn.CheckedChanged += new System.EventHandler(this.radioButton_outputTimeOn_CheckedChanged);
            // 
            // radioButton_outputOff
            // 
            this.radioButton_outputOff.AutoSize = true;
            this.radioButton_outputOff.Location = new System.Drawing.Point(12, 51);
            this.radioButton_outputOff.Name = "radioButton_outputOff";
            this.radioButton_outputOff.Size = new System.Drawing.Size(110, 17);
            this.radioButton_outputOff.TabIndex = 4;
            this.radioButton_outputOff.TabStop = true;
            this.radioButton_outputOff.Text = "Deactivate output";
            this.radioButton_outputOff.UseVisualStyleBackColor = true;
            this.radioButton_outputOff.CheckedChanged += new System.EventHandler(this.radioButton_outputOff_CheckedChanged);
            // 
            // radioButton_outputOn
            // 
            this.radioButton_outputOn.AutoSize = true;
            this.radioButton_outputOn.Location = new System.Drawing.Point(12, 14);
            this.radioButton_outputOn.Name = "radioButton_outputOn";
            this.radioButton_outputOn.Size = new System.Drawing.Size(97, 17);
            this.radioButton_outputOn.TabIndex = 1;
            this.radioButton_outputOn.TabStop = true;
            this.radioButton_outputOn.Text = "Activate output";
            this.radioButton_outputOn.UseVisualStyleBackColor = true;
            this.radioButton_outputOn.CheckedChanged += new System.EventHandler(this.radioButton_outputOn_CheckedChanged);
            // 
            // label_valueRange
            // 
            this.label_valueRange.AutoSize = true;
            this.label_valueRange.Location = new System.Drawing.Point(407, 16);
            this.label_valueRange.Name = "label_valueRange";
            this.label_valueRange.Size = new System.Drawing.Size(35, 13);
            this.label_valueRange.TabIndex = 13;
            this.label_valueRange.Text = "label1";
            // 
            // numericUpDown_ActivatePeriod
            // 
            this.numericUpDown_ActivatePeriod.Location = new System.Drawing.Point(301, 14);
            this.numericUpDown_ActivatePeriod.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_ActivatePeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ActivatePeriod.Name = "numericUpDown_ActivatePeriod";
            this.numericUpDown_ActivatePeriod.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_ActivatePeriod.TabIndex = 3;
            this.numericUpDown_ActivatePeriod.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ActivatePeriod.ValueChanged += new System.EventHandler(this.numericUpDownPeriod_ValueChanged);
            this.numericUpDown_ActivatePeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownPeriod_KeyDown);
            this.numericUpDown_ActivatePeriod.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownPeriod_KeyUp);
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
            SF2.Alignment = System.Drawing.StringAlignment.Far;
            SF2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            SF2.LineAlignment = System.Drawing.StringAlignment.Center;
            SF2.Trimming = System.Drawing.StringTrimming.Character;
            this.collapseAllToolStripMenuItem.SF = SF2;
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
            SF1.Alignment = System.Drawing.StringAlignment.Far;
            SF1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            SF1.LineAlignment = System.Drawing.StringAlignment.Center;
            SF1.Trimming = System.Drawing.StringTrimming.Character;
            this.expandAllToolStripMenuItem.SF = SF1;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridView_devices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.treeGridView_devices.ColumnHeadersVisible = false;
            this.treeGridView_devices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckBox,
            this.colName,
            this.colDescription});
            this.treeGridView_devices.ContextMenuStrip = this.nContextMenu;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.treeGridView_devices.DefaultCellStyle = dataGridViewCellStyle2;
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
            this.treeGridView_devices.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.treeGridView_devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView_devices.ShowFormHint = false;

            this.treeGridView_devices.Size = new System.Drawing.Size(508, 408);
            this.treeGridView_devices.TabIndex = 13;
            this.treeGridView_devices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_devices_CellClick);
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

            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            // 
            // CtrlCfgDevOut2
            // 
            this.Controls.Add(this.treeGridView_devices);
            this.Controls.Add(this.panelPeriod);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Name = "CtrlCfgDevOut2";
            this.Size = new System.Drawing.Size(508, 512);
            this.panelPeriod.ResumeLayout(false);
            this.panelPeriod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_deactivatePeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ActivatePeriod)).EndInit();
            this.nContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Kod generowany przez Projektanta składników

        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView treeGridView_devices;
        private System.Windows.Forms.Panel panelPeriod;
        private System.Windows.Forms.NumericUpDown numericUpDown_ActivatePeriod;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem expandAllToolStripMenuItem;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem collapseAllToolStripMenuItem;
        private System.Windows.Forms.Label label_valueRange;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheckBox;
        private TreeGridColumn colName;
        private TreeGridTextBoxColumn colDescription;
        private System.Windows.Forms.Label label_deactivateRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_deactivatePeriod;
        private System.Windows.Forms.RadioButton radioButton_outputTimeOff;
        private System.Windows.Forms.RadioButton radioButton_outputTimeOn;
        private System.Windows.Forms.RadioButton radioButton_outputOff;
        private System.Windows.Forms.RadioButton radioButton_outputOn;
    }
}
