using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls.Menu;

namespace Quasaren.Forms.FenvaZa.Controls.IO
{
    partial class CtrlDevices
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
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.nContextMenu = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.collapseAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.expandAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.tLP_01 = new System.Windows.Forms.TableLayoutPanel();
            this.treeGridView_devices = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.gbConnectDisconnect = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.rbConnect = new System.Windows.Forms.RadioButton();
            this.rbDisconnect = new System.Windows.Forms.RadioButton();
            this.colCheckBox = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridViewCheckBoxColumn();
            this.colName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.colDescription = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            this.nContextMenu.SuspendLayout();
            this.tLP_01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).BeginInit();
            this.gbConnectDisconnect.SuspendLayout();
            this.SuspendLayout();
            // 
            // nContextMenu
            // 
            this.nContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.collapseAllToolStripMenuItem,
            this.expandAllToolStripMenuItem});
            this.nContextMenu.Name = "nContextMenu1";
            this.nContextMenu.Size = new System.Drawing.Size(135, 48);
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
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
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
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.expandAllToolStripMenuItem.StaryImagePositionX = 5;
            this.expandAllToolStripMenuItem.StaryShutCatPositionX = 120;
            this.expandAllToolStripMenuItem.StaryTextPositionX = 25;
            this.expandAllToolStripMenuItem.Text = "Expand all";
            this.expandAllToolStripMenuItem.TextOff = "Expand all";
            this.expandAllToolStripMenuItem.TextOn = "Expand all";
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // tLP_01
            // 
            this.tLP_01.ColumnCount = 1;
            this.tLP_01.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLP_01.Controls.Add(this.treeGridView_devices, 0, 0);
            this.tLP_01.Controls.Add(this.gbConnectDisconnect, 0, 1);
            this.tLP_01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLP_01.Location = new System.Drawing.Point(0, 0);
            this.tLP_01.Name = "tLP_01";
            this.tLP_01.RowCount = 2;
            this.tLP_01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLP_01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tLP_01.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLP_01.Size = new System.Drawing.Size(500, 400);
            this.tLP_01.TabIndex = 12;
            // 
            // treeGridView_devices
            // 
            this.treeGridView_devices.AllowAllNodesSelection = false;
            this.treeGridView_devices.AllowSelectObjectInApp = true;
            this.treeGridView_devices.AllowUserToAddRows = false;
            this.treeGridView_devices.AllowUserToDeleteRows = false;
            this.treeGridView_devices.AllowUserToResizeRows = false;
            this.treeGridView_devices.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.treeGridView_devices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeGridView_devices.BorderStyleChild = null;
            this.treeGridView_devices.BorderStyleRoot = null;
            this.treeGridView_devices.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridView_devices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.treeGridView_devices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckBox,
            this.colName,
            this.colDescription});
            this.treeGridView_devices.ContextMenuStrip = this.nContextMenu;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.treeGridView_devices.DefaultCellStyle = dataGridViewCellStyle2;
            this.treeGridView_devices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView_devices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.treeGridView_devices.EnableHeadersVisualStyles = false;
            this.treeGridView_devices.GridColor = System.Drawing.Color.Black;
            this.treeGridView_devices.Location = new System.Drawing.Point(3, 3);
            this.treeGridView_devices.Name = "treeGridView_devices";
            this.treeGridView_devices.OnDrag = false;
            this.treeGridView_devices.ReadOnly = true;
            this.treeGridView_devices.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.treeGridView_devices.RowHeadersVisible = false;
            this.treeGridView_devices.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.treeGridView_devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView_devices.ShowFormHint = false;
            this.treeGridView_devices.Size = new System.Drawing.Size(494, 344);
            this.treeGridView_devices.TabIndex = 11;
            this.treeGridView_devices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_devices_CellContentClick);
            // 
            // gbConnectDisconnect
            // 
            this.gbConnectDisconnect.Controls.Add(this.rbDisconnect);
            this.gbConnectDisconnect.Controls.Add(this.rbConnect);
            this.gbConnectDisconnect.ForeColor = System.Drawing.Color.Transparent;
            this.gbConnectDisconnect.Location = new System.Drawing.Point(3, 353);
            this.gbConnectDisconnect.Name = "gbConnectDisconnect";
            this.gbConnectDisconnect.Size = new System.Drawing.Size(197, 44);
            this.gbConnectDisconnect.TabIndex = 12;
            this.gbConnectDisconnect.TabStop = false;
            // 
            // rbConnect
            // 
            this.rbConnect.AutoSize = true;
            this.rbConnect.Location = new System.Drawing.Point(6, 11);
            this.rbConnect.Name = "rbConnect";
            this.rbConnect.Size = new System.Drawing.Size(65, 17);
            this.rbConnect.TabIndex = 0;
            this.rbConnect.TabStop = true;
            this.rbConnect.Text = "Connect";
            this.rbConnect.UseVisualStyleBackColor = true;
            this.rbConnect.Click += new System.EventHandler(this.rbConnect_Click);
            // 
            // rbDisconnect
            // 
            this.rbDisconnect.AutoSize = true;
            this.rbDisconnect.Location = new System.Drawing.Point(99, 11);
            this.rbDisconnect.Name = "rbDisconnect";
            this.rbDisconnect.Size = new System.Drawing.Size(77, 17);
            this.rbDisconnect.TabIndex = 1;
            this.rbDisconnect.TabStop = true;
            this.rbDisconnect.Text = "Disconnect";
            this.rbDisconnect.UseVisualStyleBackColor = true;
            this.rbDisconnect.Click += new System.EventHandler(this.rbDisconnect_Click);
            // 
            // colCheckBox
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = false;
            this.colCheckBox.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCheckBox.HeaderText = "";
            this.colCheckBox.IndeterminateValue = true;
            this.colCheckBox.Name = "colCheckBox";
            this.colCheckBox.ReadOnly = true;
            this.colCheckBox.ThreeState = true;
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
            this.colDescription.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDescription.Visible = false;
            // 
            // CtrlDevices
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.tLP_01);
            this.Name = "CtrlDevices";
            this.Size = new System.Drawing.Size(500, 400);
            this.nContextMenu.ResumeLayout(false);
            this.tLP_01.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView_devices)).EndInit();
            this.gbConnectDisconnect.ResumeLayout(false);
            this.gbConnectDisconnect.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        protected System.Windows.Forms.TableLayoutPanel tLP_01;
        protected TreeGridView treeGridView_devices;
        private NContextMenu nContextMenu;
        private NToolStripMenuItem expandAllToolStripMenuItem;
        private NToolStripMenuItem collapseAllToolStripMenuItem;
        private NGroupBox gbConnectDisconnect;
        private System.Windows.Forms.RadioButton rbDisconnect;
        private System.Windows.Forms.RadioButton rbConnect;

        private TreeGridViewCheckBoxColumn colCheckBox;
        private TreeGridColumn colName;
        private TreeGridTextBoxColumn colDescription;
    }
}
