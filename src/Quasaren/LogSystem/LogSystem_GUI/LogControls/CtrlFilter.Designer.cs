namespace Quasaren.LogSystem.LogSystem_GUI.LogControls;

partial class CtrlFilter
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
        components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
        System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
        panel_buttons = new System.Windows.Forms.Panel();
        labelInfo = new System.Windows.Forms.Label();
        okCanceSave1 = new Quasaren.Forms.NBase_GUI.Controls.OKCanceSave();
        colorDialog = new System.Windows.Forms.ColorDialog();
        tabControl_filters = new Quasaren.Forms.NBase_GUI.Controls.NTabControl();
        tabPage_generalFilters = new System.Windows.Forms.TabPage();
        cBShowUnreadOnly = new System.Windows.Forms.CheckBox();
        panel_filter_users = new System.Windows.Forms.Panel();
        nCheckBoxSelAllUsers = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
        ctrlTreeUserManager_users = new Quasaren.Users.Users_GUI.Controls.CtrlTreeUserManager2();
        ctrlNPicture_users_selectAll = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
        ctrlNPicture_users_deselectAll = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
        panel_filter_devices = new System.Windows.Forms.Panel();
        nCheckBoxSelAllGeneral = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
        treeGridView_devices = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
        colName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
        ColumnCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        nContextMenu1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(components);
        collapseAllnToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
        expandAllnToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
        ctrlNPicture_devices_selectAll = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
        ctrlNPicture_devices_deselectAll = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
        tabPage_applicationFilters = new System.Windows.Forms.TabPage();
        panel_appLogsOnOff = new System.Windows.Forms.Panel();
        controlColorApp = new System.Windows.Forms.Label();
        labelColorApp = new System.Windows.Forms.Label();
        checkBoxSelectAllApp = new System.Windows.Forms.CheckBox();
        nDataGridViewApp = new Quasaren.Forms.Controls.NDataGridViewLog();
        ctrlNPictureCopyToAllApp = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
        ctrlNPictureImportApp = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
        ctrlNPictureExportApp = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
        tabPage_deviceFilters = new System.Windows.Forms.TabPage();
        panel_devLogsOnOff = new System.Windows.Forms.Panel();
        controlColorDev = new System.Windows.Forms.Label();
        labelColorDev = new System.Windows.Forms.Label();
        nDataGridViewDev = new Quasaren.Forms.Controls.NDataGridViewLog();
        ctrlNPictureCopyToAllDev = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
        ctrlNPictureImportDev = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
        ctrlNPictureExportDev = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
        checkBoxSelectAllDev = new System.Windows.Forms.CheckBox();
        panel_buttons.SuspendLayout();
        tabControl_filters.SuspendLayout();
        tabPage_generalFilters.SuspendLayout();
        panel_filter_users.SuspendLayout();
        panel_filter_devices.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)treeGridView_devices).BeginInit();
        nContextMenu1.SuspendLayout();
        tabPage_applicationFilters.SuspendLayout();
        panel_appLogsOnOff.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)nDataGridViewApp).BeginInit();
        tabPage_deviceFilters.SuspendLayout();
        panel_devLogsOnOff.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)nDataGridViewDev).BeginInit();
        SuspendLayout();
        // 
        // panel_buttons
        // 
        panel_buttons.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
        panel_buttons.Controls.Add(labelInfo);
        panel_buttons.Controls.Add(okCanceSave1);
        panel_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
        panel_buttons.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
        panel_buttons.Location = new System.Drawing.Point(0, 599);
        panel_buttons.Margin = new System.Windows.Forms.Padding(7);
        panel_buttons.Name = "panel_buttons";
        panel_buttons.Size = new System.Drawing.Size(789, 33);
        panel_buttons.TabIndex = 1;
        // 
        // labelInfo
        // 
        labelInfo.Dock = System.Windows.Forms.DockStyle.Left;
        labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        labelInfo.ForeColor = System.Drawing.Color.OrangeRed;
        labelInfo.Location = new System.Drawing.Point(0, 0);
        labelInfo.Name = "labelInfo";
        labelInfo.Size = new System.Drawing.Size(454, 33);
        labelInfo.TabIndex = 58;
        labelInfo.Text = "Changes will be applied after user logs out";
        // 
        // okCanceSave1
        // 
        okCanceSave1.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
        okCanceSave1.CancelStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
        okCanceSave1.CancelVisable = true;
        okCanceSave1.Dock = System.Windows.Forms.DockStyle.Right;
        okCanceSave1.Location = new System.Drawing.Point(575, 0);
        okCanceSave1.MinimumSize = new System.Drawing.Size(214, 28);
        okCanceSave1.Name = "okCanceSave1";
        okCanceSave1.OkStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
        okCanceSave1.OkVisable = true;
        okCanceSave1.SaveStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
        okCanceSave1.SaveVisable = true;
        okCanceSave1.ShowLineOnTheTop = false;
        okCanceSave1.Size = new System.Drawing.Size(214, 33);
        okCanceSave1.TabIndex = 3;
        // 
        // tabControl_filters
        // 
        tabControl_filters.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
        tabControl_filters.BorderStyle = System.Windows.Forms.BorderStyle.None;
        tabControl_filters.Controls.Add(tabPage_generalFilters);
        tabControl_filters.Controls.Add(tabPage_applicationFilters);
        tabControl_filters.Controls.Add(tabPage_deviceFilters);
        tabControl_filters.Dock = System.Windows.Forms.DockStyle.Fill;
        tabControl_filters.Location = new System.Drawing.Point(0, 0);
        tabControl_filters.Name = "tabControl_filters";
        tabControl_filters.SelectedIndex = 0;
        tabControl_filters.Size = new System.Drawing.Size(789, 599);
        tabControl_filters.TabIndex = 0;
        // 
        // tabPage_generalFilters
        // 
        tabPage_generalFilters.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
        tabPage_generalFilters.Controls.Add(cBShowUnreadOnly);
        tabPage_generalFilters.Controls.Add(panel_filter_users);
        tabPage_generalFilters.Controls.Add(panel_filter_devices);
        tabPage_generalFilters.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
        tabPage_generalFilters.Location = new System.Drawing.Point(4, 25);
        tabPage_generalFilters.Name = "tabPage_generalFilters";
        tabPage_generalFilters.Size = new System.Drawing.Size(781, 570);
        tabPage_generalFilters.TabIndex = 0;
        tabPage_generalFilters.Text = "General filters";
        // 
        // cBShowUnreadOnly
        // 
        cBShowUnreadOnly.AutoSize = true;
        cBShowUnreadOnly.Location = new System.Drawing.Point(367, 17);
        cBShowUnreadOnly.Name = "cBShowUnreadOnly";
        cBShowUnreadOnly.Size = new System.Drawing.Size(146, 19);
        cBShowUnreadOnly.TabIndex = 56;
        cBShowUnreadOnly.Text = "Show unread logs only";
        cBShowUnreadOnly.UseVisualStyleBackColor = true;
        // 
        // panel_filter_users
        // 
        panel_filter_users.Controls.Add(nCheckBoxSelAllUsers);
        panel_filter_users.Controls.Add(ctrlTreeUserManager_users);
        panel_filter_users.Controls.Add(ctrlNPicture_users_selectAll);
        panel_filter_users.Controls.Add(ctrlNPicture_users_deselectAll);
        panel_filter_users.Dock = System.Windows.Forms.DockStyle.Right;
        panel_filter_users.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
        panel_filter_users.Location = new System.Drawing.Point(420, 0);
        panel_filter_users.Name = "panel_filter_users";
        panel_filter_users.Size = new System.Drawing.Size(361, 570);
        panel_filter_users.TabIndex = 7;
        // 
        // nCheckBoxSelAllUsers
        // 
        nCheckBoxSelAllUsers.ForeColor = System.Drawing.Color.Gainsboro;
        nCheckBoxSelAllUsers.Location = new System.Drawing.Point(0, 503);
        nCheckBoxSelAllUsers.Name = "nCheckBoxSelAllUsers";
        nCheckBoxSelAllUsers.Size = new System.Drawing.Size(104, 28);
        nCheckBoxSelAllUsers.TabIndex = 9;
        nCheckBoxSelAllUsers.Text = "Select all";
        nCheckBoxSelAllUsers.UseVisualStyleBackColor = true;
        nCheckBoxSelAllUsers.CheckedChanged += nCheckBoxSelAllUsers_CheckedChanged;
        // 
        // ctrlTreeUserManager_users
        // 
        ctrlTreeUserManager_users.AllowDrop = true;
        ctrlTreeUserManager_users.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
        ctrlTreeUserManager_users.ContextMenuVisible = false;
        ctrlTreeUserManager_users.Location = new System.Drawing.Point(0, 17);
        ctrlTreeUserManager_users.Manager = null;
        ctrlTreeUserManager_users.Name = "ctrlTreeUserManager_users";
        ctrlTreeUserManager_users.Size = new System.Drawing.Size(355, 464);
        ctrlTreeUserManager_users.TabIndex = 6;
        // 
        // ctrlNPicture_users_selectAll
        // 
        ctrlNPicture_users_selectAll.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
        ctrlNPicture_users_selectAll.HideText = false;
        ctrlNPicture_users_selectAll.Location = new System.Drawing.Point(18, 507);
        ctrlNPicture_users_selectAll.Name = "ctrlNPicture_users_selectAll";
        ctrlNPicture_users_selectAll.Size = new System.Drawing.Size(135, 22);
        ctrlNPicture_users_selectAll.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
        ctrlNPicture_users_selectAll.TabIndex = 4;
        ctrlNPicture_users_selectAll.Text = "Select all";
        ctrlNPicture_users_selectAll.ToolTipString = "";
        ctrlNPicture_users_selectAll.Visible = false;
        ctrlNPicture_users_selectAll.Click += ctrlNPicture_users_selectAll_Click;
        // 
        // ctrlNPicture_users_deselectAll
        // 
        ctrlNPicture_users_deselectAll.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
        ctrlNPicture_users_deselectAll.HideText = false;
        ctrlNPicture_users_deselectAll.Location = new System.Drawing.Point(174, 507);
        ctrlNPicture_users_deselectAll.Name = "ctrlNPicture_users_deselectAll";
        ctrlNPicture_users_deselectAll.Size = new System.Drawing.Size(135, 22);
        ctrlNPicture_users_deselectAll.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
        ctrlNPicture_users_deselectAll.TabIndex = 5;
        ctrlNPicture_users_deselectAll.Text = "Deselect all";
        ctrlNPicture_users_deselectAll.ToolTipString = "";
        ctrlNPicture_users_deselectAll.Visible = false;
        ctrlNPicture_users_deselectAll.Click += ctrlNPicture_users_deselectAll_Click;
        // 
        // panel_filter_devices
        // 
        panel_filter_devices.Controls.Add(nCheckBoxSelAllGeneral);
        panel_filter_devices.Controls.Add(treeGridView_devices);
        panel_filter_devices.Controls.Add(ctrlNPicture_devices_selectAll);
        panel_filter_devices.Controls.Add(ctrlNPicture_devices_deselectAll);
        panel_filter_devices.Dock = System.Windows.Forms.DockStyle.Left;
        panel_filter_devices.Location = new System.Drawing.Point(0, 0);
        panel_filter_devices.Name = "panel_filter_devices";
        panel_filter_devices.Size = new System.Drawing.Size(361, 570);
        panel_filter_devices.TabIndex = 6;
        // 
        // nCheckBoxSelAllGeneral
        // 
        nCheckBoxSelAllGeneral.Location = new System.Drawing.Point(3, 503);
        nCheckBoxSelAllGeneral.Name = "nCheckBoxSelAllGeneral";
        nCheckBoxSelAllGeneral.Size = new System.Drawing.Size(104, 34);
        nCheckBoxSelAllGeneral.TabIndex = 8;
        nCheckBoxSelAllGeneral.Text = "Select all";
        nCheckBoxSelAllGeneral.UseVisualStyleBackColor = true;
        nCheckBoxSelAllGeneral.CheckedChanged += nCheckBoxSelAllGeneral_CheckedChanged;
        // 
        // treeGridView_devices
        // 
        treeGridView_devices.AllowAllNodesSelection = false;
        treeGridView_devices.AllowSelectObjectInApp = true;
        treeGridView_devices.AllowUserToAddRows = false;
        treeGridView_devices.AllowUserToDeleteRows = false;
        treeGridView_devices.AllowUserToResizeRows = false;
        treeGridView_devices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
        treeGridView_devices.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
        treeGridView_devices.BorderStyleChild = null;
        treeGridView_devices.BorderStyleRoot = null;
        treeGridView_devices.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(40, 40, 40);
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        treeGridView_devices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        treeGridView_devices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        treeGridView_devices.ColumnHeadersVisible = false;
        treeGridView_devices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colName, ColumnCheckBox });
        treeGridView_devices.ContextMenuStrip = nContextMenu1;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        treeGridView_devices.DefaultCellStyle = dataGridViewCellStyle2;
        treeGridView_devices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        treeGridView_devices.EnableHeadersVisualStyles = false;
        treeGridView_devices.GridColor = System.Drawing.Color.FromArgb(50, 50, 50);
        treeGridView_devices.Location = new System.Drawing.Point(3, 17);
        treeGridView_devices.MultiSelect = false;
        treeGridView_devices.Name = "treeGridView_devices";
        treeGridView_devices.OnDrag = false;
        treeGridView_devices.RowHeadersVisible = false;
        treeGridView_devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        treeGridView_devices.ShowFormHint = false;
        treeGridView_devices.Size = new System.Drawing.Size(355, 464);
        treeGridView_devices.TabIndex = 7;
        treeGridView_devices.CellClick += treeGridView_devices_CellClick;
        // 
        // colName
        // 
        colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        colName.DefaultCellStyle = dataGridViewCellStyle3;
        colName.DefaultNodeImage = null;
        colName.HeaderText = "Name";
        colName.MinimumWidth = 315;
        colName.Name = "colName";
        colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        colName.Width = 315;
        // 
        // ColumnCheckBox
        // 
        ColumnCheckBox.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
        dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
        dataGridViewCellStyle4.NullValue = false;
        dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
        dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
        dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        ColumnCheckBox.DefaultCellStyle = dataGridViewCellStyle4;
        ColumnCheckBox.HeaderText = "CheckBox";
        ColumnCheckBox.MinimumWidth = 20;
        ColumnCheckBox.Name = "ColumnCheckBox";
        ColumnCheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        ColumnCheckBox.Width = 20;
        // 
        // nContextMenu1
        // 
        nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { collapseAllnToolStripMenuItem, expandAllnToolStripMenuItem });
        nContextMenu1.Name = "nContextMenu1";
        nContextMenu1.Size = new System.Drawing.Size(135, 48);
        // 
        // collapseAllnToolStripMenuItem
        // 
        collapseAllnToolStripMenuItem.Border1 = System.Drawing.Color.Black;
        collapseAllnToolStripMenuItem.Border2 = System.Drawing.Color.White;
        collapseAllnToolStripMenuItem.BorderAngle = 110F;
        collapseAllnToolStripMenuItem.Name = "collapseAllnToolStripMenuItem";
        collapseAllnToolStripMenuItem.OffAngle = 110F;
        collapseAllnToolStripMenuItem.OffAngleFont = 90F;
        collapseAllnToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
        collapseAllnToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
        collapseAllnToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
        collapseAllnToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
        collapseAllnToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
        collapseAllnToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
        collapseAllnToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
        collapseAllnToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
        collapseAllnToolStripMenuItem.OnAngle = 110F;
        collapseAllnToolStripMenuItem.OnAngleFont = 90F;
        collapseAllnToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
        collapseAllnToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
        collapseAllnToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
        collapseAllnToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
        stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
        stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
        stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
        stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
        collapseAllnToolStripMenuItem.SF = stringFormat1;
        collapseAllnToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
        collapseAllnToolStripMenuItem.StaryImagePositionX = 5;
        collapseAllnToolStripMenuItem.StaryShutCatPositionX = 120;
        collapseAllnToolStripMenuItem.StaryTextPositionX = 25;
        collapseAllnToolStripMenuItem.Text = "Collapse all";
        collapseAllnToolStripMenuItem.TextOff = "Collapse all";
        collapseAllnToolStripMenuItem.TextOn = "Collapse all";
        collapseAllnToolStripMenuItem.Click += collapseAllnToolStripMenuItem_Click;
        // 
        // expandAllnToolStripMenuItem
        // 
        expandAllnToolStripMenuItem.Border1 = System.Drawing.Color.Black;
        expandAllnToolStripMenuItem.Border2 = System.Drawing.Color.White;
        expandAllnToolStripMenuItem.BorderAngle = 110F;
        expandAllnToolStripMenuItem.Name = "expandAllnToolStripMenuItem";
        expandAllnToolStripMenuItem.OffAngle = 110F;
        expandAllnToolStripMenuItem.OffAngleFont = 90F;
        expandAllnToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
        expandAllnToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
        expandAllnToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
        expandAllnToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
        expandAllnToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
        expandAllnToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
        expandAllnToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
        expandAllnToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
        expandAllnToolStripMenuItem.OnAngle = 110F;
        expandAllnToolStripMenuItem.OnAngleFont = 90F;
        expandAllnToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
        expandAllnToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
        expandAllnToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
        expandAllnToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
        stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
        stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
        stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
        stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
        expandAllnToolStripMenuItem.SF = stringFormat2;
        expandAllnToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
        expandAllnToolStripMenuItem.StaryImagePositionX = 5;
        expandAllnToolStripMenuItem.StaryShutCatPositionX = 120;
        expandAllnToolStripMenuItem.StaryTextPositionX = 25;
        expandAllnToolStripMenuItem.Text = "Expand all";
        expandAllnToolStripMenuItem.TextOff = "Expand all";
        expandAllnToolStripMenuItem.TextOn = "Expand all";
        expandAllnToolStripMenuItem.Click += expandAllnToolStripMenuItem_Click;
        // 
        // ctrlNPicture_devices_selectAll
        // 
        ctrlNPicture_devices_selectAll.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
        ctrlNPicture_devices_selectAll.HideText = false;
        ctrlNPicture_devices_selectAll.Location = new System.Drawing.Point(17, 507);
        ctrlNPicture_devices_selectAll.Name = "ctrlNPicture_devices_selectAll";
        ctrlNPicture_devices_selectAll.Size = new System.Drawing.Size(135, 22);
        ctrlNPicture_devices_selectAll.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
        ctrlNPicture_devices_selectAll.TabIndex = 2;
        ctrlNPicture_devices_selectAll.Text = "Select all";
        ctrlNPicture_devices_selectAll.ToolTipString = "";
        ctrlNPicture_devices_selectAll.Visible = false;
        ctrlNPicture_devices_selectAll.Click += ctrlNPicture_devices_selectAll_Click;
        // 
        // ctrlNPicture_devices_deselectAll
        // 
        ctrlNPicture_devices_deselectAll.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
        ctrlNPicture_devices_deselectAll.HideText = false;
        ctrlNPicture_devices_deselectAll.Location = new System.Drawing.Point(189, 507);
        ctrlNPicture_devices_deselectAll.Name = "ctrlNPicture_devices_deselectAll";
        ctrlNPicture_devices_deselectAll.Size = new System.Drawing.Size(135, 22);
        ctrlNPicture_devices_deselectAll.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
        ctrlNPicture_devices_deselectAll.TabIndex = 3;
        ctrlNPicture_devices_deselectAll.Text = "Deselect all";
        ctrlNPicture_devices_deselectAll.ToolTipString = "";
        ctrlNPicture_devices_deselectAll.Visible = false;
        ctrlNPicture_devices_deselectAll.Click += ctrlNPicture_devices_deselectAll_Click;
        // 
        // tabPage_applicationFilters
        // 
        tabPage_applicationFilters.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
        tabPage_applicationFilters.Controls.Add(panel_appLogsOnOff);
        tabPage_applicationFilters.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
        tabPage_applicationFilters.Location = new System.Drawing.Point(4, 25);
        tabPage_applicationFilters.Name = "tabPage_applicationFilters";
        tabPage_applicationFilters.Size = new System.Drawing.Size(781, 570);
        tabPage_applicationFilters.TabIndex = 1;
        tabPage_applicationFilters.Text = "Aplication filters";
        // 
        // panel_appLogsOnOff
        // 
        panel_appLogsOnOff.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
        panel_appLogsOnOff.Controls.Add(controlColorApp);
        panel_appLogsOnOff.Controls.Add(labelColorApp);
        panel_appLogsOnOff.Controls.Add(checkBoxSelectAllApp);
        panel_appLogsOnOff.Controls.Add(nDataGridViewApp);
        panel_appLogsOnOff.Controls.Add(ctrlNPictureCopyToAllApp);
        panel_appLogsOnOff.Controls.Add(ctrlNPictureImportApp);
        panel_appLogsOnOff.Controls.Add(ctrlNPictureExportApp);
        panel_appLogsOnOff.Dock = System.Windows.Forms.DockStyle.Fill;
        panel_appLogsOnOff.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
        panel_appLogsOnOff.Location = new System.Drawing.Point(0, 0);
        panel_appLogsOnOff.Name = "panel_appLogsOnOff";
        panel_appLogsOnOff.Size = new System.Drawing.Size(781, 570);
        panel_appLogsOnOff.TabIndex = 2;
        // 
        // controlColorApp
        // 
        controlColorApp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        controlColorApp.BackColor = System.Drawing.Color.White;
        controlColorApp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        controlColorApp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        controlColorApp.ForeColor = System.Drawing.Color.Gainsboro;
        controlColorApp.Location = new System.Drawing.Point(762, 482);
        controlColorApp.Name = "controlColorApp";
        controlColorApp.Size = new System.Drawing.Size(16, 16);
        controlColorApp.TabIndex = 61;
        controlColorApp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        controlColorApp.Visible = false;
        controlColorApp.Click += controlColor_Click;
        // 
        // labelColorApp
        // 
        labelColorApp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        labelColorApp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        labelColorApp.ForeColor = System.Drawing.Color.Gainsboro;
        labelColorApp.Location = new System.Drawing.Point(662, 477);
        labelColorApp.Name = "labelColorApp";
        labelColorApp.Size = new System.Drawing.Size(94, 26);
        labelColorApp.TabIndex = 59;
        labelColorApp.Text = "Change color";
        labelColorApp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        labelColorApp.Visible = false;
        // 
        // checkBoxSelectAllApp
        // 
        checkBoxSelectAllApp.AutoCheck = false;
        checkBoxSelectAllApp.AutoSize = true;
        checkBoxSelectAllApp.Location = new System.Drawing.Point(19, 482);
        checkBoxSelectAllApp.Name = "checkBoxSelectAllApp";
        checkBoxSelectAllApp.Size = new System.Drawing.Size(72, 19);
        checkBoxSelectAllApp.TabIndex = 54;
        checkBoxSelectAllApp.Text = "Select all";
        checkBoxSelectAllApp.UseVisualStyleBackColor = true;
        checkBoxSelectAllApp.CheckedChanged += checkBoxSelectAllApp_CheckedChanged;
        checkBoxSelectAllApp.MouseClick += checkBoxSelectAllApp_MouseClick;
        // 
        // nDataGridViewApp
        // 
        nDataGridViewApp.AllowDrop = true;
        nDataGridViewApp.AllowUserToAddRows = false;
        nDataGridViewApp.AllowUserToDeleteRows = false;
        nDataGridViewApp.AllowUserToOrderColumns = true;
        nDataGridViewApp.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        nDataGridViewApp.BackgroundColor = System.Drawing.Color.FromArgb(65, 65, 65);
        nDataGridViewApp.BorderStyle = System.Windows.Forms.BorderStyle.None;
        nDataGridViewApp.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
        dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
        dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(40, 40, 40);
        dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
        dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        nDataGridViewApp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
        nDataGridViewApp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
        dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
        dataGridViewCellStyle6.NullValue = " ";
        dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
        dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        nDataGridViewApp.DefaultCellStyle = dataGridViewCellStyle6;
        nDataGridViewApp.Dock = System.Windows.Forms.DockStyle.Top;
        nDataGridViewApp.EnableHeadersVisualStyles = false;
        nDataGridViewApp.GridColor = System.Drawing.Color.Black;
        nDataGridViewApp.Location = new System.Drawing.Point(0, 0);
        nDataGridViewApp.Margin = new System.Windows.Forms.Padding(0);
        nDataGridViewApp.MultiSelect = false;
        nDataGridViewApp.Name = "nDataGridViewApp";
        nDataGridViewApp.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
        nDataGridViewApp.RowHeadersVisible = false;
        nDataGridViewApp.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        nDataGridViewApp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        nDataGridViewApp.Size = new System.Drawing.Size(781, 470);
        nDataGridViewApp.TabIndex = 53;
        nDataGridViewApp.CellContentClick += nDataGridViewApp_CellContentClick;
        nDataGridViewApp.SelectionChanged += nDataGridView_SelectionChanged;
        // 
        // ctrlNPictureCopyToAllApp
        // 
        ctrlNPictureCopyToAllApp.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
        ctrlNPictureCopyToAllApp.HideText = false;
        ctrlNPictureCopyToAllApp.Location = new System.Drawing.Point(219, 507);
        ctrlNPictureCopyToAllApp.Name = "ctrlNPictureCopyToAllApp";
        ctrlNPictureCopyToAllApp.Size = new System.Drawing.Size(194, 22);
        ctrlNPictureCopyToAllApp.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
        ctrlNPictureCopyToAllApp.TabIndex = 52;
        ctrlNPictureCopyToAllApp.Text = "Copy to All";
        ctrlNPictureCopyToAllApp.ToolTipString = "";
        ctrlNPictureCopyToAllApp.Visible = false;
        ctrlNPictureCopyToAllApp.Click += ctrlNPictureCopyToAllApp_Click;
        // 
        // ctrlNPictureImportApp
        // 
        ctrlNPictureImportApp.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
        ctrlNPictureImportApp.HideText = false;
        ctrlNPictureImportApp.Location = new System.Drawing.Point(19, 507);
        ctrlNPictureImportApp.Name = "ctrlNPictureImportApp";
        ctrlNPictureImportApp.Size = new System.Drawing.Size(94, 22);
        ctrlNPictureImportApp.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
        ctrlNPictureImportApp.TabIndex = 0;
        ctrlNPictureImportApp.Text = "Import";
        ctrlNPictureImportApp.ToolTipString = "";
        ctrlNPictureImportApp.Visible = false;
        ctrlNPictureImportApp.Click += ctrlNPictureImportApp_Click;
        // 
        // ctrlNPictureExportApp
        // 
        ctrlNPictureExportApp.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
        ctrlNPictureExportApp.HideText = false;
        ctrlNPictureExportApp.Location = new System.Drawing.Point(119, 507);
        ctrlNPictureExportApp.Name = "ctrlNPictureExportApp";
        ctrlNPictureExportApp.Size = new System.Drawing.Size(94, 22);
        ctrlNPictureExportApp.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
        ctrlNPictureExportApp.TabIndex = 1;
        ctrlNPictureExportApp.Text = "Export";
        ctrlNPictureExportApp.ToolTipString = "";
        ctrlNPictureExportApp.Visible = false;
        ctrlNPictureExportApp.Click += ctrlNPictureExportApp_Click;
        // 
        // tabPage_deviceFilters
        // 
        tabPage_deviceFilters.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
        tabPage_deviceFilters.Controls.Add(panel_devLogsOnOff);
        tabPage_deviceFilters.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
        tabPage_deviceFilters.Location = new System.Drawing.Point(4, 25);
        tabPage_deviceFilters.Name = "tabPage_deviceFilters";
        tabPage_deviceFilters.Size = new System.Drawing.Size(781, 570);
        tabPage_deviceFilters.TabIndex = 2;
        tabPage_deviceFilters.Text = "Device filters";
        // 
        // panel_devLogsOnOff
        // 
        panel_devLogsOnOff.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
        panel_devLogsOnOff.Controls.Add(controlColorDev);
        panel_devLogsOnOff.Controls.Add(labelColorDev);
        panel_devLogsOnOff.Controls.Add(nDataGridViewDev);
        panel_devLogsOnOff.Controls.Add(ctrlNPictureCopyToAllDev);
        panel_devLogsOnOff.Controls.Add(ctrlNPictureImportDev);
        panel_devLogsOnOff.Controls.Add(ctrlNPictureExportDev);
        panel_devLogsOnOff.Controls.Add(checkBoxSelectAllDev);
        panel_devLogsOnOff.Dock = System.Windows.Forms.DockStyle.Fill;
        panel_devLogsOnOff.Location = new System.Drawing.Point(0, 0);
        panel_devLogsOnOff.Name = "panel_devLogsOnOff";
        panel_devLogsOnOff.Size = new System.Drawing.Size(781, 570);
        panel_devLogsOnOff.TabIndex = 4;
        // 
        // controlColorDev
        // 
        controlColorDev.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        controlColorDev.BackColor = System.Drawing.Color.White;
        controlColorDev.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        controlColorDev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        controlColorDev.ForeColor = System.Drawing.Color.Gainsboro;
        controlColorDev.Location = new System.Drawing.Point(752, 483);
        controlColorDev.Name = "controlColorDev";
        controlColorDev.Size = new System.Drawing.Size(16, 16);
        controlColorDev.TabIndex = 62;
        controlColorDev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        controlColorDev.Visible = false;
        controlColorDev.Click += controlColor_Click;
        // 
        // labelColorDev
        // 
        labelColorDev.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        labelColorDev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        labelColorDev.ForeColor = System.Drawing.Color.Gainsboro;
        labelColorDev.Location = new System.Drawing.Point(652, 478);
        labelColorDev.Name = "labelColorDev";
        labelColorDev.Size = new System.Drawing.Size(94, 26);
        labelColorDev.TabIndex = 61;
        labelColorDev.Text = "Change color";
        labelColorDev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        labelColorDev.Visible = false;
        // 
        // nDataGridViewDev
        // 
        nDataGridViewDev.AllowDrop = true;
        nDataGridViewDev.AllowUserToAddRows = false;
        nDataGridViewDev.AllowUserToDeleteRows = false;
        nDataGridViewDev.AllowUserToOrderColumns = true;
        nDataGridViewDev.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        nDataGridViewDev.BackgroundColor = System.Drawing.Color.FromArgb(65, 65, 65);
        nDataGridViewDev.BorderStyle = System.Windows.Forms.BorderStyle.None;
        nDataGridViewDev.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
        dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
        dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(40, 40, 40);
        dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
        dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        nDataGridViewDev.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
        nDataGridViewDev.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
        dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
        dataGridViewCellStyle8.NullValue = " ";
        dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
        dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        nDataGridViewDev.DefaultCellStyle = dataGridViewCellStyle8;
        nDataGridViewDev.Dock = System.Windows.Forms.DockStyle.Top;
        nDataGridViewDev.EnableHeadersVisualStyles = false;
        nDataGridViewDev.GridColor = System.Drawing.Color.Black;
        nDataGridViewDev.Location = new System.Drawing.Point(0, 0);
        nDataGridViewDev.Margin = new System.Windows.Forms.Padding(0);
        nDataGridViewDev.MultiSelect = false;
        nDataGridViewDev.Name = "nDataGridViewDev";
        nDataGridViewDev.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
        nDataGridViewDev.RowHeadersVisible = false;
        nDataGridViewDev.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        nDataGridViewDev.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        nDataGridViewDev.Size = new System.Drawing.Size(781, 470);
        nDataGridViewDev.TabIndex = 54;
        nDataGridViewDev.CellContentClick += nDataGridViewDev_CellContentClick;
        nDataGridViewDev.SelectionChanged += nDataGridView_SelectionChanged;
        // 
        // ctrlNPictureCopyToAllDev
        // 
        ctrlNPictureCopyToAllDev.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
        ctrlNPictureCopyToAllDev.HideText = false;
        ctrlNPictureCopyToAllDev.Location = new System.Drawing.Point(219, 507);
        ctrlNPictureCopyToAllDev.Name = "ctrlNPictureCopyToAllDev";
        ctrlNPictureCopyToAllDev.Size = new System.Drawing.Size(194, 22);
        ctrlNPictureCopyToAllDev.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
        ctrlNPictureCopyToAllDev.TabIndex = 53;
        ctrlNPictureCopyToAllDev.Text = "Copy to All";
        ctrlNPictureCopyToAllDev.ToolTipString = "";
        ctrlNPictureCopyToAllDev.Visible = false;
        ctrlNPictureCopyToAllDev.Click += ctrlNPictureCopyToAllApp_Click;
        // 
        // ctrlNPictureImportDev
        // 
        ctrlNPictureImportDev.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
        ctrlNPictureImportDev.HideText = false;
        ctrlNPictureImportDev.Location = new System.Drawing.Point(19, 507);
        ctrlNPictureImportDev.Name = "ctrlNPictureImportDev";
        ctrlNPictureImportDev.Size = new System.Drawing.Size(94, 22);
        ctrlNPictureImportDev.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
        ctrlNPictureImportDev.TabIndex = 51;
        ctrlNPictureImportDev.Text = "Import";
        ctrlNPictureImportDev.ToolTipString = "";
        ctrlNPictureImportDev.Visible = false;
        ctrlNPictureImportDev.Click += ctrlNPictureImportApp_Click;
        // 
        // ctrlNPictureExportDev
        // 
        ctrlNPictureExportDev.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
        ctrlNPictureExportDev.HideText = false;
        ctrlNPictureExportDev.Location = new System.Drawing.Point(119, 507);
        ctrlNPictureExportDev.Name = "ctrlNPictureExportDev";
        ctrlNPictureExportDev.Size = new System.Drawing.Size(94, 22);
        ctrlNPictureExportDev.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
        ctrlNPictureExportDev.TabIndex = 52;
        ctrlNPictureExportDev.Text = "Export";
        ctrlNPictureExportDev.ToolTipString = "";
        ctrlNPictureExportDev.Visible = false;
        ctrlNPictureExportDev.Click += ctrlNPictureExportApp_Click;
        // 
        // checkBoxSelectAllDev
        // 
        checkBoxSelectAllDev.AutoCheck = false;
        checkBoxSelectAllDev.AutoSize = true;
        checkBoxSelectAllDev.Location = new System.Drawing.Point(19, 480);
        checkBoxSelectAllDev.Name = "checkBoxSelectAllDev";
        checkBoxSelectAllDev.Size = new System.Drawing.Size(72, 19);
        checkBoxSelectAllDev.TabIndex = 50;
        checkBoxSelectAllDev.Text = "Select all";
        checkBoxSelectAllDev.UseVisualStyleBackColor = true;
        checkBoxSelectAllDev.CheckedChanged += checkBoxSelectAllDev_CheckedChanged;
        checkBoxSelectAllDev.MouseClick += checkBoxSelectAllDev_MouseClick;
        // 
        // CtrlFilter
        // 
        BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
        Controls.Add(tabControl_filters);
        Controls.Add(panel_buttons);
        MinimumSize = new System.Drawing.Size(737, 577);
        Name = "CtrlFilter";
        Size = new System.Drawing.Size(789, 632);
        Resize += CtrlFilter_Resize;
        panel_buttons.ResumeLayout(false);
        tabControl_filters.ResumeLayout(false);
        tabPage_generalFilters.ResumeLayout(false);
        tabPage_generalFilters.PerformLayout();
        panel_filter_users.ResumeLayout(false);
        panel_filter_devices.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)treeGridView_devices).EndInit();
        nContextMenu1.ResumeLayout(false);
        tabPage_applicationFilters.ResumeLayout(false);
        panel_appLogsOnOff.ResumeLayout(false);
        panel_appLogsOnOff.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)nDataGridViewApp).EndInit();
        tabPage_deviceFilters.ResumeLayout(false);
        panel_devLogsOnOff.ResumeLayout(false);
        panel_devLogsOnOff.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)nDataGridViewDev).EndInit();
        ResumeLayout(false);
    }

    private Quasaren.Forms.NBase_GUI.Controls.NTabControl tabControl_filters;
    private System.Windows.Forms.TabPage tabPage_generalFilters;
    private System.Windows.Forms.TabPage tabPage_applicationFilters;
    private System.Windows.Forms.TabPage tabPage_deviceFilters;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureExportApp;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureImportApp;
    private System.Windows.Forms.Panel panel_filter_users;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_users_selectAll;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_users_deselectAll;
    private System.Windows.Forms.Panel panel_filter_devices;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_devices_selectAll;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_devices_deselectAll;
    private System.Windows.Forms.Panel panel_appLogsOnOff;
    private System.Windows.Forms.Panel panel_devLogsOnOff;
    private Quasaren.Users.Users_GUI.Controls.CtrlTreeUserManager2 ctrlTreeUserManager_users;
    private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView treeGridView_devices;
    private System.Windows.Forms.Panel panel_buttons;
    private Quasaren.Forms.NBase_GUI.Controls.OKCanceSave okCanceSave1;
    private System.Windows.Forms.ColorDialog colorDialog;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureImportDev;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureExportDev;
    private System.Windows.Forms.CheckBox checkBoxSelectAllDev;
    private Quasaren.Forms.FileDialog.NSaveFileDialog saveFileDialog;
    private Quasaren.Forms.FileDialog.NOpenFileDialog openFileDialog;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureCopyToAllApp;
    private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureCopyToAllDev;
    protected Quasaren.Forms.Controls.NDataGridViewLog nDataGridViewApp;
    protected Quasaren.Forms.Controls.NDataGridViewLog nDataGridViewDev;
    private System.Windows.Forms.CheckBox checkBoxSelectAllApp;
    private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu1;
    private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem collapseAllnToolStripMenuItem;
    private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem expandAllnToolStripMenuItem;
    private System.Windows.Forms.CheckBox cBShowUnreadOnly;
    private System.Windows.Forms.Label labelInfo;
    private Quasaren.Forms.NBase_GUI.Controls.NCheckBox nCheckBoxSelAllGeneral;
    private Quasaren.Forms.NBase_GUI.Controls.NCheckBox nCheckBoxSelAllUsers;
    private System.Windows.Forms.Label labelColorApp;
    private System.Windows.Forms.Label labelColorDev;
    private System.Windows.Forms.Label controlColorApp;
    private System.Windows.Forms.Label controlColorDev;
    private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn colName;
    private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnCheckBox;
}
