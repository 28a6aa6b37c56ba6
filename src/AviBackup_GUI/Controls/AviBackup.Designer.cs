using System;
using System.Collections.Generic;
using System.ComponentModel;
using Quasaren.Common.Static;
using Quasaren.Forms;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using System.Drawing;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Quasaren.Forms.FileDialog;

namespace AviBackup_GUI.Controls
{
    partial class AviBackup 
    {        
        public static string TEMP_BURN_PATH = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "QUASAREN_BURN");

        public static int CID_LOCAL = 0;
        public static int CID_CAMERA = 1;
        public static int CID_REMOTE = 2;

        #region forms components
	    private IContainer components = null;

	    protected override void Dispose(bool disposing)
	    {
		    if (disposing && (components != null))
		    {
			    components.Dispose();
		    }
		    base.Dispose(disposing);
	    } 
        #endregion
        #region component designer generated code
	    private void InitializeComponent()
	    {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            this.pnlMainPanel = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.treeGridView1 = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.Column_Camera = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.nContextMenu1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu();
            this.collapseAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.expandAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.menuItemShowAVIfiles = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.panel_Left = new System.Windows.Forms.Panel();
            this.hRule_03 = new Quasaren.Forms.NBase_GUI.Controls.NHorizontalRule();
            this.hRule_02 = new Quasaren.Forms.NBase_GUI.Controls.NHorizontalRule();
            this.hRule_01 = new Quasaren.Forms.NBase_GUI.Controls.NHorizontalRule();
            this.lbFilePrefix = new System.Windows.Forms.Label();
            this.txtFilePrefix = new Quasaren.Forms.NBase_GUI.Controls.NTextBoxWithCharFilter();
            this.nCheckBoxQueue = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExportDownloader = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonAudioAndVideo = new System.Windows.Forms.RadioButton();
            this.radioButtonOnlyVideo = new System.Windows.Forms.RadioButton();
            this.radioButtonOnlyAudio = new System.Windows.Forms.RadioButton();
            this.nCheckBoxPos = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ctrlNPicture_openContainingFolder = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.linkLabel_FileList = new System.Windows.Forms.LinkLabel();
            this.btnStop = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_actualToCount = new System.Windows.Forms.Label();
            this.label_selectCount = new System.Windows.Forms.Label();
            this.label_Des = new System.Windows.Forms.Label();
            this.label_selectCountValue = new System.Windows.Forms.Label();
            this.checkBox_addAudio = new System.Windows.Forms.CheckBox();
            this.btnStart = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nProgressBar1 = new Quasaren.Forms.NBase_GUI.Controls.NProgressBar();
            this.lbDestinationFolder = new System.Windows.Forms.Label();
            this.label_MB = new System.Windows.Forms.Label();
            this.label_destinationFolderValue = new System.Windows.Forms.Label();
            this.nUD_MaxSize = new System.Windows.Forms.NumericUpDown();
            this.ctrlNPicture_selectFolder = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.lbMaxSizeOfFile = new System.Windows.Forms.Label();
            this.dateTimePicker_from = new System.Windows.Forms.DateTimePicker();
            this.lbFrom = new System.Windows.Forms.Label();
            this.dateTimePicker_to = new System.Windows.Forms.DateTimePicker();
            this.lbTo = new System.Windows.Forms.Label();
            this.lbExportLenght = new System.Windows.Forms.Label();
            this.label_exportLenghtValue = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer();
            this.timer_exportRangeUpdate = new System.Windows.Forms.Timer();
            this.Column__LocalRec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Remote = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pnlMainPanel.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).BeginInit();
            this.nContextMenu1.SuspendLayout();
            this.panel_Left.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_MaxSize)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMainPanel
            // 
            this.pnlMainPanel.Controls.Add(this.panel7);
            this.pnlMainPanel.Controls.Add(this.panel_Left);
            this.pnlMainPanel.Location = new System.Drawing.Point(0, 0);
            this.pnlMainPanel.Name = "pnlMainPanel";
            this.pnlMainPanel.Size = new System.Drawing.Size(530, 505);
            this.pnlMainPanel.TabIndex = 4;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.treeGridView1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.ForeColor = System.Drawing.Color.Black;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(242, 505);
            this.panel7.TabIndex = 18;
            // 
            // treeGridView1
            // 
            this.treeGridView1.AllowAllNodesSelection = false;
            this.treeGridView1.AllowSelectObjectInApp = true;
            this.treeGridView1.AllowUserToAddRows = false;
            this.treeGridView1.AllowUserToDeleteRows = false;
            this.treeGridView1.AllowUserToResizeRows = false;
            this.treeGridView1.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.treeGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeGridView1.BorderStyleChild = null;
            this.treeGridView1.BorderStyleRoot = null;
            this.treeGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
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
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.treeGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.treeGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.treeGridView1.EnableHeadersVisualStyles = false;
            this.treeGridView1.GridColor = System.Drawing.Color.Black;
            this.treeGridView1.Location = new System.Drawing.Point(0, 0);
            this.treeGridView1.Name = "treeGridView1";
            this.treeGridView1.OnDrag = false;
            this.treeGridView1.RowHeadersVisible = false;
            this.treeGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView1.ShowFormHint = true;
            this.treeGridView1.Size = new System.Drawing.Size(242, 505);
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
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.collapseAllToolStripMenuItem,
            this.expandAllToolStripMenuItem,
            this.menuItemShowAVIfiles});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(148, 70);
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
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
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
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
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
            this.menuItemShowAVIfiles.Size = new System.Drawing.Size(147, 22);
            this.menuItemShowAVIfiles.StaryImagePositionX = 5;
            this.menuItemShowAVIfiles.StaryShutCatPositionX = 120;
            this.menuItemShowAVIfiles.StaryTextPositionX = 25;
            this.menuItemShowAVIfiles.Text = "Show AVI files";
            this.menuItemShowAVIfiles.TextOff = "Show AVI files";
            this.menuItemShowAVIfiles.TextOn = "Show AVI files";
            this.menuItemShowAVIfiles.Click += new System.EventHandler(this.menuItemShowAVIfiles_Click);
            // 
            // panel_Left
            // 
            this.panel_Left.Controls.Add(this.hRule_03);
            this.panel_Left.Controls.Add(this.hRule_02);
            this.panel_Left.Controls.Add(this.hRule_01);
            this.panel_Left.Controls.Add(this.lbFilePrefix);
            this.panel_Left.Controls.Add(this.txtFilePrefix);
            this.panel_Left.Controls.Add(this.nCheckBoxQueue);
            this.panel_Left.Controls.Add(this.StatusLabel);
            this.panel_Left.Controls.Add(this.label1);
            this.panel_Left.Controls.Add(this.btnExportDownloader);
            this.panel_Left.Controls.Add(this.flowLayoutPanel1);
            this.panel_Left.Controls.Add(this.panel3);
            this.panel_Left.Controls.Add(this.ctrlNPicture_openContainingFolder);
            this.panel_Left.Controls.Add(this.linkLabel_FileList);
            this.panel_Left.Controls.Add(this.btnStop);
            this.panel_Left.Controls.Add(this.label_actualToCount);
            this.panel_Left.Controls.Add(this.label_selectCount);
            this.panel_Left.Controls.Add(this.label_Des);
            this.panel_Left.Controls.Add(this.label_selectCountValue);
            this.panel_Left.Controls.Add(this.checkBox_addAudio);
            this.panel_Left.Controls.Add(this.btnStart);
            this.panel_Left.Controls.Add(this.nProgressBar1);
            this.panel_Left.Controls.Add(this.lbDestinationFolder);
            this.panel_Left.Controls.Add(this.label_MB);
            this.panel_Left.Controls.Add(this.label_destinationFolderValue);
            this.panel_Left.Controls.Add(this.nUD_MaxSize);
            this.panel_Left.Controls.Add(this.ctrlNPicture_selectFolder);
            this.panel_Left.Controls.Add(this.lbMaxSizeOfFile);
            this.panel_Left.Controls.Add(this.dateTimePicker_from);
            this.panel_Left.Controls.Add(this.lbFrom);
            this.panel_Left.Controls.Add(this.dateTimePicker_to);
            this.panel_Left.Controls.Add(this.lbTo);
            this.panel_Left.Controls.Add(this.lbExportLenght);
            this.panel_Left.Controls.Add(this.label_exportLenghtValue);
            this.panel_Left.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_Left.Location = new System.Drawing.Point(242, 0);
            this.panel_Left.Name = "panel_Left";
            this.panel_Left.Size = new System.Drawing.Size(288, 505);
            this.panel_Left.TabIndex = 25;
            this.panel_Left.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // hRule_03
            // 
            this.hRule_03.Location = new System.Drawing.Point(5, 356);
            this.hRule_03.Name = "hRule_03";
            this.hRule_03.Size = new System.Drawing.Size(275, 5);
            this.hRule_03.TabIndex = 44;
            this.hRule_03.Text = "nHorizontalRule3";
            // 
            // hRule_02
            // 
            this.hRule_02.Location = new System.Drawing.Point(5, 257);
            this.hRule_02.Name = "hRule_02";
            this.hRule_02.Size = new System.Drawing.Size(275, 11);
            this.hRule_02.TabIndex = 43;
            this.hRule_02.Text = "nHorizontalRule2";
            // 
            // hRule_01
            // 
            this.hRule_01.Location = new System.Drawing.Point(5, 67);
            this.hRule_01.Name = "hRule_01";
            this.hRule_01.Size = new System.Drawing.Size(275, 11);
            this.hRule_01.TabIndex = 42;
            this.hRule_01.Text = "nHorizontalRule1";
            // 
            // lbFilePrefix
            // 
            this.lbFilePrefix.Location = new System.Drawing.Point(11, 330);
            this.lbFilePrefix.Name = "lbFilePrefix";
            this.lbFilePrefix.Size = new System.Drawing.Size(139, 22);
            this.lbFilePrefix.TabIndex = 41;
            this.lbFilePrefix.Text = "Prefix:";
            this.lbFilePrefix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFilePrefix
            // 
            this.txtFilePrefix.Location = new System.Drawing.Point(157, 330);
            this.txtFilePrefix.MaxLength = 128;
            this.txtFilePrefix.Name = "txtFilePrefix";
            this.txtFilePrefix.Size = new System.Drawing.Size(100, 20);
            this.txtFilePrefix.TabIndex = 40;
            // 
            // nCheckBoxQueue
            // 
            this.nCheckBoxQueue.AutoSize = true;
            this.nCheckBoxQueue.Location = new System.Drawing.Point(147, 391);
            this.nCheckBoxQueue.Name = "nCheckBoxQueue";
            this.nCheckBoxQueue.Size = new System.Drawing.Size(79, 17);
            this.nCheckBoxQueue.TabIndex = 39;
            this.nCheckBoxQueue.Text = "Export later";
            this.nCheckBoxQueue.UseVisualStyleBackColor = true;
            this.nCheckBoxQueue.CheckedChanged += new System.EventHandler(this.nCheckBoxQueue_CheckedChanged);
            // 
            // StatusLabel
            // 
            this.StatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.StatusLabel.Location = new System.Drawing.Point(8, 364);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(272, 20);
            this.StatusLabel.TabIndex = 38;
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.label1.Location = new System.Drawing.Point(3, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(282, 29);
            this.label1.TabIndex = 37;
            this.label1.Text = "Export can last for a long time and burden your computer!";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExportDownloader
            // 
            this.btnExportDownloader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportDownloader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnExportDownloader.HideText = false;
            this.btnExportDownloader.Location = new System.Drawing.Point(166, 463);
            this.btnExportDownloader.Name = "btnExportDownloader";
            this.btnExportDownloader.Size = new System.Drawing.Size(101, 22);
            this.btnExportDownloader.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.btnExportDownloader.TabIndex = 36;
            this.btnExportDownloader.Text = "Export downloader";
            this.btnExportDownloader.ToolTipString = "";
            this.btnExportDownloader.Click += new System.EventHandler(this.btnExportDownloader_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.radioButtonAudioAndVideo);
            this.flowLayoutPanel1.Controls.Add(this.radioButtonOnlyVideo);
            this.flowLayoutPanel1.Controls.Add(this.radioButtonOnlyAudio);
            this.flowLayoutPanel1.Controls.Add(this.nCheckBoxPos);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 161);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(269, 68);
            this.flowLayoutPanel1.TabIndex = 35;
            // 
            // radioButtonAudioAndVideo
            // 
            this.radioButtonAudioAndVideo.AutoSize = true;
            this.radioButtonAudioAndVideo.Checked = true;
            this.radioButtonAudioAndVideo.Location = new System.Drawing.Point(3, 3);
            this.radioButtonAudioAndVideo.Name = "radioButtonAudioAndVideo";
            this.radioButtonAudioAndVideo.Size = new System.Drawing.Size(91, 17);
            this.radioButtonAudioAndVideo.TabIndex = 31;
            this.radioButtonAudioAndVideo.TabStop = true;
            this.radioButtonAudioAndVideo.Text = "Audio && Video";
            this.radioButtonAudioAndVideo.UseVisualStyleBackColor = true;
            this.radioButtonAudioAndVideo.CheckedChanged += new System.EventHandler(this.radioButtonAudioAndVideo_CheckedChanged);
            // 
            // radioButtonOnlyVideo
            // 
            this.radioButtonOnlyVideo.AutoSize = true;
            this.radioButtonOnlyVideo.Location = new System.Drawing.Point(100, 3);
            this.radioButtonOnlyVideo.Name = "radioButtonOnlyVideo";
            this.radioButtonOnlyVideo.Size = new System.Drawing.Size(75, 17);
            this.radioButtonOnlyVideo.TabIndex = 32;
            this.radioButtonOnlyVideo.Text = "Only video";
            this.radioButtonOnlyVideo.UseVisualStyleBackColor = true;
            this.radioButtonOnlyVideo.CheckedChanged += new System.EventHandler(this.radioButtonOnlyVideo_CheckedChanged);
            // 
            // radioButtonOnlyAudio
            // 
            this.radioButtonOnlyAudio.AutoSize = true;
            this.radioButtonOnlyAudio.Location = new System.Drawing.Point(181, 3);
            this.radioButtonOnlyAudio.Name = "radioButtonOnlyAudio";
            this.radioButtonOnlyAudio.Size = new System.Drawing.Size(75, 17);
            this.radioButtonOnlyAudio.TabIndex = 33;
            this.radioButtonOnlyAudio.Text = "Only audio";
            this.radioButtonOnlyAudio.UseVisualStyleBackColor = true;
            this.radioButtonOnlyAudio.CheckedChanged += new System.EventHandler(this.radioButtonOnlyAudio_CheckedChanged);
            // 
            // nCheckBoxPos
            // 
            this.nCheckBoxPos.Location = new System.Drawing.Point(3, 26);
            this.nCheckBoxPos.Name = "nCheckBoxPos";
            this.nCheckBoxPos.Size = new System.Drawing.Size(111, 24);
            this.nCheckBoxPos.TabIndex = 30;
            this.nCheckBoxPos.Text = "Pos transactions";
            this.nCheckBoxPos.UseVisualStyleBackColor = true;
            this.nCheckBoxPos.CheckedChanged += new System.EventHandler(this.nCheckBoxPos_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panel3.Location = new System.Drawing.Point(13, 456);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(255, 1);
            this.panel3.TabIndex = 29;
            // 
            // ctrlNPicture_openContainingFolder
            // 
            this.ctrlNPicture_openContainingFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_openContainingFolder.HideText = false;
            this.ctrlNPicture_openContainingFolder.Location = new System.Drawing.Point(11, 463);
            this.ctrlNPicture_openContainingFolder.Name = "ctrlNPicture_openContainingFolder";
            this.ctrlNPicture_openContainingFolder.Size = new System.Drawing.Size(101, 22);
            this.ctrlNPicture_openContainingFolder.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_openContainingFolder.TabIndex = 28;
            this.ctrlNPicture_openContainingFolder.Text = "Open folder";
            this.ctrlNPicture_openContainingFolder.ToolTipString = "";
            this.ctrlNPicture_openContainingFolder.Click += new System.EventHandler(this.ctrlNPicture_openContainingFolder_Click);
            // 
            // linkLabel_FileList
            // 
            this.linkLabel_FileList.AutoSize = true;
            this.linkLabel_FileList.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.linkLabel_FileList.Location = new System.Drawing.Point(189, 281);
            this.linkLabel_FileList.Name = "linkLabel_FileList";
            this.linkLabel_FileList.Size = new System.Drawing.Size(38, 13);
            this.linkLabel_FileList.TabIndex = 27;
            this.linkLabel_FileList.TabStop = true;
            this.linkLabel_FileList.Text = "File list";
            this.linkLabel_FileList.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.linkLabel_FileList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_FileList_LinkClicked);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnStop.HideText = false;
            this.btnStop.Location = new System.Drawing.Point(80, 387);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(61, 22);
            this.btnStop.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.btnStop.TabIndex = 26;
            this.btnStop.Text = "Stop";
            this.btnStop.ToolTipString = "";
            this.btnStop.Click += new System.EventHandler(this.ctrlNPicture_Stop_Click);
            // 
            // label_actualToCount
            // 
            this.label_actualToCount.Location = new System.Drawing.Point(223, 351);
            this.label_actualToCount.Name = "label_actualToCount";
            this.label_actualToCount.Size = new System.Drawing.Size(52, 22);
            this.label_actualToCount.TabIndex = 25;
            this.label_actualToCount.Text = "       ";
            this.label_actualToCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_actualToCount.Visible = false;
            // 
            // label_selectCount
            // 
            this.label_selectCount.Location = new System.Drawing.Point(3, 46);
            this.label_selectCount.Name = "label_selectCount";
            this.label_selectCount.Size = new System.Drawing.Size(88, 21);
            this.label_selectCount.TabIndex = 3;
            this.label_selectCount.Text = "Select count:";
            this.label_selectCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Des
            // 
            this.label_Des.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Des.Location = new System.Drawing.Point(11, 425);
            this.label_Des.Name = "label_Des";
            this.label_Des.Size = new System.Drawing.Size(257, 28);
            this.label_Des.TabIndex = 24;
            // 
            // label_selectCountValue
            // 
            this.label_selectCountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_selectCountValue.Location = new System.Drawing.Point(94, 46);
            this.label_selectCountValue.Name = "label_selectCountValue";
            this.label_selectCountValue.Size = new System.Drawing.Size(88, 21);
            this.label_selectCountValue.TabIndex = 4;
            this.label_selectCountValue.Text = "0";
            this.label_selectCountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_addAudio
            // 
            this.checkBox_addAudio.Checked = true;
            this.checkBox_addAudio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_addAudio.Location = new System.Drawing.Point(195, 239);
            this.checkBox_addAudio.Name = "checkBox_addAudio";
            this.checkBox_addAudio.Size = new System.Drawing.Size(47, 19);
            this.checkBox_addAudio.TabIndex = 23;
            this.checkBox_addAudio.Text = "Add audio";
            this.checkBox_addAudio.UseVisualStyleBackColor = true;
            this.checkBox_addAudio.Visible = false;
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnStart.HideText = false;
            this.btnStart.Location = new System.Drawing.Point(14, 387);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(61, 22);
            this.btnStart.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.btnStart.TabIndex = 5;
            this.btnStart.Text = "Start";
            this.btnStart.ToolTipString = "";
            this.btnStart.Click += new System.EventHandler(this.ctrlNPicture_start_Click);
            // 
            // nProgressBar1
            // 
            this.nProgressBar1.Angle = 90F;
            this.nProgressBar1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.nProgressBar1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nProgressBar1.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.nProgressBar1.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.nProgressBar1.Location = new System.Drawing.Point(11, 412);
            this.nProgressBar1.Name = "nProgressBar1";
            this.nProgressBar1.Rec = new System.Drawing.Rectangle(0, 0, 1, 10);
            this.nProgressBar1.Size = new System.Drawing.Size(257, 10);
            this.nProgressBar1.TabIndex = 22;
            this.nProgressBar1.Value = 0;
            // 
            // lbDestinationFolder
            // 
            this.lbDestinationFolder.Location = new System.Drawing.Point(6, 271);
            this.lbDestinationFolder.Name = "label_destinationFolder";
            this.lbDestinationFolder.Size = new System.Drawing.Size(139, 22);
            this.lbDestinationFolder.TabIndex = 6;
            this.lbDestinationFolder.Text = "Destination folder:";
            this.lbDestinationFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MB
            // 
            this.label_MB.Location = new System.Drawing.Point(154, 235);
            this.label_MB.Name = "label_MB";
            this.label_MB.Size = new System.Drawing.Size(88, 19);
            this.label_MB.TabIndex = 21;
            this.label_MB.Text = "[ MB ]";
            this.label_MB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_destinationFolderValue
            // 
            this.label_destinationFolderValue.Location = new System.Drawing.Point(8, 297);
            this.label_destinationFolderValue.Name = "label_destinationFolderValue";
            this.label_destinationFolderValue.Size = new System.Drawing.Size(255, 24);
            this.label_destinationFolderValue.TabIndex = 7;
            this.label_destinationFolderValue.Text = "folder";
            // 
            // nUD_MaxSize
            // 
            this.nUD_MaxSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nUD_MaxSize.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nUD_MaxSize.Location = new System.Drawing.Point(103, 238);
            this.nUD_MaxSize.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nUD_MaxSize.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nUD_MaxSize.Name = "nUD_MaxSize";
            this.nUD_MaxSize.Size = new System.Drawing.Size(45, 16);
            this.nUD_MaxSize.TabIndex = 20;
            this.nUD_MaxSize.Value = new decimal(new int[] {
            650,
            0,
            0,
            0});
            // 
            // ctrlNPicture_selectFolder
            // 
            this.ctrlNPicture_selectFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_selectFolder.HideText = false;
            this.ctrlNPicture_selectFolder.Location = new System.Drawing.Point(155, 272);
            this.ctrlNPicture_selectFolder.Name = "ctrlNPicture_selectFolder";
            this.ctrlNPicture_selectFolder.Size = new System.Drawing.Size(27, 22);
            this.ctrlNPicture_selectFolder.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_selectFolder.TabIndex = 8;
            this.ctrlNPicture_selectFolder.Text = "...";
            this.ctrlNPicture_selectFolder.ToolTipString = "";
            this.ctrlNPicture_selectFolder.Click += new System.EventHandler(this.ctrlNPicture_selectFolder_Click);
            // 
            // lbMaxSizeOfFile
            // 
            this.lbMaxSizeOfFile.Location = new System.Drawing.Point(8, 232);
            this.lbMaxSizeOfFile.Name = "label_maxSizeOfFile";
            this.lbMaxSizeOfFile.Size = new System.Drawing.Size(85, 30);
            this.lbMaxSizeOfFile.TabIndex = 19;
            this.lbMaxSizeOfFile.Text = "Max size of file:";
            this.lbMaxSizeOfFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePicker_from
            // 
            this.dateTimePicker_from.CustomFormat = "yyyy-MM-dd   HH-mm-ss";
            this.dateTimePicker_from.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_from.Location = new System.Drawing.Point(97, 79);
            this.dateTimePicker_from.Name = "dateTimePicker_from";
            this.dateTimePicker_from.Size = new System.Drawing.Size(159, 20);
            this.dateTimePicker_from.TabIndex = 9;
            this.dateTimePicker_from.Value = new System.DateTime(2009, 12, 7, 12, 11, 28, 0);
            this.dateTimePicker_from.ValueChanged += new System.EventHandler(this.dateTimePicker_from_ValueChanged);
            // 
            // lbFrom
            // 
            this.lbFrom.Location = new System.Drawing.Point(6, 79);
            this.lbFrom.Name = "label_from";
            this.lbFrom.Size = new System.Drawing.Size(85, 20);
            this.lbFrom.TabIndex = 10;
            this.lbFrom.Text = "From:";
            this.lbFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePicker_to
            // 
            this.dateTimePicker_to.CustomFormat = "yyyy-MM-dd   HH-mm-ss";
            this.dateTimePicker_to.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_to.Location = new System.Drawing.Point(97, 105);
            this.dateTimePicker_to.Name = "dateTimePicker_to";
            this.dateTimePicker_to.Size = new System.Drawing.Size(159, 20);
            this.dateTimePicker_to.TabIndex = 11;
            this.dateTimePicker_to.ValueChanged += new System.EventHandler(this.dateTimePicker_from_ValueChanged);
            // 
            // lbTo
            // 
            this.lbTo.Location = new System.Drawing.Point(6, 105);
            this.lbTo.Name = "label_to";
            this.lbTo.Size = new System.Drawing.Size(85, 20);
            this.lbTo.TabIndex = 12;
            this.lbTo.Text = "To:";
            this.lbTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbExportLenght
            // 
            this.lbExportLenght.Location = new System.Drawing.Point(5, 129);
            this.lbExportLenght.Name = "label_exportLenght";
            this.lbExportLenght.Size = new System.Drawing.Size(85, 29);
            this.lbExportLenght.TabIndex = 13;
            this.lbExportLenght.Text = "Export lenght:";
            this.lbExportLenght.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_exportLenghtValue
            // 
            this.label_exportLenghtValue.Location = new System.Drawing.Point(97, 137);
            this.label_exportLenghtValue.Name = "label_exportLenghtValue";
            this.label_exportLenghtValue.Size = new System.Drawing.Size(159, 21);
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
            // AviBackup
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.pnlMainPanel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Name = "AviBackup";
            this.Size = new System.Drawing.Size(530, 507);
            this.Load += new System.EventHandler(this.AviBackup_Load);
            this.pnlMainPanel.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).EndInit();
            this.nContextMenu1.ResumeLayout(false);
            this.panel_Left.ResumeLayout(false);
            this.panel_Left.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_MaxSize)).EndInit();
            this.ResumeLayout(false);

	    }
        #endregion

        #region locals
        Panel pnlMainPanel;
        Panel panel_Left;
        TreeGridView treeGridView1;
        Label label_selectCount;
        Label label_selectCountValue;
        Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnStart;
        Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_selectFolder;
        Label label_destinationFolderValue;
        Label lbDestinationFolder;        
        NFolderBrowserDialog folderBrowserDialog1;    
        Label lbTo;
        DateTimePicker dateTimePicker_to;
        Label lbFrom;
        DateTimePicker dateTimePicker_from;
        Label label_exportLenghtValue;
        Label lbExportLenght;
        Panel panel7;
        private NumericUpDown nUD_MaxSize;
        Label lbMaxSizeOfFile;
        private Label label_MB;
        private NProgressBar nProgressBar1;
        private Timer timer1;
        private CheckBox checkBox_addAudio;
        Label label_Des;
        private Label label_actualToCount;
        Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnStop;
        private LinkLabel linkLabel_FileList;
        Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_openContainingFolder;
        private Panel panel3;
        private NContextMenu nContextMenu1;
        private NToolStripMenuItem collapseAllToolStripMenuItem;
        private NToolStripMenuItem expandAllToolStripMenuItem;
        private Timer timer_exportRangeUpdate;
        private NCheckBox nCheckBoxPos;
        private String text_wrongTimeSettings = "Invalid value in \"From\" or \"To\" fields !!!";
        private RadioButton radioButtonOnlyVideo;
        private RadioButton radioButtonAudioAndVideo;
        private RadioButton radioButtonOnlyAudio;
        private FlowLayoutPanel flowLayoutPanel1;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnExportDownloader;
        private NToolStripMenuItem menuItemShowAVIfiles;
        private String text_days = "days";        
        private String text_ExportFinish = StaticTexts.text_ExportFinish;
        private Label label1;
        private NCheckBox nCheckBoxQueue;
        private Label lbFilePrefix;
        private NTextBoxWithCharFilter txtFilePrefix;
        private Label StatusLabel;
        private NHorizontalRule hRule_01;
        private NHorizontalRule hRule_03;
        private NHorizontalRule hRule_02;
        private TreeGridColumn Column_Camera;
        private DataGridViewCheckBoxColumn Column__LocalRec;
        private DataGridViewCheckBoxColumn Column_Remote;
        private bool isLoading = true;
        private bool triggerUpdateStampEvent = false;
        private bool isRemoteExport = false;
        private bool wereRemoteRecords = false;
        private bool selectIsRemote = false;
        private bool isdifferentError = true;
        private string baseText = "";
        private bool isExporting = false;
        private List<string> fileList = new List<string>();
        bool work = false;
        bool isCD = false;

        // Last folder settings
        private const string lastFolderPathFileName = "AviBackupLastFolder.conf";

        #endregion
    }
}
