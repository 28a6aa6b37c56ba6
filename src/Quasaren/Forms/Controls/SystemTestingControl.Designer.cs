namespace Quasaren.Forms.Controls {
    partial class SystemTestingControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label_yourSystem = new System.Windows.Forms.Label();
            this.groupBox_processor = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.dataGridView_Processors = new System.Windows.Forms.DataGridView();
            this.Column_Lp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Processor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Core = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_CoreSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_TotalSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_countValue = new System.Windows.Forms.Label();
            this.label_count = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_totalSpeed = new System.Windows.Forms.Label();
            this.label_totalSpeedValue = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctrlNPicture_export = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_check = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.groupBox_disk = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.dataGridView_disc = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn_Disc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_FreeSpace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_FileSystem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnUsed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label_discCountValue = new System.Windows.Forms.Label();
            this.label_discCount = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label_disctotalSize = new System.Windows.Forms.Label();
            this.label_discTotalSizeValue = new System.Windows.Forms.Label();
            this.groupBox_memory = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.dataGridView_memory = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumnMemorySize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label_memotyCountValue = new System.Windows.Forms.Label();
            this.label_memoryCount = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label_memoryTotalSize = new System.Windows.Forms.Label();
            this.label_memoryTotalSizeValue = new System.Windows.Forms.Label();
            this.groupBox_OperatingSystem = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label_CSDVersionValue = new System.Windows.Forms.Label();
            this.label_CSDVersion = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label_buildNumberValue = new System.Windows.Forms.Label();
            this.label_buildNumber = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label_systemValue = new System.Windows.Forms.Label();
            this.label_system = new System.Windows.Forms.Label();
            this.groupBox_matherBoard = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label_ProductValue = new System.Windows.Forms.Label();
            this.label_Product = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label_ManufacturerValue = new System.Windows.Forms.Label();
            this.label_Manufacturer = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_processor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Processors)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_disk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_disc)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox_memory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_memory)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox_OperatingSystem.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox_matherBoard.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_yourSystem
            // 
            this.label_yourSystem.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_yourSystem.Location = new System.Drawing.Point(0, 0);
            this.label_yourSystem.Name = "label_yourSystem";
            this.label_yourSystem.Size = new System.Drawing.Size(574, 13);
            this.label_yourSystem.TabIndex = 1;
            this.label_yourSystem.Text = "Your system";
            this.label_yourSystem.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBox_processor
            // 
            this.groupBox_processor.Controls.Add(this.dataGridView_Processors);
            this.groupBox_processor.Controls.Add(this.panel3);
            this.groupBox_processor.Controls.Add(this.panel2);
            this.groupBox_processor.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_processor.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.groupBox_processor.Location = new System.Drawing.Point(0, 47);
            this.groupBox_processor.Name = "groupBox_processor";
            this.groupBox_processor.Size = new System.Drawing.Size(574, 117);
            this.groupBox_processor.TabIndex = 2;
            this.groupBox_processor.TabStop = false;
            this.groupBox_processor.Text = "Processor";
            // 
            // dataGridView_Processors
            // 
            this.dataGridView_Processors.AllowUserToAddRows = false;
            this.dataGridView_Processors.AllowUserToDeleteRows = false;
            this.dataGridView_Processors.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Processors.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Processors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Processors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Lp,
            this.Column_Processor,
            this.Column_Core,
            this.Column_CoreSpeed,
            this.Column_TotalSpeed});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_Processors.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_Processors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Processors.EnableHeadersVisualStyles = false;
            this.dataGridView_Processors.Location = new System.Drawing.Point(3, 36);
            this.dataGridView_Processors.Name = "dataGridView_Processors";
            this.dataGridView_Processors.ReadOnly = true;
            this.dataGridView_Processors.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_Processors.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_Processors.Size = new System.Drawing.Size(568, 62);
            this.dataGridView_Processors.TabIndex = 4;
            // 
            // Column_Lp
            // 
            this.Column_Lp.HeaderText = "LP";
            this.Column_Lp.Name = "Column_Lp";
            this.Column_Lp.ReadOnly = true;
            this.Column_Lp.Width = 25;
            // 
            // Column_Processor
            // 
            this.Column_Processor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Processor.HeaderText = "Processor";
            this.Column_Processor.Name = "Column_Processor";
            this.Column_Processor.ReadOnly = true;
            // 
            // Column_Core
            // 
            this.Column_Core.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Core.HeaderText = "Core";
            this.Column_Core.Name = "Column_Core";
            this.Column_Core.ReadOnly = true;
            // 
            // Column_CoreSpeed
            // 
            this.Column_CoreSpeed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_CoreSpeed.HeaderText = "Core speed";
            this.Column_CoreSpeed.Name = "Column_CoreSpeed";
            this.Column_CoreSpeed.ReadOnly = true;
            // 
            // Column_TotalSpeed
            // 
            this.Column_TotalSpeed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_TotalSpeed.HeaderText = "Total speed";
            this.Column_TotalSpeed.Name = "Column_TotalSpeed";
            this.Column_TotalSpeed.ReadOnly = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label_countValue);
            this.panel3.Controls.Add(this.label_count);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(568, 20);
            this.panel3.TabIndex = 6;
            // 
            // label_countValue
            // 
            this.label_countValue.AutoSize = true;
            this.label_countValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_countValue.Location = new System.Drawing.Point(38, 0);
            this.label_countValue.Name = "label_countValue";
            this.label_countValue.Size = new System.Drawing.Size(13, 13);
            this.label_countValue.TabIndex = 1;
            this.label_countValue.Text = "0";
            // 
            // label_count
            // 
            this.label_count.AutoSize = true;
            this.label_count.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_count.Location = new System.Drawing.Point(0, 0);
            this.label_count.Name = "label_count";
            this.label_count.Size = new System.Drawing.Size(38, 13);
            this.label_count.TabIndex = 0;
            this.label_count.Text = "Count:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label_totalSpeed);
            this.panel2.Controls.Add(this.label_totalSpeedValue);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 98);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(568, 16);
            this.panel2.TabIndex = 5;
            // 
            // label_totalSpeed
            // 
            this.label_totalSpeed.AutoSize = true;
            this.label_totalSpeed.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_totalSpeed.Location = new System.Drawing.Point(409, 0);
            this.label_totalSpeed.Name = "label_totalSpeed";
            this.label_totalSpeed.Size = new System.Drawing.Size(66, 13);
            this.label_totalSpeed.TabIndex = 2;
            this.label_totalSpeed.Text = "Total speed:";
            // 
            // label_totalSpeedValue
            // 
            this.label_totalSpeedValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_totalSpeedValue.Location = new System.Drawing.Point(475, 0);
            this.label_totalSpeedValue.Name = "label_totalSpeedValue";
            this.label_totalSpeedValue.Size = new System.Drawing.Size(93, 16);
            this.label_totalSpeedValue.TabIndex = 3;
            this.label_totalSpeedValue.Text = "0";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctrlNPicture_export);
            this.panel1.Controls.Add(this.label_yourSystem);
            this.panel1.Controls.Add(this.ctrlNPicture_check);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(574, 47);
            this.panel1.TabIndex = 67;
            // 
            // ctrlNPicture_export
            // 
            this.ctrlNPicture_export.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.ctrlNPicture_export.HideText = false;
            this.ctrlNPicture_export.Location = new System.Drawing.Point(64, 16);
            this.ctrlNPicture_export.Name = "ctrlNPicture_export";
            this.ctrlNPicture_export.Size = new System.Drawing.Size(55, 22);
            this.ctrlNPicture_export.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_export.TabIndex = 67;
            this.ctrlNPicture_export.Text = "Export";
            this.ctrlNPicture_export.ToolTipString = "";
            this.ctrlNPicture_export.Click += new System.EventHandler(this.ctrlNPicture_export_Click);
            // 
            // ctrlNPicture_check
            // 
            this.ctrlNPicture_check.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.ctrlNPicture_check.HideText = false;
            this.ctrlNPicture_check.Location = new System.Drawing.Point(3, 16);
            this.ctrlNPicture_check.Name = "ctrlNPicture_check";
            this.ctrlNPicture_check.Size = new System.Drawing.Size(55, 22);
            this.ctrlNPicture_check.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_check.TabIndex = 66;
            this.ctrlNPicture_check.Text = "Check";
            this.ctrlNPicture_check.ToolTipString = "";
            this.ctrlNPicture_check.Click += new System.EventHandler(this.ctrlNPicture_check_Click);
            // 
            // groupBox_disk
            // 
            this.groupBox_disk.Controls.Add(this.dataGridView_disc);
            this.groupBox_disk.Controls.Add(this.panel4);
            this.groupBox_disk.Controls.Add(this.panel5);
            this.groupBox_disk.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_disk.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.groupBox_disk.Location = new System.Drawing.Point(0, 164);
            this.groupBox_disk.Name = "groupBox_disk";
            this.groupBox_disk.Size = new System.Drawing.Size(574, 186);
            this.groupBox_disk.TabIndex = 68;
            this.groupBox_disk.TabStop = false;
            this.groupBox_disk.Text = "Disk";
            // 
            // dataGridView_disc
            // 
            this.dataGridView_disc.AllowUserToAddRows = false;
            this.dataGridView_disc.AllowUserToDeleteRows = false;
            this.dataGridView_disc.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_disc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_disc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_disc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn_Disc,
            this.dataGridViewTextBoxColumnSize,
            this.Column_FreeSpace,
            this.Column_FileSystem,
            this.dataGridViewTextBoxColumnUsed});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_disc.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_disc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_disc.EnableHeadersVisualStyles = false;
            this.dataGridView_disc.Location = new System.Drawing.Point(3, 36);
            this.dataGridView_disc.Name = "dataGridView_disc";
            this.dataGridView_disc.ReadOnly = true;
            this.dataGridView_disc.RowHeadersVisible = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_disc.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView_disc.Size = new System.Drawing.Size(568, 131);
            this.dataGridView_disc.TabIndex = 4;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "LP";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 25;
            // 
            // dataGridViewTextBoxColumn_Disc
            // 
            this.dataGridViewTextBoxColumn_Disc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn_Disc.HeaderText = "Disc";
            this.dataGridViewTextBoxColumn_Disc.Name = "dataGridViewTextBoxColumn_Disc";
            this.dataGridViewTextBoxColumn_Disc.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumnSize
            // 
            this.dataGridViewTextBoxColumnSize.HeaderText = "Size [GB]";
            this.dataGridViewTextBoxColumnSize.Name = "dataGridViewTextBoxColumnSize";
            this.dataGridViewTextBoxColumnSize.ReadOnly = true;
            this.dataGridViewTextBoxColumnSize.Width = 90;
            // 
            // Column_FreeSpace
            // 
            this.Column_FreeSpace.HeaderText = "Free space [GB]";
            this.Column_FreeSpace.Name = "Column_FreeSpace";
            this.Column_FreeSpace.ReadOnly = true;
            // 
            // Column_FileSystem
            // 
            this.Column_FileSystem.HeaderText = "File system";
            this.Column_FileSystem.Name = "Column_FileSystem";
            this.Column_FileSystem.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumnUsed
            // 
            this.dataGridViewTextBoxColumnUsed.HeaderText = "Used [%]";
            this.dataGridViewTextBoxColumnUsed.Name = "dataGridViewTextBoxColumnUsed";
            this.dataGridViewTextBoxColumnUsed.ReadOnly = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label_discCountValue);
            this.panel4.Controls.Add(this.label_discCount);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(568, 20);
            this.panel4.TabIndex = 6;
            // 
            // label_discCountValue
            // 
            this.label_discCountValue.AutoSize = true;
            this.label_discCountValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_discCountValue.Location = new System.Drawing.Point(38, 0);
            this.label_discCountValue.Name = "label_discCountValue";
            this.label_discCountValue.Size = new System.Drawing.Size(13, 13);
            this.label_discCountValue.TabIndex = 1;
            this.label_discCountValue.Text = "0";
            // 
            // label_discCount
            // 
            this.label_discCount.AutoSize = true;
            this.label_discCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_discCount.Location = new System.Drawing.Point(0, 0);
            this.label_discCount.Name = "label_discCount";
            this.label_discCount.Size = new System.Drawing.Size(38, 13);
            this.label_discCount.TabIndex = 0;
            this.label_discCount.Text = "Count:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label_disctotalSize);
            this.panel5.Controls.Add(this.label_discTotalSizeValue);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(3, 167);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(568, 16);
            this.panel5.TabIndex = 5;
            // 
            // label_disctotalSize
            // 
            this.label_disctotalSize.AutoSize = true;
            this.label_disctotalSize.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_disctotalSize.Location = new System.Drawing.Point(420, 0);
            this.label_disctotalSize.Name = "label_disctotalSize";
            this.label_disctotalSize.Size = new System.Drawing.Size(55, 13);
            this.label_disctotalSize.TabIndex = 2;
            this.label_disctotalSize.Text = "Total size:";
            // 
            // label_discTotalSizeValue
            // 
            this.label_discTotalSizeValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_discTotalSizeValue.Location = new System.Drawing.Point(475, 0);
            this.label_discTotalSizeValue.Name = "label_discTotalSizeValue";
            this.label_discTotalSizeValue.Size = new System.Drawing.Size(93, 16);
            this.label_discTotalSizeValue.TabIndex = 3;
            this.label_discTotalSizeValue.Text = "0";
            // 
            // groupBox_memory
            // 
            this.groupBox_memory.Controls.Add(this.dataGridView_memory);
            this.groupBox_memory.Controls.Add(this.panel6);
            this.groupBox_memory.Controls.Add(this.panel7);
            this.groupBox_memory.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_memory.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.groupBox_memory.Location = new System.Drawing.Point(0, 350);
            this.groupBox_memory.Name = "groupBox_memory";
            this.groupBox_memory.Size = new System.Drawing.Size(574, 142);
            this.groupBox_memory.TabIndex = 69;
            this.groupBox_memory.TabStop = false;
            this.groupBox_memory.Text = "Memory";
            // 
            // dataGridView_memory
            // 
            this.dataGridView_memory.AllowUserToAddRows = false;
            this.dataGridView_memory.AllowUserToDeleteRows = false;
            this.dataGridView_memory.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_memory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView_memory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_memory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumnSpeed,
            this.dataGridViewTextBoxColumnMemorySize});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(65, 65, 65);
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_memory.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView_memory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_memory.EnableHeadersVisualStyles = false;
            this.dataGridView_memory.Location = new System.Drawing.Point(3, 36);
            this.dataGridView_memory.Name = "dataGridView_memory";
            this.dataGridView_memory.ReadOnly = true;
            this.dataGridView_memory.RowHeadersVisible = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_memory.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridView_memory.Size = new System.Drawing.Size(568, 87);
            this.dataGridView_memory.TabIndex = 4;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "LP";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Width = 25;
            // 
            // dataGridViewTextBoxColumnSpeed
            // 
            this.dataGridViewTextBoxColumnSpeed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumnSpeed.HeaderText = "Speed";
            this.dataGridViewTextBoxColumnSpeed.Name = "dataGridViewTextBoxColumnSpeed";
            this.dataGridViewTextBoxColumnSpeed.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumnMemorySize
            // 
            this.dataGridViewTextBoxColumnMemorySize.HeaderText = "Size [MB]";
            this.dataGridViewTextBoxColumnMemorySize.Name = "dataGridViewTextBoxColumnMemorySize";
            this.dataGridViewTextBoxColumnMemorySize.ReadOnly = true;
            this.dataGridViewTextBoxColumnMemorySize.Width = 190;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label_memotyCountValue);
            this.panel6.Controls.Add(this.label_memoryCount);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 16);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(568, 20);
            this.panel6.TabIndex = 6;
            // 
            // label_memotyCountValue
            // 
            this.label_memotyCountValue.AutoSize = true;
            this.label_memotyCountValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_memotyCountValue.Location = new System.Drawing.Point(38, 0);
            this.label_memotyCountValue.Name = "label_memotyCountValue";
            this.label_memotyCountValue.Size = new System.Drawing.Size(13, 13);
            this.label_memotyCountValue.TabIndex = 1;
            this.label_memotyCountValue.Text = "0";
            // 
            // label_memoryCount
            // 
            this.label_memoryCount.AutoSize = true;
            this.label_memoryCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_memoryCount.Location = new System.Drawing.Point(0, 0);
            this.label_memoryCount.Name = "label_memoryCount";
            this.label_memoryCount.Size = new System.Drawing.Size(38, 13);
            this.label_memoryCount.TabIndex = 0;
            this.label_memoryCount.Text = "Count:";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label_memoryTotalSize);
            this.panel7.Controls.Add(this.label_memoryTotalSizeValue);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(3, 123);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(568, 16);
            this.panel7.TabIndex = 5;
            // 
            // label_memoryTotalSize
            // 
            this.label_memoryTotalSize.AutoSize = true;
            this.label_memoryTotalSize.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_memoryTotalSize.Location = new System.Drawing.Point(420, 0);
            this.label_memoryTotalSize.Name = "label_memoryTotalSize";
            this.label_memoryTotalSize.Size = new System.Drawing.Size(55, 13);
            this.label_memoryTotalSize.TabIndex = 2;
            this.label_memoryTotalSize.Text = "Total size:";
            // 
            // label_memoryTotalSizeValue
            // 
            this.label_memoryTotalSizeValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_memoryTotalSizeValue.Location = new System.Drawing.Point(475, 0);
            this.label_memoryTotalSizeValue.Name = "label_memoryTotalSizeValue";
            this.label_memoryTotalSizeValue.Size = new System.Drawing.Size(93, 16);
            this.label_memoryTotalSizeValue.TabIndex = 3;
            this.label_memoryTotalSizeValue.Text = "0";
            // 
            // groupBox_OperatingSystem
            // 
            this.groupBox_OperatingSystem.Controls.Add(this.panel10);
            this.groupBox_OperatingSystem.Controls.Add(this.panel9);
            this.groupBox_OperatingSystem.Controls.Add(this.panel8);
            this.groupBox_OperatingSystem.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_OperatingSystem.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.groupBox_OperatingSystem.Location = new System.Drawing.Point(0, 492);
            this.groupBox_OperatingSystem.Name = "groupBox_OperatingSystem";
            this.groupBox_OperatingSystem.Size = new System.Drawing.Size(574, 71);
            this.groupBox_OperatingSystem.TabIndex = 70;
            this.groupBox_OperatingSystem.TabStop = false;
            this.groupBox_OperatingSystem.Text = "Operating system";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.label_CSDVersionValue);
            this.panel10.Controls.Add(this.label_CSDVersion);
            this.panel10.Location = new System.Drawing.Point(27, 51);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(414, 13);
            this.panel10.TabIndex = 3;
            // 
            // label_CSDVersionValue
            // 
            this.label_CSDVersionValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_CSDVersionValue.Location = new System.Drawing.Point(100, 0);
            this.label_CSDVersionValue.Name = "label_CSDVersionValue";
            this.label_CSDVersionValue.Size = new System.Drawing.Size(314, 13);
            this.label_CSDVersionValue.TabIndex = 1;
            this.label_CSDVersionValue.Text = "System";
            this.label_CSDVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CSDVersion
            // 
            this.label_CSDVersion.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_CSDVersion.Location = new System.Drawing.Point(0, 0);
            this.label_CSDVersion.Name = "label_CSDVersion";
            this.label_CSDVersion.Size = new System.Drawing.Size(100, 13);
            this.label_CSDVersion.TabIndex = 0;
            this.label_CSDVersion.Text = "CSD version";
            this.label_CSDVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.label_buildNumberValue);
            this.panel9.Controls.Add(this.label_buildNumber);
            this.panel9.Location = new System.Drawing.Point(27, 35);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(414, 13);
            this.panel9.TabIndex = 2;
            // 
            // label_buildNumberValue
            // 
            this.label_buildNumberValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_buildNumberValue.Location = new System.Drawing.Point(100, 0);
            this.label_buildNumberValue.Name = "label_buildNumberValue";
            this.label_buildNumberValue.Size = new System.Drawing.Size(314, 13);
            this.label_buildNumberValue.TabIndex = 1;
            this.label_buildNumberValue.Text = "System";
            this.label_buildNumberValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_buildNumber
            // 
            this.label_buildNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_buildNumber.Location = new System.Drawing.Point(0, 0);
            this.label_buildNumber.Name = "label_buildNumber";
            this.label_buildNumber.Size = new System.Drawing.Size(100, 13);
            this.label_buildNumber.TabIndex = 0;
            this.label_buildNumber.Text = "Build number";
            this.label_buildNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label_systemValue);
            this.panel8.Controls.Add(this.label_system);
            this.panel8.Location = new System.Drawing.Point(27, 19);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(414, 13);
            this.panel8.TabIndex = 1;
            // 
            // label_systemValue
            // 
            this.label_systemValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_systemValue.Location = new System.Drawing.Point(100, 0);
            this.label_systemValue.Name = "label_systemValue";
            this.label_systemValue.Size = new System.Drawing.Size(314, 13);
            this.label_systemValue.TabIndex = 1;
            this.label_systemValue.Text = "System";
            this.label_systemValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_system
            // 
            this.label_system.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_system.Location = new System.Drawing.Point(0, 0);
            this.label_system.Name = "label_system";
            this.label_system.Size = new System.Drawing.Size(100, 13);
            this.label_system.TabIndex = 0;
            this.label_system.Text = "System";
            this.label_system.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_matherBoard
            // 
            this.groupBox_matherBoard.Controls.Add(this.panel12);
            this.groupBox_matherBoard.Controls.Add(this.panel13);
            this.groupBox_matherBoard.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_matherBoard.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.groupBox_matherBoard.Location = new System.Drawing.Point(0, 563);
            this.groupBox_matherBoard.Name = "groupBox_matherBoard";
            this.groupBox_matherBoard.Size = new System.Drawing.Size(574, 52);
            this.groupBox_matherBoard.TabIndex = 71;
            this.groupBox_matherBoard.TabStop = false;
            this.groupBox_matherBoard.Text = "MatherBoard";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label_ProductValue);
            this.panel12.Controls.Add(this.label_Product);
            this.panel12.Location = new System.Drawing.Point(27, 35);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(414, 13);
            this.panel12.TabIndex = 2;
            // 
            // label_ProductValue
            // 
            this.label_ProductValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ProductValue.Location = new System.Drawing.Point(100, 0);
            this.label_ProductValue.Name = "label_ProductValue";
            this.label_ProductValue.Size = new System.Drawing.Size(314, 13);
            this.label_ProductValue.TabIndex = 1;
            this.label_ProductValue.Text = "System";
            this.label_ProductValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Product
            // 
            this.label_Product.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Product.Location = new System.Drawing.Point(0, 0);
            this.label_Product.Name = "label_Product";
            this.label_Product.Size = new System.Drawing.Size(100, 13);
            this.label_Product.TabIndex = 0;
            this.label_Product.Text = "Product";
            this.label_Product.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label_ManufacturerValue);
            this.panel13.Controls.Add(this.label_Manufacturer);
            this.panel13.Location = new System.Drawing.Point(27, 19);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(414, 13);
            this.panel13.TabIndex = 1;
            // 
            // label_ManufacturerValue
            // 
            this.label_ManufacturerValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ManufacturerValue.Location = new System.Drawing.Point(100, 0);
            this.label_ManufacturerValue.Name = "label_ManufacturerValue";
            this.label_ManufacturerValue.Size = new System.Drawing.Size(314, 13);
            this.label_ManufacturerValue.TabIndex = 1;
            this.label_ManufacturerValue.Text = "System";
            this.label_ManufacturerValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Manufacturer
            // 
            this.label_Manufacturer.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Manufacturer.Location = new System.Drawing.Point(0, 0);
            this.label_Manufacturer.Name = "label_Manufacturer";
            this.label_Manufacturer.Size = new System.Drawing.Size(100, 13);
            this.label_Manufacturer.TabIndex = 0;
            this.label_Manufacturer.Text = "Manufacturer";
            this.label_Manufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "LP";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 25;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Processor";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.HeaderText = "Core";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn4.HeaderText = "Core speed";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn5.HeaderText = "Total speed";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn7.HeaderText = "Disc";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Size [GB]";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 90;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Free space [GB]";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "File system";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "Used [%]";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn13.HeaderText = "Speed";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "Size [MB]";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Width = 190;
            // 
            // SystemTestingControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.Controls.Add(this.groupBox_matherBoard);
            this.Controls.Add(this.groupBox_OperatingSystem);
            this.Controls.Add(this.groupBox_memory);
            this.Controls.Add(this.groupBox_disk);
            this.Controls.Add(this.groupBox_processor);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.Name = "SystemTestingControl";
            this.Size = new System.Drawing.Size(574, 636);
            this.groupBox_processor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Processors)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox_disk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_disc)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox_memory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_memory)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox_OperatingSystem.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.groupBox_matherBoard.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_yourSystem;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_processor;
        private System.Windows.Forms.Label label_count;
        private System.Windows.Forms.Label label_totalSpeedValue;
        private System.Windows.Forms.Label label_totalSpeed;
        private System.Windows.Forms.Label label_countValue;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_check;
        private System.Windows.Forms.DataGridView dataGridView_Processors;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_disk;
        private System.Windows.Forms.DataGridView dataGridView_disc;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label_discCountValue;
        private System.Windows.Forms.Label label_discCount;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label_disctotalSize;
        private System.Windows.Forms.Label label_discTotalSizeValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_memory;
        private System.Windows.Forms.DataGridView dataGridView_memory;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label_memotyCountValue;
        private System.Windows.Forms.Label label_memoryCount;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label_memoryTotalSize;
        private System.Windows.Forms.Label label_memoryTotalSizeValue;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_export;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_OperatingSystem;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label_system;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label_buildNumberValue;
        private System.Windows.Forms.Label label_buildNumber;
        private System.Windows.Forms.Label label_systemValue;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label_CSDVersionValue;
        private System.Windows.Forms.Label label_CSDVersion;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_matherBoard;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label_ProductValue;
        private System.Windows.Forms.Label label_Product;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label_ManufacturerValue;
        private System.Windows.Forms.Label label_Manufacturer;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn_Disc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_FreeSpace;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_FileSystem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnUsed;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnSpeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumnMemorySize;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Lp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Processor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Core;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_CoreSpeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_TotalSpeed;
    }
}
