using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.LogSystem.LogSystem_GUI.LogControls
{
    partial class CtrlEventList
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            this.tabPage_applicationLogs = new System.Windows.Forms.TabPage();
            this.ctrlLogList_applicationLogs = new CtrlLogList();
            this.tabPage_deviceLogs = new System.Windows.Forms.TabPage();
            this.ctrlLogList_deviceLogs = new CtrlLogList();
            this.tabPage_startScreenLog = new System.Windows.Forms.TabPage();
            this.richTextBox_startText = new System.Windows.Forms.RichTextBox();
            this.nContextMenu1 = new NContextMenu(this.components);
            this.openContainingFoldernToolStripMenuItem = new NToolStripMenuItem();
            this.saveAsnToolStripMenuItem = new NToolStripMenuItem();
            this.tabPage_stopScreenLog = new System.Windows.Forms.TabPage();
            this.richTextBox_stopText = new System.Windows.Forms.RichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_page = new System.Windows.Forms.Label();
            this.ctrlNPicture_go = new CtrlNPicture();
            this.ctrlNPicture_nextLogs = new CtrlNPicture();
            this.ctrlNPicture_previousLogs = new CtrlNPicture();
            this.numericUpDown_showLogsFrom = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelServer = new System.Windows.Forms.Label();
            this.comboBoxServer = new System.Windows.Forms.ComboBox();
            this.btnRefreshLogs = new CtrlNPicture();
            this.dateTimePicker_logsTimeTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_logsTimeFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_logsDateTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_logsDateFrom = new System.Windows.Forms.DateTimePicker();
            this.label_logsTo = new System.Windows.Forms.Label();
            this.label_logsFrom = new System.Windows.Forms.Label();
            this.ctrlNPicture_saveAs = new CtrlNPicture();
            this.ctrlNPicture_setFilters = new CtrlNPicture();
            this.tabControl_logs = new NTabControl();
            this.lbSearch = new System.Windows.Forms.Label();
            this.txtSearch = new NTextBox();
            this.tabPage_startScreenLog.SuspendLayout();
            this.nContextMenu1.SuspendLayout();
            this.tabPage_stopScreenLog.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_showLogsFrom)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_logs
            // 
            this.tabControl_logs.BackColor = BasePalette.Graphite;
            this.tabControl_logs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tabControl_logs.Controls.Add(this.tabPage_applicationLogs);
            this.tabControl_logs.Controls.Add(this.tabPage_deviceLogs);
            this.tabControl_logs.Controls.Add(this.tabPage_startScreenLog);
            this.tabControl_logs.Controls.Add(this.tabPage_stopScreenLog);
            this.tabControl_logs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_logs.Location = new System.Drawing.Point(0, 81);
            this.tabControl_logs.Name = "tabControl_logs";
            this.tabControl_logs.SelectedIndex = 0;
            this.tabControl_logs.Size = new System.Drawing.Size(895, 342);
            this.tabControl_logs.TabIndex = 7;
            this.tabControl_logs.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_logs_Selected);
            // 
            // ctrlLogList_applicationLogs
            // 
            this.ctrlLogList_applicationLogs.AscOrder = false;
            this.ctrlLogList_applicationLogs.BackColor = BasePalette.Graphite;
            this.ctrlLogList_applicationLogs.ColumnOrderFileName = "AppColumnInfo";
            this.ctrlLogList_applicationLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlLogList_applicationLogs.FirstUse = true;
            this.ctrlLogList_applicationLogs.ForeColor = BasePalette.TextDark;
            this.ctrlLogList_applicationLogs.LastViewedPage = 1;
            this.ctrlLogList_applicationLogs.Location = new System.Drawing.Point(0, 0);
            this.ctrlLogList_applicationLogs.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlLogList_applicationLogs.Name = "ctrlLogList_applicationLogs";
            this.ctrlLogList_applicationLogs.NumberOfPages = 1;
            this.ctrlLogList_applicationLogs.Offset = 100;
            this.ctrlLogList_applicationLogs.OrderBy = false;
            this.ctrlLogList_applicationLogs.OrderColumnIndex = 1;
            this.ctrlLogList_applicationLogs.OrderColumnName = "Added";
            this.ctrlLogList_applicationLogs.PageNumber = 1;
            this.ctrlLogList_applicationLogs.RecordCount = -1;
            this.ctrlLogList_applicationLogs.Size = new System.Drawing.Size(887, 313);
            this.ctrlLogList_applicationLogs.Start = 0;
            this.ctrlLogList_applicationLogs.TabIndex = 0;
            // 
            // tabPage_applicationLogs
            // 
            this.tabPage_applicationLogs.Controls.Add(this.ctrlLogList_applicationLogs);
            this.tabPage_applicationLogs.ForeColor = BasePalette.Gainsboro;
            this.tabPage_applicationLogs.Location = new System.Drawing.Point(4, 25);
            this.tabPage_applicationLogs.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_applicationLogs.Name = "tabPage_applicationLogs";
            this.tabPage_applicationLogs.Size = new System.Drawing.Size(887, 313);
            this.tabPage_applicationLogs.TabIndex = 0;
            this.tabPage_applicationLogs.Text = "Application logs";
            this.tabPage_applicationLogs.UseVisualStyleBackColor = true;
            // 
            // ctrlLogList_deviceLogs
            // 
            this.ctrlLogList_deviceLogs.AscOrder = false;
            this.ctrlLogList_deviceLogs.BackColor = BasePalette.Graphite;
            this.ctrlLogList_deviceLogs.ColumnOrderFileName = "DevColumnInfo";
            this.ctrlLogList_deviceLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlLogList_deviceLogs.FirstUse = true;
            this.ctrlLogList_deviceLogs.ForeColor = BasePalette.TextDark;
            this.ctrlLogList_deviceLogs.LastViewedPage = 1;
            this.ctrlLogList_deviceLogs.Location = new System.Drawing.Point(0, 0);
            this.ctrlLogList_deviceLogs.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlLogList_deviceLogs.Name = "ctrlLogList_deviceLogs";
            this.ctrlLogList_deviceLogs.NumberOfPages = 1;
            this.ctrlLogList_deviceLogs.Offset = 100;
            this.ctrlLogList_deviceLogs.OrderBy = false;
            this.ctrlLogList_deviceLogs.OrderColumnIndex = 1;
            this.ctrlLogList_deviceLogs.OrderColumnName = "Added";
            this.ctrlLogList_deviceLogs.PageNumber = 1;
            this.ctrlLogList_deviceLogs.RecordCount = -1;
            this.ctrlLogList_deviceLogs.Size = new System.Drawing.Size(887, 313);
            this.ctrlLogList_deviceLogs.Start = 0;
            this.ctrlLogList_deviceLogs.TabIndex = 0;
            // 
            // tabPage_deviceLogs
            // 
            this.tabPage_deviceLogs.Controls.Add(this.ctrlLogList_deviceLogs);
            this.tabPage_deviceLogs.ForeColor = BasePalette.Gainsboro;
            this.tabPage_deviceLogs.Location = new System.Drawing.Point(4, 25);
            this.tabPage_deviceLogs.Name = "tabPage_deviceLogs";
            this.tabPage_deviceLogs.Size = new System.Drawing.Size(887, 313);
            this.tabPage_deviceLogs.TabIndex = 1;
            this.tabPage_deviceLogs.Text = "Device logs";
            this.tabPage_deviceLogs.UseVisualStyleBackColor = true;
            // 
            // tabPage_startScreenLog
            // 
            this.tabPage_startScreenLog.Controls.Add(this.richTextBox_startText);
            this.tabPage_startScreenLog.ForeColor = BasePalette.Gainsboro;
            this.tabPage_startScreenLog.Location = new System.Drawing.Point(4, 25);
            this.tabPage_startScreenLog.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_startScreenLog.Name = "tabPage_startScreenLog";
            this.tabPage_startScreenLog.Size = new System.Drawing.Size(887, 313);
            this.tabPage_startScreenLog.TabIndex = 0;
            this.tabPage_startScreenLog.Text = "Start screen log";
            this.tabPage_startScreenLog.UseVisualStyleBackColor = true;
            // 
            // richTextBox_startText
            // 
            this.richTextBox_startText.BackColor = BasePalette.GrayLight;
            this.richTextBox_startText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_startText.ContextMenuStrip = this.nContextMenu1;
            this.richTextBox_startText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_startText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBox_startText.ForeColor = BasePalette.TextDark;
            this.richTextBox_startText.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_startText.Name = "richTextBox_startText";
            this.richTextBox_startText.ReadOnly = true;
            this.richTextBox_startText.Size = new System.Drawing.Size(887, 313);
            this.richTextBox_startText.TabIndex = 0;
            this.richTextBox_startText.Text = "";
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openContainingFoldernToolStripMenuItem,
            this.saveAsnToolStripMenuItem});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(138, 48);
            // 
            // openContainingFoldernToolStripMenuItem
            // 
            this.openContainingFoldernToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.openContainingFoldernToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.openContainingFoldernToolStripMenuItem.BorderAngle = 110F;
            this.openContainingFoldernToolStripMenuItem.Name = "openContainingFoldernToolStripMenuItem";
            this.openContainingFoldernToolStripMenuItem.OffAngle = 110F;
            this.openContainingFoldernToolStripMenuItem.OffAngleFont = 90F;
            this.openContainingFoldernToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.openContainingFoldernToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.openContainingFoldernToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.openContainingFoldernToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.openContainingFoldernToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.openContainingFoldernToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.openContainingFoldernToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.openContainingFoldernToolStripMenuItem.OffSecondColorFont = BasePalette.Silver;
            this.openContainingFoldernToolStripMenuItem.OnAngle = 110F;
            this.openContainingFoldernToolStripMenuItem.OnAngleFont = 90F;
            this.openContainingFoldernToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.openContainingFoldernToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.openContainingFoldernToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            this.openContainingFoldernToolStripMenuItem.OnSecondColorFont = BasePalette.LightGray;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.openContainingFoldernToolStripMenuItem.SF = stringFormat1;
            this.openContainingFoldernToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.openContainingFoldernToolStripMenuItem.StaryImagePositionX = 5;
            this.openContainingFoldernToolStripMenuItem.StaryShutCatPositionX = 120;
            this.openContainingFoldernToolStripMenuItem.StaryTextPositionX = 25;
            this.openContainingFoldernToolStripMenuItem.Text = "Open folder";
            this.openContainingFoldernToolStripMenuItem.TextOff = "Open folder";
            this.openContainingFoldernToolStripMenuItem.TextOn = "Open folder";
            this.openContainingFoldernToolStripMenuItem.Click += new System.EventHandler(this.openContainingFoldernToolStripMenuItem_Click);
            // 
            // saveAsnToolStripMenuItem
            // 
            this.saveAsnToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.saveAsnToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.saveAsnToolStripMenuItem.BorderAngle = 110F;
            this.saveAsnToolStripMenuItem.Name = "saveAsnToolStripMenuItem";
            this.saveAsnToolStripMenuItem.OffAngle = 110F;
            this.saveAsnToolStripMenuItem.OffAngleFont = 90F;
            this.saveAsnToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.saveAsnToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.saveAsnToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.saveAsnToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.saveAsnToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.saveAsnToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.saveAsnToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.saveAsnToolStripMenuItem.OffSecondColorFont = BasePalette.Silver;
            this.saveAsnToolStripMenuItem.OnAngle = 110F;
            this.saveAsnToolStripMenuItem.OnAngleFont = 90F;
            this.saveAsnToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.saveAsnToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.saveAsnToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            this.saveAsnToolStripMenuItem.OnSecondColorFont = BasePalette.LightGray;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.saveAsnToolStripMenuItem.SF = stringFormat2;
            this.saveAsnToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.saveAsnToolStripMenuItem.StaryImagePositionX = 5;
            this.saveAsnToolStripMenuItem.StaryShutCatPositionX = 120;
            this.saveAsnToolStripMenuItem.StaryTextPositionX = 25;
            this.saveAsnToolStripMenuItem.Text = "Save as ...";
            this.saveAsnToolStripMenuItem.TextOff = "Save as ...";
            this.saveAsnToolStripMenuItem.TextOn = "Save as ...";
            this.saveAsnToolStripMenuItem.Click += new System.EventHandler(this.saveAsnToolStripMenuItem_Click);
            // 
            // tabPage_stopScreenLog
            // 
            this.tabPage_stopScreenLog.Controls.Add(this.richTextBox_stopText);
            this.tabPage_stopScreenLog.ForeColor = BasePalette.Gainsboro;
            this.tabPage_stopScreenLog.Location = new System.Drawing.Point(4, 25);
            this.tabPage_stopScreenLog.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_stopScreenLog.Name = "tabPage_stopScreenLog";
            this.tabPage_stopScreenLog.Size = new System.Drawing.Size(887, 313);
            this.tabPage_stopScreenLog.TabIndex = 0;
            this.tabPage_stopScreenLog.Text = "Stop screen log";
            this.tabPage_stopScreenLog.UseVisualStyleBackColor = true;
            // 
            // richTextBox_stopText
            // 
            this.richTextBox_stopText.BackColor = BasePalette.GrayLight;
            this.richTextBox_stopText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_stopText.ContextMenuStrip = this.nContextMenu1;
            this.richTextBox_stopText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_stopText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBox_stopText.ForeColor = BasePalette.TextDark;
            this.richTextBox_stopText.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_stopText.Name = "richTextBox_stopText";
            this.richTextBox_stopText.ReadOnly = true;
            this.richTextBox_stopText.Size = new System.Drawing.Size(887, 313);
            this.richTextBox_stopText.TabIndex = 0;
            this.richTextBox_stopText.Text = "";
            // 
            // panel2
            // 
            this.panel2.BackColor = BasePalette.Graphite;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label_page);
            this.panel2.Controls.Add(this.ctrlNPicture_go);
            this.panel2.Controls.Add(this.ctrlNPicture_nextLogs);
            this.panel2.Controls.Add(this.ctrlNPicture_previousLogs);
            this.panel2.Controls.Add(this.numericUpDown_showLogsFrom);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.ForeColor = BasePalette.Gainsboro;
            this.panel2.Location = new System.Drawing.Point(0, 423);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(895, 46);
            this.panel2.TabIndex = 5;
            // 
            // label_page
            // 
            this.label_page.AutoSize = true;
            this.label_page.Location = new System.Drawing.Point(215, 20);
            this.label_page.Margin = new System.Windows.Forms.Padding(0);
            this.label_page.Name = "label_page";
            this.label_page.Size = new System.Drawing.Size(32, 13);
            this.label_page.TabIndex = 8;
            this.label_page.Text = "Page";
            // 
            // ctrlNPicture_go
            // 
            this.ctrlNPicture_go.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_go.Location = new System.Drawing.Point(613, 12);
            this.ctrlNPicture_go.Name = "ctrlNPicture_go";
            this.ctrlNPicture_go.Size = new System.Drawing.Size(95, 22);
            this.ctrlNPicture_go.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_go.TabIndex = 7;
            this.ctrlNPicture_go.Text = "Go";
            this.ctrlNPicture_go.ToolTipString = "";
            this.ctrlNPicture_go.Click += new System.EventHandler(this.ctrlNPicture_go_Click);
            // 
            // ctrlNPicture_nextLogs
            // 
            this.ctrlNPicture_nextLogs.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_nextLogs.Location = new System.Drawing.Point(322, 13);
            this.ctrlNPicture_nextLogs.Name = "ctrlNPicture_nextLogs";
            this.ctrlNPicture_nextLogs.Size = new System.Drawing.Size(95, 22);
            this.ctrlNPicture_nextLogs.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_nextLogs.TabIndex = 4;
            this.ctrlNPicture_nextLogs.Text = "Next";
            this.ctrlNPicture_nextLogs.ToolTipString = "";
            this.ctrlNPicture_nextLogs.Click += new System.EventHandler(this.ctrlNPicture_nextLogs_Click);
            // 
            // ctrlNPicture_previousLogs
            // 
            this.ctrlNPicture_previousLogs.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_previousLogs.Location = new System.Drawing.Point(101, 13);
            this.ctrlNPicture_previousLogs.Name = "ctrlNPicture_previousLogs";
            this.ctrlNPicture_previousLogs.Size = new System.Drawing.Size(95, 22);
            this.ctrlNPicture_previousLogs.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_previousLogs.TabIndex = 3;
            this.ctrlNPicture_previousLogs.Text = "Previous";
            this.ctrlNPicture_previousLogs.ToolTipString = "";
            this.ctrlNPicture_previousLogs.Click += new System.EventHandler(this.ctrlNPicture_previousLogs_Click);
            // 
            // numericUpDown_showLogsFrom
            // 
            this.numericUpDown_showLogsFrom.Location = new System.Drawing.Point(543, 13);
            this.numericUpDown_showLogsFrom.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDown_showLogsFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_showLogsFrom.Name = "numericUpDown_showLogsFrom";
            this.numericUpDown_showLogsFrom.Size = new System.Drawing.Size(64, 20);
            this.numericUpDown_showLogsFrom.TabIndex = 6;
            this.numericUpDown_showLogsFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_showLogsFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_showLogsFrom_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = BasePalette.Graphite;
            this.panel1.Controls.Add(this.lbSearch);
            this.panel1.Controls.Add(this.txtSearch);
            this.panel1.Controls.Add(this.labelServer);
            this.panel1.Controls.Add(this.comboBoxServer);
            this.panel1.Controls.Add(this.btnRefreshLogs);
            this.panel1.Controls.Add(this.dateTimePicker_logsTimeTo);
            this.panel1.Controls.Add(this.dateTimePicker_logsTimeFrom);
            this.panel1.Controls.Add(this.dateTimePicker_logsDateTo);
            this.panel1.Controls.Add(this.dateTimePicker_logsDateFrom);
            this.panel1.Controls.Add(this.label_logsTo);
            this.panel1.Controls.Add(this.label_logsFrom);
            this.panel1.Controls.Add(this.ctrlNPicture_saveAs);
            this.panel1.Controls.Add(this.ctrlNPicture_setFilters);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = BasePalette.Gainsboro;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(895, 81);
            this.panel1.TabIndex = 6;
            // 
            // lbSearch
            // 
            this.lbSearch.AutoSize = true;
            this.lbSearch.Location = new System.Drawing.Point(300, 17);
            this.lbSearch.Name = "lbSearch";
            this.lbSearch.Size = new System.Drawing.Size(44, 13);
            this.lbSearch.TabIndex = 20;
            this.lbSearch.Text = "Search";
            // 
            // labelServer
            // 
            this.labelServer.AutoSize = true;
            this.labelServer.Location = new System.Drawing.Point(541, 46);
            this.labelServer.Name = "labelServer";
            this.labelServer.Size = new System.Drawing.Size(44, 13);
            this.labelServer.TabIndex = 17;
            this.labelServer.Text = "Server: ";
            // 
            // comboBoxServer
            // 
            this.comboBoxServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServer.FormattingEnabled = true;
            this.comboBoxServer.Location = new System.Drawing.Point(604, 44);
            this.comboBoxServer.Name = "comboBoxServer";
            this.comboBoxServer.Size = new System.Drawing.Size(200, 21);
            this.comboBoxServer.TabIndex = 16;
            this.comboBoxServer.SelectedIndexChanged += new System.EventHandler(this.comboBoxServer_SelectedIndexChanged);
            // 
            // btnRefreshLogs
            // 
            this.btnRefreshLogs.BackColor = BasePalette.DimGray;
            this.btnRefreshLogs.Location = new System.Drawing.Point(410, 45);
            this.btnRefreshLogs.Name = "btnRefreshLogs";
            this.btnRefreshLogs.Size = new System.Drawing.Size(95, 22);
            this.btnRefreshLogs.Status = CtrlNPicture.ctrlState.Normal;
            this.btnRefreshLogs.TabIndex = 15;
            this.btnRefreshLogs.Text = "Refresh";
            this.btnRefreshLogs.ToolTipString = "";
            this.btnRefreshLogs.Click += new System.EventHandler(this.btnRefreshLogs_Click);
            // 
            // dateTimePicker_logsTimeTo
            // 
            this.dateTimePicker_logsTimeTo.CustomFormat = "HH:mm";
            this.dateTimePicker_logsTimeTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_logsTimeTo.Location = new System.Drawing.Point(191, 47);
            this.dateTimePicker_logsTimeTo.Name = "dateTimePicker_logsTimeTo";
            this.dateTimePicker_logsTimeTo.ShowUpDown = true;
            this.dateTimePicker_logsTimeTo.Size = new System.Drawing.Size(57, 20);
            this.dateTimePicker_logsTimeTo.TabIndex = 14;
            this.dateTimePicker_logsTimeTo.Value = new System.DateTime(2008, 6, 12, 0, 0, 0, 0);
            // 
            // dateTimePicker_logsTimeFrom
            // 
            this.dateTimePicker_logsTimeFrom.CustomFormat = "HH:mm";
            this.dateTimePicker_logsTimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_logsTimeFrom.Location = new System.Drawing.Point(191, 17);
            this.dateTimePicker_logsTimeFrom.Name = "dateTimePicker_logsTimeFrom";
            this.dateTimePicker_logsTimeFrom.ShowUpDown = true;
            this.dateTimePicker_logsTimeFrom.Size = new System.Drawing.Size(57, 20);
            this.dateTimePicker_logsTimeFrom.TabIndex = 13;
            this.dateTimePicker_logsTimeFrom.Value = new System.DateTime(2008, 6, 12, 0, 0, 0, 0);
            // 
            // dateTimePicker_logsDateTo
            // 
            this.dateTimePicker_logsDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_logsDateTo.Location = new System.Drawing.Point(59, 48);
            this.dateTimePicker_logsDateTo.Name = "dateTimePicker_logsDateTo";
            this.dateTimePicker_logsDateTo.Size = new System.Drawing.Size(88, 20);
            this.dateTimePicker_logsDateTo.TabIndex = 12;
            this.dateTimePicker_logsDateTo.Value = new System.DateTime(2008, 6, 11, 0, 0, 0, 0);
            // 
            // dateTimePicker_logsDateFrom
            // 
            this.dateTimePicker_logsDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_logsDateFrom.Location = new System.Drawing.Point(59, 18);
            this.dateTimePicker_logsDateFrom.Name = "dateTimePicker_logsDateFrom";
            this.dateTimePicker_logsDateFrom.Size = new System.Drawing.Size(88, 20);
            this.dateTimePicker_logsDateFrom.TabIndex = 11;
            this.dateTimePicker_logsDateFrom.Value = new System.DateTime(2008, 6, 11, 0, 0, 0, 0);
            // 
            // label_logsTo
            // 
            this.label_logsTo.AutoSize = true;
            this.label_logsTo.Location = new System.Drawing.Point(16, 52);
            this.label_logsTo.Name = "label_logsTo";
            this.label_logsTo.Size = new System.Drawing.Size(23, 13);
            this.label_logsTo.TabIndex = 10;
            this.label_logsTo.Text = "To:";
            // 
            // label_logsFrom
            // 
            this.label_logsFrom.AutoSize = true;
            this.label_logsFrom.Location = new System.Drawing.Point(13, 22);
            this.label_logsFrom.Name = "label_logsFrom";
            this.label_logsFrom.Size = new System.Drawing.Size(36, 13);
            this.label_logsFrom.TabIndex = 9;
            this.label_logsFrom.Text = "From: ";
            // 
            // ctrlNPicture_saveAs
            // 
            this.ctrlNPicture_saveAs.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_saveAs.Location = new System.Drawing.Point(644, 13);
            this.ctrlNPicture_saveAs.Name = "ctrlNPicture_saveAs";
            this.ctrlNPicture_saveAs.Size = new System.Drawing.Size(95, 22);
            this.ctrlNPicture_saveAs.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_saveAs.TabIndex = 7;
            this.ctrlNPicture_saveAs.Text = "Save as...";
            this.ctrlNPicture_saveAs.ToolTipString = "";
            this.ctrlNPicture_saveAs.Click += new System.EventHandler(this.ctrlNPicture_saveAs_Click);
            // 
            // ctrlNPicture_setFilters
            // 
            this.ctrlNPicture_setFilters.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_setFilters.Location = new System.Drawing.Point(544, 13);
            this.ctrlNPicture_setFilters.Name = "ctrlNPicture_setFilters";
            this.ctrlNPicture_setFilters.Size = new System.Drawing.Size(95, 22);
            this.ctrlNPicture_setFilters.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_setFilters.TabIndex = 4;
            this.ctrlNPicture_setFilters.Text = "Set filters";
            this.ctrlNPicture_setFilters.ToolTipString = "";
            this.ctrlNPicture_setFilters.Click += new System.EventHandler(this.ctrlNPicture_setFilters_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(410, 17);
            this.txtSearch.MaxLength = 128;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(95, 20);
            this.txtSearch.TabIndex = 18;
            // 
            // CtrlEventList
            // 
            this.Controls.Add(this.tabControl_logs);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.MinimumSize = new System.Drawing.Size(752, 469);
            this.Name = "CtrlEventList";
            this.Size = new System.Drawing.Size(895, 469);
            this.tabControl_logs.ResumeLayout(false);
            this.tabPage_startScreenLog.ResumeLayout(false);
            this.nContextMenu1.ResumeLayout(false);
            this.tabPage_stopScreenLog.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_showLogsFrom)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_page;
        private CtrlNPicture ctrlNPicture_go;
        private CtrlNPicture ctrlNPicture_nextLogs;
        private CtrlNPicture ctrlNPicture_previousLogs;
        private System.Windows.Forms.NumericUpDown numericUpDown_showLogsFrom;
        private System.Windows.Forms.Panel panel1;
        private CtrlNPicture btnRefreshLogs;
        private System.Windows.Forms.DateTimePicker dateTimePicker_logsTimeTo;
        private System.Windows.Forms.DateTimePicker dateTimePicker_logsTimeFrom;
        private System.Windows.Forms.DateTimePicker dateTimePicker_logsDateTo;
        private System.Windows.Forms.DateTimePicker dateTimePicker_logsDateFrom;
        private System.Windows.Forms.Label label_logsTo;
        private System.Windows.Forms.Label label_logsFrom;
        private CtrlNPicture ctrlNPicture_saveAs;
        private CtrlNPicture ctrlNPicture_setFilters;
        private System.Windows.Forms.TabPage tabPage_applicationLogs;
        private CtrlLogList ctrlLogList_applicationLogs;
        private System.Windows.Forms.TabPage tabPage_deviceLogs;
        private CtrlLogList ctrlLogList_deviceLogs;
        private System.Windows.Forms.TabPage tabPage_startScreenLog;
        private System.Windows.Forms.TabPage tabPage_stopScreenLog;
        private System.Windows.Forms.RichTextBox richTextBox_startText;
        private System.Windows.Forms.RichTextBox richTextBox_stopText;
        private NContextMenu nContextMenu1;
        private NToolStripMenuItem openContainingFoldernToolStripMenuItem;
        private NToolStripMenuItem saveAsnToolStripMenuItem;
        private System.Windows.Forms.Label labelServer;
        private System.Windows.Forms.ComboBox comboBoxServer;
        private NTabControl tabControl_logs;
        private NTextBox txtSearch;
        private System.Windows.Forms.Label lbSearch;
    }
}
