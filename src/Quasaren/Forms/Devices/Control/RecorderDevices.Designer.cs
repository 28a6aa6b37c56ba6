using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.Devices.Control
{
    partial class RecorderDevices
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecorderDevices));
            this.groupBox_cameras_list = new System.Windows.Forms.GroupBox();
            this.label_selected_camera_count_value = new System.Windows.Forms.Label();
            this.label_selected_camera_count = new System.Windows.Forms.Label();
            this.dataGridView_camera_list = new System.Windows.Forms.DataGridView();
            this.Column_checked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_recorder = new System.Windows.Forms.GroupBox();
            this.ctrlNPicture_recorder_create = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Lp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RecorderStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RecorderSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_cameras_list.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_camera_list)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox_recorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_cameras_list
            // 
            this.groupBox_cameras_list.Controls.Add(this.label_selected_camera_count_value);
            this.groupBox_cameras_list.Controls.Add(this.label_selected_camera_count);
            this.groupBox_cameras_list.Controls.Add(this.dataGridView_camera_list);
            this.groupBox_cameras_list.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_cameras_list.Location = new System.Drawing.Point(0, 0);
            this.groupBox_cameras_list.Name = "groupBox_cameras_list";
            this.groupBox_cameras_list.Size = new System.Drawing.Size(382, 245);
            this.groupBox_cameras_list.TabIndex = 0;
            this.groupBox_cameras_list.TabStop = false;
            this.groupBox_cameras_list.Text = "Cameras list";
            // 
            // label_selected_camera_count_value
            // 
            this.label_selected_camera_count_value.AutoSize = true;
            this.label_selected_camera_count_value.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_selected_camera_count_value.Location = new System.Drawing.Point(126, 227);
            this.label_selected_camera_count_value.Name = "label_selected_camera_count_value";
            this.label_selected_camera_count_value.Size = new System.Drawing.Size(13, 13);
            this.label_selected_camera_count_value.TabIndex = 3;
            this.label_selected_camera_count_value.Text = "0";
            // 
            // label_selected_camera_count
            // 
            this.label_selected_camera_count.AutoSize = true;
            this.label_selected_camera_count.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_selected_camera_count.Location = new System.Drawing.Point(3, 227);
            this.label_selected_camera_count.Name = "label_selected_camera_count";
            this.label_selected_camera_count.Size = new System.Drawing.Size(123, 13);
            this.label_selected_camera_count.TabIndex = 2;
            this.label_selected_camera_count.Text = "Selected camera count :";
            // 
            // dataGridView_camera_list
            // 
            this.dataGridView_camera_list.AllowUserToAddRows = false;
            this.dataGridView_camera_list.AllowUserToDeleteRows = false;
            this.dataGridView_camera_list.AllowUserToResizeColumns = false;
            this.dataGridView_camera_list.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Orange;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Orange;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_camera_list.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_camera_list.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_camera_list.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Lp,
            this.Column_Name,
            this.Column_RecorderStatus,
            this.Column_RecorderSize,
            this.Column_checked});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = BasePalette.Gainsboro;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_camera_list.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_camera_list.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridView_camera_list.EnableHeadersVisualStyles = false;
            this.dataGridView_camera_list.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView_camera_list.Location = new System.Drawing.Point(3, 16);
            this.dataGridView_camera_list.MultiSelect = false;
            this.dataGridView_camera_list.Name = "dataGridView_camera_list";
            this.dataGridView_camera_list.ReadOnly = true;
            this.dataGridView_camera_list.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = BasePalette.Gainsboro;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_camera_list.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_camera_list.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dataGridView_camera_list.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataGridView_camera_list.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridView_camera_list.RowTemplate.DefaultCellStyle.SelectionBackColor = BasePalette.Gainsboro;
            this.dataGridView_camera_list.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView_camera_list.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_camera_list.Size = new System.Drawing.Size(376, 211);
            this.dataGridView_camera_list.TabIndex = 1;
            this.dataGridView_camera_list.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_camera_list_CellMouseDown);
            // 
            // Column_checked
            // 
            this.Column_checked.HeaderText = "Checked";
            this.Column_checked.Name = "Column_checked";
            this.Column_checked.ReadOnly = true;
            this.Column_checked.Width = 60;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(180, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(179, 22);
            this.toolStripMenuItem2.Text = "toolStripMenuItem2";
            // 
            // groupBox_recorder
            // 
            this.groupBox_recorder.Controls.Add(this.ctrlNPicture_recorder_create);
            this.groupBox_recorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_recorder.Location = new System.Drawing.Point(0, 245);
            this.groupBox_recorder.Name = "groupBox_recorder";
            this.groupBox_recorder.Size = new System.Drawing.Size(382, 47);
            this.groupBox_recorder.TabIndex = 2;
            this.groupBox_recorder.TabStop = false;
            this.groupBox_recorder.Text = "Recorder";
            // 
            // ctrlNPicture_recorder_create
            // 
            this.ctrlNPicture_recorder_create.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_recorder_create.Location = new System.Drawing.Point(6, 19);
            this.ctrlNPicture_recorder_create.Name = "ctrlNPicture_recorder_create";
            this.ctrlNPicture_recorder_create.Size = new System.Drawing.Size(60, 20);
            this.ctrlNPicture_recorder_create.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_recorder_create.TabIndex = 1;
            this.ctrlNPicture_recorder_create.Text = "Create";
            this.ctrlNPicture_recorder_create.ToolTipString = "";
            this.ctrlNPicture_recorder_create.Click += new System.EventHandler(this.ctrlNPicture_recorder_create_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Lp";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 30;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Recorder status";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Recorder size";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // Column_Lp
            // 
            this.Column_Lp.HeaderText = "Lp";
            this.Column_Lp.Name = "Column_Lp";
            this.Column_Lp.ReadOnly = true;
            this.Column_Lp.Width = 30;
            // 
            // Column_Name
            // 
            this.Column_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Name.HeaderText = "Name";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            // 
            // Column_RecorderStatus
            // 
            this.Column_RecorderStatus.HeaderText = "Recorder status";
            this.Column_RecorderStatus.Name = "Column_RecorderStatus";
            this.Column_RecorderStatus.ReadOnly = true;
            this.Column_RecorderStatus.Width = 80;
            // 
            // Column_RecorderSize
            // 
            this.Column_RecorderSize.HeaderText = "Recorder size";
            this.Column_RecorderSize.Name = "Column_RecorderSize";
            this.Column_RecorderSize.ReadOnly = true;
            // 
            // RecorderDevices
            // 
            this.Controls.Add(this.groupBox_recorder);
            this.Controls.Add(this.groupBox_cameras_list);
            this.Name = "RecorderDevices";
            this.Size = new System.Drawing.Size(382, 448);
            this.Load += new System.EventHandler(this.RecorderDevices_Load);
            this.groupBox_cameras_list.ResumeLayout(false);
            this.groupBox_cameras_list.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_camera_list)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox_recorder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_cameras_list;
        private System.Windows.Forms.DataGridView dataGridView_camera_list;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_recorder_create;
        private System.Windows.Forms.GroupBox groupBox_recorder;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Lp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RecorderStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RecorderSize;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_checked;
        private System.Windows.Forms.Label label_selected_camera_count;
        private System.Windows.Forms.Label label_selected_camera_count_value;
    }
}
