namespace DatBackup_GUI
{
    partial class DatBackup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatBackup));
            this.datBackup1 = new DatBackup_GUI.Controls.DatBackup();
            this.SuspendLayout();
            // 
            // datBackup1
            // 
            this.datBackup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datBackup1.ForeColor = System.Drawing.Color.Gainsboro;
            this.datBackup1.Location = new System.Drawing.Point(0, 0);
            this.datBackup1.Name = "datBackup1";
            this.datBackup1.SelectedCameraIdList = ((System.Collections.Generic.List<int>)(resources.GetObject("datBackup1.SelectedCameraIdList")));
            this.datBackup1.Size = new System.Drawing.Size(650, 498);
            this.datBackup1.TabIndex = 4;
            // 
            // DatBackup
            // 
            this.ClientSize = new System.Drawing.Size(650, 498);
            this.Controls.Add(this.datBackup1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DatBackup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatBackup_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
