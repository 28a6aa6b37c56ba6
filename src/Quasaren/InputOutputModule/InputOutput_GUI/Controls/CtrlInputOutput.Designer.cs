namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls {
    using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    public partial class CtrlInputOutput
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Drawing.StringFormat stringFormat19 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat20 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat21 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat22 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat23 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat24 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat25 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat26 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat27 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat28 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat29 = new System.Drawing.StringFormat();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Drawing.StringFormat stringFormat30 = new System.Drawing.StringFormat();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Drawing.StringFormat stringFormat31 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat32 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat33 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat34 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat35 = new System.Drawing.StringFormat();
            this.panel_outputTop = new System.Windows.Forms.Panel();
            this.label_actionName = new System.Windows.Forms.Label();
            this.ctrlNPicture_removeAction = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label3 = new System.Windows.Forms.Label();
            this.ctrlNPicture_addAction = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.splitCont_IO = new System.Windows.Forms.SplitContainer();
            this.splitCont_bottom = new System.Windows.Forms.SplitContainer();
            this.treeGridView_signals = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.colIndex = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumnIndex();
            this.colName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.colCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colState = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridImagesColumn();
            this.colDescription = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            this.nContextMenu1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.deleteSelectednToolStripMenuItem1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripSeparator1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator();
            this.collapseAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.expandAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripSeparator2 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator();
            this.checkAllZonesAlarmnToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.checkAllZonesOpennToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.checkAllZonesTampernToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.checkAllPartitionsAlarmnToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.checkAllPartitionsArmednToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.checkAllPartitionsDisarmednToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.checkAllPartitionsFaultnToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.checkAllPartitionsTampernToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.panel_inputTop = new System.Windows.Forms.Panel();
            this.label_signalName = new System.Windows.Forms.Label();
            this.ctrlNPicture_removeSignal = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrlNPicture_addSignal = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.treeGridView_actions = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.ColId = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumnIndex();
            this.ColActionName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            this.nContextMenu_actions = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.deleteSelectedActionnToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.panel_controls = new System.Windows.Forms.Panel();
            this.panel_actionParameters = new System.Windows.Forms.Panel();
            this.label_actionParameters = new System.Windows.Forms.Label();
            this.treeGridView_inputBlocks = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.ColumnId = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumnIndex();
            this.ColumnName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            this.ColumnDescription = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            this.Schedules = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Timers = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.nContextMenu_inputs = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.enableInputnToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.disableInputnToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripSeparator3 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator();
            this.cloneScenarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nToolStripSeparator4 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator();
            this.enableAllScenariosnToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.disableAllScenariosnToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.disableSelectedScenariosnToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.panel_addRemoveInputsButton = new System.Windows.Forms.Panel();
            this.btnSupervisor = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.btnPeriod = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_CounterEditor = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureTimer = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureScheduleEditor = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_inputListName = new System.Windows.Forms.Label();
            this.ctrlNPicture_removeInputBlock = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlNPicture_addInputBlock = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.okCanceSave1 = new Quasaren.Forms.NBase_GUI.Controls.OKCanceSave();
            this.splitCont_main = new System.Windows.Forms.SplitContainer();
            this.panel_outputTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCont_IO)).BeginInit();
            this.splitCont_IO.Panel1.SuspendLayout();
            this.splitCont_IO.Panel2.SuspendLayout();
            this.splitCont_IO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCont_bottom)).BeginInit();
            this.splitCont_bottom.Panel1.SuspendLayout();
            this.splitCont_bottom.Panel2.SuspendLayout();
            this.splitCont_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_signals)).BeginInit();
            this.nContextMenu1.SuspendLayout();
            this.panel_inputTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_actions)).BeginInit();
            this.nContextMenu_actions.SuspendLayout();
            this.panel_actionParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_inputBlocks)).BeginInit();
            this.nContextMenu_inputs.SuspendLayout();
            this.panel_addRemoveInputsButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCont_main)).BeginInit();
            this.splitCont_main.Panel1.SuspendLayout();
            this.splitCont_main.Panel2.SuspendLayout();
            this.splitCont_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_outputTop
            // 
            this.panel_outputTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_outputTop.Controls.Add(this.label_actionName);
            this.panel_outputTop.Controls.Add(this.ctrlNPicture_removeAction);
            this.panel_outputTop.Controls.Add(this.label3);
            this.panel_outputTop.Controls.Add(this.ctrlNPicture_addAction);
            this.panel_outputTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_outputTop.Location = new System.Drawing.Point(0, 0);
            this.panel_outputTop.Name = "panel_outputTop";
            this.panel_outputTop.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.panel_outputTop.Size = new System.Drawing.Size(253, 32);
            this.panel_outputTop.TabIndex = 4;
            // 
            // label_actionName
            // 
            this.label_actionName.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_actionName.ForeColor = System.Drawing.Color.White;
            this.label_actionName.Location = new System.Drawing.Point(86, 5);
            this.label_actionName.Name = "label_actionName";
            this.label_actionName.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_actionName.Size = new System.Drawing.Size(110, 25);
            this.label_actionName.TabIndex = 0;
            this.label_actionName.Text = "Output events";
            this.label_actionName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ctrlNPicture_removeAction
            // 
            this.ctrlNPicture_removeAction.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_removeAction.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlNPicture_removeAction.HideText = false;
            this.ctrlNPicture_removeAction.Location = new System.Drawing.Point(59, 5);
            this.ctrlNPicture_removeAction.Name = "ctrlNPicture_removeAction";
            this.ctrlNPicture_removeAction.Size = new System.Drawing.Size(27, 22);
            this.ctrlNPicture_removeAction.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.ctrlNPicture_removeAction.TabIndex = 5;
            this.ctrlNPicture_removeAction.Text = "-";
            this.ctrlNPicture_removeAction.ToolTipString = "";
            this.ctrlNPicture_removeAction.Click += new System.EventHandler(this.ctrlNPicture_removeAction_Click);
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(32, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 25);
            this.label3.TabIndex = 5;
            // 
            // ctrlNPicture_addAction
            // 
            this.ctrlNPicture_addAction.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_addAction.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlNPicture_addAction.HideText = false;
            this.ctrlNPicture_addAction.Location = new System.Drawing.Point(5, 5);
            this.ctrlNPicture_addAction.Name = "ctrlNPicture_addAction";
            this.ctrlNPicture_addAction.Size = new System.Drawing.Size(27, 22);
            this.ctrlNPicture_addAction.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.ctrlNPicture_addAction.TabIndex = 4;
            this.ctrlNPicture_addAction.Text = "+";
            this.ctrlNPicture_addAction.ToolTipString = "";
            this.ctrlNPicture_addAction.Click += new System.EventHandler(this.ctrlNPicture_addAction_Click);
            // 
            // splitCont_IO
            // 
            this.splitCont_IO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCont_IO.Location = new System.Drawing.Point(0, 0);
            this.splitCont_IO.Name = "splitCont_IO";
            // 
            // splitCont_IO.Panel1
            // 
            this.splitCont_IO.Panel1.Controls.Add(this.splitCont_bottom);
            this.splitCont_IO.Panel1MinSize = 450;
            // 
            // splitCont_IO.Panel2
            // 
            this.splitCont_IO.Panel2.AutoScroll = true;
            this.splitCont_IO.Panel2.Controls.Add(this.panel_controls);
            this.splitCont_IO.Panel2.Controls.Add(this.panel_actionParameters);
            this.splitCont_IO.Panel2MinSize = 100;
            this.splitCont_IO.Size = new System.Drawing.Size(982, 251);
            this.splitCont_IO.SplitterDistance = 465;
            this.splitCont_IO.TabIndex = 7;
            // 
            // splitCont_bottom
            // 
            this.splitCont_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCont_bottom.Location = new System.Drawing.Point(0, 0);
            this.splitCont_bottom.Name = "splitCont_bottom";
            // 
            // splitCont_bottom.Panel1
            // 
            this.splitCont_bottom.Panel1.Controls.Add(this.treeGridView_signals);
            this.splitCont_bottom.Panel1.Controls.Add(this.panel_inputTop);
            this.splitCont_bottom.Panel1MinSize = 200;
            // 
            // splitCont_bottom.Panel2
            // 
            this.splitCont_bottom.Panel2.Controls.Add(this.treeGridView_actions);
            this.splitCont_bottom.Panel2.Controls.Add(this.panel_outputTop);
            this.splitCont_bottom.Panel2MinSize = 200;
            this.splitCont_bottom.Size = new System.Drawing.Size(465, 251);
            this.splitCont_bottom.SplitterDistance = 208;
            this.splitCont_bottom.TabIndex = 6;
            // 
            // treeGridView_signals
            // 
            this.treeGridView_signals.AllowAllNodesSelection = true;
            this.treeGridView_signals.AllowDrop = true;
            this.treeGridView_signals.AllowSelectObjectInApp = true;
            this.treeGridView_signals.AllowUserToAddRows = false;
            this.treeGridView_signals.AllowUserToDeleteRows = false;
            this.treeGridView_signals.AllowUserToResizeColumns = false;
            this.treeGridView_signals.AllowUserToResizeRows = false;
            this.treeGridView_signals.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.treeGridView_signals.BorderStyleChild = null;
            this.treeGridView_signals.BorderStyleRoot = null;
            this.treeGridView_signals.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridView_signals.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.treeGridView_signals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView_signals.ColumnHeadersVisible = false;
            this.treeGridView_signals.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colCheckBox,
            this.colState,
            this.colDescription});
            this.treeGridView_signals.ContextMenuStrip = this.nContextMenu1;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.treeGridView_signals.DefaultCellStyle = dataGridViewCellStyle8;
            this.treeGridView_signals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView_signals.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.treeGridView_signals.EnableHeadersVisualStyles = false;
            this.treeGridView_signals.GridColor = System.Drawing.Color.Black;
            this.treeGridView_signals.Location = new System.Drawing.Point(0, 32);
            this.treeGridView_signals.Name = "treeGridView_signals";
            this.treeGridView_signals.OnDrag = false;
            this.treeGridView_signals.ReadOnly = true;
            this.treeGridView_signals.RowHeadersVisible = false;
            this.treeGridView_signals.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.treeGridView_signals.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView_signals.ShowFormHint = false;
            this.treeGridView_signals.Size = new System.Drawing.Size(208, 219);
            this.treeGridView_signals.TabIndex = 4;
            this.treeGridView_signals.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_signals_CellContentClick);
            this.treeGridView_signals.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_signals_CellDoubleClick);
            this.treeGridView_signals.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.treeGridView_signals_CellMouseDown);
            this.treeGridView_signals.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeGridView_signals_DragDrop);
            this.treeGridView_signals.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeGridView_signals_DragEnter);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "Index";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Visible = false;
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
            // colCheckBox
            // 
            this.colCheckBox.HeaderText = "Check";
            this.colCheckBox.MinimumWidth = 10;
            this.colCheckBox.Name = "colCheckBox";
            this.colCheckBox.ReadOnly = true;
            this.colCheckBox.ThreeState = true;
            this.colCheckBox.Width = 35;
            // 
            // colState
            // 
            this.colState.HeaderText = "State";
            this.colState.Name = "colState";
            this.colState.ReadOnly = true;
            this.colState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colState.Visible = false;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDescription.Visible = false;
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSelectednToolStripMenuItem1,
            this.nToolStripSeparator1,
            this.collapseAllToolStripMenuItem,
            this.expandAllToolStripMenuItem,
            this.nToolStripSeparator2,
            this.checkAllZonesAlarmnToolStripMenuItem,
            this.checkAllZonesOpennToolStripMenuItem,
            this.checkAllZonesTampernToolStripMenuItem,
            this.checkAllPartitionsAlarmnToolStripMenuItem,
            this.checkAllPartitionsArmednToolStripMenuItem,
            this.checkAllPartitionsDisarmednToolStripMenuItem,
            this.checkAllPartitionsFaultnToolStripMenuItem,
            this.checkAllPartitionsTampernToolStripMenuItem});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(228, 258);
            // 
            // deleteSelectednToolStripMenuItem1
            // 
            this.deleteSelectednToolStripMenuItem1.Border1 = System.Drawing.Color.Black;
            this.deleteSelectednToolStripMenuItem1.Border2 = System.Drawing.Color.White;
            this.deleteSelectednToolStripMenuItem1.BorderAngle = 110F;
            this.deleteSelectednToolStripMenuItem1.Enabled = false;
            this.deleteSelectednToolStripMenuItem1.Name = "deleteSelectednToolStripMenuItem1";
            this.deleteSelectednToolStripMenuItem1.OffAngle = 110F;
            this.deleteSelectednToolStripMenuItem1.OffAngleFont = 90F;
            this.deleteSelectednToolStripMenuItem1.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.deleteSelectednToolStripMenuItem1.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.deleteSelectednToolStripMenuItem1.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.deleteSelectednToolStripMenuItem1.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.deleteSelectednToolStripMenuItem1.OffFirstColor = System.Drawing.Color.Black;
            this.deleteSelectednToolStripMenuItem1.OffFirstColorFont = System.Drawing.Color.Gray;
            this.deleteSelectednToolStripMenuItem1.OffSecondColor = System.Drawing.Color.Black;
            this.deleteSelectednToolStripMenuItem1.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.deleteSelectednToolStripMenuItem1.OnAngle = 110F;
            this.deleteSelectednToolStripMenuItem1.OnAngleFont = 90F;
            this.deleteSelectednToolStripMenuItem1.OnFirstColor = System.Drawing.Color.Black;
            this.deleteSelectednToolStripMenuItem1.OnFirstColorFont = System.Drawing.Color.White;
            this.deleteSelectednToolStripMenuItem1.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.deleteSelectednToolStripMenuItem1.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat19.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat19.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat19.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat19.Trimming = System.Drawing.StringTrimming.Character;
            this.deleteSelectednToolStripMenuItem1.SF = stringFormat19;
            this.deleteSelectednToolStripMenuItem1.Size = new System.Drawing.Size(227, 22);
            this.deleteSelectednToolStripMenuItem1.StaryImagePositionX = 5;
            this.deleteSelectednToolStripMenuItem1.StaryShutCatPositionX = 120;
            this.deleteSelectednToolStripMenuItem1.StaryTextPositionX = 25;
            this.deleteSelectednToolStripMenuItem1.Text = "Delete selected";
            this.deleteSelectednToolStripMenuItem1.TextOff = "Delete selected";
            this.deleteSelectednToolStripMenuItem1.TextOn = "Delete selected";
            this.deleteSelectednToolStripMenuItem1.Click += new System.EventHandler(this.deleteSelectednToolStripMenuItem1_Click);
            // 
            // nToolStripSeparator1
            // 
            this.nToolStripSeparator1.BackColor = System.Drawing.Color.Black;
            this.nToolStripSeparator1.ForeColor = System.Drawing.Color.White;
            this.nToolStripSeparator1.Name = "nToolStripSeparator1";
            this.nToolStripSeparator1.Size = new System.Drawing.Size(224, 6);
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
            this.collapseAllToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat20.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat20.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat20.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat20.Trimming = System.Drawing.StringTrimming.Character;
            this.collapseAllToolStripMenuItem.SF = stringFormat20;
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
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
            this.expandAllToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat21.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat21.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat21.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat21.Trimming = System.Drawing.StringTrimming.Character;
            this.expandAllToolStripMenuItem.SF = stringFormat21;
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.expandAllToolStripMenuItem.StaryImagePositionX = 5;
            this.expandAllToolStripMenuItem.StaryShutCatPositionX = 120;
            this.expandAllToolStripMenuItem.StaryTextPositionX = 25;
            this.expandAllToolStripMenuItem.Text = "Expand all";
            this.expandAllToolStripMenuItem.TextOff = "Expand all";
            this.expandAllToolStripMenuItem.TextOn = "Expand all";
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // nToolStripSeparator2
            // 
            this.nToolStripSeparator2.BackColor = System.Drawing.Color.Black;
            this.nToolStripSeparator2.ForeColor = System.Drawing.Color.White;
            this.nToolStripSeparator2.Name = "nToolStripSeparator2";
            this.nToolStripSeparator2.Size = new System.Drawing.Size(224, 6);
            // 
            // checkAllZonesAlarmnToolStripMenuItem
            // 
            this.checkAllZonesAlarmnToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.checkAllZonesAlarmnToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.checkAllZonesAlarmnToolStripMenuItem.BorderAngle = 110F;
            this.checkAllZonesAlarmnToolStripMenuItem.Name = "checkAllZonesAlarmnToolStripMenuItem";
            this.checkAllZonesAlarmnToolStripMenuItem.OffAngle = 110F;
            this.checkAllZonesAlarmnToolStripMenuItem.OffAngleFont = 90F;
            this.checkAllZonesAlarmnToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.checkAllZonesAlarmnToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.checkAllZonesAlarmnToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.checkAllZonesAlarmnToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.checkAllZonesAlarmnToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.checkAllZonesAlarmnToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.checkAllZonesAlarmnToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.checkAllZonesAlarmnToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.checkAllZonesAlarmnToolStripMenuItem.OnAngle = 110F;
            this.checkAllZonesAlarmnToolStripMenuItem.OnAngleFont = 90F;
            this.checkAllZonesAlarmnToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.checkAllZonesAlarmnToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.checkAllZonesAlarmnToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.checkAllZonesAlarmnToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat22.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat22.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat22.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat22.Trimming = System.Drawing.StringTrimming.Character;
            this.checkAllZonesAlarmnToolStripMenuItem.SF = stringFormat22;
            this.checkAllZonesAlarmnToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.checkAllZonesAlarmnToolStripMenuItem.StaryImagePositionX = 5;
            this.checkAllZonesAlarmnToolStripMenuItem.StaryShutCatPositionX = 120;
            this.checkAllZonesAlarmnToolStripMenuItem.StaryTextPositionX = 25;
            this.checkAllZonesAlarmnToolStripMenuItem.Text = "Check all zones alarm";
            this.checkAllZonesAlarmnToolStripMenuItem.TextOff = "Check all zones alarm";
            this.checkAllZonesAlarmnToolStripMenuItem.TextOn = "Check all zones alarm";
            this.checkAllZonesAlarmnToolStripMenuItem.Click += new System.EventHandler(this.checkAllZonesAlarmnToolStripMenuItem_Click);
            // 
            // checkAllZonesOpennToolStripMenuItem
            // 
            this.checkAllZonesOpennToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.checkAllZonesOpennToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.checkAllZonesOpennToolStripMenuItem.BorderAngle = 110F;
            this.checkAllZonesOpennToolStripMenuItem.Name = "checkAllZonesOpennToolStripMenuItem";
            this.checkAllZonesOpennToolStripMenuItem.OffAngle = 110F;
            this.checkAllZonesOpennToolStripMenuItem.OffAngleFont = 90F;
            this.checkAllZonesOpennToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.checkAllZonesOpennToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.checkAllZonesOpennToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.checkAllZonesOpennToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.checkAllZonesOpennToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.checkAllZonesOpennToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.checkAllZonesOpennToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.checkAllZonesOpennToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.checkAllZonesOpennToolStripMenuItem.OnAngle = 110F;
            this.checkAllZonesOpennToolStripMenuItem.OnAngleFont = 90F;
            this.checkAllZonesOpennToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.checkAllZonesOpennToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.checkAllZonesOpennToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.checkAllZonesOpennToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat23.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat23.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat23.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat23.Trimming = System.Drawing.StringTrimming.Character;
            this.checkAllZonesOpennToolStripMenuItem.SF = stringFormat23;
            this.checkAllZonesOpennToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.checkAllZonesOpennToolStripMenuItem.StaryImagePositionX = 5;
            this.checkAllZonesOpennToolStripMenuItem.StaryShutCatPositionX = 120;
            this.checkAllZonesOpennToolStripMenuItem.StaryTextPositionX = 25;
            this.checkAllZonesOpennToolStripMenuItem.Text = "Check all zones open";
            this.checkAllZonesOpennToolStripMenuItem.TextOff = "Check all zones open";
            this.checkAllZonesOpennToolStripMenuItem.TextOn = "Check all zones open";
            this.checkAllZonesOpennToolStripMenuItem.Click += new System.EventHandler(this.checkAllZonesOpennToolStripMenuItem_Click);
            // 
            // checkAllZonesTampernToolStripMenuItem
            // 
            this.checkAllZonesTampernToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.checkAllZonesTampernToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.checkAllZonesTampernToolStripMenuItem.BorderAngle = 110F;
            this.checkAllZonesTampernToolStripMenuItem.Name = "checkAllZonesTampernToolStripMenuItem";
            this.checkAllZonesTampernToolStripMenuItem.OffAngle = 110F;
            this.checkAllZonesTampernToolStripMenuItem.OffAngleFont = 90F;
            this.checkAllZonesTampernToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.checkAllZonesTampernToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.checkAllZonesTampernToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.checkAllZonesTampernToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.checkAllZonesTampernToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.checkAllZonesTampernToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.checkAllZonesTampernToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.checkAllZonesTampernToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.checkAllZonesTampernToolStripMenuItem.OnAngle = 110F;
            this.checkAllZonesTampernToolStripMenuItem.OnAngleFont = 90F;
            this.checkAllZonesTampernToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.checkAllZonesTampernToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.checkAllZonesTampernToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.checkAllZonesTampernToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat24.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat24.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat24.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat24.Trimming = System.Drawing.StringTrimming.Character;
            this.checkAllZonesTampernToolStripMenuItem.SF = stringFormat24;
            this.checkAllZonesTampernToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.checkAllZonesTampernToolStripMenuItem.StaryImagePositionX = 5;
            this.checkAllZonesTampernToolStripMenuItem.StaryShutCatPositionX = 120;
            this.checkAllZonesTampernToolStripMenuItem.StaryTextPositionX = 25;
            this.checkAllZonesTampernToolStripMenuItem.Text = "Check all zones tamper";
            this.checkAllZonesTampernToolStripMenuItem.TextOff = "Check all zones tamper";
            this.checkAllZonesTampernToolStripMenuItem.TextOn = "Check all zones tamper";
            this.checkAllZonesTampernToolStripMenuItem.Click += new System.EventHandler(this.checkAllZonesTampernToolStripMenuItem_Click);
            // 
            // checkAllPartitionsAlarmnToolStripMenuItem
            // 
            this.checkAllPartitionsAlarmnToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.checkAllPartitionsAlarmnToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.checkAllPartitionsAlarmnToolStripMenuItem.BorderAngle = 110F;
            this.checkAllPartitionsAlarmnToolStripMenuItem.Name = "checkAllPartitionsAlarmnToolStripMenuItem";
            this.checkAllPartitionsAlarmnToolStripMenuItem.OffAngle = 110F;
            this.checkAllPartitionsAlarmnToolStripMenuItem.OffAngleFont = 90F;
            this.checkAllPartitionsAlarmnToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.checkAllPartitionsAlarmnToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.checkAllPartitionsAlarmnToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.checkAllPartitionsAlarmnToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.checkAllPartitionsAlarmnToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.checkAllPartitionsAlarmnToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.checkAllPartitionsAlarmnToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.checkAllPartitionsAlarmnToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.checkAllPartitionsAlarmnToolStripMenuItem.OnAngle = 110F;
            this.checkAllPartitionsAlarmnToolStripMenuItem.OnAngleFont = 90F;
            this.checkAllPartitionsAlarmnToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.checkAllPartitionsAlarmnToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.checkAllPartitionsAlarmnToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.checkAllPartitionsAlarmnToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat25.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat25.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat25.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat25.Trimming = System.Drawing.StringTrimming.Character;
            this.checkAllPartitionsAlarmnToolStripMenuItem.SF = stringFormat25;
            this.checkAllPartitionsAlarmnToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.checkAllPartitionsAlarmnToolStripMenuItem.StaryImagePositionX = 5;
            this.checkAllPartitionsAlarmnToolStripMenuItem.StaryShutCatPositionX = 120;
            this.checkAllPartitionsAlarmnToolStripMenuItem.StaryTextPositionX = 25;
            this.checkAllPartitionsAlarmnToolStripMenuItem.Text = "Check all partitions alarm";
            this.checkAllPartitionsAlarmnToolStripMenuItem.TextOff = "Check all partitions alarm";
            this.checkAllPartitionsAlarmnToolStripMenuItem.TextOn = "Check all partitions alarm";
            this.checkAllPartitionsAlarmnToolStripMenuItem.Click += new System.EventHandler(this.checkAllPartitionsAlarmnToolStripMenuItem_Click);
            // 
            // checkAllPartitionsArmednToolStripMenuItem
            // 
            this.checkAllPartitionsArmednToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.checkAllPartitionsArmednToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.checkAllPartitionsArmednToolStripMenuItem.BorderAngle = 110F;
            this.checkAllPartitionsArmednToolStripMenuItem.Name = "checkAllPartitionsArmednToolStripMenuItem";
            this.checkAllPartitionsArmednToolStripMenuItem.OffAngle = 110F;
            this.checkAllPartitionsArmednToolStripMenuItem.OffAngleFont = 90F;
            this.checkAllPartitionsArmednToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.checkAllPartitionsArmednToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.checkAllPartitionsArmednToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.checkAllPartitionsArmednToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.checkAllPartitionsArmednToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.checkAllPartitionsArmednToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.checkAllPartitionsArmednToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.checkAllPartitionsArmednToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.checkAllPartitionsArmednToolStripMenuItem.OnAngle = 110F;
            this.checkAllPartitionsArmednToolStripMenuItem.OnAngleFont = 90F;
            this.checkAllPartitionsArmednToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.checkAllPartitionsArmednToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.checkAllPartitionsArmednToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.checkAllPartitionsArmednToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat26.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat26.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat26.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat26.Trimming = System.Drawing.StringTrimming.Character;
            this.checkAllPartitionsArmednToolStripMenuItem.SF = stringFormat26;
            this.checkAllPartitionsArmednToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.checkAllPartitionsArmednToolStripMenuItem.StaryImagePositionX = 5;
            this.checkAllPartitionsArmednToolStripMenuItem.StaryShutCatPositionX = 120;
            this.checkAllPartitionsArmednToolStripMenuItem.StaryTextPositionX = 25;
            this.checkAllPartitionsArmednToolStripMenuItem.Text = "Check all partitions armed";
            this.checkAllPartitionsArmednToolStripMenuItem.TextOff = "Check all partitions armed";
            this.checkAllPartitionsArmednToolStripMenuItem.TextOn = "Check all partitions armed";
            this.checkAllPartitionsArmednToolStripMenuItem.Click += new System.EventHandler(this.checkAllPartitionsArmednToolStripMenuItem_Click);
            // 
            // checkAllPartitionsDisarmednToolStripMenuItem
            // 
            this.checkAllPartitionsDisarmednToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.checkAllPartitionsDisarmednToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.checkAllPartitionsDisarmednToolStripMenuItem.BorderAngle = 110F;
            this.checkAllPartitionsDisarmednToolStripMenuItem.Name = "checkAllPartitionsDisarmednToolStripMenuItem";
            this.checkAllPartitionsDisarmednToolStripMenuItem.OffAngle = 110F;
            this.checkAllPartitionsDisarmednToolStripMenuItem.OffAngleFont = 90F;
            this.checkAllPartitionsDisarmednToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.checkAllPartitionsDisarmednToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.checkAllPartitionsDisarmednToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.checkAllPartitionsDisarmednToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.checkAllPartitionsDisarmednToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.checkAllPartitionsDisarmednToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.checkAllPartitionsDisarmednToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.checkAllPartitionsDisarmednToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.checkAllPartitionsDisarmednToolStripMenuItem.OnAngle = 110F;
            this.checkAllPartitionsDisarmednToolStripMenuItem.OnAngleFont = 90F;
            this.checkAllPartitionsDisarmednToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.checkAllPartitionsDisarmednToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.checkAllPartitionsDisarmednToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.checkAllPartitionsDisarmednToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat27.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat27.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat27.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat27.Trimming = System.Drawing.StringTrimming.Character;
            this.checkAllPartitionsDisarmednToolStripMenuItem.SF = stringFormat27;
            this.checkAllPartitionsDisarmednToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.checkAllPartitionsDisarmednToolStripMenuItem.StaryImagePositionX = 5;
            this.checkAllPartitionsDisarmednToolStripMenuItem.StaryShutCatPositionX = 120;
            this.checkAllPartitionsDisarmednToolStripMenuItem.StaryTextPositionX = 25;
            this.checkAllPartitionsDisarmednToolStripMenuItem.Text = "Check all partitions disarmed";
            this.checkAllPartitionsDisarmednToolStripMenuItem.TextOff = "Check all partitions disarmed";
            this.checkAllPartitionsDisarmednToolStripMenuItem.TextOn = "Check all partitions disarmed";
            this.checkAllPartitionsDisarmednToolStripMenuItem.Click += new System.EventHandler(this.checkAllPartitionsDisarmednToolStripMenuItem_Click);
            // 
            // checkAllPartitionsFaultnToolStripMenuItem
            // 
            this.checkAllPartitionsFaultnToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.checkAllPartitionsFaultnToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.checkAllPartitionsFaultnToolStripMenuItem.BorderAngle = 110F;
            this.checkAllPartitionsFaultnToolStripMenuItem.Name = "checkAllPartitionsFaultnToolStripMenuItem";
            this.checkAllPartitionsFaultnToolStripMenuItem.OffAngle = 110F;
            this.checkAllPartitionsFaultnToolStripMenuItem.OffAngleFont = 90F;
            this.checkAllPartitionsFaultnToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.checkAllPartitionsFaultnToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.checkAllPartitionsFaultnToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.checkAllPartitionsFaultnToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.checkAllPartitionsFaultnToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.checkAllPartitionsFaultnToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.checkAllPartitionsFaultnToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.checkAllPartitionsFaultnToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.checkAllPartitionsFaultnToolStripMenuItem.OnAngle = 110F;
            this.checkAllPartitionsFaultnToolStripMenuItem.OnAngleFont = 90F;
            this.checkAllPartitionsFaultnToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.checkAllPartitionsFaultnToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.checkAllPartitionsFaultnToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.checkAllPartitionsFaultnToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat28.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat28.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat28.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat28.Trimming = System.Drawing.StringTrimming.Character;
            this.checkAllPartitionsFaultnToolStripMenuItem.SF = stringFormat28;
            this.checkAllPartitionsFaultnToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.checkAllPartitionsFaultnToolStripMenuItem.StaryImagePositionX = 5;
            this.checkAllPartitionsFaultnToolStripMenuItem.StaryShutCatPositionX = 120;
            this.checkAllPartitionsFaultnToolStripMenuItem.StaryTextPositionX = 25;
            this.checkAllPartitionsFaultnToolStripMenuItem.Text = "Check all partitions fault";
            this.checkAllPartitionsFaultnToolStripMenuItem.TextOff = "Check all partitions fault";
            this.checkAllPartitionsFaultnToolStripMenuItem.TextOn = "Check all partitions fault";
            this.checkAllPartitionsFaultnToolStripMenuItem.Click += new System.EventHandler(this.checkAllPartitionsFaultnToolStripMenuItem_Click);
            // 
            // checkAllPartitionsTampernToolStripMenuItem
            // 
            this.checkAllPartitionsTampernToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.checkAllPartitionsTampernToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.checkAllPartitionsTampernToolStripMenuItem.BorderAngle = 110F;
            this.checkAllPartitionsTampernToolStripMenuItem.Name = "checkAllPartitionsTampernToolStripMenuItem";
            this.checkAllPartitionsTampernToolStripMenuItem.OffAngle = 110F;
            this.checkAllPartitionsTampernToolStripMenuItem.OffAngleFont = 90F;
            this.checkAllPartitionsTampernToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.checkAllPartitionsTampernToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.checkAllPartitionsTampernToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.checkAllPartitionsTampernToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.checkAllPartitionsTampernToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.checkAllPartitionsTampernToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.checkAllPartitionsTampernToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.checkAllPartitionsTampernToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.checkAllPartitionsTampernToolStripMenuItem.OnAngle = 110F;
            this.checkAllPartitionsTampernToolStripMenuItem.OnAngleFont = 90F;
            this.checkAllPartitionsTampernToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.checkAllPartitionsTampernToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.checkAllPartitionsTampernToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.checkAllPartitionsTampernToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat29.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat29.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat29.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat29.Trimming = System.Drawing.StringTrimming.Character;
            this.checkAllPartitionsTampernToolStripMenuItem.SF = stringFormat29;
            this.checkAllPartitionsTampernToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.checkAllPartitionsTampernToolStripMenuItem.StaryImagePositionX = 5;
            this.checkAllPartitionsTampernToolStripMenuItem.StaryShutCatPositionX = 120;
            this.checkAllPartitionsTampernToolStripMenuItem.StaryTextPositionX = 25;
            this.checkAllPartitionsTampernToolStripMenuItem.Text = "Check all partitions tamper";
            this.checkAllPartitionsTampernToolStripMenuItem.TextOff = "Check all partitions tamper";
            this.checkAllPartitionsTampernToolStripMenuItem.TextOn = "Check all partitions tamper";
            this.checkAllPartitionsTampernToolStripMenuItem.Click += new System.EventHandler(this.checkAllPartitionsTampernToolStripMenuItem_Click);
            // 
            // panel_inputTop
            // 
            this.panel_inputTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_inputTop.Controls.Add(this.label_signalName);
            this.panel_inputTop.Controls.Add(this.ctrlNPicture_removeSignal);
            this.panel_inputTop.Controls.Add(this.label2);
            this.panel_inputTop.Controls.Add(this.ctrlNPicture_addSignal);
            this.panel_inputTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_inputTop.Location = new System.Drawing.Point(0, 0);
            this.panel_inputTop.Name = "panel_inputTop";
            this.panel_inputTop.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.panel_inputTop.Size = new System.Drawing.Size(208, 32);
            this.panel_inputTop.TabIndex = 3;
            // 
            // label_signalName
            // 
            this.label_signalName.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_signalName.ForeColor = System.Drawing.Color.White;
            this.label_signalName.Location = new System.Drawing.Point(86, 5);
            this.label_signalName.Name = "label_signalName";
            this.label_signalName.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_signalName.Size = new System.Drawing.Size(110, 25);
            this.label_signalName.TabIndex = 0;
            this.label_signalName.Text = "Input events";
            this.label_signalName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ctrlNPicture_removeSignal
            // 
            this.ctrlNPicture_removeSignal.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_removeSignal.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlNPicture_removeSignal.HideText = false;
            this.ctrlNPicture_removeSignal.Location = new System.Drawing.Point(59, 5);
            this.ctrlNPicture_removeSignal.Name = "ctrlNPicture_removeSignal";
            this.ctrlNPicture_removeSignal.Size = new System.Drawing.Size(27, 22);
            this.ctrlNPicture_removeSignal.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.ctrlNPicture_removeSignal.TabIndex = 3;
            this.ctrlNPicture_removeSignal.Text = "-";
            this.ctrlNPicture_removeSignal.ToolTipString = "";
            this.ctrlNPicture_removeSignal.Click += new System.EventHandler(this.ctrlNPicture_removeSignal_Click);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(32, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 25);
            this.label2.TabIndex = 5;
            // 
            // ctrlNPicture_addSignal
            // 
            this.ctrlNPicture_addSignal.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_addSignal.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlNPicture_addSignal.HideText = false;
            this.ctrlNPicture_addSignal.Location = new System.Drawing.Point(5, 5);
            this.ctrlNPicture_addSignal.Name = "ctrlNPicture_addSignal";
            this.ctrlNPicture_addSignal.Size = new System.Drawing.Size(27, 22);
            this.ctrlNPicture_addSignal.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.ctrlNPicture_addSignal.TabIndex = 2;
            this.ctrlNPicture_addSignal.Text = "+";
            this.ctrlNPicture_addSignal.ToolTipString = "";
            this.ctrlNPicture_addSignal.Click += new System.EventHandler(this.ctrlNPicture_addSignal_Click);
            // 
            // treeGridView_actions
            // 
            this.treeGridView_actions.AllowAllNodesSelection = true;
            this.treeGridView_actions.AllowSelectObjectInApp = true;
            this.treeGridView_actions.AllowUserToAddRows = false;
            this.treeGridView_actions.AllowUserToDeleteRows = false;
            this.treeGridView_actions.AllowUserToResizeColumns = false;
            this.treeGridView_actions.AllowUserToResizeRows = false;
            this.treeGridView_actions.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.treeGridView_actions.BorderStyleChild = null;
            this.treeGridView_actions.BorderStyleRoot = null;
            this.treeGridView_actions.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridView_actions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.treeGridView_actions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView_actions.ColumnHeadersVisible = false;
            this.treeGridView_actions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColId,
            this.ColActionName});
            this.treeGridView_actions.ContextMenuStrip = this.nContextMenu_actions;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.treeGridView_actions.DefaultCellStyle = dataGridViewCellStyle10;
            this.treeGridView_actions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView_actions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.treeGridView_actions.EnableHeadersVisualStyles = false;
            this.treeGridView_actions.GridColor = System.Drawing.Color.Black;
            this.treeGridView_actions.Location = new System.Drawing.Point(0, 32);
            this.treeGridView_actions.Name = "treeGridView_actions";
            this.treeGridView_actions.OnDrag = false;
            this.treeGridView_actions.ReadOnly = true;
            this.treeGridView_actions.RowHeadersVisible = false;
            this.treeGridView_actions.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.treeGridView_actions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView_actions.ShowFormHint = false;
            this.treeGridView_actions.Size = new System.Drawing.Size(253, 219);
            this.treeGridView_actions.TabIndex = 5;
            this.treeGridView_actions.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_actions_CellClick);
            this.treeGridView_actions.SelectionChanged += new System.EventHandler(this.treeGridView_actions_SelectionChanged);
            this.treeGridView_actions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeGridView_actions_KeyDown);
            this.treeGridView_actions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeGridView_actions_MouseDown);
            this.treeGridView_actions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeGridView_actions_MouseUp);
            // 
            // ColId
            // 
            this.ColId.HeaderText = "Index";
            this.ColId.Name = "ColId";
            this.ColId.ReadOnly = true;
            this.ColId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColId.Visible = false;
            // 
            // ColActionName
            // 
            this.ColActionName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColActionName.HeaderText = "Name";
            this.ColActionName.Name = "ColActionName";
            this.ColActionName.ReadOnly = true;
            this.ColActionName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColActionName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // nContextMenu_actions
            // 
            this.nContextMenu_actions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSelectedActionnToolStripMenuItem});
            this.nContextMenu_actions.Name = "nContextMenu1";
            this.nContextMenu_actions.Size = new System.Drawing.Size(154, 26);
            // 
            // deleteSelectedActionnToolStripMenuItem
            // 
            this.deleteSelectedActionnToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.deleteSelectedActionnToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.deleteSelectedActionnToolStripMenuItem.BorderAngle = 110F;
            this.deleteSelectedActionnToolStripMenuItem.Name = "deleteSelectedActionnToolStripMenuItem";
            this.deleteSelectedActionnToolStripMenuItem.OffAngle = 110F;
            this.deleteSelectedActionnToolStripMenuItem.OffAngleFont = 90F;
            this.deleteSelectedActionnToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.deleteSelectedActionnToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.deleteSelectedActionnToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.deleteSelectedActionnToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.deleteSelectedActionnToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.deleteSelectedActionnToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.deleteSelectedActionnToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.deleteSelectedActionnToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.deleteSelectedActionnToolStripMenuItem.OnAngle = 110F;
            this.deleteSelectedActionnToolStripMenuItem.OnAngleFont = 90F;
            this.deleteSelectedActionnToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.deleteSelectedActionnToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.deleteSelectedActionnToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.deleteSelectedActionnToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat30.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat30.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat30.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat30.Trimming = System.Drawing.StringTrimming.Character;
            this.deleteSelectedActionnToolStripMenuItem.SF = stringFormat30;
            this.deleteSelectedActionnToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.deleteSelectedActionnToolStripMenuItem.StaryImagePositionX = 5;
            this.deleteSelectedActionnToolStripMenuItem.StaryShutCatPositionX = 120;
            this.deleteSelectedActionnToolStripMenuItem.StaryTextPositionX = 25;
            this.deleteSelectedActionnToolStripMenuItem.Text = "Delete selected";
            this.deleteSelectedActionnToolStripMenuItem.TextOff = "Delete selected";
            this.deleteSelectedActionnToolStripMenuItem.TextOn = "Delete selected";
            this.deleteSelectedActionnToolStripMenuItem.Click += new System.EventHandler(this.deleteSelectedActionnToolStripMenuItem_Click);
            // 
            // panel_controls
            // 
            this.panel_controls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_controls.Location = new System.Drawing.Point(0, 32);
            this.panel_controls.Name = "panel_controls";
            this.panel_controls.Size = new System.Drawing.Size(513, 219);
            this.panel_controls.TabIndex = 1;
            // 
            // panel_actionParameters
            // 
            this.panel_actionParameters.Controls.Add(this.label_actionParameters);
            this.panel_actionParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_actionParameters.Location = new System.Drawing.Point(0, 0);
            this.panel_actionParameters.Name = "panel_actionParameters";
            this.panel_actionParameters.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.panel_actionParameters.Size = new System.Drawing.Size(513, 32);
            this.panel_actionParameters.TabIndex = 0;
            // 
            // label_actionParameters
            // 
            this.label_actionParameters.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_actionParameters.ForeColor = System.Drawing.Color.White;
            this.label_actionParameters.Location = new System.Drawing.Point(5, 5);
            this.label_actionParameters.Name = "label_actionParameters";
            this.label_actionParameters.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.label_actionParameters.Size = new System.Drawing.Size(110, 27);
            this.label_actionParameters.TabIndex = 0;
            this.label_actionParameters.Text = "Action parameters";
            this.label_actionParameters.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // treeGridView_inputBlocks
            // 
            this.treeGridView_inputBlocks.AllowAllNodesSelection = false;
            this.treeGridView_inputBlocks.AllowSelectObjectInApp = true;
            this.treeGridView_inputBlocks.AllowUserToAddRows = false;
            this.treeGridView_inputBlocks.AllowUserToDeleteRows = false;
            this.treeGridView_inputBlocks.AllowUserToResizeColumns = false;
            this.treeGridView_inputBlocks.AllowUserToResizeRows = false;
            this.treeGridView_inputBlocks.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.treeGridView_inputBlocks.BorderStyleChild = null;
            this.treeGridView_inputBlocks.BorderStyleRoot = null;
            this.treeGridView_inputBlocks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridView_inputBlocks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.treeGridView_inputBlocks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView_inputBlocks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnId,
            this.ColumnName,
            this.ColumnDescription,
            this.Schedules,
            this.Timers});
            this.treeGridView_inputBlocks.ContextMenuStrip = this.nContextMenu_inputs;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.treeGridView_inputBlocks.DefaultCellStyle = dataGridViewCellStyle12;
            this.treeGridView_inputBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView_inputBlocks.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.treeGridView_inputBlocks.EnableHeadersVisualStyles = false;
            this.treeGridView_inputBlocks.GridColor = System.Drawing.Color.Black;
            this.treeGridView_inputBlocks.Location = new System.Drawing.Point(0, 32);
            this.treeGridView_inputBlocks.Name = "treeGridView_inputBlocks";
            this.treeGridView_inputBlocks.OnDrag = false;
            this.treeGridView_inputBlocks.RowHeadersVisible = false;
            this.treeGridView_inputBlocks.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.treeGridView_inputBlocks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView_inputBlocks.ShowFormHint = false;
            this.treeGridView_inputBlocks.Size = new System.Drawing.Size(982, 150);
            this.treeGridView_inputBlocks.TabIndex = 3;
            this.treeGridView_inputBlocks.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_inputBlocks_CellEndEdit);
            this.treeGridView_inputBlocks.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.treeGridView_inputBlocks_CellMouseClick);
            this.treeGridView_inputBlocks.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_inputBlocks_CellValueChanged);
            this.treeGridView_inputBlocks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeGridView_inputBlocks_KeyDown);
            // 
            // ColumnId
            // 
            this.ColumnId.HeaderText = "Index";
            this.ColumnId.Name = "ColumnId";
            this.ColumnId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnId.Visible = false;
            // 
            // ColumnName
            // 
            this.ColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnName.Width = 300;
            // 
            // ColumnDescription
            // 
            this.ColumnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDescription.HeaderText = "Description";
            this.ColumnDescription.Name = "ColumnDescription";
            this.ColumnDescription.ReadOnly = true;
            this.ColumnDescription.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Schedules
            // 
            this.Schedules.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Schedules.DisplayStyleForCurrentCellOnly = true;
            this.Schedules.FillWeight = 150F;
            this.Schedules.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Schedules.HeaderText = "Schedules";
            this.Schedules.Name = "Schedules";
            this.Schedules.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Schedules.Width = 150;
            // 
            // Timers
            // 
            this.Timers.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Timers.DisplayStyleForCurrentCellOnly = true;
            this.Timers.FillWeight = 150F;
            this.Timers.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Timers.HeaderText = "Timers";
            this.Timers.Name = "Timers";
            this.Timers.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Timers.Width = 150;
            // 
            // nContextMenu_inputs
            // 
            this.nContextMenu_inputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableInputnToolStripMenuItem,
            this.disableInputnToolStripMenuItem,
            this.nToolStripSeparator3,
            this.cloneScenarioToolStripMenuItem,
            this.clearListToolStripMenuItem,
            this.changeNameToolStripMenuItem,
            this.nToolStripSeparator4,
            this.enableAllScenariosnToolStripMenuItem,
            this.disableAllScenariosnToolStripMenuItem,
            this.disableSelectedScenariosnToolStripMenuItem});
            this.nContextMenu_inputs.Name = "nContextMenu1";
            this.nContextMenu_inputs.Size = new System.Drawing.Size(211, 192);
            // 
            // enableInputnToolStripMenuItem
            // 
            this.enableInputnToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.enableInputnToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.enableInputnToolStripMenuItem.BorderAngle = 110F;
            this.enableInputnToolStripMenuItem.Enabled = false;
            this.enableInputnToolStripMenuItem.Name = "enableInputnToolStripMenuItem";
            this.enableInputnToolStripMenuItem.OffAngle = 110F;
            this.enableInputnToolStripMenuItem.OffAngleFont = 90F;
            this.enableInputnToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.enableInputnToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.enableInputnToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.enableInputnToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.enableInputnToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.enableInputnToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.enableInputnToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.enableInputnToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.enableInputnToolStripMenuItem.OnAngle = 110F;
            this.enableInputnToolStripMenuItem.OnAngleFont = 90F;
            this.enableInputnToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.enableInputnToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.enableInputnToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.enableInputnToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat31.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat31.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat31.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat31.Trimming = System.Drawing.StringTrimming.Character;
            this.enableInputnToolStripMenuItem.SF = stringFormat31;
            this.enableInputnToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.enableInputnToolStripMenuItem.StaryImagePositionX = 5;
            this.enableInputnToolStripMenuItem.StaryShutCatPositionX = 120;
            this.enableInputnToolStripMenuItem.StaryTextPositionX = 25;
            this.enableInputnToolStripMenuItem.Text = "Enable input";
            this.enableInputnToolStripMenuItem.TextOff = "Enable input";
            this.enableInputnToolStripMenuItem.TextOn = "Enable input";
            this.enableInputnToolStripMenuItem.Click += new System.EventHandler(this.enableInputnToolStripMenuItem_Click);
            // 
            // disableInputnToolStripMenuItem
            // 
            this.disableInputnToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.disableInputnToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.disableInputnToolStripMenuItem.BorderAngle = 110F;
            this.disableInputnToolStripMenuItem.Enabled = false;
            this.disableInputnToolStripMenuItem.Name = "disableInputnToolStripMenuItem";
            this.disableInputnToolStripMenuItem.OffAngle = 110F;
            this.disableInputnToolStripMenuItem.OffAngleFont = 90F;
            this.disableInputnToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.disableInputnToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.disableInputnToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.disableInputnToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.disableInputnToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.disableInputnToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.disableInputnToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.disableInputnToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.disableInputnToolStripMenuItem.OnAngle = 110F;
            this.disableInputnToolStripMenuItem.OnAngleFont = 90F;
            this.disableInputnToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.disableInputnToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.disableInputnToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.disableInputnToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat32.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat32.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat32.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat32.Trimming = System.Drawing.StringTrimming.Character;
            this.disableInputnToolStripMenuItem.SF = stringFormat32;
            this.disableInputnToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.disableInputnToolStripMenuItem.StaryImagePositionX = 5;
            this.disableInputnToolStripMenuItem.StaryShutCatPositionX = 120;
            this.disableInputnToolStripMenuItem.StaryTextPositionX = 25;
            this.disableInputnToolStripMenuItem.Text = "Disable input";
            this.disableInputnToolStripMenuItem.TextOff = "Disable input";
            this.disableInputnToolStripMenuItem.TextOn = "Disable input";
            this.disableInputnToolStripMenuItem.Click += new System.EventHandler(this.disableInputnToolStripMenuItem_Click);
            // 
            // nToolStripSeparator3
            // 
            this.nToolStripSeparator3.BackColor = System.Drawing.Color.Black;
            this.nToolStripSeparator3.ForeColor = System.Drawing.Color.White;
            this.nToolStripSeparator3.Name = "nToolStripSeparator3";
            this.nToolStripSeparator3.Size = new System.Drawing.Size(207, 6);
            // 
            // cloneScenarioToolStripMenuItem
            // 
            this.cloneScenarioToolStripMenuItem.Name = "cloneScenarioToolStripMenuItem";
            this.cloneScenarioToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.cloneScenarioToolStripMenuItem.Text = "Clone scenario";
            this.cloneScenarioToolStripMenuItem.Visible = false;
            this.cloneScenarioToolStripMenuItem.Click += new System.EventHandler(this.cloneScenarioToolStripMenuItem_Click);
            // 
            // clearListToolStripMenuItem
            // 
            this.clearListToolStripMenuItem.Name = "clearListToolStripMenuItem";
            this.clearListToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.clearListToolStripMenuItem.Text = "Clear scenarios list";
            this.clearListToolStripMenuItem.Visible = false;
            this.clearListToolStripMenuItem.Click += new System.EventHandler(this.clearListToolStripMenuItem_Click);
            // 
            // changeNameToolStripMenuItem
            // 
            this.changeNameToolStripMenuItem.Name = "changeNameToolStripMenuItem";
            this.changeNameToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.changeNameToolStripMenuItem.Text = "Change name";
            this.changeNameToolStripMenuItem.Click += new System.EventHandler(this.changeNameToolStripMenuItem_Click);
            // 
            // nToolStripSeparator4
            // 
            this.nToolStripSeparator4.BackColor = System.Drawing.Color.Black;
            this.nToolStripSeparator4.ForeColor = System.Drawing.Color.White;
            this.nToolStripSeparator4.Name = "nToolStripSeparator4";
            this.nToolStripSeparator4.Size = new System.Drawing.Size(207, 6);
            // 
            // enableAllScenariosnToolStripMenuItem
            // 
            this.enableAllScenariosnToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.enableAllScenariosnToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.enableAllScenariosnToolStripMenuItem.BorderAngle = 110F;
            this.enableAllScenariosnToolStripMenuItem.Name = "enableAllScenariosnToolStripMenuItem";
            this.enableAllScenariosnToolStripMenuItem.OffAngle = 110F;
            this.enableAllScenariosnToolStripMenuItem.OffAngleFont = 90F;
            this.enableAllScenariosnToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.enableAllScenariosnToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.enableAllScenariosnToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.enableAllScenariosnToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.enableAllScenariosnToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.enableAllScenariosnToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.enableAllScenariosnToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.enableAllScenariosnToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.enableAllScenariosnToolStripMenuItem.OnAngle = 110F;
            this.enableAllScenariosnToolStripMenuItem.OnAngleFont = 90F;
            this.enableAllScenariosnToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.enableAllScenariosnToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.enableAllScenariosnToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.enableAllScenariosnToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat33.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat33.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat33.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat33.Trimming = System.Drawing.StringTrimming.Character;
            this.enableAllScenariosnToolStripMenuItem.SF = stringFormat33;
            this.enableAllScenariosnToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.enableAllScenariosnToolStripMenuItem.StaryImagePositionX = 5;
            this.enableAllScenariosnToolStripMenuItem.StaryShutCatPositionX = 120;
            this.enableAllScenariosnToolStripMenuItem.StaryTextPositionX = 25;
            this.enableAllScenariosnToolStripMenuItem.Text = "Enable all scenarios";
            this.enableAllScenariosnToolStripMenuItem.TextOff = "Enable all scenarios";
            this.enableAllScenariosnToolStripMenuItem.TextOn = "Enable all scenarios";
            this.enableAllScenariosnToolStripMenuItem.Click += new System.EventHandler(this.enableAllScenariosnToolStripMenuItem_Click);
            // 
            // disableAllScenariosnToolStripMenuItem
            // 
            this.disableAllScenariosnToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.disableAllScenariosnToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.disableAllScenariosnToolStripMenuItem.BorderAngle = 110F;
            this.disableAllScenariosnToolStripMenuItem.Name = "disableAllScenariosnToolStripMenuItem";
            this.disableAllScenariosnToolStripMenuItem.OffAngle = 110F;
            this.disableAllScenariosnToolStripMenuItem.OffAngleFont = 90F;
            this.disableAllScenariosnToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.disableAllScenariosnToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.disableAllScenariosnToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.disableAllScenariosnToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.disableAllScenariosnToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.disableAllScenariosnToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.disableAllScenariosnToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.disableAllScenariosnToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.disableAllScenariosnToolStripMenuItem.OnAngle = 110F;
            this.disableAllScenariosnToolStripMenuItem.OnAngleFont = 90F;
            this.disableAllScenariosnToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.disableAllScenariosnToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.disableAllScenariosnToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.disableAllScenariosnToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat34.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat34.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat34.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat34.Trimming = System.Drawing.StringTrimming.Character;
            this.disableAllScenariosnToolStripMenuItem.SF = stringFormat34;
            this.disableAllScenariosnToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.disableAllScenariosnToolStripMenuItem.StaryImagePositionX = 5;
            this.disableAllScenariosnToolStripMenuItem.StaryShutCatPositionX = 120;
            this.disableAllScenariosnToolStripMenuItem.StaryTextPositionX = 25;
            this.disableAllScenariosnToolStripMenuItem.Text = "Disable all scenarios";
            this.disableAllScenariosnToolStripMenuItem.TextOff = "Disable all scenarios";
            this.disableAllScenariosnToolStripMenuItem.TextOn = "Disable all scenarios";
            this.disableAllScenariosnToolStripMenuItem.Click += new System.EventHandler(this.disableAllScenariosnToolStripMenuItem_Click);
            // 
            // disableSelectedScenariosnToolStripMenuItem
            // 
            this.disableSelectedScenariosnToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.disableSelectedScenariosnToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.disableSelectedScenariosnToolStripMenuItem.BorderAngle = 110F;
            this.disableSelectedScenariosnToolStripMenuItem.Name = "disableSelectedScenariosnToolStripMenuItem";
            this.disableSelectedScenariosnToolStripMenuItem.OffAngle = 110F;
            this.disableSelectedScenariosnToolStripMenuItem.OffAngleFont = 90F;
            this.disableSelectedScenariosnToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.disableSelectedScenariosnToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.disableSelectedScenariosnToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.disableSelectedScenariosnToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.disableSelectedScenariosnToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.disableSelectedScenariosnToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.disableSelectedScenariosnToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.disableSelectedScenariosnToolStripMenuItem.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.disableSelectedScenariosnToolStripMenuItem.OnAngle = 110F;
            this.disableSelectedScenariosnToolStripMenuItem.OnAngleFont = 90F;
            this.disableSelectedScenariosnToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.disableSelectedScenariosnToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.disableSelectedScenariosnToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.disableSelectedScenariosnToolStripMenuItem.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat35.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat35.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat35.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat35.Trimming = System.Drawing.StringTrimming.Character;
            this.disableSelectedScenariosnToolStripMenuItem.SF = stringFormat35;
            this.disableSelectedScenariosnToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.disableSelectedScenariosnToolStripMenuItem.StaryImagePositionX = 5;
            this.disableSelectedScenariosnToolStripMenuItem.StaryShutCatPositionX = 120;
            this.disableSelectedScenariosnToolStripMenuItem.StaryTextPositionX = 25;
            this.disableSelectedScenariosnToolStripMenuItem.Text = "Disable selected scenarios";
            this.disableSelectedScenariosnToolStripMenuItem.TextOff = "Disable selected scenarios";
            this.disableSelectedScenariosnToolStripMenuItem.TextOn = "Disable selected scenarios";
            this.disableSelectedScenariosnToolStripMenuItem.Click += new System.EventHandler(this.disableSelectedScenariosnToolStripMenuItem_Click);
            // 
            // panel_addRemoveInputsButton
            // 
            this.panel_addRemoveInputsButton.Controls.Add(this.btnSupervisor);
            this.panel_addRemoveInputsButton.Controls.Add(this.btnPeriod);
            this.panel_addRemoveInputsButton.Controls.Add(this.ctrlNPicture_CounterEditor);
            this.panel_addRemoveInputsButton.Controls.Add(this.ctrlNPictureTimer);
            this.panel_addRemoveInputsButton.Controls.Add(this.ctrlNPictureScheduleEditor);
            this.panel_addRemoveInputsButton.Controls.Add(this.label_inputListName);
            this.panel_addRemoveInputsButton.Controls.Add(this.ctrlNPicture_removeInputBlock);
            this.panel_addRemoveInputsButton.Controls.Add(this.label1);
            this.panel_addRemoveInputsButton.Controls.Add(this.ctrlNPicture_addInputBlock);
            this.panel_addRemoveInputsButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_addRemoveInputsButton.Location = new System.Drawing.Point(0, 0);
            this.panel_addRemoveInputsButton.Name = "panel_addRemoveInputsButton";
            this.panel_addRemoveInputsButton.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.panel_addRemoveInputsButton.Size = new System.Drawing.Size(982, 32);
            this.panel_addRemoveInputsButton.TabIndex = 0;
            // 
            // btnSupervisor
            // 
            this.btnSupervisor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSupervisor.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.btnSupervisor.HideText = false;
            this.btnSupervisor.Location = new System.Drawing.Point(471, 5);
            this.btnSupervisor.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnSupervisor.Name = "btnSupervisor";
            this.btnSupervisor.Size = new System.Drawing.Size(100, 22);
            this.btnSupervisor.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.btnSupervisor.TabIndex = 10;
            this.btnSupervisor.Text = "Supervisor";
            this.btnSupervisor.ToolTipString = "";
            this.btnSupervisor.Click += new System.EventHandler(this.btnSupervisor_Click);
            // 
            // btnPeriod
            // 
            this.btnPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPeriod.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.btnPeriod.HideText = false;
            this.btnPeriod.Location = new System.Drawing.Point(406, 5);
            this.btnPeriod.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnPeriod.Name = "btnPeriod";
            this.btnPeriod.Size = new System.Drawing.Size(50, 22);
            this.btnPeriod.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.btnPeriod.TabIndex = 9;
            this.btnPeriod.Text = "[s]";
            this.btnPeriod.ToolTipString = "";
            this.btnPeriod.Click += new System.EventHandler(this.btnPeriod_Click);
            // 
            // ctrlNPicture_CounterEditor
            // 
            this.ctrlNPicture_CounterEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlNPicture_CounterEditor.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_CounterEditor.HideText = false;
            this.ctrlNPicture_CounterEditor.Location = new System.Drawing.Point(580, 5);
            this.ctrlNPicture_CounterEditor.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.ctrlNPicture_CounterEditor.Name = "ctrlNPicture_CounterEditor";
            this.ctrlNPicture_CounterEditor.Size = new System.Drawing.Size(125, 22);
            this.ctrlNPicture_CounterEditor.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.ctrlNPicture_CounterEditor.TabIndex = 8;
            this.ctrlNPicture_CounterEditor.Text = "Counters";
            this.ctrlNPicture_CounterEditor.ToolTipString = "";
            this.ctrlNPicture_CounterEditor.Click += new System.EventHandler(this.ctrlNPicture_CounterEditor_Click);
            // 
            // ctrlNPictureTimer
            // 
            this.ctrlNPictureTimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlNPictureTimer.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureTimer.HideText = false;
            this.ctrlNPictureTimer.Location = new System.Drawing.Point(850, 5);
            this.ctrlNPictureTimer.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.ctrlNPictureTimer.Name = "ctrlNPictureTimer";
            this.ctrlNPictureTimer.Size = new System.Drawing.Size(125, 22);
            this.ctrlNPictureTimer.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.ctrlNPictureTimer.TabIndex = 7;
            this.ctrlNPictureTimer.Text = "Timers editor";
            this.ctrlNPictureTimer.ToolTipString = "";
            this.ctrlNPictureTimer.Click += new System.EventHandler(this.ctrlNPictureTimer_Click);
            // 
            // ctrlNPictureScheduleEditor
            // 
            this.ctrlNPictureScheduleEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlNPictureScheduleEditor.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureScheduleEditor.HideText = false;
            this.ctrlNPictureScheduleEditor.Location = new System.Drawing.Point(715, 5);
            this.ctrlNPictureScheduleEditor.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.ctrlNPictureScheduleEditor.Name = "ctrlNPictureScheduleEditor";
            this.ctrlNPictureScheduleEditor.Size = new System.Drawing.Size(125, 22);
            this.ctrlNPictureScheduleEditor.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.ctrlNPictureScheduleEditor.TabIndex = 6;
            this.ctrlNPictureScheduleEditor.Text = "Schedule editor";
            this.ctrlNPictureScheduleEditor.ToolTipString = "";
            this.ctrlNPictureScheduleEditor.Click += new System.EventHandler(this.ctrlNPictureScheduleEditor_Click);
            // 
            // label_inputListName
            // 
            this.label_inputListName.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_inputListName.Location = new System.Drawing.Point(86, 5);
            this.label_inputListName.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.label_inputListName.Name = "label_inputListName";
            this.label_inputListName.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label_inputListName.Size = new System.Drawing.Size(110, 27);
            this.label_inputListName.TabIndex = 5;
            this.label_inputListName.Text = "Events list";
            this.label_inputListName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ctrlNPicture_removeInputBlock
            // 
            this.ctrlNPicture_removeInputBlock.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_removeInputBlock.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlNPicture_removeInputBlock.HideText = false;
            this.ctrlNPicture_removeInputBlock.Location = new System.Drawing.Point(59, 5);
            this.ctrlNPicture_removeInputBlock.Name = "ctrlNPicture_removeInputBlock";
            this.ctrlNPicture_removeInputBlock.Size = new System.Drawing.Size(27, 22);
            this.ctrlNPicture_removeInputBlock.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.ctrlNPicture_removeInputBlock.TabIndex = 1;
            this.ctrlNPicture_removeInputBlock.Text = "-";
            this.ctrlNPicture_removeInputBlock.ToolTipString = "";
            this.ctrlNPicture_removeInputBlock.Click += new System.EventHandler(this.ctrlNPicture_removeInputBlock_Click);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(32, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 27);
            this.label1.TabIndex = 3;
            // 
            // ctrlNPicture_addInputBlock
            // 
            this.ctrlNPicture_addInputBlock.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_addInputBlock.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlNPicture_addInputBlock.HideText = false;
            this.ctrlNPicture_addInputBlock.Location = new System.Drawing.Point(5, 5);
            this.ctrlNPicture_addInputBlock.Name = "ctrlNPicture_addInputBlock";
            this.ctrlNPicture_addInputBlock.Size = new System.Drawing.Size(27, 22);
            this.ctrlNPicture_addInputBlock.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.ctrlNPicture_addInputBlock.TabIndex = 0;
            this.ctrlNPicture_addInputBlock.Text = "+";
            this.ctrlNPicture_addInputBlock.ToolTipString = "";
            this.ctrlNPicture_addInputBlock.Click += new System.EventHandler(this.ctrlNPicture_addInputBlock_Click);
            // 
            // okCanceSave1
            // 
            this.okCanceSave1.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.okCanceSave1.CancelStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.okCanceSave1.CancelVisable = false;
            this.okCanceSave1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCanceSave1.Location = new System.Drawing.Point(0, 437);
            this.okCanceSave1.MinimumSize = new System.Drawing.Size(216, 28);
            this.okCanceSave1.Name = "okCanceSave1";
            this.okCanceSave1.OkStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.okCanceSave1.OkVisable = true;
            this.okCanceSave1.SaveStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.On;
            this.okCanceSave1.SaveVisable = true;
            this.okCanceSave1.ShowLineOnTheTop = false;
            this.okCanceSave1.Size = new System.Drawing.Size(982, 28);
            this.okCanceSave1.TabIndex = 1;
            // 
            // splitCont_main
            // 
            this.splitCont_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCont_main.Location = new System.Drawing.Point(0, 0);
            this.splitCont_main.Name = "splitCont_main";
            this.splitCont_main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitCont_main.Panel1
            // 
            this.splitCont_main.Panel1.Controls.Add(this.treeGridView_inputBlocks);
            this.splitCont_main.Panel1.Controls.Add(this.panel_addRemoveInputsButton);
            this.splitCont_main.Panel1MinSize = 150;
            // 
            // splitCont_main.Panel2
            // 
            this.splitCont_main.Panel2.Controls.Add(this.splitCont_IO);
            this.splitCont_main.Panel2.ForeColor = System.Drawing.Color.Black;
            this.splitCont_main.Panel2MinSize = 250;
            this.splitCont_main.Size = new System.Drawing.Size(982, 437);
            this.splitCont_main.SplitterDistance = 182;
            this.splitCont_main.TabIndex = 3;
            // 
            // CtrlInputOutput
            // 
            this.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.Controls.Add(this.splitCont_main);
            this.Controls.Add(this.okCanceSave1);
            this.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.Name = "CtrlInputOutput";
            this.Size = new System.Drawing.Size(982, 465);
            this.panel_outputTop.ResumeLayout(false);
            this.splitCont_IO.Panel1.ResumeLayout(false);
            this.splitCont_IO.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCont_IO)).EndInit();
            this.splitCont_IO.ResumeLayout(false);
            this.splitCont_bottom.Panel1.ResumeLayout(false);
            this.splitCont_bottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCont_bottom)).EndInit();
            this.splitCont_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_signals)).EndInit();
            this.nContextMenu1.ResumeLayout(false);
            this.panel_inputTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_actions)).EndInit();
            this.nContextMenu_actions.ResumeLayout(false);
            this.panel_actionParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_inputBlocks)).EndInit();
            this.nContextMenu_inputs.ResumeLayout(false);
            this.panel_addRemoveInputsButton.ResumeLayout(false);
            this.splitCont_main.Panel1.ResumeLayout(false);
            this.splitCont_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCont_main)).EndInit();
            this.splitCont_main.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
