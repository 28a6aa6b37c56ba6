namespace Firewall_GUI.Controls
{
    partial class IpListRangeControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctrlNPicture_addRow = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column_Lp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_BeginAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_EndAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Enabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nContextMenu1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.nToolStripMenuItem_Delete = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.nContextMenu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctrlNPicture_addRow);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(503, 22);
            this.panel1.TabIndex = 84;
            // 
            // ctrlNPicture_addRow
            // 
            this.ctrlNPicture_addRow.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_addRow.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture_addRow.Location = new System.Drawing.Point(438, 0);
            this.ctrlNPicture_addRow.Name = "ctrlNPicture_addRow";
            this.ctrlNPicture_addRow.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_addRow.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_addRow.TabIndex = 83;
            this.ctrlNPicture_addRow.Text = "Add";
            this.ctrlNPicture_addRow.ToolTipString = "";
            this.ctrlNPicture_addRow.Click += new System.EventHandler(this.ctrlNPicture_addRow_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.GhostWhite;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            headerStyle.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Lp,
            this.Column_BeginAddress,
            this.Column_EndAddress,
            this.Column_Enabled});
            this.dataGridView1.ContextMenuStrip = this.nContextMenu1;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            cellStyle.ForeColor = System.Drawing.Color.Black;
            cellStyle.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
            cellStyle.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.Black;
            this.dataGridView1.Location = new System.Drawing.Point(0, 22);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(503, 290);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            // 
            // Column_Lp
            // 
            this.Column_Lp.HeaderText = "Lp";
            this.Column_Lp.Name = "Column_Lp";
            this.Column_Lp.ReadOnly = true;
            this.Column_Lp.Width = 50;
            // 
            // Column_BeginAddress
            // 
            this.Column_BeginAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_BeginAddress.HeaderText = "Begin address";
            this.Column_BeginAddress.Name = "Column_BeginAddress";
            this.Column_BeginAddress.ReadOnly = true;
            // 
            // Column_EndAddress
            // 
            this.Column_EndAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_EndAddress.HeaderText = "End address";
            this.Column_EndAddress.Name = "Column_EndAddress";
            this.Column_EndAddress.ReadOnly = true;
            // 
            // Column_Enabled
            // 
            this.Column_Enabled.HeaderText = "Enabled";
            this.Column_Enabled.Name = "Column_Enabled";
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nToolStripMenuItem_Delete});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(108, 26);
            // 
            // nToolStripMenuItem_Delete
            // 
            this.nToolStripMenuItem_Delete.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Delete.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_Delete.BorderAngle = 110F;
            this.nToolStripMenuItem_Delete.Name = "nToolStripMenuItem_Delete";
            this.nToolStripMenuItem_Delete.OffAngle = 110F;
            this.nToolStripMenuItem_Delete.OffAngleFont = 90F;
            this.nToolStripMenuItem_Delete.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Delete.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Delete.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_Delete.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_Delete.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Delete.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_Delete.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Delete.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.nToolStripMenuItem_Delete.OnAngle = 110F;
            this.nToolStripMenuItem_Delete.OnAngleFont = 90F;
            this.nToolStripMenuItem_Delete.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Delete.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Delete.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_Delete.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_Delete.SF = stringFormat;
            this.nToolStripMenuItem_Delete.Size = new System.Drawing.Size(107, 22);
            this.nToolStripMenuItem_Delete.StaryImagePositionX = 5;
            this.nToolStripMenuItem_Delete.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_Delete.StaryTextPositionX = 25;
            this.nToolStripMenuItem_Delete.Text = "Delete";
            this.nToolStripMenuItem_Delete.TextOff = "Delete";
            this.nToolStripMenuItem_Delete.TextOn = "Delete";
            this.nToolStripMenuItem_Delete.Click += new System.EventHandler(this.nToolStripMenuItem_Delete_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Lp";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Begin address";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.HeaderText = "End address";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // IpListRangeControl
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = "IpListRangeControl";
            this.Size = new System.Drawing.Size(503, 312);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.nContextMenu1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_addRow;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Lp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_BeginAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_EndAddress;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Enabled;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItem_Delete;
    }
}
