namespace Quasaren.BackUpWriter.BackUpWriterCommon.Forms
{
    partial class FormChangeMultipliedRecorderPath
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && okCanceSave1 != null)
            {
                okCanceSave1.OkClick -= okCanceSave1_OkClick;
                okCanceSave1.CancelClick -= okCanceSave1_CancelClick;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.checkBox_restorePathsFromDisk = new System.Windows.Forms.CheckBox();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.comboBox_disks = new System.Windows.Forms.ComboBox();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.okCanceSave1 = new Quasaren.Forms.NBase_GUI.Controls.OKCanceSave();
            this.panel_top = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.treeGridView1 = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView();
            this.colCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nContextMenu1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.deselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_bottom.SuspendLayout();
            this.panel_buttons.SuspendLayout();
            this.panel_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).BeginInit();
            this.nContextMenu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_restorePathsFromDisk
            // 
            this.checkBox_restorePathsFromDisk.AutoSize = true;
            this.checkBox_restorePathsFromDisk.Location = new System.Drawing.Point(12, 16);
            this.checkBox_restorePathsFromDisk.Name = "checkBox_restorePathsFromDisk";
            this.checkBox_restorePathsFromDisk.Size = new System.Drawing.Size(137, 17);
            this.checkBox_restorePathsFromDisk.TabIndex = 0;
            this.checkBox_restorePathsFromDisk.Text = "Restore paths from disk";
            this.checkBox_restorePathsFromDisk.UseVisualStyleBackColor = true;
            this.checkBox_restorePathsFromDisk.CheckedChanged += new System.EventHandler(this.checkBox_restorePathsFromDisk_CheckedChanged);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.comboBox_disks);
            this.panel_bottom.Controls.Add(this.checkBox_restorePathsFromDisk);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(0, 289);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(704, 57);
            this.panel_bottom.TabIndex = 1;
            // 
            // comboBox_disks
            // 
            this.comboBox_disks.FormattingEnabled = true;
            this.comboBox_disks.Location = new System.Drawing.Point(241, 14);
            this.comboBox_disks.Name = "comboBox_disks";
            this.comboBox_disks.Size = new System.Drawing.Size(160, 21);
            this.comboBox_disks.TabIndex = 1;
            this.comboBox_disks.SelectedIndexChanged += new System.EventHandler(this.comboBox_disks_SelectedIndexChanged);
            // 
            // panel_buttons
            // 
            this.panel_buttons.Controls.Add(this.okCanceSave1);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_buttons.Location = new System.Drawing.Point(0, 346);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(704, 34);
            this.panel_buttons.TabIndex = 2;
            // 
            // okCanceSave1
            // 
            this.okCanceSave1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.okCanceSave1.CancelStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.okCanceSave1.CancelVisable = true;
            this.okCanceSave1.Dock = System.Windows.Forms.DockStyle.Right;
            this.okCanceSave1.Location = new System.Drawing.Point(488, 0);
            this.okCanceSave1.MinimumSize = new System.Drawing.Size(216, 28);
            this.okCanceSave1.Name = "okCanceSave1";
            this.okCanceSave1.OkStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.okCanceSave1.OkVisable = true;
            this.okCanceSave1.SaveStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Disabled;
            this.okCanceSave1.SaveVisable = false;
            this.okCanceSave1.ShowLineOnTheTop = false;
            this.okCanceSave1.Size = new System.Drawing.Size(216, 34);
            this.okCanceSave1.TabIndex = 0;
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.richTextBox1);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(704, 79);
            this.panel_top.TabIndex = 4;
            this.panel_top.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(3, 3);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(624, 70);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // treeGridView1
            // 
            this.treeGridView1.AllowAllNodesSelection = false;
            this.treeGridView1.AllowUserToAddRows = false;
            this.treeGridView1.AllowUserToDeleteRows = false;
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
            this.treeGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheckBox,
            this.colPath});
            this.treeGridView1.ContextMenuStrip = this.nContextMenu1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            dataGridViewCellStyle2.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
            dataGridViewCellStyle2.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.treeGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.treeGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.treeGridView1.EnableHeadersVisualStyles = false;
            this.treeGridView1.GridColor = System.Drawing.Color.Black;
            this.treeGridView1.Location = new System.Drawing.Point(0, 79);
            this.treeGridView1.Name = "treeGridView1";
            this.treeGridView1.OnDrag = false;
            this.treeGridView1.RowHeadersVisible = false;
            this.treeGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.treeGridView1.ShowFormHint = false;
            this.treeGridView1.Size = new System.Drawing.Size(704, 210);
            this.treeGridView1.TabIndex = 3;
            this.treeGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView1_CellContentClick);
            this.treeGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeGridView1_KeyDown);
            // 
            // colCheckBox
            // 
            this.colCheckBox.HeaderText = "";
            this.colCheckBox.Name = "colCheckBox";
            this.colCheckBox.Width = 35;
            // 
            // colPath
            // 
            this.colPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPath.HeaderText = "Path";
            this.colPath.Name = "colPath";
            this.colPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deselectAllToolStripMenuItem});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(134, 26);
            // 
            // deselectAllToolStripMenuItem
            // 
            this.deselectAllToolStripMenuItem.Name = "deselectAllToolStripMenuItem";
            this.deselectAllToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.deselectAllToolStripMenuItem.Text = "Deselect all";
            this.deselectAllToolStripMenuItem.Click += new System.EventHandler(this.deselectAllToolStripMenuItem_Click);
            // 
            // FormChangeMultipliedRecorderPath
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.ClientSize = new System.Drawing.Size(704, 380);
            this.Controls.Add(this.treeGridView1);
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.panel_buttons);
            this.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangeMultipliedRecorderPath";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Multiplied recorder folder paths";
            this.panel_bottom.ResumeLayout(false);
            this.panel_bottom.PerformLayout();
            this.panel_buttons.ResumeLayout(false);
            this.panel_top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView1)).EndInit();
            this.nContextMenu1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_restorePathsFromDisk;
        private System.Windows.Forms.Panel panel_bottom;
        private System.Windows.Forms.ComboBox comboBox_disks;
        private System.Windows.Forms.Panel panel_buttons;
        private Quasaren.Forms.NBase_GUI.Controls.OKCanceSave okCanceSave1;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridView treeGridView1;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPath;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu1;
        private System.Windows.Forms.ToolStripMenuItem deselectAllToolStripMenuItem;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }
}
