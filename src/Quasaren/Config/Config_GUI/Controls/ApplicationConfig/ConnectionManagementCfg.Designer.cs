namespace Quasaren.Config.Config_GUI.Controls.ApplicationConfig
{
    partial class ConnectionManagementCfg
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
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle checkBoxCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelAutomaticallyDisconnectAfter = new System.Windows.Forms.Label();
            this.IdleTime = new Quasaren.Forms.NBase_GUI.Controls.NNumericUpDown();
            this.nContextMenu1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.AutoDisconnect = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            this.ConnectionLimitActive = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            this.ConnectedDeviceLimit = new Quasaren.Forms.NBase_GUI.Controls.NNumericUpDown();
            this.labelManualLimit = new System.Windows.Forms.Label();
            this.labelMin = new System.Windows.Forms.Label();
            this.labelDontDisconnectThisDevices = new System.Windows.Forms.Label();
            this.deviceTreeGridView1 = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.DeviceTreeGridView();
            this.colCheckBox = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridViewCheckBoxColumn();
            this.colName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.colDescription = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.IdleTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectedDeviceLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceTreeGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAutomaticallyDisconnectAfter
            // 
            this.labelAutomaticallyDisconnectAfter.AutoSize = true;
            this.labelAutomaticallyDisconnectAfter.Location = new System.Drawing.Point(12, 56);
            this.labelAutomaticallyDisconnectAfter.Name = "labelAutomaticallyDisconnectAfter";
            this.labelAutomaticallyDisconnectAfter.Size = new System.Drawing.Size(35, 13);
            this.labelAutomaticallyDisconnectAfter.TabIndex = 0;
            this.labelAutomaticallyDisconnectAfter.Text = "label1";
            // 
            // IdleTime
            // 
            this.IdleTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.IdleTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.IdleTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.IdleTime.Location = new System.Drawing.Point(15, 72);
            this.IdleTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.IdleTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.IdleTime.Name = "IdleTime";
            this.IdleTime.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Light;
            this.IdleTime.Size = new System.Drawing.Size(36, 16);
            this.IdleTime.TabIndex = 1;
            this.IdleTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.IdleTime.ValueAsInt = 1;
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(61, 4);
            // 
            // AutoDisconnect
            // 
            this.AutoDisconnect.Location = new System.Drawing.Point(15, 18);
            this.AutoDisconnect.Name = "AutoDisconnect";
            this.AutoDisconnect.Size = new System.Drawing.Size(418, 19);
            this.AutoDisconnect.TabIndex = 3;
            this.AutoDisconnect.Text = "nCheckBox1";
            this.AutoDisconnect.UseVisualStyleBackColor = true;
            this.AutoDisconnect.CheckedChanged += new System.EventHandler(this.AutoDisconnect_CheckedChanged);
            // 
            // ConnectionLimitActive
            // 
            this.ConnectionLimitActive.Location = new System.Drawing.Point(15, 592);
            this.ConnectionLimitActive.Name = "ConnectionLimitActive";
            this.ConnectionLimitActive.Size = new System.Drawing.Size(468, 24);
            this.ConnectionLimitActive.TabIndex = 5;
            this.ConnectionLimitActive.Text = "nCheckBox2";
            this.ConnectionLimitActive.UseVisualStyleBackColor = true;
            this.ConnectionLimitActive.CheckedChanged += new System.EventHandler(this.ConnectionLimitActive_CheckedChanged);
            // 
            // ConnectedDeviceLimit
            // 
            this.ConnectedDeviceLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.ConnectedDeviceLimit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ConnectedDeviceLimit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.ConnectedDeviceLimit.Location = new System.Drawing.Point(15, 644);
            this.ConnectedDeviceLimit.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.ConnectedDeviceLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ConnectedDeviceLimit.Name = "ConnectedDeviceLimit";
            this.ConnectedDeviceLimit.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Light;
            this.ConnectedDeviceLimit.Size = new System.Drawing.Size(36, 16);
            this.ConnectedDeviceLimit.TabIndex = 3;
            this.ConnectedDeviceLimit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ConnectedDeviceLimit.ValueAsInt = 1;
            // 
            // labelManualLimit
            // 
            this.labelManualLimit.AutoSize = true;
            this.labelManualLimit.Location = new System.Drawing.Point(12, 628);
            this.labelManualLimit.Name = "labelManualLimit";
            this.labelManualLimit.Size = new System.Drawing.Size(35, 13);
            this.labelManualLimit.TabIndex = 2;
            this.labelManualLimit.Text = "label2";
            // 
            // labelMin
            // 
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new System.Drawing.Point(57, 75);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size(23, 13);
            this.labelMin.TabIndex = 7;
            this.labelMin.Text = "min";
            // 
            // labelDontDisconnectThisDevices
            // 
            this.labelDontDisconnectThisDevices.AutoSize = true;
            this.labelDontDisconnectThisDevices.Location = new System.Drawing.Point(12, 113);
            this.labelDontDisconnectThisDevices.Name = "labelDontDisconnectThisDevices";
            this.labelDontDisconnectThisDevices.Size = new System.Drawing.Size(165, 13);
            this.labelDontDisconnectThisDevices.TabIndex = 8;
            this.labelDontDisconnectThisDevices.Text = "labelDontDisconnectThisDevices";
            // 
            // deviceTreeGridView1
            // 
            this.deviceTreeGridView1.AllowAllNodesSelection = true;
            this.deviceTreeGridView1.AllowSelectObjectInApp = true;
            this.deviceTreeGridView1.AllowUserToAddRows = false;
            this.deviceTreeGridView1.AllowUserToDeleteRows = false;
            this.deviceTreeGridView1.AllowUserToResizeColumns = false;
            this.deviceTreeGridView1.AllowUserToResizeRows = false;
            this.deviceTreeGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.deviceTreeGridView1.BorderStyleChild = null;
            this.deviceTreeGridView1.BorderStyleRoot = null;
            this.deviceTreeGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            headerCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.deviceTreeGridView1.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.deviceTreeGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckBox,
            this.colName,
            this.colDescription});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.deviceTreeGridView1.DefaultCellStyle = defaultCellStyle;
            this.deviceTreeGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.deviceTreeGridView1.EnableHeadersVisualStyles = false;
            this.deviceTreeGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.deviceTreeGridView1.Location = new System.Drawing.Point(15, 129);
            this.deviceTreeGridView1.Name = "deviceTreeGridView1";
            this.deviceTreeGridView1.OnDrag = false;
            this.deviceTreeGridView1.RowHeadersVisible = false;
            this.deviceTreeGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.deviceTreeGridView1.ShowEditingIcon = false;
            this.deviceTreeGridView1.ShowFormHint = false;
            this.deviceTreeGridView1.Size = new System.Drawing.Size(418, 442);
            this.deviceTreeGridView1.TabIndex = 6;
            // 
            // colCheckBox
            // 
            this.colCheckBox.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            checkBoxCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            checkBoxCellStyle.NullValue = false;
            this.colCheckBox.DefaultCellStyle = checkBoxCellStyle;
            this.colCheckBox.HeaderText = "";
            this.colCheckBox.IndeterminateValue = true;
            this.colCheckBox.Name = "colCheckBox";
            this.colCheckBox.ThreeState = true;
            this.colCheckBox.Width = 5;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DefaultNodeImage = null;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDescription.Visible = false;
            // 
            // ConnectionManagementCfg
            // 
            this.Controls.Add(this.labelDontDisconnectThisDevices);
            this.Controls.Add(this.labelMin);
            this.Controls.Add(this.deviceTreeGridView1);
            this.Controls.Add(this.ConnectedDeviceLimit);
            this.Controls.Add(this.IdleTime);
            this.Controls.Add(this.labelManualLimit);
            this.Controls.Add(this.labelAutomaticallyDisconnectAfter);
            this.Controls.Add(this.ConnectionLimitActive);
            this.Controls.Add(this.AutoDisconnect);
            this.Name = "ConnectionManagementCfg";
            this.Size = new System.Drawing.Size(683, 697);
            ((System.ComponentModel.ISupportInitialize)(this.IdleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectedDeviceLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceTreeGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAutomaticallyDisconnectAfter;
        private Quasaren.Forms.NBase_GUI.Controls.NNumericUpDown IdleTime;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu1;
        private Quasaren.Forms.NBase_GUI.Controls.NCheckBox AutoDisconnect;
        private Quasaren.Forms.NBase_GUI.Controls.NCheckBox ConnectionLimitActive;
        private Quasaren.Forms.NBase_GUI.Controls.NNumericUpDown ConnectedDeviceLimit;
        private System.Windows.Forms.Label labelManualLimit;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.DeviceTreeGridView deviceTreeGridView1;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridViewCheckBoxColumn colCheckBox;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn colName;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn colDescription;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.Label labelDontDisconnectThisDevices;
    }
}
