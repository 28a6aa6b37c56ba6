using Quasaren.Forms.NBase_GUI.Controls;
namespace RecordBackup_GUI.Controls
{
    partial class RecordBackup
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.treeGridView1 = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.Column_Camera = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.Column__LocalRec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Remote = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nContextMenu1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.collapseAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.expandAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.menuItemShowAVIfiles = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbActualToCount = new System.Windows.Forms.Label();
            this.lbFilePrefix = new System.Windows.Forms.Label();
            this.txtFilePrefix = new Quasaren.Forms.NBase_GUI.Controls.NTextBoxWithCharFilter();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nProgressBar1 = new Quasaren.Forms.NBase_GUI.Controls.NProgressBar();
            this.btnExportDownloader = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.cbBackupFileType = new System.Windows.Forms.ComboBox();
            this.nCheckBoxPos = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnOpenContainingFolder = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.linkLabel_FileList = new System.Windows.Forms.LinkLabel();
            this.ctrlNPicture_Stop = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_selectCount = new System.Windows.Forms.Label();
            this.lbProgresDescription = new System.Windows.Forms.Label();
            this.label_selectCountValue = new System.Windows.Forms.Label();
            this.btnStart = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_destinationFolder = new System.Windows.Forms.Label();
            this.label_destinationFolderValue = new System.Windows.Forms.Label();
            this.ctrlNPicture_selectFolder = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.dateTimePicker_from = new System.Windows.Forms.DateTimePicker();
            this.label_from = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dateTimePicker_to = new System.Windows.Forms.DateTimePicker();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label_to = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label_exportLenght = new System.Windows.Forms.Label();
            this.label_exportLenghtValue = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer_exportRangeUpdate = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).BeginInit();
            this.nContextMenu1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(530, 513);
            this.panel2.TabIndex = 4;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.treeGridView1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.ForeColor = System.Drawing.Color.Black;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(242, 513);
            this.panel7.TabIndex = 18;
            // 
            // treeGridView1
            // 
            this.treeGridView1.AllowAllNodesSelection = false;
            this.treeGridView1.AllowSelectObjectInApp = true;
            this.treeGridView1.AllowUserToAddRows = false;
            this.treeGridView1.AllowUserToDeleteRows = false;
            this.treeGridView1.AllowUserToResizeRows = false;
            this.treeGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.treeGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeGridView1.BorderStyleChild = null;
            this.treeGridView1.BorderStyleRoot = null;
            this.treeGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.treeGridView1.ColumnHeadersHeight = 17;
            this.treeGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Camera,
            this.Column__LocalRec,
            this.Column_Remote});
            this.treeGridView1.ContextMenuStrip = this.nContextMenu1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.treeGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.treeGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.treeGridView1.EnableHeadersVisualStyles = false;
            this.treeGridView1.GridColor = System.Drawing.Color.Black;
            this.treeGridView1.Location = new System.Drawing.Point(0, 0);
            this.treeGridView1.Name = "treeGridView1";
            this.treeGridView1.OnDrag = true;
            this.treeGridView1.RowHeadersVisible = false;
            this.treeGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView1.ShowFormHint = true;
            this.treeGridView1.Size = new System.Drawing.Size(242, 513);
            this.treeGridView1.TabIndex = 2;
            this.treeGridView1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.treeGridView1_CellMouseUp);
            this.treeGridView1.SelectionChanged += new System.EventHandler(this.treeGridView1_SelectionChanged);
            // 
            // Column_Camera
            // 
            this.Column_Camera.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Camera.DefaultNodeImage = null;
            this.Column_Camera.FillWeight = 189.608F;
            this.Column_Camera.HeaderText = "Camera";
            this.Column_Camera.Name = "Column_Camera";
            this.Column_Camera.ReadOnly = true;
            this.Column_Camera.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column__LocalRec
            // 
            this.Column__LocalRec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column__LocalRec.FillWeight = 53.29949F;
            this.Column__LocalRec.HeaderText = "Local";
            this.Column__LocalRec.Name = "Column__LocalRec";
            this.Column__LocalRec.Width = 26;
            // 
            // Column_Remote
            // 
            this.Column_Remote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_Remote.FillWeight = 57.09252F;
            this.Column_Remote.HeaderText = "Remote";
            this.Column_Remote.Name = "Column_Remote";
            this.Column_Remote.Width = 26;
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.collapseAllToolStripMenuItem,
            this.expandAllToolStripMenuItem,
            this.menuItemShowAVIfiles});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(149, 70);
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
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.collapseAllToolStripMenuItem.SF = stringFormat1;
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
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
            stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.expandAllToolStripMenuItem.SF = stringFormat2;
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.expandAllToolStripMenuItem.StaryImagePositionX = 5;
            this.expandAllToolStripMenuItem.StaryShutCatPositionX = 120;
            this.expandAllToolStripMenuItem.StaryTextPositionX = 25;
            this.expandAllToolStripMenuItem.Text = "Expand all";
            this.expandAllToolStripMenuItem.TextOff = "Expand all";
            this.expandAllToolStripMenuItem.TextOn = "Expand all";
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // menuItemShowAVIfiles
            // 
            this.menuItemShowAVIfiles.Border1 = System.Drawing.Color.Black;
            this.menuItemShowAVIfiles.Border2 = System.Drawing.Color.White;
            this.menuItemShowAVIfiles.BorderAngle = 110F;
            this.menuItemShowAVIfiles.Name = "menuItemShowAVIfiles";
            this.menuItemShowAVIfiles.OffAngle = 110F;
            this.menuItemShowAVIfiles.OffAngleFont = 90F;
            this.menuItemShowAVIfiles.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.menuItemShowAVIfiles.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.menuItemShowAVIfiles.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.menuItemShowAVIfiles.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.menuItemShowAVIfiles.OffFirstColor = System.Drawing.Color.Black;
            this.menuItemShowAVIfiles.OffFirstColorFont = System.Drawing.Color.Gray;
            this.menuItemShowAVIfiles.OffSecondColor = System.Drawing.Color.Black;
            this.menuItemShowAVIfiles.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.menuItemShowAVIfiles.OnAngle = 110F;
            this.menuItemShowAVIfiles.OnAngleFont = 90F;
            this.menuItemShowAVIfiles.OnFirstColor = System.Drawing.Color.Black;
            this.menuItemShowAVIfiles.OnFirstColorFont = System.Drawing.Color.White;
            this.menuItemShowAVIfiles.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.menuItemShowAVIfiles.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat3.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.menuItemShowAVIfiles.SF = stringFormat3;
            this.menuItemShowAVIfiles.Size = new System.Drawing.Size(148, 22);
            this.menuItemShowAVIfiles.StaryImagePositionX = 5;
            this.menuItemShowAVIfiles.StaryShutCatPositionX = 120;
            this.menuItemShowAVIfiles.StaryTextPositionX = 25;
            this.menuItemShowAVIfiles.Text = "Show AVI files";
            this.menuItemShowAVIfiles.TextOff = "Show AVI files";
            this.menuItemShowAVIfiles.TextOn = "Show AVI files";
            this.menuItemShowAVIfiles.Click += new System.EventHandler(this.menuItemShowAVIfiles_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbActualToCount);
            this.panel1.Controls.Add(this.lbFilePrefix);
            this.panel1.Controls.Add(this.txtFilePrefix);
            this.panel1.Controls.Add(this.StatusLabel);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.nProgressBar1);
            this.panel1.Controls.Add(this.btnExportDownloader);
            this.panel1.Controls.Add(this.cbBackupFileType);
            this.panel1.Controls.Add(this.nCheckBoxPos);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.btnOpenContainingFolder);
            this.panel1.Controls.Add(this.linkLabel_FileList);
            this.panel1.Controls.Add(this.ctrlNPicture_Stop);
            this.panel1.Controls.Add(this.label_selectCount);
            this.panel1.Controls.Add(this.lbProgresDescription);
            this.panel1.Controls.Add(this.label_selectCountValue);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.label_destinationFolder);
            this.panel1.Controls.Add(this.label_destinationFolderValue);
            this.panel1.Controls.Add(this.ctrlNPicture_selectFolder);
            this.panel1.Controls.Add(this.dateTimePicker_from);
            this.panel1.Controls.Add(this.label_from);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.dateTimePicker_to);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.label_to);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.label_exportLenght);
            this.panel1.Controls.Add(this.label_exportLenghtValue);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(242, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(288, 513);
            this.panel1.TabIndex = 25;
            // 
            // lbActualToCount
            // 
            this.lbActualToCount.Location = new System.Drawing.Point(147, 394);
            this.lbActualToCount.Name = "lbActualToCount";
            this.lbActualToCount.Size = new System.Drawing.Size(121, 15);
            this.lbActualToCount.TabIndex = 25;
            this.lbActualToCount.Text = "       ";
            this.lbActualToCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbFilePrefix
            // 
            this.lbFilePrefix.Location = new System.Drawing.Point(11, 323);
            this.lbFilePrefix.Name = "lbFilePrefix";
            this.lbFilePrefix.Size = new System.Drawing.Size(139, 22);
            this.lbFilePrefix.TabIndex = 43;
            this.lbFilePrefix.Text = "Prefix:";
            this.lbFilePrefix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFilePrefix
            // 
            this.txtFilePrefix.Location = new System.Drawing.Point(157, 323);
            this.txtFilePrefix.MaxLength = 128;
            this.txtFilePrefix.Name = "txtFilePrefix";
            this.txtFilePrefix.Size = new System.Drawing.Size(100, 20);
            this.txtFilePrefix.TabIndex = 42;
            // 
            // StatusLabel
            // 
            this.StatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.StatusLabel.Location = new System.Drawing.Point(11, 351);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(272, 21);
            this.StatusLabel.TabIndex = 40;
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(279, 29);
            this.label1.TabIndex = 39;
            this.label1.Text = "Export can last for a long time and burden your computer!";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nProgressBar1
            // 
            this.nProgressBar1.Angle = 90F;
            this.nProgressBar1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.nProgressBar1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nProgressBar1.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.nProgressBar1.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.nProgressBar1.Location = new System.Drawing.Point(9, 417);
            this.nProgressBar1.Name = "nProgressBar1";
            this.nProgressBar1.Rec = new System.Drawing.Rectangle(0, 0, 1, 10);
            this.nProgressBar1.Size = new System.Drawing.Size(257, 10);
            this.nProgressBar1.TabIndex = 38;
            this.nProgressBar1.Value = 0;
            // 
            // btnExportDownloader
            // 
            this.btnExportDownloader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportDownloader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnExportDownloader.HideText = false;
            this.btnExportDownloader.Location = new System.Drawing.Point(165, 473);
            this.btnExportDownloader.Name = "btnExportDownloader";
            this.btnExportDownloader.Size = new System.Drawing.Size(101, 22);
            this.btnExportDownloader.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.btnExportDownloader.TabIndex = 37;
            this.btnExportDownloader.Text = "Export downloader";
            this.btnExportDownloader.ToolTipString = "";
            this.btnExportDownloader.Click += new System.EventHandler(this.btnExportDownloader_Click);
            // 
            // cbBackupFileType
            // 
            this.cbBackupFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBackupFileType.FormattingEnabled = true;
            this.cbBackupFileType.Items.AddRange(new object[] {
            ".PAK",
            "Folder"});
            this.cbBackupFileType.Location = new System.Drawing.Point(102, 167);
            this.cbBackupFileType.Name = "cbBackupFileType";
            this.cbBackupFileType.Size = new System.Drawing.Size(159, 21);
            this.cbBackupFileType.TabIndex = 31;
            this.cbBackupFileType.SelectedIndexChanged += new System.EventHandler(this.cbBackupFileType_SelectedIndexChanged);
            // 
            // nCheckBoxPos
            // 
            this.nCheckBoxPos.Location = new System.Drawing.Point(102, 194);
            this.nCheckBoxPos.Name = "nCheckBoxPos";
            this.nCheckBoxPos.Size = new System.Drawing.Size(104, 24);
            this.nCheckBoxPos.TabIndex = 30;
            this.nCheckBoxPos.Text = "Pos transactions";
            this.nCheckBoxPos.UseVisualStyleBackColor = true;
            this.nCheckBoxPos.Visible = false;
            this.nCheckBoxPos.CheckedChanged += new System.EventHandler(this.nCheckBoxPos_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panel3.Location = new System.Drawing.Point(11, 420);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(255, 1);
            this.panel3.TabIndex = 29;
            // 
            // btnOpenContainingFolder
            // 
            this.btnOpenContainingFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnOpenContainingFolder.HideText = false;
            this.btnOpenContainingFolder.Location = new System.Drawing.Point(9, 473);
            this.btnOpenContainingFolder.Name = "btnOpenContainingFolder";
            this.btnOpenContainingFolder.Size = new System.Drawing.Size(101, 22);
            this.btnOpenContainingFolder.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.btnOpenContainingFolder.TabIndex = 28;
            this.btnOpenContainingFolder.Text = "Open folder";
            this.btnOpenContainingFolder.ToolTipString = "";
            this.btnOpenContainingFolder.Click += new System.EventHandler(this.ctrlNPicture_openContainingFolder_Click);
            // 
            // linkLabel_FileList
            // 
            this.linkLabel_FileList.AutoSize = true;
            this.linkLabel_FileList.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.linkLabel_FileList.Location = new System.Drawing.Point(192, 240);
            this.linkLabel_FileList.Name = "linkLabel_FileList";
            this.linkLabel_FileList.Size = new System.Drawing.Size(38, 13);
            this.linkLabel_FileList.TabIndex = 27;
            this.linkLabel_FileList.TabStop = true;
            this.linkLabel_FileList.Text = "File list";
            this.linkLabel_FileList.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.linkLabel_FileList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_FileList_LinkClicked);
            // 
            // ctrlNPicture_Stop
            // 
            this.ctrlNPicture_Stop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_Stop.HideText = false;
            this.ctrlNPicture_Stop.Location = new System.Drawing.Point(78, 390);
            this.ctrlNPicture_Stop.Name = "ctrlNPicture_Stop";
            this.ctrlNPicture_Stop.Size = new System.Drawing.Size(61, 22);
            this.ctrlNPicture_Stop.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_Stop.TabIndex = 26;
            this.ctrlNPicture_Stop.Text = "Stop";
            this.ctrlNPicture_Stop.ToolTipString = "";
            this.ctrlNPicture_Stop.Click += new System.EventHandler(this.ctrlNPicture_Stop_Click);
            // 
            // label_selectCount
            // 
            this.label_selectCount.Location = new System.Drawing.Point(8, 48);
            this.label_selectCount.Name = "label_selectCount";
            this.label_selectCount.Size = new System.Drawing.Size(88, 21);
            this.label_selectCount.TabIndex = 3;
            this.label_selectCount.Text = "Select count:";
            this.label_selectCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProgresDescription
            // 
            this.lbProgresDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProgresDescription.Location = new System.Drawing.Point(9, 431);
            this.lbProgresDescription.Name = "lbProgresDescription";
            this.lbProgresDescription.Size = new System.Drawing.Size(257, 28);
            this.lbProgresDescription.TabIndex = 24;
            // 
            // label_selectCountValue
            // 
            this.label_selectCountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_selectCountValue.Location = new System.Drawing.Point(99, 48);
            this.label_selectCountValue.Name = "label_selectCountValue";
            this.label_selectCountValue.Size = new System.Drawing.Size(88, 21);
            this.label_selectCountValue.TabIndex = 4;
            this.label_selectCountValue.Text = "0";
            this.label_selectCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnStart.HideText = false;
            this.btnStart.Location = new System.Drawing.Point(11, 390);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(61, 22);
            this.btnStart.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.btnStart.TabIndex = 5;
            this.btnStart.Text = "Start";
            this.btnStart.ToolTipString = "";
            this.btnStart.Click += new System.EventHandler(this.ctrlNPicture_start_Click);
            // 
            // label_destinationFolder
            // 
            this.label_destinationFolder.Location = new System.Drawing.Point(9, 230);
            this.label_destinationFolder.Name = "label_destinationFolder";
            this.label_destinationFolder.Size = new System.Drawing.Size(139, 22);
            this.label_destinationFolder.TabIndex = 6;
            this.label_destinationFolder.Text = "Destination folder:";
            this.label_destinationFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_destinationFolderValue
            // 
            this.label_destinationFolderValue.Location = new System.Drawing.Point(11, 256);
            this.label_destinationFolderValue.Name = "label_destinationFolderValue";
            this.label_destinationFolderValue.Size = new System.Drawing.Size(255, 49);
            this.label_destinationFolderValue.TabIndex = 7;
            this.label_destinationFolderValue.Text = "folder";
            // 
            // ctrlNPicture_selectFolder
            // 
            this.ctrlNPicture_selectFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_selectFolder.HideText = false;
            this.ctrlNPicture_selectFolder.Location = new System.Drawing.Point(158, 231);
            this.ctrlNPicture_selectFolder.Name = "ctrlNPicture_selectFolder";
            this.ctrlNPicture_selectFolder.Size = new System.Drawing.Size(27, 22);
            this.ctrlNPicture_selectFolder.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_selectFolder.TabIndex = 8;
            this.ctrlNPicture_selectFolder.Text = "...";
            this.ctrlNPicture_selectFolder.ToolTipString = "";
            this.ctrlNPicture_selectFolder.Click += new System.EventHandler(this.ctrlNPicture_selectFolder_Click);
            // 
            // dateTimePicker_from
            // 
            this.dateTimePicker_from.CustomFormat = "yyyy-MM-dd   HH-mm-ss";
            this.dateTimePicker_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_from.Location = new System.Drawing.Point(102, 81);
            this.dateTimePicker_from.Name = "dateTimePicker_from";
            this.dateTimePicker_from.Size = new System.Drawing.Size(159, 20);
            this.dateTimePicker_from.TabIndex = 9;
            this.dateTimePicker_from.Value = new System.DateTime(2009, 12, 7, 12, 11, 28, 0);
            this.dateTimePicker_from.ValueChanged += new System.EventHandler(this.dateTimePicker_from_ValueChanged);
            // 
            // label_from
            // 
            this.label_from.Location = new System.Drawing.Point(11, 81);
            this.label_from.Name = "label_from";
            this.label_from.Size = new System.Drawing.Size(85, 20);
            this.label_from.TabIndex = 10;
            this.label_from.Text = "From:";
            this.label_from.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panel6.Location = new System.Drawing.Point(11, 308);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(255, 1);
            this.panel6.TabIndex = 17;
            // 
            // dateTimePicker_to
            // 
            this.dateTimePicker_to.CustomFormat = "yyyy-MM-dd   HH-mm-ss";
            this.dateTimePicker_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_to.Location = new System.Drawing.Point(102, 107);
            this.dateTimePicker_to.Name = "dateTimePicker_to";
            this.dateTimePicker_to.Size = new System.Drawing.Size(159, 20);
            this.dateTimePicker_to.TabIndex = 11;
            this.dateTimePicker_to.ValueChanged += new System.EventHandler(this.dateTimePicker_from_ValueChanged);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panel5.Location = new System.Drawing.Point(11, 224);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(255, 1);
            this.panel5.TabIndex = 16;
            // 
            // label_to
            // 
            this.label_to.Location = new System.Drawing.Point(11, 107);
            this.label_to.Name = "label_to";
            this.label_to.Size = new System.Drawing.Size(85, 20);
            this.label_to.TabIndex = 12;
            this.label_to.Text = "To:";
            this.label_to.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panel4.Location = new System.Drawing.Point(13, 72);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(255, 1);
            this.panel4.TabIndex = 15;
            // 
            // label_exportLenght
            // 
            this.label_exportLenght.Location = new System.Drawing.Point(10, 131);
            this.label_exportLenght.Name = "label_exportLenght";
            this.label_exportLenght.Size = new System.Drawing.Size(85, 29);
            this.label_exportLenght.TabIndex = 13;
            this.label_exportLenght.Text = "Export lenght:";
            this.label_exportLenght.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_exportLenghtValue
            // 
            this.label_exportLenghtValue.Location = new System.Drawing.Point(102, 139);
            this.label_exportLenghtValue.Name = "label_exportLenghtValue";
            this.label_exportLenghtValue.Size = new System.Drawing.Size(159, 37);
            this.label_exportLenghtValue.TabIndex = 14;
            this.label_exportLenghtValue.Text = "0";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer_exportRangeUpdate
            // 
            this.timer_exportRangeUpdate.Tick += new System.EventHandler(this.timer_exportRangeUpdate_Tick);
            // 
            // RecordBackup
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.panel2);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Name = "RecordBackup";
            this.Size = new System.Drawing.Size(530, 513);
            this.Load += new System.EventHandler(this.AviBackup_Load);
            this.panel2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).EndInit();
            this.nContextMenu1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView treeGridView1;
        private System.Windows.Forms.Label label_selectCountValue;
        private System.Windows.Forms.Label label_selectCount;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnStart;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_selectFolder;
        private System.Windows.Forms.Label label_destinationFolderValue;
        private System.Windows.Forms.Label label_destinationFolder;
        private Quasaren.Forms.FileDialog.NFolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label_to;
        private System.Windows.Forms.DateTimePicker dateTimePicker_to;
        private System.Windows.Forms.Label label_from;
        private System.Windows.Forms.DateTimePicker dateTimePicker_from;
        private System.Windows.Forms.Label label_exportLenghtValue;
        private System.Windows.Forms.Label label_exportLenght;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbProgresDescription;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbActualToCount;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_Stop;
        private System.Windows.Forms.LinkLabel linkLabel_FileList;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnOpenContainingFolder;
        private System.Windows.Forms.Panel panel3;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem collapseAllToolStripMenuItem;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem expandAllToolStripMenuItem;
        private System.Windows.Forms.Timer timer_exportRangeUpdate;
        private Quasaren.Forms.NBase_GUI.Controls.NCheckBox nCheckBoxPos;
        private System.Windows.Forms.ComboBox cbBackupFileType;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnExportDownloader;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem menuItemShowAVIfiles;
        private NProgressBar nProgressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Label lbFilePrefix;
        private NTextBoxWithCharFilter txtFilePrefix;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn Column_Camera;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column__LocalRec;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Remote;
    }
}
