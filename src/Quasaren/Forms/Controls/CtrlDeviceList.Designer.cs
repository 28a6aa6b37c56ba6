using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

namespace Quasaren.Forms.Controls
{
    // Designer half of CtrlDeviceList: the grid with its columns, the default menu (cMenu) and the
    // per-kind menus whose items the Attach*Menu methods move into cMenu.
    public partial class CtrlDeviceList
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle indexCellStyle = new DataGridViewCellStyle();
            this.treeGridView1 = new TreeGridView();
            this.colIndex = new TreeGridColumnIndex();
            this.colName = new TreeGridColumn();
            this.colState = new TreeGridImagesColumn();
            this.colDescription = new TreeGridTextBoxColumn();
            this.colWatcherCount = new TreeGridTextAndImageColumn();
            this.colOwner = new TreeGridTextBoxColumn();
            this.cMenu = new NContextMenu(this.components);
            this.nToolStripMenuItemView = new NToolStripMenuItem();
            this.menuItemCollapseAll = new NToolStripMenuItem();
            this.menuItemExpandAll = new NToolStripMenuItem();
            this.nToolStripSeparator1 = new NToolStripSeparator();
            this.menuItemColumns = new NToolStripMenuItem();
            this.nToolStripMenuItemFind = new NToolStripMenuItem();
            this.nToolStripMenuItem_extern = new NToolStripMenuItem();
            this.activateAlarmToolStripMenuItem = new ToolStripMenuItem();
            this.turnOnAlarmToolStripMenuItem = new ToolStripMenuItem();
            this.audioAlarmToolStripMenuItem = new ToolStripMenuItem();
            this.lightAlarmToolStripMenuItem = new ToolStripMenuItem();
            this.iOAlarmToolStripMenuItem = new ToolStripMenuItem();
            this.nToolStripSeparator_SDup = new NToolStripSeparator();
            this.nToolStripMenuItem_SD = new NToolStripMenuItem();
            this.nToolStripMenuItem_SDDownload = new NToolStripMenuItem();
            this.cCameraMenu = new NContextMenu(this.components);
            this.menuItemCameraPlay = new NToolStripMenuItem();
            this.menuItemCameraStop = new NToolStripMenuItem();
            this.miConnectOnServer = new NToolStripMenuItem();
            this.miDiconnectOnServer = new NToolStripMenuItem();
            this.cDeviceIPMenu = new NContextMenu(this.components);
            this.nToolStripMenuItemConnect = new NToolStripMenuItem();
            this.nToolStripMenuItemDisconnect = new NToolStripMenuItem();
            this.remoteConfigurationToolStripMenuItem = new ToolStripMenuItem();
            this.showPreviewStreamsToolStripMenuItem = new ToolStripMenuItem();
            this.nToolStripMenuItemShowDeviceNames = new NToolStripMenuItem();
            this.nContextMenuMediaPlayer = new NContextMenu(this.components);
            this.nToolStripMenuItemAddFile = new NToolStripMenuItem();
            this.nContextMenuMediaFile = new NContextMenu(this.components);
            this.nToolStripMenuItemRemoveFile = new NToolStripMenuItem();
            this.nContextMenuTestCam = new NContextMenu(this.components);
            this.menuItem_SaveKeyVideo = new NToolStripMenuItem();
            this.nContextMenuAlarmCentral = new NContextMenu(this.components);
            this.toolStripMenuItem_resetAlarms = new ToolStripMenuItem();
            this.activatePGMToolStripMenuItem = new ToolStripMenuItem();
            this.nContextMenuAlarmSystem = new NContextMenu(this.components);
            this.refreshToolStripMenuItem = new ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((ISupportInitialize)(this.treeGridView1)).BeginInit();
            this.cMenu.SuspendLayout();
            this.cCameraMenu.SuspendLayout();
            this.cDeviceIPMenu.SuspendLayout();
            this.nContextMenuMediaPlayer.SuspendLayout();
            this.nContextMenuMediaFile.SuspendLayout();
            this.nContextMenuTestCam.SuspendLayout();
            this.nContextMenuAlarmCentral.SuspendLayout();
            this.nContextMenuAlarmSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeGridView1
            // 
            this.treeGridView1.AllowDrop = true;
            this.treeGridView1.AllowUserToAddRows = false;
            this.treeGridView1.AllowUserToDeleteRows = false;
            this.treeGridView1.AllowUserToOrderColumns = true;
            this.treeGridView1.AllowUserToResizeRows = false;
            this.treeGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.treeGridView1.BackgroundColor = SystemColors.Window;
            this.treeGridView1.BorderStyle = BorderStyle.None;
            this.treeGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = Color.FromArgb(40, 40, 40);
            headerCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            headerCellStyle.ForeColor = Color.FromArgb(204, 138, 0);
            headerCellStyle.SelectionBackColor = Color.FromArgb(40, 40, 40);
            headerCellStyle.SelectionForeColor = Color.FromArgb(204, 138, 0);
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.treeGridView1.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.treeGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colState,
            this.colDescription,
            this.colWatcherCount,
            this.colOwner});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.FromArgb(120, 120, 120);
            defaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            defaultCellStyle.ForeColor = Color.FromArgb(220, 220, 220);
            defaultCellStyle.SelectionBackColor = Color.FromArgb(204, 138, 0);
            defaultCellStyle.SelectionForeColor = Color.FromArgb(40, 40, 40);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.treeGridView1.DefaultCellStyle = defaultCellStyle;
            this.treeGridView1.Dock = DockStyle.Fill;
            this.treeGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.treeGridView1.EnableHeadersVisualStyles = false;
            this.treeGridView1.GridColor = SystemColors.ActiveBorder;
            this.treeGridView1.Location = new Point(0, 0);
            this.treeGridView1.Name = "treeGridView1";
            this.treeGridView1.RowHeadersVisible = false;
            this.treeGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.treeGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView1.Size = new Size(554, 233);
            this.treeGridView1.TabIndex = 0;
            this.treeGridView1.RowEnter += new DataGridViewCellEventHandler(this.treeGridView1_RowEnter);
            this.treeGridView1.DragDrop += new DragEventHandler(this.treeGridView1_DragDrop);
            this.treeGridView1.DragEnter += new DragEventHandler(this.treeGridView1_DragEnter);
            this.treeGridView1.DragOver += new DragEventHandler(this.treeGridView1_DragOver);
            this.treeGridView1.MouseDown += new MouseEventHandler(this.treeGridView1_MouseDown);
            this.treeGridView1.MouseUp += new MouseEventHandler(this.treeGridView1_MouseUp);
            // 
            // colIndex
            // 
            this.colIndex.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            indexCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colIndex.DefaultCellStyle = indexCellStyle;
            this.colIndex.HeaderText = "Id";
            this.colIndex.Name = "colIndex";
            this.colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 30;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 150;
            // 
            // colState
            // 
            this.colState.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colState.HeaderText = "State";
            this.colState.Name = "colState";
            this.colState.Resizable = DataGridViewTriState.True;
            this.colState.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colState.Width = 200;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.HeaderText = "Description";
            this.colDescription.MinimumWidth = 70;
            this.colDescription.Name = "colDescription";
            this.colDescription.Resizable = DataGridViewTriState.True;
            this.colDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colWatcherCount
            // 
            this.colWatcherCount.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colWatcherCount.HeaderText = "Clients count";
            this.colWatcherCount.Name = "colWatcherCount";
            this.colWatcherCount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colWatcherCount.Width = 80;
            // 
            // colOwner
            // 
            this.colOwner.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colOwner.HeaderText = "Owner";
            this.colOwner.Name = "colOwner";
            this.colOwner.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colOwner.Width = 100;
            // 
            // cMenu
            // 
            this.cMenu.ImageScalingSize = new Size(24, 24);
            this.cMenu.Items.AddRange(new ToolStripItem[] {
            this.nToolStripMenuItemView,
            this.menuItemCollapseAll,
            this.menuItemExpandAll,
            this.nToolStripSeparator1,
            this.menuItemColumns,
            this.nToolStripMenuItemFind,
            this.nToolStripMenuItem_extern,
            this.activateAlarmToolStripMenuItem,
            this.turnOnAlarmToolStripMenuItem,
            this.nToolStripSeparator_SDup,
            this.nToolStripMenuItem_SD,
            this.nToolStripMenuItem_SDDownload});
            this.cMenu.Name = "cMenu";
            this.cMenu.Size = new Size(181, 268);
            // 
            // nToolStripMenuItemView
            // 
            this.nToolStripMenuItemView.Name = "nToolStripMenuItemView";
            this.nToolStripMenuItemView.Size = new Size(180, 22);
            this.nToolStripMenuItemView.Text = "View";
            // 
            // menuItemCollapseAll
            // 
            this.menuItemCollapseAll.Name = "menuItemCollapseAll";
            this.menuItemCollapseAll.Size = new Size(180, 22);
            this.menuItemCollapseAll.Text = "Collapse all";
            this.menuItemCollapseAll.Click += new System.EventHandler(this.menuItemCollapseAll_Click);
            // 
            // menuItemExpandAll
            // 
            this.menuItemExpandAll.Name = "menuItemExpandAll";
            this.menuItemExpandAll.Size = new Size(180, 22);
            this.menuItemExpandAll.Text = "Expand all";
            this.menuItemExpandAll.Click += new System.EventHandler(this.menuItemExpandAll_Click);
            // 
            // nToolStripSeparator1
            // 
            this.nToolStripSeparator1.Name = "nToolStripSeparator1";
            this.nToolStripSeparator1.Size = new Size(177, 6);
            // 
            // menuItemColumns
            // 
            this.menuItemColumns.Name = "menuItemColumns";
            this.menuItemColumns.Size = new Size(180, 22);
            this.menuItemColumns.Text = "Columns";
            // 
            // nToolStripMenuItemFind
            // 
            this.nToolStripMenuItemFind.Name = "nToolStripMenuItemFind";
            this.nToolStripMenuItemFind.Size = new Size(180, 22);
            this.nToolStripMenuItemFind.Text = "Find";
            this.nToolStripMenuItemFind.Click += new System.EventHandler(this.nToolStripMenuItemFind_Click);
            // 
            // nToolStripMenuItem_extern
            // 
            this.nToolStripMenuItem_extern.Name = "nToolStripMenuItem_extern";
            this.nToolStripMenuItem_extern.Size = new Size(180, 22);
            this.nToolStripMenuItem_extern.Text = "Record";
            // 
            // activateAlarmToolStripMenuItem
            // 
            this.activateAlarmToolStripMenuItem.Name = "activateAlarmToolStripMenuItem";
            this.activateAlarmToolStripMenuItem.Size = new Size(180, 22);
            this.activateAlarmToolStripMenuItem.Text = "Activate alarm";
            this.activateAlarmToolStripMenuItem.Visible = false;
            this.activateAlarmToolStripMenuItem.Click += new System.EventHandler(this.activateAlarmToolStripMenuItem_Click);
            // 
            // turnOnAlarmToolStripMenuItem
            // 
            this.turnOnAlarmToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.audioAlarmToolStripMenuItem,
            this.lightAlarmToolStripMenuItem,
            this.iOAlarmToolStripMenuItem});
            this.turnOnAlarmToolStripMenuItem.Name = "turnOnAlarmToolStripMenuItem";
            this.turnOnAlarmToolStripMenuItem.Size = new Size(180, 22);
            this.turnOnAlarmToolStripMenuItem.Text = "Turn on alarm";
            this.turnOnAlarmToolStripMenuItem.Visible = false;
            // 
            // audioAlarmToolStripMenuItem
            // 
            this.audioAlarmToolStripMenuItem.Name = "audioAlarmToolStripMenuItem";
            this.audioAlarmToolStripMenuItem.Size = new Size(180, 22);
            this.audioAlarmToolStripMenuItem.Text = "Audio alarm";
            this.audioAlarmToolStripMenuItem.Click += new System.EventHandler(this.audioAlarmToolStripMenuItem_Click);
            // 
            // lightAlarmToolStripMenuItem
            // 
            this.lightAlarmToolStripMenuItem.Name = "lightAlarmToolStripMenuItem";
            this.lightAlarmToolStripMenuItem.Size = new Size(180, 22);
            this.lightAlarmToolStripMenuItem.Text = "Light alarm";
            this.lightAlarmToolStripMenuItem.Click += new System.EventHandler(this.lightAlarmToolStripMenuItem_Click);
            // 
            // iOAlarmToolStripMenuItem
            // 
            this.iOAlarmToolStripMenuItem.Name = "iOAlarmToolStripMenuItem";
            this.iOAlarmToolStripMenuItem.Size = new Size(180, 22);
            this.iOAlarmToolStripMenuItem.Text = "IO alarm";
            this.iOAlarmToolStripMenuItem.Click += new System.EventHandler(this.iOAlarmToolStripMenuItem_Click);
            // 
            // nToolStripSeparator_SDup
            // 
            this.nToolStripSeparator_SDup.Name = "nToolStripSeparator_SDup";
            this.nToolStripSeparator_SDup.Size = new Size(177, 6);
            // 
            // nToolStripMenuItem_SD
            // 
            this.nToolStripMenuItem_SD.Name = "nToolStripMenuItem_SD";
            this.nToolStripMenuItem_SD.Size = new Size(180, 22);
            this.nToolStripMenuItem_SD.Text = "SD";
            this.nToolStripMenuItem_SD.Click += new System.EventHandler(this.nToolStripMenuItem_SD_Click);
            // 
            // nToolStripMenuItem_SDDownload
            // 
            this.nToolStripMenuItem_SDDownload.Name = "nToolStripMenuItem_SDDownload";
            this.nToolStripMenuItem_SDDownload.Size = new Size(180, 22);
            this.nToolStripMenuItem_SDDownload.Text = "SD download";
            this.nToolStripMenuItem_SDDownload.Click += new System.EventHandler(this.nToolStripMenuItem_SDDownload_Click);
            // 
            // cCameraMenu
            // 
            this.cCameraMenu.ImageScalingSize = new Size(24, 24);
            this.cCameraMenu.Items.AddRange(new ToolStripItem[] {
            this.menuItemCameraPlay,
            this.menuItemCameraStop,
            this.miConnectOnServer,
            this.miDiconnectOnServer});
            this.cCameraMenu.Name = "cCameraMenu";
            this.cCameraMenu.Size = new Size(181, 92);
            // 
            // menuItemCameraPlay
            // 
            this.menuItemCameraPlay.Name = "menuItemCameraPlay";
            this.menuItemCameraPlay.Size = new Size(180, 22);
            this.menuItemCameraPlay.Text = "Play";
            this.menuItemCameraPlay.Click += new System.EventHandler(this.menuItemCameraPlay_Click);
            // 
            // menuItemCameraStop
            // 
            this.menuItemCameraStop.Name = "menuItemCameraStop";
            this.menuItemCameraStop.Size = new Size(180, 22);
            this.menuItemCameraStop.Text = "Stop";
            this.menuItemCameraStop.Click += new System.EventHandler(this.menuItemCameraStop_Click);
            // 
            // miConnectOnServer
            // 
            this.miConnectOnServer.Name = "miConnectOnServer";
            this.miConnectOnServer.Size = new Size(180, 22);
            this.miConnectOnServer.Text = "Connect on server";
            this.miConnectOnServer.Visible = false;
            this.miConnectOnServer.Click += new System.EventHandler(this.miConnectOnServer_Click);
            // 
            // miDiconnectOnServer
            // 
            this.miDiconnectOnServer.Name = "miDiconnectOnServer";
            this.miDiconnectOnServer.Size = new Size(180, 22);
            this.miDiconnectOnServer.Text = "Disconnect on server";
            this.miDiconnectOnServer.Visible = false;
            this.miDiconnectOnServer.Click += new System.EventHandler(this.miDiconnectOnServer_Click);
            // 
            // cDeviceIPMenu
            // 
            this.cDeviceIPMenu.ImageScalingSize = new Size(24, 24);
            this.cDeviceIPMenu.Items.AddRange(new ToolStripItem[] {
            this.nToolStripMenuItemConnect,
            this.nToolStripMenuItemDisconnect,
            this.remoteConfigurationToolStripMenuItem,
            this.showPreviewStreamsToolStripMenuItem,
            this.nToolStripMenuItemShowDeviceNames});
            this.cDeviceIPMenu.Name = "cDeviceIPMenu";
            this.cDeviceIPMenu.Size = new Size(221, 114);
            // 
            // nToolStripMenuItemConnect
            // 
            this.nToolStripMenuItemConnect.Name = "nToolStripMenuItemConnect";
            this.nToolStripMenuItemConnect.Size = new Size(220, 22);
            this.nToolStripMenuItemConnect.Text = "Connect";
            this.nToolStripMenuItemConnect.Click += new System.EventHandler(this.nToolStripMenuItemConnect_Click);
            // 
            // nToolStripMenuItemDisconnect
            // 
            this.nToolStripMenuItemDisconnect.Name = "nToolStripMenuItemDisconnect";
            this.nToolStripMenuItemDisconnect.Size = new Size(220, 22);
            this.nToolStripMenuItemDisconnect.Text = "Disconnect";
            this.nToolStripMenuItemDisconnect.Click += new System.EventHandler(this.nToolStripMenuItemDisconnect_Click);
            // 
            // remoteConfigurationToolStripMenuItem
            // 
            this.remoteConfigurationToolStripMenuItem.Name = "remoteConfigurationToolStripMenuItem";
            this.remoteConfigurationToolStripMenuItem.Size = new Size(220, 22);
            this.remoteConfigurationToolStripMenuItem.Text = "Remote configuration";
            this.remoteConfigurationToolStripMenuItem.Click += new System.EventHandler(this.remoteConfigurationToolStripMenuItem_Click);
            // 
            // showPreviewStreamsToolStripMenuItem
            // 
            this.showPreviewStreamsToolStripMenuItem.Name = "showPreviewStreamsToolStripMenuItem";
            this.showPreviewStreamsToolStripMenuItem.Size = new Size(220, 22);
            this.showPreviewStreamsToolStripMenuItem.Text = "Show division streams";
            this.showPreviewStreamsToolStripMenuItem.Click += new System.EventHandler(this.showPreviewStreamsToolStripMenuItem_Click);
            // 
            // nToolStripMenuItemShowDeviceNames
            // 
            this.nToolStripMenuItemShowDeviceNames.Name = "nToolStripMenuItemShowDeviceNames";
            this.nToolStripMenuItemShowDeviceNames.Size = new Size(220, 22);
            this.nToolStripMenuItemShowDeviceNames.Text = "Show device names from server";
            this.nToolStripMenuItemShowDeviceNames.Click += new System.EventHandler(this.nToolStripMenuItemShowDeviceNames_Click);
            // 
            // nContextMenuMediaPlayer
            // 
            this.nContextMenuMediaPlayer.ImageScalingSize = new Size(24, 24);
            this.nContextMenuMediaPlayer.Items.AddRange(new ToolStripItem[] {
            this.nToolStripMenuItemAddFile});
            this.nContextMenuMediaPlayer.Name = "nContextMenuMediaPlayer";
            this.nContextMenuMediaPlayer.Size = new Size(121, 26);
            // 
            // nToolStripMenuItemAddFile
            // 
            this.nToolStripMenuItemAddFile.Name = "nToolStripMenuItemAddFile";
            this.nToolStripMenuItemAddFile.Size = new Size(120, 22);
            this.nToolStripMenuItemAddFile.Text = "Add file";
            this.nToolStripMenuItemAddFile.Click += new System.EventHandler(this.nToolStripMenuItemAddFile_Click);
            // 
            // nContextMenuMediaFile
            // 
            this.nContextMenuMediaFile.ImageScalingSize = new Size(24, 24);
            this.nContextMenuMediaFile.Items.AddRange(new ToolStripItem[] {
            this.nToolStripMenuItemRemoveFile});
            this.nContextMenuMediaFile.Name = "nContextMenuMediaFile";
            this.nContextMenuMediaFile.Size = new Size(121, 26);
            // 
            // nToolStripMenuItemRemoveFile
            // 
            this.nToolStripMenuItemRemoveFile.Name = "nToolStripMenuItemRemoveFile";
            this.nToolStripMenuItemRemoveFile.Size = new Size(120, 22);
            this.nToolStripMenuItemRemoveFile.Text = "Remove";
            this.nToolStripMenuItemRemoveFile.Click += new System.EventHandler(this.nToolStripMenuItemRemove_Click);
            // 
            // nContextMenuTestCam
            // 
            this.nContextMenuTestCam.ImageScalingSize = new Size(24, 24);
            this.nContextMenuTestCam.Items.AddRange(new ToolStripItem[] {
            this.menuItem_SaveKeyVideo});
            this.nContextMenuTestCam.Name = "nContextMenuTestCam";
            this.nContextMenuTestCam.Size = new Size(152, 26);
            // 
            // menuItem_SaveKeyVideo
            // 
            this.menuItem_SaveKeyVideo.Name = "menuItem_SaveKeyVideo";
            this.menuItem_SaveKeyVideo.Size = new Size(151, 22);
            this.menuItem_SaveKeyVideo.Text = "Save key video";
            this.menuItem_SaveKeyVideo.Click += new System.EventHandler(this.menuItem_SaveKeyVideo_Click);
            // 
            // nContextMenuAlarmCentral
            // 
            this.nContextMenuAlarmCentral.ImageScalingSize = new Size(24, 24);
            this.nContextMenuAlarmCentral.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem_resetAlarms,
            this.activatePGMToolStripMenuItem});
            this.nContextMenuAlarmCentral.Name = "nContextMenuAlarmCentral";
            this.nContextMenuAlarmCentral.Size = new Size(219, 48);
            // 
            // toolStripMenuItem_resetAlarms
            // 
            this.toolStripMenuItem_resetAlarms.Name = "toolStripMenuItem_resetAlarms";
            this.toolStripMenuItem_resetAlarms.Size = new Size(218, 22);
            this.toolStripMenuItem_resetAlarms.Text = "Reset alarms";
            this.toolStripMenuItem_resetAlarms.Click += new System.EventHandler(this.toolStripMenuItem_resetAlarms_Click);
            // 
            // activatePGMToolStripMenuItem
            // 
            this.activatePGMToolStripMenuItem.Name = "activatePGMToolStripMenuItem";
            this.activatePGMToolStripMenuItem.Size = new Size(218, 22);
            this.activatePGMToolStripMenuItem.Text = "Activate command output";
            this.activatePGMToolStripMenuItem.Click += new System.EventHandler(this.activatePGMToolStripMenuItem_Click);
            // 
            // nContextMenuAlarmSystem
            // 
            this.nContextMenuAlarmSystem.ImageScalingSize = new Size(24, 24);
            this.nContextMenuAlarmSystem.Items.AddRange(new ToolStripItem[] {
            this.refreshToolStripMenuItem});
            this.nContextMenuAlarmSystem.Name = "nContextMenuAlarmSystem";
            this.nContextMenuAlarmSystem.Size = new Size(114, 26);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new Size(113, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CtrlDeviceList
            // 
            this.AllowDrop = true;
            this.Controls.Add(this.treeGridView1);
            this.Name = "CtrlDeviceList";
            this.Size = new Size(554, 233);
            ((ISupportInitialize)(this.treeGridView1)).EndInit();
            this.cMenu.ResumeLayout(false);
            this.cCameraMenu.ResumeLayout(false);
            this.cDeviceIPMenu.ResumeLayout(false);
            this.nContextMenuMediaPlayer.ResumeLayout(false);
            this.nContextMenuMediaFile.ResumeLayout(false);
            this.nContextMenuTestCam.ResumeLayout(false);
            this.nContextMenuAlarmCentral.ResumeLayout(false);
            this.nContextMenuAlarmSystem.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
