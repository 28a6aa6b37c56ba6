namespace Quasaren.LogSystem.LogSystem_GUI.LogControls
{
    partial class CtrlLogList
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
            this.nDataGridView = new Quasaren.Forms.Controls.NDataGridViewLog();
            this.nContextMenu = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.markAsReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markAllAsReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.playSelectedLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liveViewFromCameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.nDataGridView)).BeginInit();
            this.nContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // nDataGridView
            // 
            this.nDataGridView.AllowDrop = true;
            this.nDataGridView.AllowUserToAddRows = false;
            this.nDataGridView.AllowUserToDeleteRows = false;
            this.nDataGridView.AllowUserToOrderColumns = true;
            this.nDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.nDataGridView.BackgroundColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.nDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.nDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.nDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.nDataGridView.ContextMenuStrip = this.nContextMenu;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            dataGridViewCellStyle2.NullValue = " ";
            dataGridViewCellStyle2.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
            dataGridViewCellStyle2.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.nDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.nDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nDataGridView.EnableHeadersVisualStyles = false;
            this.nDataGridView.GridColor = System.Drawing.Color.Black;
            this.nDataGridView.Location = new System.Drawing.Point(0, 0);
            this.nDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.nDataGridView.MultiSelect = false;
            this.nDataGridView.Name = "nDataGridView";
            this.nDataGridView.ReadOnly = true;
            this.nDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            this.nDataGridView.RowHeadersVisible = false;
            this.nDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.nDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.nDataGridView.Size = new System.Drawing.Size(623, 308);
            this.nDataGridView.TabIndex = 0;
            this.nDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.nDataGridView1_CellMouseClick);
            this.nDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.nDataGridView1_CellMouseDoubleClick);
            this.nDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.nDataGridView1_CellMouseDown);
            this.nDataGridView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(nDataGridView1_CellMouseUp);
            this.nDataGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.nDataGridView1_ColumnDisplayIndexChanged);
            this.nDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.nDataGridView1_ColumnHeaderMouseClick);
            this.nDataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.nDataGridView1_ColumnWidthChanged);
            this.nDataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.nDataGridView1_DataBindingComplete);
            // 
            // nContextMenu
            // 
            this.nContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.markAsReadToolStripMenuItem,
            this.markAllAsReadToolStripMenuItem,
            this.toolStripSeparator1,
            this.playSelectedLogToolStripMenuItem,
            this.liveViewFromCameraToolStripMenuItem});
            this.nContextMenu.Name = "nContextMenu1";
            this.nContextMenu.Size = new System.Drawing.Size(194, 98);
            // 
            // markAsReadToolStripMenuItem
            // 
            this.markAsReadToolStripMenuItem.Name = "markAsReadToolStripMenuItem";
            this.markAsReadToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.markAsReadToolStripMenuItem.Text = "Mark as read";
            this.markAsReadToolStripMenuItem.Click += new System.EventHandler(this.markAsReadToolStripMenuItem_Click);
            // 
            // markAllAsReadToolStripMenuItem
            // 
            this.markAllAsReadToolStripMenuItem.Name = "markAllAsReadToolStripMenuItem";
            this.markAllAsReadToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.markAllAsReadToolStripMenuItem.Text = "Mark all as read";
            this.markAllAsReadToolStripMenuItem.Click += new System.EventHandler(this.markAllAsReadToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(190, 6);
            // 
            // playSelectedLogToolStripMenuItem
            // 
            this.playSelectedLogToolStripMenuItem.Name = "playSelectedLogToolStripMenuItem";
            this.playSelectedLogToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.playSelectedLogToolStripMenuItem.Text = "Play selected log";
            this.playSelectedLogToolStripMenuItem.Click += new System.EventHandler(this.playSelectedLogToolStripMenuItem_Click);
            // 
            // liveViewFromCameraToolStripMenuItem
            // 
            this.liveViewFromCameraToolStripMenuItem.Name = "liveViewFromCameraToolStripMenuItem";
            this.liveViewFromCameraToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.liveViewFromCameraToolStripMenuItem.Text = "Live view from camera";
            this.liveViewFromCameraToolStripMenuItem.Click += new System.EventHandler(this.liveViewFromCameraToolStripMenuItem_Click);
            // 
            // CtrlLogList
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.Controls.Add(this.nDataGridView);
            this.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlLogList";
            this.Size = new System.Drawing.Size(623, 308);
            ((System.ComponentModel.ISupportInitialize)(this.nDataGridView)).EndInit();
            this.nContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected Quasaren.Forms.Controls.NDataGridViewLog nDataGridView;
        protected System.Windows.Forms.DataGridViewImageColumn imageSignificanceDataGridViewImageColumn;
        protected System.Windows.Forms.DataGridViewTextBoxColumn significanceDataGridViewTextBoxColumn;
        protected Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu;
        private System.Windows.Forms.ToolStripMenuItem markAsReadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markAllAsReadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playSelectedLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem liveViewFromCameraToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
