namespace Quasaren.Config.Config_GUI.Controls
{
    partial class CtrlAdvancedConfig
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("");
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cameraAdvancedConfigure1 = new CameraAdvancedConfigure();
            this.deviceConfigure_Advanced = new DeviceConfigure_Advanced();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.cameraAdvancedConfigure1);
            this.flowLayoutPanel1.Controls.Add(this.deviceConfigure_Advanced);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(921, 898);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // cameraAdvancedConfigure1
            // 
            this.cameraAdvancedConfigure1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.cameraAdvancedConfigure1.Location = new System.Drawing.Point(3, 3);
            this.cameraAdvancedConfigure1.Name = "cameraAdvancedConfigure1";
            treeNode1.Name = "";
            treeNode1.Text = "";
            this.cameraAdvancedConfigure1.Node = treeNode1;
            this.cameraAdvancedConfigure1.Size = new System.Drawing.Size(347, 882);
            this.cameraAdvancedConfigure1.TabIndex = 2;
            // 
            // deviceConfigure_Advanced
            // 
            this.deviceConfigure_Advanced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.deviceConfigure_Advanced.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.deviceConfigure_Advanced.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.deviceConfigure_Advanced.Location = new System.Drawing.Point(356, 3);
            this.deviceConfigure_Advanced.Name = "deviceConfigure_Advanced";
            this.deviceConfigure_Advanced.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Dark;
            this.deviceConfigure_Advanced.Size = new System.Drawing.Size(542, 882);
            this.deviceConfigure_Advanced.TabIndex = 3;
            this.deviceConfigure_Advanced.Visible = false;
            // 
            // CtrlAdvancedConfig
            // 
            this.Controls.Add(this.flowLayoutPanel1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Name = "CtrlAdvancedConfig";
            this.Size = new System.Drawing.Size(921, 898);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CameraAdvancedConfigure cameraAdvancedConfigure1;
        private DeviceConfigure_Advanced deviceConfigure_Advanced;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
