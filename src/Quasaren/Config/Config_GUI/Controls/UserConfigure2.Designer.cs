namespace Quasaren.Config.Config_GUI.Controls
{
    public partial class UserConfigure2
    {
        private Quasaren.Users.Users_GUI.Controls.CtrlTreeUserManager2 ctrlTreeUserManager1;
        private Quasaren.Config.Config_GUI.Controls.CurrentUserConfigure currentUserConfigure1;
        private Quasaren.Config.Config_GUI.Controls.CurrentGroupConfigure currentGroupConfigure1;
        private System.Windows.Forms.Panel panel1;

        private void InitializeComponent()
        {
            this.ctrlTreeUserManager1 = new Quasaren.Users.Users_GUI.Controls.CtrlTreeUserManager2();
            this.currentUserConfigure1 = new Quasaren.Config.Config_GUI.Controls.CurrentUserConfigure();
            this.currentGroupConfigure1 = new Quasaren.Config.Config_GUI.Controls.CurrentGroupConfigure();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // ctrlTreeUserManager1
            //
            this.ctrlTreeUserManager1.AllowDrop = true;
            this.ctrlTreeUserManager1.AutoScroll = true;
            this.ctrlTreeUserManager1.ContextMenuVisible = false;
            this.ctrlTreeUserManager1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlTreeUserManager1.Location = new System.Drawing.Point(0, 0);
            this.ctrlTreeUserManager1.Manager = null;
            this.ctrlTreeUserManager1.Name = "ctrlTreeUserManager1";
            this.ctrlTreeUserManager1.Size = new System.Drawing.Size(244, 557);
            this.ctrlTreeUserManager1.TabIndex = 0;
            this.ctrlTreeUserManager1.EventSelectNewObject += new System.EventHandler<Quasaren.Users.Users_GUI.Controls.CtrlTreeUserManager2.ObjectEventArgs>(this.ctrlTreeUserManager1_EventSelectNewObject);
            //
            // currentUserConfigure1
            //
            this.currentUserConfigure1.AutoScroll = true;
            this.currentUserConfigure1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.currentUserConfigure1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.currentUserConfigure1.Location = new System.Drawing.Point(0, 0);
            this.currentUserConfigure1.Name = "currentUserConfigure1";
            this.currentUserConfigure1.Node = null;
            this.currentUserConfigure1.Size = new System.Drawing.Size(398, 539);
            this.currentUserConfigure1.TabIndex = 1;
            this.currentUserConfigure1.User = null;
            //
            // currentGroupConfigure1
            //
            this.currentGroupConfigure1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.currentGroupConfigure1.AutoScroll = true;
            this.currentGroupConfigure1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.currentGroupConfigure1.Group = null;
            this.currentGroupConfigure1.Location = new System.Drawing.Point(0, 0);
            this.currentGroupConfigure1.Name = "currentGroupConfigure1";
            this.currentGroupConfigure1.Node = null;
            this.currentGroupConfigure1.Size = new System.Drawing.Size(946, 557);
            this.currentGroupConfigure1.TabIndex = 2;
            this.currentGroupConfigure1.TimeGroupDevicesModifications = new System.DateTime(((long)(0)));
            //
            // panel1
            //
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.panel1.Controls.Add(this.currentUserConfigure1);
            this.panel1.Controls.Add(this.currentGroupConfigure1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(244, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(946, 557);
            this.panel1.TabIndex = 3;
            //
            // UserConfigure2
            //
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ctrlTreeUserManager1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Name = "UserConfigure2";
            this.Size = new System.Drawing.Size(1190, 557);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
