using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Net.FTPClient_GUI.Controls
{
    partial class CtrlFTPClientConfig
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctrlNPicture_Test = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nGroupBox_host = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.label_port = new System.Windows.Forms.Label();
            this.numericUpDown_port = new System.Windows.Forms.NumericUpDown();
            this.label_path = new System.Windows.Forms.Label();
            this.textBox_path = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_host = new System.Windows.Forms.Label();
            this.textBox_host = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.nGroupBox_user = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.label_password = new System.Windows.Forms.Label();
            this.textBox_passwd = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.textBox_login = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_login = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.nGroupBox_host.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).BeginInit();
            this.nGroupBox_user.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctrlNPicture_Test);
            this.panel1.Controls.Add(this.nGroupBox_host);
            this.panel1.Controls.Add(this.nGroupBox_user);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(299, 275);
            this.panel1.TabIndex = 13;
            // 
            // ctrlNPicture_Test
            // 
            this.ctrlNPicture_Test.BackColor = CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_Test.Location = new System.Drawing.Point(4, 243);
            this.ctrlNPicture_Test.Name = "ctrlNPicture_Test";
            this.ctrlNPicture_Test.Size = new System.Drawing.Size(74, 22);
            this.ctrlNPicture_Test.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_Test.TabIndex = 6;
            this.ctrlNPicture_Test.Text = "Test";
            this.ctrlNPicture_Test.ToolTipString = "";
            this.ctrlNPicture_Test.Click += new System.EventHandler(this.ctrlNPicture_Test_Click);
            // 
            // nGroupBox_host
            // 
            this.nGroupBox_host.Controls.Add(this.label_port);
            this.nGroupBox_host.Controls.Add(this.numericUpDown_port);
            this.nGroupBox_host.Controls.Add(this.label_path);
            this.nGroupBox_host.Controls.Add(this.textBox_path);
            this.nGroupBox_host.Controls.Add(this.label_host);
            this.nGroupBox_host.Controls.Add(this.textBox_host);
            this.nGroupBox_host.Dock = System.Windows.Forms.DockStyle.Top;
            this.nGroupBox_host.Location = new System.Drawing.Point(0, 96);
            this.nGroupBox_host.Name = "nGroupBox_host";
            this.nGroupBox_host.Size = new System.Drawing.Size(299, 141);
            this.nGroupBox_host.TabIndex = 23;
            this.nGroupBox_host.TabStop = false;
            this.nGroupBox_host.Text = "Host settings";
            // 
            // label_port
            // 
            this.label_port.AutoSize = true;
            this.label_port.Location = new System.Drawing.Point(24, 59);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(26, 13);
            this.label_port.TabIndex = 20;
            this.label_port.Text = "Port";
            // 
            // numericUpDown_port
            // 
            this.numericUpDown_port.Location = new System.Drawing.Point(83, 57);
            this.numericUpDown_port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_port.Name = "numericUpDown_port";
            this.numericUpDown_port.Size = new System.Drawing.Size(55, 20);
            this.numericUpDown_port.TabIndex = 4;
            this.numericUpDown_port.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.numericUpDown_port.ValueChanged += new System.EventHandler(this.numericUpDown_port_ValueChanged);
            this.numericUpDown_port.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_port_KeyDown);
            // 
            // label_path
            // 
            this.label_path.AutoSize = true;
            this.label_path.Location = new System.Drawing.Point(24, 86);
            this.label_path.Name = "label_path";
            this.label_path.Size = new System.Drawing.Size(54, 13);
            this.label_path.TabIndex = 20;
            this.label_path.Text = "Root path";
            // 
            // textBox_path
            // 
            this.textBox_path.Location = new System.Drawing.Point(83, 83);
            this.textBox_path.Name = "textBox_path";
            this.textBox_path.Size = new System.Drawing.Size(185, 20);
            this.textBox_path.TabIndex = 5;
            this.textBox_path.TextChanged += new System.EventHandler(this.textBox_path_TextChanged);
            // 
            // label_host
            // 
            this.label_host.AutoSize = true;
            this.label_host.Location = new System.Drawing.Point(24, 34);
            this.label_host.Name = "label_host";
            this.label_host.Size = new System.Drawing.Size(29, 13);
            this.label_host.TabIndex = 20;
            this.label_host.Text = "Host";
            // 
            // textBox_host
            // 
            this.textBox_host.Location = new System.Drawing.Point(83, 31);
            this.textBox_host.Name = "textBox_host";
            this.textBox_host.Size = new System.Drawing.Size(185, 20);
            this.textBox_host.TabIndex = 3;
            this.textBox_host.TextChanged += new System.EventHandler(this.textBox_host_TextChanged);
            // 
            // nGroupBox_user
            // 
            this.nGroupBox_user.Controls.Add(this.label_password);
            this.nGroupBox_user.Controls.Add(this.textBox_passwd);
            this.nGroupBox_user.Controls.Add(this.textBox_login);
            this.nGroupBox_user.Controls.Add(this.label_login);
            this.nGroupBox_user.Dock = System.Windows.Forms.DockStyle.Top;
            this.nGroupBox_user.Location = new System.Drawing.Point(0, 0);
            this.nGroupBox_user.Name = "nGroupBox_user";
            this.nGroupBox_user.Size = new System.Drawing.Size(299, 96);
            this.nGroupBox_user.TabIndex = 33;
            this.nGroupBox_user.TabStop = false;
            this.nGroupBox_user.Text = "User settings";
            // 
            // label_password
            // 
            this.label_password.AutoSize = true;
            this.label_password.Location = new System.Drawing.Point(24, 59);
            this.label_password.Name = "label_password";
            this.label_password.Size = new System.Drawing.Size(53, 13);
            this.label_password.TabIndex = 20;
            this.label_password.Text = "Password";
            // 
            // textBox_passwd
            // 
            this.textBox_passwd.Location = new System.Drawing.Point(83, 59);
            this.textBox_passwd.Name = "textBox_passwd";
            this.textBox_passwd.PasswordChar = '*';
            this.textBox_passwd.Size = new System.Drawing.Size(185, 20);
            this.textBox_passwd.TabIndex = 2;
            this.textBox_passwd.TextChanged += new System.EventHandler(this.textBox_passwd_TextChanged);
            // 
            // textBox_login
            // 
            this.textBox_login.Location = new System.Drawing.Point(83, 33);
            this.textBox_login.Name = "textBox_login";
            this.textBox_login.Size = new System.Drawing.Size(185, 20);
            this.textBox_login.TabIndex = 1;
            this.textBox_login.TextChanged += new System.EventHandler(this.textBox_login_TextChanged);
            // 
            // label_login
            // 
            this.label_login.AutoSize = true;
            this.label_login.Location = new System.Drawing.Point(24, 36);
            this.label_login.Name = "label_login";
            this.label_login.Size = new System.Drawing.Size(33, 13);
            this.label_login.TabIndex = 20;
            this.label_login.Text = "Login";
            // 
            // CtrlFTPClientConfig
            // 
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.Controls.Add(this.panel1);
            this.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
            this.Name = "CtrlFTPClientConfig";
            this.Size = new System.Drawing.Size(299, 275);
            this.panel1.ResumeLayout(false);
            this.nGroupBox_host.ResumeLayout(false);
            this.nGroupBox_host.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).EndInit();
            this.nGroupBox_user.ResumeLayout(false);
            this.nGroupBox_user.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_login;
        private System.Windows.Forms.Label label_login;
        private System.Windows.Forms.Panel panel1;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox_host;
        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.NumericUpDown numericUpDown_port;
        private System.Windows.Forms.Label label_path;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_path;
        private System.Windows.Forms.Label label_host;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_host;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox_user;
        private System.Windows.Forms.Label label_password;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_passwd;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_Test;
    }
}
