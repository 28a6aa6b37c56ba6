namespace Quasaren.Config.Config_GUI.Controls
{
    partial class CtrlGeneralConfig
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.deviceConfigure1 = new DeviceConfigure();
            this.cameraConfigure1 = new CameraConfigure();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.deviceConfigure1);
            this.flowLayoutPanel1.Controls.Add(this.cameraConfigure1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1005, 572);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // deviceConfigure1
            // 
            this.deviceConfigure1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.deviceConfigure1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.deviceConfigure1.Location = new System.Drawing.Point(1, 1);
            this.deviceConfigure1.Margin = new System.Windows.Forms.Padding(1);
            this.deviceConfigure1.Name = "deviceConfigure1";
            this.deviceConfigure1.Node = null;
            this.deviceConfigure1.Size = new System.Drawing.Size(381, 717);
            this.deviceConfigure1.TabIndex = 2;
            // 
            // cameraConfigure1
            // 
            this.cameraConfigure1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.cameraConfigure1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.cameraConfigure1.Location = new System.Drawing.Point(1, 720);
            this.cameraConfigure1.Margin = new System.Windows.Forms.Padding(1);
            this.cameraConfigure1.Name = "cameraConfigure1";
            this.cameraConfigure1.Node = null;
            this.cameraConfigure1.Size = new System.Drawing.Size(344, 450);
            this.cameraConfigure1.TabIndex = 3;
            // 
            // CtrlGeneralConfig
            // 
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "CtrlGeneralConfig";
            this.Size = new System.Drawing.Size(1005, 572);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DeviceConfigure deviceConfigure1;
        private CameraConfigure cameraConfigure1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
