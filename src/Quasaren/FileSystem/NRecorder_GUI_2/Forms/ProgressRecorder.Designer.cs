namespace Quasaren.FileSystem.NRecorder_GUI_2.Forms
{
    partial class ProgressRecorder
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressControl1 = new Quasaren.FileSystem.NRecorder_GUI_2.Controls.ProgressControl();
            this.btnCancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.SuspendLayout();
            // 
            // progressControl1
            // 
            this.progressControl1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.progressControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressControl1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.progressControl1.Location = new System.Drawing.Point(0, 0);
            this.progressControl1.Name = "progressControl1";
            this.progressControl1.Size = new System.Drawing.Size(667, 44);
            this.progressControl1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.btnCancel.Location = new System.Drawing.Point(565, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 22);
            this.btnCancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTipString = "";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ProgressRecorder
            // 
            this.ClientSize = new System.Drawing.Size(667, 45);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressRecorder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProgressRecorder";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private Quasaren.FileSystem.NRecorder_GUI_2.Controls.ProgressControl progressControl1;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnCancel;
    }
}
