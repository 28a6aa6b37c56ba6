namespace DatBackup_GUI.Controls
{
    partial class DatBackup
    {
        private System.Windows.Forms.Panel CtrlCameraPanel;
        private System.Windows.Forms.Panel DatExportParamPanel;
        private DatExportParametersControl datExportParametersControl1;
        private System.Windows.Forms.Panel MainPanel;
        private Quasaren.Forms.FenvaZa.Controls.IO.CtrlCameraStream ctrlCameraStream1;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn Column_Camera;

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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("");
            this.CtrlCameraPanel = new System.Windows.Forms.Panel();
            this.DatExportParamPanel = new System.Windows.Forms.Panel();
            this.datExportParametersControl1 = new DatExportParametersControl();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.ctrlCameraStream1 = new Quasaren.Forms.FenvaZa.Controls.IO.CtrlCameraStream();
            this.Column_Camera = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            this.CtrlCameraPanel.SuspendLayout();
            this.DatExportParamPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CtrlCameraPanel
            // 
            this.CtrlCameraPanel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.CtrlCameraPanel.Controls.Add(this.ctrlCameraStream1);
            this.CtrlCameraPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.CtrlCameraPanel.ForeColor = System.Drawing.Color.Gainsboro;
            this.CtrlCameraPanel.Location = new System.Drawing.Point(0, 0);
            this.CtrlCameraPanel.Name = "CtrlCameraPanel";
            this.CtrlCameraPanel.Size = new System.Drawing.Size(284, 505);
            this.CtrlCameraPanel.TabIndex = 19;
            // 
            // DatExportParamPanel
            // 
            this.DatExportParamPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.DatExportParamPanel.Controls.Add(this.datExportParametersControl1);
            this.DatExportParamPanel.Location = new System.Drawing.Point(287, 3);
            this.DatExportParamPanel.Name = "DatExportParamPanel";
            this.DatExportParamPanel.Size = new System.Drawing.Size(364, 502);
            this.DatExportParamPanel.TabIndex = 3;
            // 
            // datExportParametersControl1
            // 
            this.datExportParametersControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.datExportParametersControl1.AutoSize = true;
            this.datExportParametersControl1.Location = new System.Drawing.Point(4, 0);
            this.datExportParametersControl1.Name = "datExportParametersControl1";
            this.datExportParametersControl1.Size = new System.Drawing.Size(357, 499);
            this.datExportParametersControl1.TabIndex = 20;
            // 
            // MainPanel
            // 
            this.MainPanel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.MainPanel.Controls.Add(this.DatExportParamPanel);
            this.MainPanel.Controls.Add(this.CtrlCameraPanel);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.MainPanel.ForeColor = System.Drawing.Color.Gainsboro;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(652, 505);
            this.MainPanel.TabIndex = 20;
            // 
            // ctrlCameraStream1
            // 
            this.ctrlCameraStream1.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.ctrlCameraStream1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCameraStream1.Name = "ctrlCameraStream1";
            treeNode1.Name = "";
            treeNode1.Text = "";
            this.ctrlCameraStream1.Node = treeNode1;
            this.ctrlCameraStream1.RowsCount = 1;
            this.ctrlCameraStream1.Size = new System.Drawing.Size(285, 504);
            this.ctrlCameraStream1.TabIndex = 21;
            this.ctrlCameraStream1.Load += new System.EventHandler(this.ctrlCameraStream1_Load);
            // 
            // Column_Camera
            // 
            this.Column_Camera.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Camera.DefaultNodeImage = null;
            this.Column_Camera.HeaderText = "Camera";
            this.Column_Camera.Name = "Column_Camera";
            this.Column_Camera.ReadOnly = true;
            this.Column_Camera.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Camera.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DatBackup
            // 
            this.Controls.Add(this.MainPanel);
            this.ForeColor = System.Drawing.Color.Gainsboro;
            this.Location = new System.Drawing.Point(242, 0);
            this.Name = "DatBackup";
            this.Size = new System.Drawing.Size(651, 505);
            this.Load += new System.EventHandler(this.DatBackup_Load);
            this.CtrlCameraPanel.ResumeLayout(false);
            this.DatExportParamPanel.ResumeLayout(false);
            this.DatExportParamPanel.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
