namespace Quasaren.Net.QuasarenRtspServer.ZalriRen {
    partial class IpListRangeForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            this.ctrlNPicture_acceptList = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ipListRangeControl1 = new Quasaren.Net.QuasarenRtspServer.ZalriRen.Common.IpListRangeControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlNPicture_acceptList
            // 
            this.ctrlNPicture_acceptList.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_acceptList.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture_acceptList.Location = new System.Drawing.Point(426, 0);
            this.ctrlNPicture_acceptList.Name = "ctrlNPicture_acceptList";
            this.ctrlNPicture_acceptList.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_acceptList.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_acceptList.TabIndex = 83;
            this.ctrlNPicture_acceptList.Text = "Accept";
            this.ctrlNPicture_acceptList.ToolTipString = "";
            this.ctrlNPicture_acceptList.Click += new System.EventHandler(this.ctrlNPicture_acceptList_Click);
            // 
            // ipListRangeControl1
            // 
            this.ipListRangeControl1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.ipListRangeControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ipListRangeControl1.IpList = null;
            this.ipListRangeControl1.Location = new System.Drawing.Point(0, 0);
            this.ipListRangeControl1.Name = "ipListRangeControl1";
            this.ipListRangeControl1.Size = new System.Drawing.Size(491, 312);
            this.ipListRangeControl1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctrlNPicture_acceptList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 352);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(491, 25);
            this.panel1.TabIndex = 84;
            // 
            // IpListRangeForm
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.ClientSize = new System.Drawing.Size(491, 377);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ipListRangeControl1);
            this.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "IpListRangeForm";
            this.Text = "Ip list";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Quasaren.Net.QuasarenRtspServer.ZalriRen.Common.IpListRangeControl ipListRangeControl1;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_acceptList;
        private System.Windows.Forms.Panel panel1;
    }
}
