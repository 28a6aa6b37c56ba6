namespace Quasaren.LogSystem.LogSystem_GUI.LogControls
{
    partial class CtrlCurrentEventList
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
            this.nDataGridView = new Quasaren.Forms.NBase_GUI.Controls.NDataGridView();
            this.nContextMenu = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.commitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.liveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playbeckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.nDataGridView)).BeginInit();
            this.nContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // nDataGridView
            // 
            this.nDataGridView.AllowUserToAddRows = false;
            this.nDataGridView.AllowUserToDeleteRows = false;
            this.nDataGridView.AllowUserToResizeRows = false;
            this.nDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.nDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.nDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.nDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.nDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.nDataGridView.ContextMenuStrip = this.nContextMenu;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle2.NullValue = " ";
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.nDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.nDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nDataGridView.EnableHeadersVisualStyles = false;
            this.nDataGridView.GridColor = System.Drawing.Color.Black;
            this.nDataGridView.Location = new System.Drawing.Point(0, 0);
            this.nDataGridView.MultiSelect = false;
            this.nDataGridView.Name = "nDataGridView";
            this.nDataGridView.ReadOnly = true;
            this.nDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.nDataGridView.RowHeadersVisible = false;
            this.nDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.nDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.nDataGridView.Size = new System.Drawing.Size(421, 241);
            this.nDataGridView.TabIndex = 0;
            this.nDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.nDataGridView_CellContentClick);
            this.nDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.nDataGridView_CellMouseDoubleClick);
            this.nDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.nDataGridView_CellMouseDown);
            this.nDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.nDataGridView_RowsAdded);
            this.nDataGridView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nDataGridView_MouseClick);
            this.nDataGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.nDataGridView_MouseDoubleClick);
            // 
            // nContextMenu
            // 
            this.nContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.toolStripSeparator1,
            this.commitToolStripMenuItem,
            this.toolStripSeparator2,
            this.liveToolStripMenuItem,
            this.playbeckToolStripMenuItem});
            this.nContextMenu.Name = "nContextMenu";
            this.nContextMenu.Size = new System.Drawing.Size(122, 104);
            this.nContextMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.nContextMenu_Closed);
            this.nContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.nContextMenu_Opening);
            this.nContextMenu.Opened += new System.EventHandler(this.nContextMenu_Opened);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(118, 6);
            // 
            // commitToolStripMenuItem
            // 
            this.commitToolStripMenuItem.Name = "commitToolStripMenuItem";
            this.commitToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.commitToolStripMenuItem.Text = Quasaren.Common.Static.StaticTexts.text_confirm;
            this.commitToolStripMenuItem.Click += new System.EventHandler(this.commitToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(118, 6);
            // 
            // liveToolStripMenuItem
            // 
            this.liveToolStripMenuItem.Name = "liveToolStripMenuItem";
            this.liveToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.liveToolStripMenuItem.Text = "Live";
            this.liveToolStripMenuItem.Click += new System.EventHandler(this.liveToolStripMenuItem_Click);
            // 
            // playbeckToolStripMenuItem
            // 
            this.playbeckToolStripMenuItem.Name = "playbeckToolStripMenuItem";
            this.playbeckToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.playbeckToolStripMenuItem.Text = "Playback";
            this.playbeckToolStripMenuItem.Click += new System.EventHandler(this.playbeckToolStripMenuItem_Click);
            // 
            // CtrlCurrentEventList
            // 
            this.Controls.Add(this.nDataGridView);
            this.Name = "CtrlCurrentEventList";
            this.Size = new System.Drawing.Size(421, 241);
            this.Load += new System.EventHandler(this.CtrlCurrentEventList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nDataGridView)).EndInit();
            this.nContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.NDataGridView nDataGridView;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem liveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playbeckToolStripMenuItem;
    }
}
