namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls
{
    partial class CtrlAddSignals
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            this.treeGridView1 = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.colIndex = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridImagesColumn();
            this.colName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.colDescription = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            this.nContextMenu1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.collapseAllnToolStripMenuItem1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.expandAllnToolStripMenuItem1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripSeparator1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator();
            this.selectAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.deselectAllToolStripMenuItem = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_addSingleElement = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).BeginInit();
            this.nContextMenu1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeGridView1
            // 
            this.treeGridView1.AllowAllNodesSelection = true;
            this.treeGridView1.AllowUserToAddRows = false;
            this.treeGridView1.AllowUserToDeleteRows = false;
            this.treeGridView1.AllowUserToResizeColumns = false;
            this.treeGridView1.AllowUserToResizeRows = false;
            this.treeGridView1.BackgroundColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            this.treeGridView1.BorderStyleChild = null;
            this.treeGridView1.BorderStyleRoot = null;
            this.treeGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.treeGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.treeGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView1.ColumnHeadersVisible = false;
            this.treeGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colDescription});
            this.treeGridView1.ContextMenuStrip = this.nContextMenu1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            dataGridViewCellStyle2.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
            dataGridViewCellStyle2.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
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
            this.treeGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.treeGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView1.ShowFormHint = false;
            this.treeGridView1.Size = new System.Drawing.Size(316, 395);
            this.treeGridView1.TabIndex = 0;
            this.treeGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView1_CellContentClick);
            this.treeGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView1_CellDoubleClick);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "Index";
            this.colIndex.Name = "colIndex";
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
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDescription
            // 
            this.colDescription.HeaderText = "Descritpion";
            this.colDescription.MinimumWidth = 50;
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            this.colDescription.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDescription.Visible = false;
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.collapseAllnToolStripMenuItem1,
            this.expandAllnToolStripMenuItem1,
            this.nToolStripSeparator1,
            this.selectAllToolStripMenuItem,
            this.deselectAllToolStripMenuItem});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(153, 120);
            // 
            // collapseAllnToolStripMenuItem1
            // 
            this.collapseAllnToolStripMenuItem1.Border1 = System.Drawing.Color.Black;
            this.collapseAllnToolStripMenuItem1.Border2 = System.Drawing.Color.White;
            this.collapseAllnToolStripMenuItem1.BorderAngle = 110F;
            this.collapseAllnToolStripMenuItem1.Name = "collapseAllnToolStripMenuItem1";
            this.collapseAllnToolStripMenuItem1.OffAngle = 110F;
            this.collapseAllnToolStripMenuItem1.OffAngleFont = 90F;
            this.collapseAllnToolStripMenuItem1.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.collapseAllnToolStripMenuItem1.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.collapseAllnToolStripMenuItem1.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.collapseAllnToolStripMenuItem1.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.collapseAllnToolStripMenuItem1.OffFirstColor = System.Drawing.Color.Black;
            this.collapseAllnToolStripMenuItem1.OffFirstColorFont = System.Drawing.Color.Gray;
            this.collapseAllnToolStripMenuItem1.OffSecondColor = System.Drawing.Color.Black;
            this.collapseAllnToolStripMenuItem1.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.collapseAllnToolStripMenuItem1.OnAngle = 110F;
            this.collapseAllnToolStripMenuItem1.OnAngleFont = 90F;
            this.collapseAllnToolStripMenuItem1.OnFirstColor = System.Drawing.Color.Black;
            this.collapseAllnToolStripMenuItem1.OnFirstColorFont = System.Drawing.Color.White;
            this.collapseAllnToolStripMenuItem1.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.collapseAllnToolStripMenuItem1.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.collapseAllnToolStripMenuItem1.SF = stringFormat1;
            this.collapseAllnToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.collapseAllnToolStripMenuItem1.StaryImagePositionX = 5;
            this.collapseAllnToolStripMenuItem1.StaryShutCatPositionX = 120;
            this.collapseAllnToolStripMenuItem1.StaryTextPositionX = 25;
            this.collapseAllnToolStripMenuItem1.Text = "Collapse all";
            this.collapseAllnToolStripMenuItem1.TextOff = "Collapse all";
            this.collapseAllnToolStripMenuItem1.TextOn = "Collapse all";
            this.collapseAllnToolStripMenuItem1.Click += new System.EventHandler(this.collapseAllnToolStripMenuItem1_Click);
            // 
            // expandAllnToolStripMenuItem1
            // 
            this.expandAllnToolStripMenuItem1.Border1 = System.Drawing.Color.Black;
            this.expandAllnToolStripMenuItem1.Border2 = System.Drawing.Color.White;
            this.expandAllnToolStripMenuItem1.BorderAngle = 110F;
            this.expandAllnToolStripMenuItem1.Name = "expandAllnToolStripMenuItem1";
            this.expandAllnToolStripMenuItem1.OffAngle = 110F;
            this.expandAllnToolStripMenuItem1.OffAngleFont = 90F;
            this.expandAllnToolStripMenuItem1.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.expandAllnToolStripMenuItem1.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.expandAllnToolStripMenuItem1.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.expandAllnToolStripMenuItem1.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.expandAllnToolStripMenuItem1.OffFirstColor = System.Drawing.Color.Black;
            this.expandAllnToolStripMenuItem1.OffFirstColorFont = System.Drawing.Color.Gray;
            this.expandAllnToolStripMenuItem1.OffSecondColor = System.Drawing.Color.Black;
            this.expandAllnToolStripMenuItem1.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.expandAllnToolStripMenuItem1.OnAngle = 110F;
            this.expandAllnToolStripMenuItem1.OnAngleFont = 90F;
            this.expandAllnToolStripMenuItem1.OnFirstColor = System.Drawing.Color.Black;
            this.expandAllnToolStripMenuItem1.OnFirstColorFont = System.Drawing.Color.White;
            this.expandAllnToolStripMenuItem1.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.expandAllnToolStripMenuItem1.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.expandAllnToolStripMenuItem1.SF = stringFormat2;
            this.expandAllnToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.expandAllnToolStripMenuItem1.StaryImagePositionX = 5;
            this.expandAllnToolStripMenuItem1.StaryShutCatPositionX = 120;
            this.expandAllnToolStripMenuItem1.StaryTextPositionX = 25;
            this.expandAllnToolStripMenuItem1.Text = "Expand all";
            this.expandAllnToolStripMenuItem1.TextOff = "Expand all";
            this.expandAllnToolStripMenuItem1.TextOn = "Expand all";
            this.expandAllnToolStripMenuItem1.Click += new System.EventHandler(this.expandAllnToolStripMenuItem1_Click);
            // 
            // nToolStripSeparator1
            // 
            this.nToolStripSeparator1.BackColor = System.Drawing.Color.Black;
            this.nToolStripSeparator1.ForeColor = System.Drawing.Color.White;
            this.nToolStripSeparator1.Name = "nToolStripSeparator1";
            this.nToolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.selectAllToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.selectAllToolStripMenuItem.BorderAngle = 110F;
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.OffAngle = 110F;
            this.selectAllToolStripMenuItem.OffAngleFont = 90F;
            this.selectAllToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.selectAllToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.selectAllToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.selectAllToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.selectAllToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.selectAllToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.selectAllToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.selectAllToolStripMenuItem.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.selectAllToolStripMenuItem.OnAngle = 110F;
            this.selectAllToolStripMenuItem.OnAngleFont = 90F;
            this.selectAllToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.selectAllToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.selectAllToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.selectAllToolStripMenuItem.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat3.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.selectAllToolStripMenuItem.SF = stringFormat3;
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.selectAllToolStripMenuItem.StaryImagePositionX = 5;
            this.selectAllToolStripMenuItem.StaryShutCatPositionX = 120;
            this.selectAllToolStripMenuItem.StaryTextPositionX = 25;
            this.selectAllToolStripMenuItem.Text = "Select all";
            this.selectAllToolStripMenuItem.TextOff = "Select all";
            this.selectAllToolStripMenuItem.TextOn = "Select all";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // deselectAllToolStripMenuItem
            // 
            this.deselectAllToolStripMenuItem.Border1 = System.Drawing.Color.Black;
            this.deselectAllToolStripMenuItem.Border2 = System.Drawing.Color.White;
            this.deselectAllToolStripMenuItem.BorderAngle = 110F;
            this.deselectAllToolStripMenuItem.Name = "deselectAllToolStripMenuItem";
            this.deselectAllToolStripMenuItem.OffAngle = 110F;
            this.deselectAllToolStripMenuItem.OffAngleFont = 90F;
            this.deselectAllToolStripMenuItem.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.deselectAllToolStripMenuItem.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.deselectAllToolStripMenuItem.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.deselectAllToolStripMenuItem.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.deselectAllToolStripMenuItem.OffFirstColor = System.Drawing.Color.Black;
            this.deselectAllToolStripMenuItem.OffFirstColorFont = System.Drawing.Color.Gray;
            this.deselectAllToolStripMenuItem.OffSecondColor = System.Drawing.Color.Black;
            this.deselectAllToolStripMenuItem.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.deselectAllToolStripMenuItem.OnAngle = 110F;
            this.deselectAllToolStripMenuItem.OnAngleFont = 90F;
            this.deselectAllToolStripMenuItem.OnFirstColor = System.Drawing.Color.Black;
            this.deselectAllToolStripMenuItem.OnFirstColorFont = System.Drawing.Color.White;
            this.deselectAllToolStripMenuItem.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.deselectAllToolStripMenuItem.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;
            stringFormat4.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
            this.deselectAllToolStripMenuItem.SF = stringFormat4;
            this.deselectAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deselectAllToolStripMenuItem.StaryImagePositionX = 5;
            this.deselectAllToolStripMenuItem.StaryShutCatPositionX = 120;
            this.deselectAllToolStripMenuItem.StaryTextPositionX = 25;
            this.deselectAllToolStripMenuItem.Text = "Deselect all";
            this.deselectAllToolStripMenuItem.TextOff = "Deselect all";
            this.deselectAllToolStripMenuItem.TextOn = "Deselect all";
            this.deselectAllToolStripMenuItem.Click += new System.EventHandler(this.deselectAllToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBox_addSingleElement);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 395);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(316, 54);
            this.panel1.TabIndex = 1;
            // 
            // checkBox_addSingleElement
            // 
            this.checkBox_addSingleElement.AutoSize = true;
            this.checkBox_addSingleElement.Checked = true;
            this.checkBox_addSingleElement.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_addSingleElement.Location = new System.Drawing.Point(3, 6);
            this.checkBox_addSingleElement.Name = "checkBox_addSingleElement";
            this.checkBox_addSingleElement.Size = new System.Drawing.Size(150, 17);
            this.checkBox_addSingleElement.TabIndex = 0;
            this.checkBox_addSingleElement.Text = "Add only selected element";
            this.checkBox_addSingleElement.UseVisualStyleBackColor = true;
            // 
            // CtrlAddSignals
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.Controls.Add(this.treeGridView1);
            this.Controls.Add(this.panel1);
            this.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.Name = "CtrlAddSignals";
            this.Size = new System.Drawing.Size(316, 449);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CtrlAddSignals_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).EndInit();
            this.nContextMenu1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView treeGridView1;
        private System.Windows.Forms.Panel panel1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem selectAllToolStripMenuItem;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem deselectAllToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBox_addSingleElement;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridImagesColumn colIndex;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn colName;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn colDescription;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem collapseAllnToolStripMenuItem1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem expandAllnToolStripMenuItem1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator nToolStripSeparator1;
    }
}
