namespace Quasaren.Net.QuasarenRtspServer.ZalriRen {
    partial class RtspServerControl {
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("");
            this.rtspServerControls1 = new Quasaren.Net.QuasarenRtspServer.ZalriRen.Common.RtspServerControls();
            this.panel1 = new System.Windows.Forms.Panel();
            this.okCanceSave1 = new Quasaren.Forms.NBase_GUI.Controls.OKCanceSave();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtspServerControls1
            // 
            this.rtspServerControls1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.rtspServerControls1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtspServerControls1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rtspServerControls1.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
            this.rtspServerControls1.Location = new System.Drawing.Point(0, 0);
            this.rtspServerControls1.Name = "rtspServerControls1";
            treeNode1.Name = "";
            treeNode1.Text = "";
            this.rtspServerControls1.Node = treeNode1;
            this.rtspServerControls1.Size = new System.Drawing.Size(690, 476);
            this.rtspServerControls1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.okCanceSave1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 476);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(690, 28);
            this.panel1.TabIndex = 1;
            // 
            // okCanceSave1
            // 
            this.okCanceSave1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.okCanceSave1.Dock = System.Windows.Forms.DockStyle.Right;
            this.okCanceSave1.Location = new System.Drawing.Point(476, 0);
            this.okCanceSave1.MinimumSize = new System.Drawing.Size(214, 28);
            this.okCanceSave1.Name = "okCanceSave1";
            this.okCanceSave1.Size = new System.Drawing.Size(214, 28);
            this.okCanceSave1.TabIndex = 2;
            this.okCanceSave1.SaveClick += new System.EventHandler(this.okCanceSave1_SaveClick);
            this.okCanceSave1.CancelClick += new System.EventHandler(this.okCanceSave1_CancelClick);
            this.okCanceSave1.OkClick += new System.EventHandler(this.okCanceSave1_OkClick);
            // 
            // RtspServerControl
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.ClientSize = new System.Drawing.Size(690, 504);
            this.Controls.Add(this.rtspServerControls1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
            this.MinimumSize = new System.Drawing.Size(581, 385);
            this.Name = "RtspServerControl";
            this.ShowIcon = false;
            this.Text = "Rtsp server control";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RtspServerControl_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Quasaren.Net.QuasarenRtspServer.ZalriRen.Common.RtspServerControls rtspServerControls1;
        private System.Windows.Forms.Panel panel1;
        private Quasaren.Forms.NBase_GUI.Controls.OKCanceSave okCanceSave1;
    }
}
