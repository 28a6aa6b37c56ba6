namespace Quasaren.FileSystem.NRecorder_GUI.Controls
{
    partial class RecorderControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecorderControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label_recorder_for = new System.Windows.Forms.Label();
            this.label_stream_Name = new System.Windows.Forms.Label();
            this.panel_top = new System.Windows.Forms.Panel();
            this.groupBox_open = new System.Windows.Forms.GroupBox();
            this.ctrlNPicture_open = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_close = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_location = new System.Windows.Forms.Label();
            this.groupBox_create = new System.Windows.Forms.GroupBox();
            this.ctrlNPicture_create = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_Release = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.groupBox_control = new System.Windows.Forms.GroupBox();
            this.ctrlNPicture_test = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_archive = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.checkBox_network_contrel = new System.Windows.Forms.CheckBox();
            this.checkBox_writer = new System.Windows.Forms.CheckBox();
            this.groupBox_info = new System.Windows.Forms.GroupBox();
            this.label_to_value = new System.Windows.Forms.Label();
            this.label_to = new System.Windows.Forms.Label();
            this.label_from_value = new System.Windows.Forms.Label();
            this.label_from = new System.Windows.Forms.Label();
            this.label_position_in_file_value = new System.Windows.Forms.Label();
            this.label_position_in_file = new System.Windows.Forms.Label();
            this.label_actualu_using_file_value = new System.Windows.Forms.Label();
            this.label_Using_file = new System.Windows.Forms.Label();
            this.label_total_space_value = new System.Windows.Forms.Label();
            this.label_size_file_value = new System.Windows.Forms.Label();
            this.label_file_count_value = new System.Windows.Forms.Label();
            this.label_total = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_diagnostic = new System.Windows.Forms.GroupBox();
            this.ctrlNPicture_diagnostic_stop = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_diagnostic_start = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.dataGridView_diagnostic = new System.Windows.Forms.DataGridView();
            this.Column_Lp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_time_of_record = new System.Windows.Forms.Label();
            this.label_procent_s_values = new System.Windows.Forms.Label();
            this.label_kB_s_values = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_time_diagnostic_value = new System.Windows.Forms.Label();
            this.label_time_diagnostic = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new Quasaren.Forms.FileDialog.NFolderBrowserDialog();
            this.folderBrowserDialog_open = new Quasaren.Forms.FileDialog.NFolderBrowserDialog();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_top.SuspendLayout();
            this.groupBox_open.SuspendLayout();
            this.groupBox_create.SuspendLayout();
            this.groupBox_control.SuspendLayout();
            this.groupBox_info.SuspendLayout();
            this.groupBox_diagnostic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_diagnostic)).BeginInit();
            this.SuspendLayout();
            // 
            // label_recorder_for
            // 
            this.label_recorder_for.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_recorder_for.Location = new System.Drawing.Point(0, 0);
            this.label_recorder_for.Name = "label_recorder_for";
            this.label_recorder_for.Size = new System.Drawing.Size(233, 16);
            this.label_recorder_for.TabIndex = 0;
            this.label_recorder_for.Text = "         Recorder for:";
            // 
            // label_stream_Name
            // 
            this.label_stream_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_stream_Name.Location = new System.Drawing.Point(233, 0);
            this.label_stream_Name.Name = "label_stream_Name";
            this.label_stream_Name.Size = new System.Drawing.Size(118, 16);
            this.label_stream_Name.TabIndex = 1;
            this.label_stream_Name.Text = "Name Stream";
            this.label_stream_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.label_stream_Name);
            this.panel_top.Controls.Add(this.label_recorder_for);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(351, 16);
            this.panel_top.TabIndex = 2;
            // 
            // groupBox_open
            // 
            this.groupBox_open.Controls.Add(this.ctrlNPicture_open);
            this.groupBox_open.Controls.Add(this.ctrlNPicture_close);
            this.groupBox_open.Controls.Add(this.label_location);
            this.groupBox_open.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_open.Location = new System.Drawing.Point(0, 60);
            this.groupBox_open.Name = "groupBox_open";
            this.groupBox_open.Size = new System.Drawing.Size(351, 58);
            this.groupBox_open.TabIndex = 6;
            this.groupBox_open.TabStop = false;
            this.groupBox_open.Text = "Open Location";
            // 
            // ctrlNPicture_open
            // 
            this.ctrlNPicture_open.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_open.Location = new System.Drawing.Point(9, 20);
            this.ctrlNPicture_open.Name = "ctrlNPicture_open";
            this.ctrlNPicture_open.Size = new System.Drawing.Size(77, 17);
            this.ctrlNPicture_open.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_open.TabIndex = 6;
            this.ctrlNPicture_open.Text = "Open";
            this.ctrlNPicture_open.ToolTipString = "Open directory.";
            this.ctrlNPicture_open.Click += new System.EventHandler(this.button_open_Click);
            // 
            // ctrlNPicture_close
            // 
            this.ctrlNPicture_close.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_close.Location = new System.Drawing.Point(92, 20);
            this.ctrlNPicture_close.Name = "ctrlNPicture_close";
            this.ctrlNPicture_close.Size = new System.Drawing.Size(77, 17);
            this.ctrlNPicture_close.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_close.TabIndex = 5;
            this.ctrlNPicture_close.Text = "Close";
            this.ctrlNPicture_close.ToolTipString = "Disconnect directory and all files.";
            this.ctrlNPicture_close.Click += new System.EventHandler(this.ctrlNPicture_close_Click);
            // 
            // label_location
            // 
            this.label_location.AutoSize = true;
            this.label_location.Location = new System.Drawing.Point(6, 40);
            this.label_location.Name = "label_location";
            this.label_location.Size = new System.Drawing.Size(51, 13);
            this.label_location.TabIndex = 4;
            this.label_location.Text = "Location:";
            // 
            // groupBox_create
            // 
            this.groupBox_create.Controls.Add(this.ctrlNPicture_create);
            this.groupBox_create.Controls.Add(this.ctrlNPicture_Release);
            this.groupBox_create.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_create.Location = new System.Drawing.Point(0, 16);
            this.groupBox_create.Name = "groupBox_create";
            this.groupBox_create.Size = new System.Drawing.Size(351, 44);
            this.groupBox_create.TabIndex = 7;
            this.groupBox_create.TabStop = false;
            this.groupBox_create.Text = "Create or delete Location";
            // 
            // ctrlNPicture_create
            // 
            this.ctrlNPicture_create.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_create.Location = new System.Drawing.Point(9, 16);
            this.ctrlNPicture_create.Name = "ctrlNPicture_create";
            this.ctrlNPicture_create.Size = new System.Drawing.Size(77, 19);
            this.ctrlNPicture_create.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_create.TabIndex = 7;
            this.ctrlNPicture_create.Text = "Create";
            this.ctrlNPicture_create.ToolTipString = "Create space";
            this.ctrlNPicture_create.Click += new System.EventHandler(this.button_create_Click);
            // 
            // ctrlNPicture_Release
            // 
            this.ctrlNPicture_Release.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_Release.Location = new System.Drawing.Point(92, 16);
            this.ctrlNPicture_Release.Name = "ctrlNPicture_Release";
            this.ctrlNPicture_Release.Size = new System.Drawing.Size(77, 19);
            this.ctrlNPicture_Release.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_Release.TabIndex = 2;
            this.ctrlNPicture_Release.Text = "Delete";
            this.ctrlNPicture_Release.ToolTipString = "Delete directory and all files.";
            this.ctrlNPicture_Release.Click += new System.EventHandler(this.ctrlNPicture_Release_Click);
            // 
            // groupBox_control
            // 
            this.groupBox_control.Controls.Add(this.ctrlNPicture_test);
            this.groupBox_control.Controls.Add(this.ctrlNPicture_archive);
            this.groupBox_control.Controls.Add(this.checkBox_network_contrel);
            this.groupBox_control.Controls.Add(this.checkBox_writer);
            this.groupBox_control.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_control.Location = new System.Drawing.Point(0, 118);
            this.groupBox_control.Name = "groupBox_control";
            this.groupBox_control.Size = new System.Drawing.Size(351, 66);
            this.groupBox_control.TabIndex = 8;
            this.groupBox_control.TabStop = false;
            this.groupBox_control.Text = "Controls";
            // 
            // ctrlNPicture_test
            // 
            this.ctrlNPicture_test.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_test.Location = new System.Drawing.Point(125, 43);
            this.ctrlNPicture_test.Name = "ctrlNPicture_test";
            this.ctrlNPicture_test.Size = new System.Drawing.Size(77, 17);
            this.ctrlNPicture_test.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_test.TabIndex = 7;
            this.ctrlNPicture_test.Text = "Test";
            this.ctrlNPicture_test.ToolTipString = "Open directory.";
            this.ctrlNPicture_test.Click += new System.EventHandler(this.ctrlNPicture_test_Click);
            // 
            // ctrlNPicture_archive
            // 
            this.ctrlNPicture_archive.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_archive.Location = new System.Drawing.Point(23, 42);
            this.ctrlNPicture_archive.Name = "ctrlNPicture_archive";
            this.ctrlNPicture_archive.Size = new System.Drawing.Size(77, 16);
            this.ctrlNPicture_archive.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_archive.TabIndex = 6;
            this.ctrlNPicture_archive.Text = "Change size";
            this.ctrlNPicture_archive.ToolTipString = "Disconnect directory and all files.";
            this.ctrlNPicture_archive.Click += new System.EventHandler(this.ctrlNPicture_archive_Click);
            // 
            // checkBox_network_contrel
            // 
            this.checkBox_network_contrel.AutoSize = true;
            this.checkBox_network_contrel.Enabled = false;
            this.checkBox_network_contrel.Location = new System.Drawing.Point(179, 19);
            this.checkBox_network_contrel.Name = "checkBox_network_contrel";
            this.checkBox_network_contrel.Size = new System.Drawing.Size(129, 17);
            this.checkBox_network_contrel.TabIndex = 5;
            this.checkBox_network_contrel.Text = "Allow network control";
            this.checkBox_network_contrel.UseVisualStyleBackColor = true;
            // 
            // checkBox_writer
            // 
            this.checkBox_writer.AutoSize = true;
            this.checkBox_writer.Checked = true;
            this.checkBox_writer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_writer.Location = new System.Drawing.Point(24, 19);
            this.checkBox_writer.Name = "checkBox_writer";
            this.checkBox_writer.Size = new System.Drawing.Size(86, 17);
            this.checkBox_writer.TabIndex = 0;
            this.checkBox_writer.Text = "Allow writter";
            this.checkBox_writer.UseVisualStyleBackColor = true;
            this.checkBox_writer.Click += new System.EventHandler(this.checkBox_writer_Click);
            // 
            // groupBox_info
            // 
            this.groupBox_info.Controls.Add(this.label_to_value);
            this.groupBox_info.Controls.Add(this.label_to);
            this.groupBox_info.Controls.Add(this.label_from_value);
            this.groupBox_info.Controls.Add(this.label_from);
            this.groupBox_info.Controls.Add(this.label_position_in_file_value);
            this.groupBox_info.Controls.Add(this.label_position_in_file);
            this.groupBox_info.Controls.Add(this.label_actualu_using_file_value);
            this.groupBox_info.Controls.Add(this.label_Using_file);
            this.groupBox_info.Controls.Add(this.label_total_space_value);
            this.groupBox_info.Controls.Add(this.label_size_file_value);
            this.groupBox_info.Controls.Add(this.label_file_count_value);
            this.groupBox_info.Controls.Add(this.label_total);
            this.groupBox_info.Controls.Add(this.label3);
            this.groupBox_info.Controls.Add(this.label2);
            this.groupBox_info.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_info.Location = new System.Drawing.Point(0, 184);
            this.groupBox_info.Name = "groupBox_info";
            this.groupBox_info.Size = new System.Drawing.Size(351, 131);
            this.groupBox_info.TabIndex = 9;
            this.groupBox_info.TabStop = false;
            this.groupBox_info.Text = "Info";
            // 
            // label_to_value
            // 
            this.label_to_value.AutoSize = true;
            this.label_to_value.Location = new System.Drawing.Point(75, 104);
            this.label_to_value.Name = "label_to_value";
            this.label_to_value.Size = new System.Drawing.Size(110, 13);
            this.label_to_value.TabIndex = 13;
            this.label_to_value.Text = "0000-00-00 00:00:00";
            // 
            // label_to
            // 
            this.label_to.Location = new System.Drawing.Point(6, 105);
            this.label_to.Name = "label_to";
            this.label_to.Size = new System.Drawing.Size(35, 12);
            this.label_to.TabIndex = 12;
            this.label_to.Text = "To:";
            this.label_to.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_from_value
            // 
            this.label_from_value.AutoSize = true;
            this.label_from_value.Location = new System.Drawing.Point(75, 92);
            this.label_from_value.Name = "label_from_value";
            this.label_from_value.Size = new System.Drawing.Size(110, 13);
            this.label_from_value.TabIndex = 11;
            this.label_from_value.Text = "0000-00-00 00:00:00";
            // 
            // label_from
            // 
            this.label_from.Location = new System.Drawing.Point(6, 92);
            this.label_from.Name = "label_from";
            this.label_from.Size = new System.Drawing.Size(35, 13);
            this.label_from.TabIndex = 10;
            this.label_from.Text = "From:";
            this.label_from.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_position_in_file_value
            // 
            this.label_position_in_file_value.AutoSize = true;
            this.label_position_in_file_value.Location = new System.Drawing.Point(189, 68);
            this.label_position_in_file_value.Name = "label_position_in_file_value";
            this.label_position_in_file_value.Size = new System.Drawing.Size(13, 13);
            this.label_position_in_file_value.TabIndex = 9;
            this.label_position_in_file_value.Text = "0";
            // 
            // label_position_in_file
            // 
            this.label_position_in_file.AutoSize = true;
            this.label_position_in_file.Location = new System.Drawing.Point(21, 68);
            this.label_position_in_file.Name = "label_position_in_file";
            this.label_position_in_file.Size = new System.Drawing.Size(79, 13);
            this.label_position_in_file.TabIndex = 8;
            this.label_position_in_file.Text = "Position in file :";
            // 
            // label_actualu_using_file_value
            // 
            this.label_actualu_using_file_value.AutoSize = true;
            this.label_actualu_using_file_value.Location = new System.Drawing.Point(189, 55);
            this.label_actualu_using_file_value.Name = "label_actualu_using_file_value";
            this.label_actualu_using_file_value.Size = new System.Drawing.Size(13, 13);
            this.label_actualu_using_file_value.TabIndex = 7;
            this.label_actualu_using_file_value.Text = "0";
            // 
            // label_Using_file
            // 
            this.label_Using_file.AutoSize = true;
            this.label_Using_file.Location = new System.Drawing.Point(21, 55);
            this.label_Using_file.Name = "label_Using_file";
            this.label_Using_file.Size = new System.Drawing.Size(95, 13);
            this.label_Using_file.TabIndex = 6;
            this.label_Using_file.Text = "Actualy using file :";
            // 
            // label_total_space_value
            // 
            this.label_total_space_value.AutoSize = true;
            this.label_total_space_value.Location = new System.Drawing.Point(189, 42);
            this.label_total_space_value.Name = "label_total_space_value";
            this.label_total_space_value.Size = new System.Drawing.Size(13, 13);
            this.label_total_space_value.TabIndex = 5;
            this.label_total_space_value.Text = "0";
            // 
            // label_size_file_value
            // 
            this.label_size_file_value.AutoSize = true;
            this.label_size_file_value.Location = new System.Drawing.Point(189, 29);
            this.label_size_file_value.Name = "label_size_file_value";
            this.label_size_file_value.Size = new System.Drawing.Size(13, 13);
            this.label_size_file_value.TabIndex = 4;
            this.label_size_file_value.Text = "0";
            // 
            // label_file_count_value
            // 
            this.label_file_count_value.AutoSize = true;
            this.label_file_count_value.Location = new System.Drawing.Point(189, 16);
            this.label_file_count_value.Name = "label_file_count_value";
            this.label_file_count_value.Size = new System.Drawing.Size(13, 13);
            this.label_file_count_value.TabIndex = 3;
            this.label_file_count_value.Text = "0";
            // 
            // label_total
            // 
            this.label_total.AutoSize = true;
            this.label_total.Location = new System.Drawing.Point(21, 42);
            this.label_total.Name = "label_total";
            this.label_total.Size = new System.Drawing.Size(111, 13);
            this.label_total.TabIndex = 2;
            this.label_total.Text = "Total Initialize space :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Initialize size file :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Initialice file count : ";
            // 
            // groupBox_diagnostic
            // 
            this.groupBox_diagnostic.Controls.Add(this.ctrlNPicture_diagnostic_stop);
            this.groupBox_diagnostic.Controls.Add(this.ctrlNPicture_diagnostic_start);
            this.groupBox_diagnostic.Controls.Add(this.dataGridView_diagnostic);
            this.groupBox_diagnostic.Controls.Add(this.label_time_of_record);
            this.groupBox_diagnostic.Controls.Add(this.label_procent_s_values);
            this.groupBox_diagnostic.Controls.Add(this.label_kB_s_values);
            this.groupBox_diagnostic.Controls.Add(this.label6);
            this.groupBox_diagnostic.Controls.Add(this.label5);
            this.groupBox_diagnostic.Controls.Add(this.label4);
            this.groupBox_diagnostic.Controls.Add(this.label_time_diagnostic_value);
            this.groupBox_diagnostic.Controls.Add(this.label_time_diagnostic);
            this.groupBox_diagnostic.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_diagnostic.Location = new System.Drawing.Point(0, 315);
            this.groupBox_diagnostic.Name = "groupBox_diagnostic";
            this.groupBox_diagnostic.Size = new System.Drawing.Size(351, 236);
            this.groupBox_diagnostic.TabIndex = 10;
            this.groupBox_diagnostic.TabStop = false;
            this.groupBox_diagnostic.Text = "Diagnostic";
            // 
            // ctrlNPicture_diagnostic_stop
            // 
            this.ctrlNPicture_diagnostic_stop.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_diagnostic_stop.Location = new System.Drawing.Point(89, 20);
            this.ctrlNPicture_diagnostic_stop.Name = "ctrlNPicture_diagnostic_stop";
            this.ctrlNPicture_diagnostic_stop.Size = new System.Drawing.Size(77, 16);
            this.ctrlNPicture_diagnostic_stop.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_diagnostic_stop.TabIndex = 15;
            this.ctrlNPicture_diagnostic_stop.Text = "Stop";
            this.ctrlNPicture_diagnostic_stop.ToolTipString = "Start diagnostic";
            this.ctrlNPicture_diagnostic_stop.Click += new System.EventHandler(this.button_diagnostic_stop_Click);
            // 
            // ctrlNPicture_diagnostic_start
            // 
            this.ctrlNPicture_diagnostic_start.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_diagnostic_start.Location = new System.Drawing.Point(6, 19);
            this.ctrlNPicture_diagnostic_start.Name = "ctrlNPicture_diagnostic_start";
            this.ctrlNPicture_diagnostic_start.Size = new System.Drawing.Size(77, 16);
            this.ctrlNPicture_diagnostic_start.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_diagnostic_start.TabIndex = 14;
            this.ctrlNPicture_diagnostic_start.Text = "Start";
            this.ctrlNPicture_diagnostic_start.ToolTipString = "Start diagnostic";
            this.ctrlNPicture_diagnostic_start.Click += new System.EventHandler(this.button_diagnostic_start_Click);
            // 
            // dataGridView_diagnostic
            // 
            this.dataGridView_diagnostic.AllowUserToAddRows = false;
            this.dataGridView_diagnostic.AllowUserToDeleteRows = false;
            this.dataGridView_diagnostic.AllowUserToResizeColumns = false;
            this.dataGridView_diagnostic.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Orange;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Orange;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_diagnostic.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_diagnostic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_diagnostic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Lp,
            this.Column_Name,
            this.Column_Count,
            this.Column_Size});
            this.dataGridView_diagnostic.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridView_diagnostic.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView_diagnostic.EnableHeadersVisualStyles = false;
            this.dataGridView_diagnostic.Location = new System.Drawing.Point(3, 81);
            this.dataGridView_diagnostic.MultiSelect = false;
            this.dataGridView_diagnostic.Name = "dataGridView_diagnostic";
            this.dataGridView_diagnostic.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_diagnostic.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_diagnostic.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_diagnostic.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_diagnostic.Size = new System.Drawing.Size(345, 152);
            this.dataGridView_diagnostic.TabIndex = 12;
            // 
            // Column_Lp
            // 
            this.Column_Lp.HeaderText = "Lp";
            this.Column_Lp.Name = "Column_Lp";
            this.Column_Lp.ReadOnly = true;
            this.Column_Lp.Width = 25;
            // 
            // Column_Name
            // 
            this.Column_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Name.HeaderText = "Name";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            // 
            // Column_Count
            // 
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = "0";
            this.Column_Count.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_Count.HeaderText = "Count";
            this.Column_Count.Name = "Column_Count";
            this.Column_Count.ReadOnly = true;
            // 
            // Column_Size
            // 
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = "0";
            this.Column_Size.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column_Size.HeaderText = "Size";
            this.Column_Size.Name = "Column_Size";
            this.Column_Size.ReadOnly = true;
            // 
            // label_time_of_record
            // 
            this.label_time_of_record.AutoSize = true;
            this.label_time_of_record.Location = new System.Drawing.Point(134, 65);
            this.label_time_of_record.Name = "label_time_of_record";
            this.label_time_of_record.Size = new System.Drawing.Size(13, 13);
            this.label_time_of_record.TabIndex = 13;
            this.label_time_of_record.Text = "0";
            // 
            // label_procent_s_values
            // 
            this.label_procent_s_values.AutoSize = true;
            this.label_procent_s_values.Location = new System.Drawing.Point(134, 52);
            this.label_procent_s_values.Name = "label_procent_s_values";
            this.label_procent_s_values.Size = new System.Drawing.Size(13, 13);
            this.label_procent_s_values.TabIndex = 12;
            this.label_procent_s_values.Text = "0";
            // 
            // label_kB_s_values
            // 
            this.label_kB_s_values.AutoSize = true;
            this.label_kB_s_values.Location = new System.Drawing.Point(134, 39);
            this.label_kB_s_values.Name = "label_kB_s_values";
            this.label_kB_s_values.Size = new System.Drawing.Size(13, 13);
            this.label_kB_s_values.TabIndex = 11;
            this.label_kB_s_values.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Time of records [H]= ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(67, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "[%]/s = ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(75, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "kB/s = ";
            // 
            // label_time_diagnostic_value
            // 
            this.label_time_diagnostic_value.AutoSize = true;
            this.label_time_diagnostic_value.Location = new System.Drawing.Point(295, 23);
            this.label_time_diagnostic_value.Name = "label_time_diagnostic_value";
            this.label_time_diagnostic_value.Size = new System.Drawing.Size(13, 13);
            this.label_time_diagnostic_value.TabIndex = 7;
            this.label_time_diagnostic_value.Text = "0";
            // 
            // label_time_diagnostic
            // 
            this.label_time_diagnostic.AutoSize = true;
            this.label_time_diagnostic.Location = new System.Drawing.Point(172, 23);
            this.label_time_diagnostic.Name = "label_time_diagnostic";
            this.label_time_diagnostic.Size = new System.Drawing.Size(103, 13);
            this.label_time_diagnostic.TabIndex = 6;
            this.label_time_diagnostic.Text = "Time diagnostic [s] :";
            // 
            // folderBrowserDialog_open
            // 
            this.folderBrowserDialog_open.ShowNewFolderButton = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Lp";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 25;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = "0";
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn3.HeaderText = "Count";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = "0";
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn4.HeaderText = "Size";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // RecorderControl
            // 
            this.AutoScroll = true;
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            this.Controls.Add(this.groupBox_diagnostic);
            this.Controls.Add(this.groupBox_info);
            this.Controls.Add(this.groupBox_control);
            this.Controls.Add(this.groupBox_open);
            this.Controls.Add(this.groupBox_create);
            this.Controls.Add(this.panel_top);
            this.Enabled = false;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "RecorderControl";
            this.Size = new System.Drawing.Size(351, 554);
            this.Load += new System.EventHandler(this.RecorderControl_Load);
            this.panel_top.ResumeLayout(false);
            this.groupBox_open.ResumeLayout(false);
            this.groupBox_open.PerformLayout();
            this.groupBox_create.ResumeLayout(false);
            this.groupBox_control.ResumeLayout(false);
            this.groupBox_control.PerformLayout();
            this.groupBox_info.ResumeLayout(false);
            this.groupBox_info.PerformLayout();
            this.groupBox_diagnostic.ResumeLayout(false);
            this.groupBox_diagnostic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_diagnostic)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.GroupBox groupBox_open;
        private System.Windows.Forms.GroupBox groupBox_create;
        private System.Windows.Forms.GroupBox groupBox_control;
        private System.Windows.Forms.CheckBox checkBox_writer;
        private System.Windows.Forms.GroupBox groupBox_info;
        private System.Windows.Forms.GroupBox groupBox_diagnostic;
        private Quasaren.Forms.FileDialog.NFolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label_file_count_value;
        private System.Windows.Forms.Label label_total;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_total_space_value;
        private System.Windows.Forms.Label label_size_file_value;
        private System.Windows.Forms.Label label_position_in_file;
        private System.Windows.Forms.Label label_actualu_using_file_value;
        private System.Windows.Forms.Label label_Using_file;
        private System.Windows.Forms.Label label_position_in_file_value;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_time_diagnostic_value;
        private System.Windows.Forms.Label label_time_diagnostic;
        private System.Windows.Forms.Label label_time_of_record;
        private System.Windows.Forms.Label label_procent_s_values;
        private System.Windows.Forms.Label label_kB_s_values;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_to_value;
        private System.Windows.Forms.Label label_to;
        private System.Windows.Forms.Label label_from_value;
        private System.Windows.Forms.Label label_from;
        private System.Windows.Forms.Label label_location;
        private System.Windows.Forms.Label label_recorder_for;
        private System.Windows.Forms.Label label_stream_Name;
        private System.Windows.Forms.CheckBox checkBox_network_contrel;
        private Quasaren.Forms.FileDialog.NFolderBrowserDialog folderBrowserDialog_open;
        private System.Windows.Forms.DataGridView dataGridView_diagnostic;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Lp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Count;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Size;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_Release;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_close;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_diagnostic_stop;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_diagnostic_start;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_open;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_create;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_archive;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_test;
    }
}
