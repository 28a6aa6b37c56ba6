namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    partial class CtrlCfgAvi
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
            this.panel_audio = new System.Windows.Forms.Panel();
            this.numericUpDownMaxFileSize = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.labelMaxSize = new System.Windows.Forms.Label();
            this.checkBox_addAudio = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog = new Quasaren.Forms.FileDialog.NFolderBrowserDialog();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.nGroupBox_options = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.labelSecond2 = new System.Windows.Forms.Label();
            this.numericUpDownAfter = new System.Windows.Forms.NumericUpDown();
            this.labelAfter = new System.Windows.Forms.Label();
            this.labelSecond1 = new System.Windows.Forms.Label();
            this.numericUpDownBefore = new System.Windows.Forms.NumericUpDown();
            this.labelBefore = new System.Windows.Forms.Label();
            this.label_root = new System.Windows.Forms.Label();
            this.checkedListBox_emails = new System.Windows.Forms.CheckedListBox();
            this.textBox_ftpPath = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.ctrlNPicture_browse = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.textBox_localPath = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.checkBox_sendEmail = new System.Windows.Forms.CheckBox();
            this.checkBox_sendFTP = new System.Windows.Forms.CheckBox();
            this.checkBox_localPath = new System.Windows.Forms.CheckBox();
            this.treeGridView_devices = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.colCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.colDescription = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            this.nContextMenu = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.collapseAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.expandAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel_audio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxFileSize)).BeginInit();
            this.panel_bottom.SuspendLayout();
            this.nGroupBox_options.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).BeginInit();
            this.nContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_audio
            // 
            this.panel_audio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_audio.Controls.Add(this.numericUpDownMaxFileSize);
            this.panel_audio.Controls.Add(this.label1);
            this.panel_audio.Controls.Add(this.labelMaxSize);
            this.panel_audio.Controls.Add(this.checkBox_addAudio);
            this.panel_audio.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_audio.Location = new System.Drawing.Point(0, 285);
            this.panel_audio.Name = "panel_audio";
            this.panel_audio.Size = new System.Drawing.Size(393, 58);
            this.panel_audio.TabIndex = 14;
            this.panel_audio.Visible = false;
            // 
            // numericUpDownMaxFileSize
            // 
            this.numericUpDownMaxFileSize.Location = new System.Drawing.Point(91, 23);
            this.numericUpDownMaxFileSize.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownMaxFileSize.Name = "numericUpDownMaxFileSize";
            this.numericUpDownMaxFileSize.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownMaxFileSize.TabIndex = 27;
            this.numericUpDownMaxFileSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(152, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "[GB]";
            // 
            // labelMaxSize
            // 
            this.labelMaxSize.AutoSize = true;
            this.labelMaxSize.Location = new System.Drawing.Point(6, 27);
            this.labelMaxSize.Name = "labelMaxSize";
            this.labelMaxSize.Size = new System.Drawing.Size(79, 13);
            this.labelMaxSize.TabIndex = 26;
            this.labelMaxSize.Text = "Max size of file:";
            // 
            // checkBox_addAudio
            // 
            this.checkBox_addAudio.Checked = true;
            this.checkBox_addAudio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_addAudio.Location = new System.Drawing.Point(9, 3);
            this.checkBox_addAudio.Name = "checkBox_addAudio";
            this.checkBox_addAudio.Size = new System.Drawing.Size(104, 19);
            this.checkBox_addAudio.TabIndex = 25;
            this.checkBox_addAudio.Text = "Add audio";
            this.checkBox_addAudio.UseVisualStyleBackColor = true;
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.panel_audio);
            this.panel_bottom.Controls.Add(this.nGroupBox_options);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(0, 402);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(393, 290);
            this.panel_bottom.TabIndex = 32;
            // 
            // nGroupBox_options
            // 
            this.nGroupBox_options.Controls.Add(this.labelSecond2);
            this.nGroupBox_options.Controls.Add(this.numericUpDownAfter);
            this.nGroupBox_options.Controls.Add(this.labelAfter);
            this.nGroupBox_options.Controls.Add(this.labelSecond1);
            this.nGroupBox_options.Controls.Add(this.numericUpDownBefore);
            this.nGroupBox_options.Controls.Add(this.labelBefore);
            this.nGroupBox_options.Controls.Add(this.label_root);
            this.nGroupBox_options.Controls.Add(this.checkedListBox_emails);
            this.nGroupBox_options.Controls.Add(this.textBox_ftpPath);
            this.nGroupBox_options.Controls.Add(this.ctrlNPicture_browse);
            this.nGroupBox_options.Controls.Add(this.textBox_localPath);
            this.nGroupBox_options.Controls.Add(this.checkBox_sendEmail);
            this.nGroupBox_options.Controls.Add(this.checkBox_sendFTP);
            this.nGroupBox_options.Controls.Add(this.checkBox_localPath);
            this.nGroupBox_options.Dock = System.Windows.Forms.DockStyle.Top;
            this.nGroupBox_options.Location = new System.Drawing.Point(0, 0);
            this.nGroupBox_options.Name = "nGroupBox_options";
            this.nGroupBox_options.Size = new System.Drawing.Size(393, 285);
            this.nGroupBox_options.TabIndex = 33;
            this.nGroupBox_options.TabStop = false;
            this.nGroupBox_options.Text = "Options";
            // 
            // labelSecond2
            // 
            this.labelSecond2.AutoSize = true;
            this.labelSecond2.Location = new System.Drawing.Point(212, 43);
            this.labelSecond2.Name = "labelSecond2";
            this.labelSecond2.Size = new System.Drawing.Size(53, 13);
            this.labelSecond2.TabIndex = 14;
            this.labelSecond2.Text = "[seconds]";
            // 
            // numericUpDownAfter
            // 
            this.numericUpDownAfter.Location = new System.Drawing.Point(151, 41);
            this.numericUpDownAfter.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownAfter.Name = "numericUpDownAfter";
            this.numericUpDownAfter.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownAfter.TabIndex = 13;
            this.numericUpDownAfter.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // labelAfter
            // 
            this.labelAfter.AutoSize = true;
            this.labelAfter.Location = new System.Drawing.Point(148, 24);
            this.labelAfter.Name = "labelAfter";
            this.labelAfter.Size = new System.Drawing.Size(59, 13);
            this.labelAfter.TabIndex = 12;
            this.labelAfter.Text = "After event";
            // 
            // labelSecond1
            // 
            this.labelSecond1.AutoSize = true;
            this.labelSecond1.Location = new System.Drawing.Point(67, 43);
            this.labelSecond1.Name = "labelSecond1";
            this.labelSecond1.Size = new System.Drawing.Size(53, 13);
            this.labelSecond1.TabIndex = 11;
            this.labelSecond1.Text = "[seconds]";
            // 
            // numericUpDownBefore
            // 
            this.numericUpDownBefore.Location = new System.Drawing.Point(6, 41);
            this.numericUpDownBefore.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownBefore.Name = "numericUpDownBefore";
            this.numericUpDownBefore.Size = new System.Drawing.Size(55, 20);
            this.numericUpDownBefore.TabIndex = 10;
            this.numericUpDownBefore.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labelBefore
            // 
            this.labelBefore.AutoSize = true;
            this.labelBefore.Location = new System.Drawing.Point(3, 24);
            this.labelBefore.Name = "labelBefore";
            this.labelBefore.Size = new System.Drawing.Size(68, 13);
            this.labelBefore.TabIndex = 9;
            this.labelBefore.Text = "Before event";
            // 
            // label_root
            // 
            this.label_root.AutoSize = true;
            this.label_root.Location = new System.Drawing.Point(148, 125);
            this.label_root.Name = "label_root";
            this.label_root.Size = new System.Drawing.Size(62, 13);
            this.label_root.TabIndex = 8;
            this.label_root.Text = "Root folder:";
            // 
            // checkedListBox_emails
            // 
            this.checkedListBox_emails.CheckOnClick = true;
            this.checkedListBox_emails.FormattingEnabled = true;
            this.checkedListBox_emails.Location = new System.Drawing.Point(151, 199);
            this.checkedListBox_emails.Name = "checkedListBox_emails";
            this.checkedListBox_emails.Size = new System.Drawing.Size(193, 79);
            this.checkedListBox_emails.TabIndex = 7;
            this.checkedListBox_emails.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_emails_ItemCheck);
            this.checkedListBox_emails.MouseHover += new System.EventHandler(this.checkedListBox_emails_MouseHover);
            this.checkedListBox_emails.MouseMove += new System.Windows.Forms.MouseEventHandler(this.checkedListBox_emails_MouseMove);
            // 
            // textBox_ftpPath
            // 
            this.textBox_ftpPath.Location = new System.Drawing.Point(151, 157);
            this.textBox_ftpPath.Name = "textBox_ftpPath";
            this.textBox_ftpPath.Size = new System.Drawing.Size(193, 20);
            this.textBox_ftpPath.TabIndex = 5;
            // 
            // ctrlNPicture_browse
            // 
            this.ctrlNPicture_browse.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_browse.Location = new System.Drawing.Point(350, 81);
            this.ctrlNPicture_browse.Name = "ctrlNPicture_browse";
            this.ctrlNPicture_browse.Size = new System.Drawing.Size(36, 22);
            this.ctrlNPicture_browse.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_browse.TabIndex = 3;
            this.ctrlNPicture_browse.Text = "...";
            this.ctrlNPicture_browse.ToolTipString = "";
            this.ctrlNPicture_browse.Click += new System.EventHandler(this.ctrlNPicture_browse_Click);
            // 
            // textBox_localPath
            // 
            this.textBox_localPath.Location = new System.Drawing.Point(151, 82);
            this.textBox_localPath.Name = "textBox_localPath";
            this.textBox_localPath.Size = new System.Drawing.Size(193, 20);
            this.textBox_localPath.TabIndex = 2;
            // 
            // checkBox_sendEmail
            // 
            this.checkBox_sendEmail.AutoSize = true;
            this.checkBox_sendEmail.Location = new System.Drawing.Point(6, 199);
            this.checkBox_sendEmail.Name = "checkBox_sendEmail";
            this.checkBox_sendEmail.Size = new System.Drawing.Size(108, 17);
            this.checkBox_sendEmail.TabIndex = 6;
            this.checkBox_sendEmail.Text = "Send usng E-mail";
            this.checkBox_sendEmail.UseVisualStyleBackColor = true;
            this.checkBox_sendEmail.CheckedChanged += new System.EventHandler(this.checkBox_sendEmail_CheckedChanged);
            // 
            // checkBox_sendFTP
            // 
            this.checkBox_sendFTP.AutoSize = true;
            this.checkBox_sendFTP.Location = new System.Drawing.Point(6, 123);
            this.checkBox_sendFTP.Name = "checkBox_sendFTP";
            this.checkBox_sendFTP.Size = new System.Drawing.Size(102, 17);
            this.checkBox_sendFTP.TabIndex = 4;
            this.checkBox_sendFTP.Text = "Send using FTP";
            this.checkBox_sendFTP.UseVisualStyleBackColor = true;
            // 
            // checkBox_localPath
            // 
            this.checkBox_localPath.AutoSize = true;
            this.checkBox_localPath.Checked = true;
            this.checkBox_localPath.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_localPath.Enabled = false;
            this.checkBox_localPath.Location = new System.Drawing.Point(6, 84);
            this.checkBox_localPath.Name = "checkBox_localPath";
            this.checkBox_localPath.Size = new System.Drawing.Size(88, 17);
            this.checkBox_localPath.TabIndex = 1;
            this.checkBox_localPath.Text = "Write on disk";
            this.checkBox_localPath.UseVisualStyleBackColor = true;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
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
            dataGridViewCellStyle2.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            dataGridViewCellStyle2.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
            dataGridViewCellStyle2.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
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
            this.treeGridView_devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView_devices.ShowFormHint = false;
            this.treeGridView_devices.Size = new System.Drawing.Size(393, 402);
            this.treeGridView_devices.TabIndex = 30;
            this.treeGridView_devices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_devices_CellClick);
            // 
            // colCheckBox
            // 
            this.colCheckBox.HeaderText = "Check";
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
            this.nContextMenu.Size = new System.Drawing.Size(153, 70);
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
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.collapseAllToolStripMenuItem.SF = stringFormat1;
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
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
            this.expandAllToolStripMenuItem.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.expandAllToolStripMenuItem.OnAngle = 110F;
            this.expandAllToolStripMenuItem.OnAngleFont = 90F;
            this.expandAllToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.expandAllToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.expandAllToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.expandAllToolStripMenuItem.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.expandAllToolStripMenuItem.SF = stringFormat2;
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.expandAllToolStripMenuItem.StaryImagePositionX = 5;
            this.expandAllToolStripMenuItem.StaryShutCatPositionX = 120;
            this.expandAllToolStripMenuItem.StaryTextPositionX = 25;
            this.expandAllToolStripMenuItem.Text = "Expand all";
            this.expandAllToolStripMenuItem.TextOff = "Expand all";
            this.expandAllToolStripMenuItem.TextOn = "Expand all";
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            // 
            // CtrlCfgAvi
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.Controls.Add(this.treeGridView_devices);
            this.Controls.Add(this.panel_bottom);
            this.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.Name = "CtrlCfgAvi";
            this.Size = new System.Drawing.Size(393, 692);
            this.panel_audio.ResumeLayout(false);
            this.panel_audio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxFileSize)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            this.nGroupBox_options.ResumeLayout(false);
            this.nGroupBox_options.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).EndInit();
            this.nContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_audio;
        private System.Windows.Forms.CheckBox checkBox_addAudio;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxFileSize;
        private System.Windows.Forms.Label labelMaxSize;
        private System.Windows.Forms.Label label1;
        private Quasaren.Forms.FileDialog.NFolderBrowserDialog folderBrowserDialog;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView treeGridView_devices;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem expandAllToolStripMenuItem;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem collapseAllToolStripMenuItem;
        private System.Windows.Forms.Panel panel_bottom;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox_options;
        private System.Windows.Forms.CheckedListBox checkedListBox_emails;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_ftpPath;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_browse;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_localPath;
        private System.Windows.Forms.CheckBox checkBox_sendEmail;
        private System.Windows.Forms.CheckBox checkBox_sendFTP;
        private System.Windows.Forms.CheckBox checkBox_localPath;
        private System.Windows.Forms.Label label_root;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheckBox;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn colName;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn colDescription;
        private System.Windows.Forms.Label labelSecond2;
        private System.Windows.Forms.NumericUpDown numericUpDownAfter;
        private System.Windows.Forms.Label labelAfter;
        private System.Windows.Forms.Label labelSecond1;
        private System.Windows.Forms.NumericUpDown numericUpDownBefore;
        private System.Windows.Forms.Label labelBefore;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
