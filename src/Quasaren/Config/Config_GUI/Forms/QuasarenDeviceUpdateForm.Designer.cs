namespace Quasaren.Config.Config_GUI.Forms {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    public partial class QuasarenDeviceUpdateForm {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_quasarenServerVersionValue = new System.Windows.Forms.Label();
            this.label_quasarenServerVersion = new System.Windows.Forms.Label();
            this.ctrlNPicture_useSize = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nTabControl = new Quasaren.Forms.NBase_GUI.Controls.NTabControl();
            this.tPStreams = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGridView_deleteList = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn_LP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn_Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn_description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ExistRecord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.ctrlNPicture_selectAllRemove = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_removeSelected = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrlNPicture_DeselectAllRemove = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_NoAvaiableStream = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridViewSerwerList = new System.Windows.Forms.DataGridView();
            this.Column_Lp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Info = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Records = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ctrlNPicture_selectAll = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_AddSelected = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlNPicture_deselectAll = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_actualServerList = new System.Windows.Forms.Label();
            this.tPIO = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dataGridViewDeletedIO = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVColumnIORemPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVColumnIORemDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVColumnIORemSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel9 = new System.Windows.Forms.Panel();
            this.ctrlNPicture4 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureRemoveSelectedIO = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlNPicture6 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.labelNotAvaliableRemoteIO = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dataGridViewIO = new System.Windows.Forms.DataGridView();
            this.dGVColumnIOLP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVColumnIOPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVColumnIODesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVColumnIOInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVColumnIOSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ctrlNPicture1 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureAddIO = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label3 = new System.Windows.Forms.Label();
            this.ctrlNPicture3 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.labelActualRemoteIO = new System.Windows.Forms.Label();
            this.ctrlNPicture_Close = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1.SuspendLayout();
            this.nTabControl.SuspendLayout();
            this.tPStreams.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_deleteList)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSerwerList)).BeginInit();
            this.panel4.SuspendLayout();
            this.tPIO.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDeletedIO)).BeginInit();
            this.panel9.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIO)).BeginInit();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_quasarenServerVersionValue);
            this.panel1.Controls.Add(this.label_quasarenServerVersion);
            this.panel1.Controls.Add(this.ctrlNPicture_useSize);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(499, 35);
            this.panel1.TabIndex = 14;
            // 
            // label_quasarenServerVersionValue
            // 
            this.label_quasarenServerVersionValue.AutoSize = true;
            this.label_quasarenServerVersionValue.Location = new System.Drawing.Point(285, 9);
            this.label_quasarenServerVersionValue.Name = "label_quasarenServerVersionValue";
            this.label_quasarenServerVersionValue.Size = new System.Drawing.Size(63, 13);
            this.label_quasarenServerVersionValue.TabIndex = 11;
            this.label_quasarenServerVersionValue.Text = "No connect";
            // 
            // label_quasarenServerVersion
            // 
            this.label_quasarenServerVersion.AutoSize = true;
            this.label_quasarenServerVersion.Location = new System.Drawing.Point(176, 9);
            this.label_quasarenServerVersion.Name = "label_quasarenServerVersion";
            this.label_quasarenServerVersion.Size = new System.Drawing.Size(103, 13);
            this.label_quasarenServerVersion.TabIndex = 10;
            this.label_quasarenServerVersion.Text = "Quasaren server version: ";
            // 
            // ctrlNPicture_useSize
            // 
            this.ctrlNPicture_useSize.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_useSize.Location = new System.Drawing.Point(16, 7);
            this.ctrlNPicture_useSize.Name = "ctrlNPicture_useSize";
            this.ctrlNPicture_useSize.Size = new System.Drawing.Size(99, 22);
            this.ctrlNPicture_useSize.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_useSize.TabIndex = 9;
            this.ctrlNPicture_useSize.Text = "Refresh list";
            this.ctrlNPicture_useSize.ToolTipString = "";
            this.ctrlNPicture_useSize.Click += new System.EventHandler(this.ctrlNPicture_useSize_Click);
            // 
            // nTabControl
            // 
            this.nTabControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nTabControl.Controls.Add(this.tPStreams);
            this.nTabControl.Controls.Add(this.tPIO);
            this.nTabControl.Location = new System.Drawing.Point(0, 41);
            this.nTabControl.Name = "nTabControl";
            this.nTabControl.SelectedIndex = 0;
            this.nTabControl.Size = new System.Drawing.Size(499, 554);
            this.nTabControl.TabIndex = 18;
            // 
            // tPStreams
            // 
            this.tPStreams.Controls.Add(this.panel3);
            this.tPStreams.Controls.Add(this.panel2);
            this.tPStreams.Location = new System.Drawing.Point(4, 25);
            this.tPStreams.Name = "tPStreams";
            this.tPStreams.Size = new System.Drawing.Size(491, 525);
            this.tPStreams.TabIndex = 0;
            this.tPStreams.Text = "Streams";
            this.tPStreams.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridView_deleteList);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.label_NoAvaiableStream);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Enabled = false;
            this.panel3.ForeColor = System.Drawing.Color.Black;
            this.panel3.Location = new System.Drawing.Point(0, 299);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(491, 223);
            this.panel3.TabIndex = 16;
            // 
            // dataGridView_deleteList
            // 
            this.dataGridView_deleteList.AllowUserToAddRows = false;
            this.dataGridView_deleteList.AllowUserToDeleteRows = false;
            this.dataGridView_deleteList.AllowUserToResizeRows = false;
            this.dataGridView_deleteList.BackgroundColor = System.Drawing.Color.GhostWhite;
            this.dataGridView_deleteList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_deleteList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_deleteList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_deleteList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_deleteList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn_LP,
            this.dataGridViewTextBoxColumn_Path,
            this.dataGridViewTextBoxColumn_description,
            this.Column_ExistRecord,
            this.dataGridViewTextBoxColumn_Select});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
            dataGridViewCellStyle2.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_deleteList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_deleteList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_deleteList.EnableHeadersVisualStyles = false;
            this.dataGridView_deleteList.GridColor = System.Drawing.Color.Black;
            this.dataGridView_deleteList.Location = new System.Drawing.Point(0, 13);
            this.dataGridView_deleteList.Name = "dataGridView_deleteList";
            this.dataGridView_deleteList.RowHeadersVisible = false;
            this.dataGridView_deleteList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_deleteList.Size = new System.Drawing.Size(491, 180);
            this.dataGridView_deleteList.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn_LP
            // 
            this.dataGridViewTextBoxColumn_LP.HeaderText = "LP";
            this.dataGridViewTextBoxColumn_LP.Name = "dataGridViewTextBoxColumn_LP";
            this.dataGridViewTextBoxColumn_LP.ReadOnly = true;
            this.dataGridViewTextBoxColumn_LP.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn_LP.Width = 25;
            // 
            // dataGridViewTextBoxColumn_Path
            // 
            this.dataGridViewTextBoxColumn_Path.HeaderText = "Path";
            this.dataGridViewTextBoxColumn_Path.Name = "dataGridViewTextBoxColumn_Path";
            this.dataGridViewTextBoxColumn_Path.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn_description
            // 
            this.dataGridViewTextBoxColumn_description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn_description.HeaderText = "Description";
            this.dataGridViewTextBoxColumn_description.Name = "dataGridViewTextBoxColumn_description";
            this.dataGridViewTextBoxColumn_description.ReadOnly = true;
            // 
            // Column_ExistRecord
            // 
            this.Column_ExistRecord.HeaderText = "Record";
            this.Column_ExistRecord.Name = "Column_ExistRecord";
            this.Column_ExistRecord.ReadOnly = true;
            this.Column_ExistRecord.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn_Select
            // 
            this.dataGridViewTextBoxColumn_Select.HeaderText = "Select";
            this.dataGridViewTextBoxColumn_Select.Name = "dataGridViewTextBoxColumn_Select";
            this.dataGridViewTextBoxColumn_Select.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn_Select.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn_Select.Width = 50;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.checkBox1);
            this.panel5.Controls.Add(this.ctrlNPicture_selectAllRemove);
            this.panel5.Controls.Add(this.ctrlNPicture_removeSelected);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.ctrlNPicture_DeselectAllRemove);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 193);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(5, 3, 5, 0);
            this.panel5.Size = new System.Drawing.Size(491, 30);
            this.panel5.TabIndex = 16;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.checkBox1.Location = new System.Drawing.Point(110, 6);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(90, 17);
            this.checkBox1.TabIndex = 13;
            this.checkBox1.Text = "Delete record";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // ctrlNPicture_selectAllRemove
            // 
            this.ctrlNPicture_selectAllRemove.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_selectAllRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture_selectAllRemove.Location = new System.Drawing.Point(285, 3);
            this.ctrlNPicture_selectAllRemove.Name = "ctrlNPicture_selectAllRemove";
            this.ctrlNPicture_selectAllRemove.Size = new System.Drawing.Size(98, 22);
            this.ctrlNPicture_selectAllRemove.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_selectAllRemove.TabIndex = 14;
            this.ctrlNPicture_selectAllRemove.Text = "Select all";
            this.ctrlNPicture_selectAllRemove.ToolTipString = "";
            this.ctrlNPicture_selectAllRemove.Click += new System.EventHandler(this.ctrlNPicture_selectAllRemove_Click);
            // 
            // ctrlNPicture_removeSelected
            // 
            this.ctrlNPicture_removeSelected.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_removeSelected.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlNPicture_removeSelected.Location = new System.Drawing.Point(5, 3);
            this.ctrlNPicture_removeSelected.Name = "ctrlNPicture_removeSelected";
            this.ctrlNPicture_removeSelected.Size = new System.Drawing.Size(99, 22);
            this.ctrlNPicture_removeSelected.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_removeSelected.TabIndex = 11;
            this.ctrlNPicture_removeSelected.Text = "Remove selected";
            this.ctrlNPicture_removeSelected.ToolTipString = "";
            this.ctrlNPicture_removeSelected.Click += new System.EventHandler(this.ctrlNPicture_removeSelected_Click);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Right;
            this.label2.Location = new System.Drawing.Point(383, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(5, 27);
            this.label2.TabIndex = 17;
            // 
            // ctrlNPicture_DeselectAllRemove
            // 
            this.ctrlNPicture_DeselectAllRemove.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_DeselectAllRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture_DeselectAllRemove.Location = new System.Drawing.Point(388, 3);
            this.ctrlNPicture_DeselectAllRemove.Name = "ctrlNPicture_DeselectAllRemove";
            this.ctrlNPicture_DeselectAllRemove.Size = new System.Drawing.Size(98, 22);
            this.ctrlNPicture_DeselectAllRemove.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_DeselectAllRemove.TabIndex = 15;
            this.ctrlNPicture_DeselectAllRemove.Text = "Deselect all";
            this.ctrlNPicture_DeselectAllRemove.ToolTipString = "";
            this.ctrlNPicture_DeselectAllRemove.Click += new System.EventHandler(this.ctrlNPicture_DeselectAllRemove_Click);
            // 
            // label_NoAvaiableStream
            // 
            this.label_NoAvaiableStream.AutoSize = true;
            this.label_NoAvaiableStream.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_NoAvaiableStream.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.label_NoAvaiableStream.Location = new System.Drawing.Point(0, 0);
            this.label_NoAvaiableStream.Name = "label_NoAvaiableStream";
            this.label_NoAvaiableStream.Size = new System.Drawing.Size(98, 13);
            this.label_NoAvaiableStream.TabIndex = 3;
            this.label_NoAvaiableStream.Text = "No avaiable stream";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dataGridViewSerwerList);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.label_actualServerList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Enabled = false;
            this.panel2.ForeColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(491, 299);
            this.panel2.TabIndex = 15;
            // 
            // dataGridViewSerwerList
            // 
            this.dataGridViewSerwerList.AllowUserToAddRows = false;
            this.dataGridViewSerwerList.AllowUserToDeleteRows = false;
            this.dataGridViewSerwerList.AllowUserToResizeRows = false;
            this.dataGridViewSerwerList.BackgroundColor = System.Drawing.Color.GhostWhite;
            this.dataGridViewSerwerList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSerwerList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSerwerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewSerwerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSerwerList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Lp,
            this.Column_Path,
            this.Column_Description,
            this.Column_Info,
            this.Column_Records,
            this.Column_Select});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
            dataGridViewCellStyle4.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSerwerList.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewSerwerList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSerwerList.EnableHeadersVisualStyles = false;
            this.dataGridViewSerwerList.GridColor = System.Drawing.Color.Black;
            this.dataGridViewSerwerList.Location = new System.Drawing.Point(0, 13);
            this.dataGridViewSerwerList.Name = "dataGridViewSerwerList";
            this.dataGridViewSerwerList.RowHeadersVisible = false;
            this.dataGridViewSerwerList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewSerwerList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSerwerList.Size = new System.Drawing.Size(491, 256);
            this.dataGridViewSerwerList.TabIndex = 0;
            this.dataGridViewSerwerList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSerwerList_CellMouseClick);
            this.dataGridViewSerwerList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSerwerList_CellMouseDown);
            // 
            // Column_Lp
            // 
            this.Column_Lp.HeaderText = "LP";
            this.Column_Lp.Name = "Column_Lp";
            this.Column_Lp.ReadOnly = true;
            this.Column_Lp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Lp.Width = 25;
            // 
            // Column_Path
            // 
            this.Column_Path.HeaderText = "Path";
            this.Column_Path.Name = "Column_Path";
            this.Column_Path.ReadOnly = true;
            // 
            // Column_Description
            // 
            this.Column_Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Description.HeaderText = "Description";
            this.Column_Description.Name = "Column_Description";
            this.Column_Description.ReadOnly = true;
            // 
            // Column_Info
            // 
            this.Column_Info.HeaderText = "Info";
            this.Column_Info.Name = "Column_Info";
            this.Column_Info.ReadOnly = true;
            this.Column_Info.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column_Records
            // 
            this.Column_Records.HeaderText = "Records";
            this.Column_Records.Name = "Column_Records";
            this.Column_Records.ReadOnly = true;
            this.Column_Records.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Records.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_Select
            // 
            this.Column_Select.HeaderText = "Select";
            this.Column_Select.Name = "Column_Select";
            this.Column_Select.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Select.Width = 50;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ctrlNPicture_selectAll);
            this.panel4.Controls.Add(this.ctrlNPicture_AddSelected);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.ctrlNPicture_deselectAll);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 269);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(5, 3, 5, 0);
            this.panel4.Size = new System.Drawing.Size(491, 30);
            this.panel4.TabIndex = 13;
            // 
            // ctrlNPicture_selectAll
            // 
            this.ctrlNPicture_selectAll.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_selectAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture_selectAll.Location = new System.Drawing.Point(285, 3);
            this.ctrlNPicture_selectAll.Name = "ctrlNPicture_selectAll";
            this.ctrlNPicture_selectAll.Size = new System.Drawing.Size(98, 22);
            this.ctrlNPicture_selectAll.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_selectAll.TabIndex = 14;
            this.ctrlNPicture_selectAll.Text = "Select all";
            this.ctrlNPicture_selectAll.ToolTipString = "";
            this.ctrlNPicture_selectAll.Click += new System.EventHandler(this.ctrlNPicture_selectAll_Click);
            // 
            // ctrlNPicture_AddSelected
            // 
            this.ctrlNPicture_AddSelected.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_AddSelected.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlNPicture_AddSelected.Location = new System.Drawing.Point(5, 3);
            this.ctrlNPicture_AddSelected.Name = "ctrlNPicture_AddSelected";
            this.ctrlNPicture_AddSelected.Size = new System.Drawing.Size(99, 22);
            this.ctrlNPicture_AddSelected.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_AddSelected.TabIndex = 13;
            this.ctrlNPicture_AddSelected.Text = "Add selected";
            this.ctrlNPicture_AddSelected.ToolTipString = "";
            this.ctrlNPicture_AddSelected.Click += new System.EventHandler(this.ctrlNPicture_AddSelected_Click);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Location = new System.Drawing.Point(383, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(5, 27);
            this.label1.TabIndex = 16;
            // 
            // ctrlNPicture_deselectAll
            // 
            this.ctrlNPicture_deselectAll.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_deselectAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture_deselectAll.Location = new System.Drawing.Point(388, 3);
            this.ctrlNPicture_deselectAll.Name = "ctrlNPicture_deselectAll";
            this.ctrlNPicture_deselectAll.Size = new System.Drawing.Size(98, 22);
            this.ctrlNPicture_deselectAll.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_deselectAll.TabIndex = 15;
            this.ctrlNPicture_deselectAll.Text = "Deselect all";
            this.ctrlNPicture_deselectAll.ToolTipString = "";
            this.ctrlNPicture_deselectAll.Click += new System.EventHandler(this.ctrlNPicture_deselectAll_Click);
            // 
            // label_actualServerList
            // 
            this.label_actualServerList.AutoSize = true;
            this.label_actualServerList.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_actualServerList.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.label_actualServerList.Location = new System.Drawing.Point(0, 0);
            this.label_actualServerList.Name = "label_actualServerList";
            this.label_actualServerList.Size = new System.Drawing.Size(90, 13);
            this.label_actualServerList.TabIndex = 1;
            this.label_actualServerList.Text = "Acctual server list";
            // 
            // tPIO
            // 
            this.tPIO.Controls.Add(this.panel8);
            this.tPIO.Controls.Add(this.panel6);
            this.tPIO.Location = new System.Drawing.Point(4, 25);
            this.tPIO.Name = "tPIO";
            this.tPIO.Size = new System.Drawing.Size(491, 525);
            this.tPIO.TabIndex = 1;
            this.tPIO.Text = "I/O";
            this.tPIO.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.dataGridViewDeletedIO);
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Controls.Add(this.labelNotAvaliableRemoteIO);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Enabled = false;
            this.panel8.ForeColor = System.Drawing.Color.Black;
            this.panel8.Location = new System.Drawing.Point(0, 299);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(491, 223);
            this.panel8.TabIndex = 17;
            // 
            // dataGridViewDeletedIO
            // 
            this.dataGridViewDeletedIO.AllowUserToAddRows = false;
            this.dataGridViewDeletedIO.AllowUserToDeleteRows = false;
            this.dataGridViewDeletedIO.AllowUserToResizeRows = false;
            this.dataGridViewDeletedIO.BackgroundColor = System.Drawing.Color.GhostWhite;
            this.dataGridViewDeletedIO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDeletedIO.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDeletedIO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewDeletedIO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDeletedIO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn14,
            this.dGVColumnIORemPath,
            this.dGVColumnIORemDesc,
            this.dGVColumnIORemSelect});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
            dataGridViewCellStyle6.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDeletedIO.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewDeletedIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDeletedIO.EnableHeadersVisualStyles = false;
            this.dataGridViewDeletedIO.GridColor = System.Drawing.Color.Black;
            this.dataGridViewDeletedIO.Location = new System.Drawing.Point(0, 13);
            this.dataGridViewDeletedIO.Name = "dataGridViewDeletedIO";
            this.dataGridViewDeletedIO.RowHeadersVisible = false;
            this.dataGridViewDeletedIO.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDeletedIO.Size = new System.Drawing.Size(491, 180);
            this.dataGridViewDeletedIO.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "Lp";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn14.Width = 25;
            // 
            // dGVColumnIORemPath
            // 
            this.dGVColumnIORemPath.HeaderText = "Path";
            this.dGVColumnIORemPath.Name = "dGVColumnIORemPath";
            this.dGVColumnIORemPath.ReadOnly = true;
            // 
            // dGVColumnIORemDesc
            // 
            this.dGVColumnIORemDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGVColumnIORemDesc.HeaderText = "Description";
            this.dGVColumnIORemDesc.Name = "dGVColumnIORemDesc";
            this.dGVColumnIORemDesc.ReadOnly = true;
            // 
            // dGVColumnIORemSelect
            // 
            this.dGVColumnIORemSelect.HeaderText = "Select";
            this.dGVColumnIORemSelect.Name = "dGVColumnIORemSelect";
            this.dGVColumnIORemSelect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dGVColumnIORemSelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dGVColumnIORemSelect.Width = 50;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.ctrlNPicture4);
            this.panel9.Controls.Add(this.ctrlNPictureRemoveSelectedIO);
            this.panel9.Controls.Add(this.label5);
            this.panel9.Controls.Add(this.ctrlNPicture6);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(0, 193);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(5, 3, 5, 0);
            this.panel9.Size = new System.Drawing.Size(491, 30);
            this.panel9.TabIndex = 16;
            // 
            // ctrlNPicture4
            // 
            this.ctrlNPicture4.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture4.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture4.Location = new System.Drawing.Point(285, 3);
            this.ctrlNPicture4.Name = "ctrlNPicture4";
            this.ctrlNPicture4.Size = new System.Drawing.Size(98, 22);
            this.ctrlNPicture4.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture4.TabIndex = 14;
            this.ctrlNPicture4.Text = "Select all";
            this.ctrlNPicture4.ToolTipString = "";
            this.ctrlNPicture4.Click += new System.EventHandler(this.ctrlNPicture4_Click);
            // 
            // ctrlNPictureRemoveSelectedIO
            // 
            this.ctrlNPictureRemoveSelectedIO.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPictureRemoveSelectedIO.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlNPictureRemoveSelectedIO.Location = new System.Drawing.Point(5, 3);
            this.ctrlNPictureRemoveSelectedIO.Name = "ctrlNPictureRemoveSelectedIO";
            this.ctrlNPictureRemoveSelectedIO.Size = new System.Drawing.Size(99, 22);
            this.ctrlNPictureRemoveSelectedIO.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureRemoveSelectedIO.TabIndex = 11;
            this.ctrlNPictureRemoveSelectedIO.Text = "Remove selected";
            this.ctrlNPictureRemoveSelectedIO.ToolTipString = "";
            this.ctrlNPictureRemoveSelectedIO.Click += new System.EventHandler(this.ctrlNPictureRemoveSelectedIO_Click);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Right;
            this.label5.Location = new System.Drawing.Point(383, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(5, 27);
            this.label5.TabIndex = 17;
            // 
            // ctrlNPicture6
            // 
            this.ctrlNPicture6.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture6.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture6.Location = new System.Drawing.Point(388, 3);
            this.ctrlNPicture6.Name = "ctrlNPicture6";
            this.ctrlNPicture6.Size = new System.Drawing.Size(98, 22);
            this.ctrlNPicture6.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture6.TabIndex = 15;
            this.ctrlNPicture6.Text = "Deselect all";
            this.ctrlNPicture6.ToolTipString = "";
            this.ctrlNPicture6.Click += new System.EventHandler(this.ctrlNPicture6_Click);
            // 
            // labelNotAvaliableRemoteIO
            // 
            this.labelNotAvaliableRemoteIO.AutoSize = true;
            this.labelNotAvaliableRemoteIO.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelNotAvaliableRemoteIO.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.labelNotAvaliableRemoteIO.Location = new System.Drawing.Point(0, 0);
            this.labelNotAvaliableRemoteIO.Name = "labelNotAvaliableRemoteIO";
            this.labelNotAvaliableRemoteIO.Size = new System.Drawing.Size(118, 13);
            this.labelNotAvaliableRemoteIO.TabIndex = 3;
            this.labelNotAvaliableRemoteIO.Text = "No avaiable remote I/O";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.dataGridViewIO);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.labelActualRemoteIO);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Enabled = false;
            this.panel6.ForeColor = System.Drawing.Color.Black;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(491, 299);
            this.panel6.TabIndex = 16;
            // 
            // dataGridViewIO
            // 
            this.dataGridViewIO.AllowDrop = true;
            this.dataGridViewIO.AllowUserToAddRows = false;
            this.dataGridViewIO.AllowUserToDeleteRows = false;
            this.dataGridViewIO.AllowUserToResizeRows = false;
            this.dataGridViewIO.BackgroundColor = System.Drawing.Color.GhostWhite;
            this.dataGridViewIO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewIO.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewIO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewIO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewIO.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dGVColumnIOLP,
            this.dGVColumnIOPath,
            this.dGVColumnIODesc,
            this.dGVColumnIOInfo,
            this.dGVColumnIOSelect});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
            dataGridViewCellStyle8.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewIO.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewIO.EnableHeadersVisualStyles = false;
            this.dataGridViewIO.GridColor = System.Drawing.Color.Black;
            this.dataGridViewIO.Location = new System.Drawing.Point(0, 13);
            this.dataGridViewIO.Name = "dataGridViewIO";
            this.dataGridViewIO.RowHeadersVisible = false;
            this.dataGridViewIO.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewIO.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIO.Size = new System.Drawing.Size(491, 256);
            this.dataGridViewIO.TabIndex = 0;
            // 
            // dGVColumnIOLP
            // 
            this.dGVColumnIOLP.HeaderText = "Lp";
            this.dGVColumnIOLP.Name = "dGVColumnIOLP";
            this.dGVColumnIOLP.ReadOnly = true;
            this.dGVColumnIOLP.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dGVColumnIOLP.Width = 25;
            // 
            // dGVColumnIOPath
            // 
            this.dGVColumnIOPath.HeaderText = "Path";
            this.dGVColumnIOPath.Name = "dGVColumnIOPath";
            this.dGVColumnIOPath.ReadOnly = true;
            // 
            // dGVColumnIODesc
            // 
            this.dGVColumnIODesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGVColumnIODesc.HeaderText = "Description";
            this.dGVColumnIODesc.Name = "dGVColumnIODesc";
            this.dGVColumnIODesc.ReadOnly = true;
            // 
            // dGVColumnIOInfo
            // 
            this.dGVColumnIOInfo.HeaderText = "Info";
            this.dGVColumnIOInfo.Name = "dGVColumnIOInfo";
            this.dGVColumnIOInfo.ReadOnly = true;
            this.dGVColumnIOInfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dGVColumnIOSelect
            // 
            this.dGVColumnIOSelect.HeaderText = "Select";
            this.dGVColumnIOSelect.Name = "dGVColumnIOSelect";
            this.dGVColumnIOSelect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dGVColumnIOSelect.Width = 50;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ctrlNPicture1);
            this.panel7.Controls.Add(this.ctrlNPictureAddIO);
            this.panel7.Controls.Add(this.label3);
            this.panel7.Controls.Add(this.ctrlNPicture3);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 269);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(5, 3, 5, 0);
            this.panel7.Size = new System.Drawing.Size(491, 30);
            this.panel7.TabIndex = 13;
            // 
            // ctrlNPicture1
            // 
            this.ctrlNPicture1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture1.Location = new System.Drawing.Point(285, 3);
            this.ctrlNPicture1.Name = "ctrlNPicture1";
            this.ctrlNPicture1.Size = new System.Drawing.Size(98, 22);
            this.ctrlNPicture1.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture1.TabIndex = 14;
            this.ctrlNPicture1.Text = "Select all";
            this.ctrlNPicture1.ToolTipString = "";
            this.ctrlNPicture1.Click += new System.EventHandler(this.ctrlNPicture1_Click);
            // 
            // ctrlNPictureAddIO
            // 
            this.ctrlNPictureAddIO.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPictureAddIO.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlNPictureAddIO.Location = new System.Drawing.Point(5, 3);
            this.ctrlNPictureAddIO.Name = "ctrlNPictureAddIO";
            this.ctrlNPictureAddIO.Size = new System.Drawing.Size(99, 22);
            this.ctrlNPictureAddIO.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureAddIO.TabIndex = 13;
            this.ctrlNPictureAddIO.Text = "Add selected";
            this.ctrlNPictureAddIO.ToolTipString = "";
            this.ctrlNPictureAddIO.Click += new System.EventHandler(this.ctrlNPictureAddIO_Click);
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Right;
            this.label3.Location = new System.Drawing.Point(383, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(5, 27);
            this.label3.TabIndex = 16;
            // 
            // ctrlNPicture3
            // 
            this.ctrlNPicture3.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture3.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture3.Location = new System.Drawing.Point(388, 3);
            this.ctrlNPicture3.Name = "ctrlNPicture3";
            this.ctrlNPicture3.Size = new System.Drawing.Size(98, 22);
            this.ctrlNPicture3.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture3.TabIndex = 15;
            this.ctrlNPicture3.Text = "Deselect all";
            this.ctrlNPicture3.ToolTipString = "";
            this.ctrlNPicture3.Click += new System.EventHandler(this.ctrlNPicture3_Click);
            // 
            // labelActualRemoteIO
            // 
            this.labelActualRemoteIO.AutoSize = true;
            this.labelActualRemoteIO.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelActualRemoteIO.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.labelActualRemoteIO.Location = new System.Drawing.Point(0, 0);
            this.labelActualRemoteIO.Name = "labelActualRemoteIO";
            this.labelActualRemoteIO.Size = new System.Drawing.Size(115, 13);
            this.labelActualRemoteIO.TabIndex = 1;
            this.labelActualRemoteIO.Text = "Acctual remote I/O  list";
            // 
            // ctrlNPicture_Close
            // 
            this.ctrlNPicture_Close.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_Close.Location = new System.Drawing.Point(421, 597);
            this.ctrlNPicture_Close.Name = "ctrlNPicture_Close";
            this.ctrlNPicture_Close.Size = new System.Drawing.Size(71, 22);
            this.ctrlNPicture_Close.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_Close.TabIndex = 17;
            this.ctrlNPicture_Close.Text = "Close";
            this.ctrlNPicture_Close.ToolTipString = "";
            this.ctrlNPicture_Close.Click += new System.EventHandler(this.okCanceSave1_CancelClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "LP";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 25;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Path";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.HeaderText = "Description";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Info";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "Select";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn1.Width = 50;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.HeaderText = "Select";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn2.Width = 50;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "LP";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.Width = 25;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Path";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn7.HeaderText = "Description";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Record";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.HeaderText = "Select";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn3.Width = 50;
            // 
            // QuasarenDeviceUpdateForm
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.ClientSize = new System.Drawing.Size(499, 624);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.nTabControl);
            this.Controls.Add(this.ctrlNPicture_Close);
            this.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new System.Drawing.Size(505, 615);
            this.Name = "QuasarenDeviceUpdateForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Quasaren Update";
            this.Load += new System.EventHandler(this.QuasarenDeviceUpdateForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.nTabControl.ResumeLayout(false);
            this.tPStreams.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_deleteList)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSerwerList)).EndInit();
            this.panel4.ResumeLayout(false);
            this.tPIO.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDeletedIO)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIO)).EndInit();
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label_NoAvaiableStream;
        private System.Windows.Forms.DataGridView dataGridView_deleteList;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_useSize;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_removeSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_DeselectAllRemove;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_selectAllRemove;
        private System.Windows.Forms.Label label_quasarenServerVersionValue;
        private System.Windows.Forms.Label label_quasarenServerVersion;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_Close;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn_LP;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn_Path;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn_description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ExistRecord;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewTextBoxColumn_Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_actualServerList;
        private System.Windows.Forms.Panel panel4;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_selectAll;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_AddSelected;
        private System.Windows.Forms.Label label1;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_deselectAll;
        private System.Windows.Forms.DataGridView dataGridViewSerwerList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Lp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Path;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Info;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Records;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Select;
        private System.Windows.Forms.Panel panel2;
        private Quasaren.Forms.NBase_GUI.Controls.NTabControl nTabControl;
        private System.Windows.Forms.TabPage tPStreams;
        private System.Windows.Forms.TabPage tPIO;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.DataGridView dataGridViewDeletedIO;
        private System.Windows.Forms.Panel panel9;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture4;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureRemoveSelectedIO;
        private System.Windows.Forms.Label label5;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture6;
        private System.Windows.Forms.Label labelNotAvaliableRemoteIO;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.DataGridView dataGridViewIO;
        private System.Windows.Forms.Panel panel7;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture1;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureAddIO;
        private System.Windows.Forms.Label label3;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture3;
        private System.Windows.Forms.Label labelActualRemoteIO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVColumnIOLP;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVColumnIOPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVColumnIODesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVColumnIOInfo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dGVColumnIOSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVColumnIORemPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVColumnIORemDesc;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dGVColumnIORemSelect;
    }
}
