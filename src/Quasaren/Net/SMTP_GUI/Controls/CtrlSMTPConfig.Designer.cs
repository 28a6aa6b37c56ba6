namespace Quasaren.Net.SMTP_GUI.Controls
{
    partial class CtrlSMTPConfig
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlNPicture_Test = new Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nGroupBox_sender = new Forms.NBase_GUI.Controls.NGroupBox();
            this.labelFrom = new System.Windows.Forms.Label();
            this.ctrlNPictureChangeMail = new Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_from = new System.Windows.Forms.Label();
            this.nGroupBox_mail = new Forms.NBase_GUI.Controls.NGroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBoxAuthentication = new System.Windows.Forms.CheckBox();
            this.label_port = new System.Windows.Forms.Label();
            this.label_server = new System.Windows.Forms.Label();
            this.label_passwd = new System.Windows.Forms.Label();
            this.label_login = new System.Windows.Forms.Label();
            this.numericUpDown_port = new System.Windows.Forms.NumericUpDown();
            this.textBox_server = new Forms.NBase_GUI.Controls.NTextBox();
            this.textBox_passwd = new Forms.NBase_GUI.Controls.NTextBox();
            this.textBox_login = new Forms.NBase_GUI.Controls.NTextBox();
            this.nGroupBox_sender.SuspendLayout();
            this.nGroupBox_mail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlNPicture_Test
            // 
            this.ctrlNPicture_Test.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_Test.HideText = false;
            this.ctrlNPicture_Test.Location = new System.Drawing.Point(3, 252);
            this.ctrlNPicture_Test.Name = "ctrlNPicture_Test";
            this.ctrlNPicture_Test.Size = new System.Drawing.Size(74, 22);
            this.ctrlNPicture_Test.Status = Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_Test.TabIndex = 12;
            this.ctrlNPicture_Test.Text = "Test";
            this.ctrlNPicture_Test.ToolTipString = "";
            this.ctrlNPicture_Test.Click += new System.EventHandler(this.ctrlNPicture_Test_Click);
            // 
            // nGroupBox_sender
            // 
            this.nGroupBox_sender.Controls.Add(this.labelFrom);
            this.nGroupBox_sender.Controls.Add(this.ctrlNPictureChangeMail);
            this.nGroupBox_sender.Controls.Add(this.label_from);
            this.nGroupBox_sender.Dock = System.Windows.Forms.DockStyle.Top;
            this.nGroupBox_sender.Location = new System.Drawing.Point(0, 191);
            this.nGroupBox_sender.Name = "nGroupBox_sender";
            this.nGroupBox_sender.Size = new System.Drawing.Size(325, 55);
            this.nGroupBox_sender.TabIndex = 10;
            this.nGroupBox_sender.TabStop = false;
            this.nGroupBox_sender.Text = "Sender settings";
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(74, 29);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(0, 13);
            this.labelFrom.TabIndex = 14;
            // 
            // ctrlNPictureChangeMail
            // 
            this.ctrlNPictureChangeMail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureChangeMail.HideText = false;
            this.ctrlNPictureChangeMail.Location = new System.Drawing.Point(242, 26);
            this.ctrlNPictureChangeMail.Name = "ctrlNPictureChangeMail";
            this.ctrlNPictureChangeMail.Size = new System.Drawing.Size(55, 22);
            this.ctrlNPictureChangeMail.Status = Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPictureChangeMail.TabIndex = 13;
            this.ctrlNPictureChangeMail.Text = "Change";
            this.ctrlNPictureChangeMail.ToolTipString = "";
            this.ctrlNPictureChangeMail.Click += new System.EventHandler(this.ctrlNPicture1_Click);
            // 
            // label_from
            // 
            this.label_from.AutoSize = true;
            this.label_from.Location = new System.Drawing.Point(18, 29);
            this.label_from.Name = "label_from";
            this.label_from.Size = new System.Drawing.Size(30, 13);
            this.label_from.TabIndex = 7;
            this.label_from.Text = "From";
            // 
            // nGroupBox_mail
            // 
            this.nGroupBox_mail.Controls.Add(this.checkBox1);
            this.nGroupBox_mail.Controls.Add(this.checkBoxAuthentication);
            this.nGroupBox_mail.Controls.Add(this.label_port);
            this.nGroupBox_mail.Controls.Add(this.label_server);
            this.nGroupBox_mail.Controls.Add(this.label_passwd);
            this.nGroupBox_mail.Controls.Add(this.label_login);
            this.nGroupBox_mail.Controls.Add(this.numericUpDown_port);
            this.nGroupBox_mail.Controls.Add(this.textBox_server);
            this.nGroupBox_mail.Controls.Add(this.textBox_passwd);
            this.nGroupBox_mail.Controls.Add(this.textBox_login);
            this.nGroupBox_mail.Dock = System.Windows.Forms.DockStyle.Top;
            this.nGroupBox_mail.Location = new System.Drawing.Point(0, 0);
            this.nGroupBox_mail.Name = "nGroupBox_mail";
            this.nGroupBox_mail.Size = new System.Drawing.Size(325, 191);
            this.nGroupBox_mail.TabIndex = 11;
            this.nGroupBox_mail.TabStop = false;
            this.nGroupBox_mail.Text = "Mail configuration";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(77, 155);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(46, 17);
            this.checkBox1.TabIndex = 14;
            this.checkBox1.Text = "SSL";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBoxAuthentication
            // 
            this.checkBoxAuthentication.AutoSize = true;
            this.checkBoxAuthentication.Location = new System.Drawing.Point(77, 132);
            this.checkBoxAuthentication.Name = "checkBoxAuthentication";
            this.checkBoxAuthentication.Size = new System.Drawing.Size(159, 17);
            this.checkBoxAuthentication.TabIndex = 13;
            this.checkBoxAuthentication.Text = "Server needs authentication";
            this.checkBoxAuthentication.UseVisualStyleBackColor = true;
            this.checkBoxAuthentication.CheckedChanged += new System.EventHandler(this.checkBoxAuthentication_CheckedChanged);
            this.checkBoxAuthentication.CheckStateChanged += new System.EventHandler(this.checkBoxAuthentication_CheckStateChanged);
            // 
            // label_port
            // 
            this.label_port.AutoSize = true;
            this.label_port.Location = new System.Drawing.Point(18, 108);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(26, 13);
            this.label_port.TabIndex = 12;
            this.label_port.Text = "Port";
            // 
            // label_server
            // 
            this.label_server.AutoSize = true;
            this.label_server.Location = new System.Drawing.Point(18, 83);
            this.label_server.Name = "label_server";
            this.label_server.Size = new System.Drawing.Size(38, 13);
            this.label_server.TabIndex = 12;
            this.label_server.Text = "Server";
            // 
            // label_passwd
            // 
            this.label_passwd.AutoSize = true;
            this.label_passwd.Location = new System.Drawing.Point(18, 57);
            this.label_passwd.Name = "label_passwd";
            this.label_passwd.Size = new System.Drawing.Size(53, 13);
            this.label_passwd.TabIndex = 12;
            this.label_passwd.Text = "Password";
            // 
            // label_login
            // 
            this.label_login.AutoSize = true;
            this.label_login.Location = new System.Drawing.Point(18, 31);
            this.label_login.Name = "label_login";
            this.label_login.Size = new System.Drawing.Size(33, 13);
            this.label_login.TabIndex = 12;
            this.label_login.Text = "Login";
            // 
            // numericUpDown_port
            // 
            this.numericUpDown_port.Location = new System.Drawing.Point(77, 106);
            this.numericUpDown_port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_port.Name = "numericUpDown_port";
            this.numericUpDown_port.Size = new System.Drawing.Size(55, 20);
            this.numericUpDown_port.TabIndex = 3;
            this.numericUpDown_port.Value = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_port.ValueChanged += new System.EventHandler(this.numericUpDown_port_ValueChanged);
            this.numericUpDown_port.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_port_KeyDown);
            this.numericUpDown_port.Leave += new System.EventHandler(this.numericUpDown_port_Leave);
            // 
            // textBox_server
            // 
            this.textBox_server.Location = new System.Drawing.Point(77, 80);
            this.textBox_server.MaxLength = 128;
            this.textBox_server.Name = "textBox_server";
            this.textBox_server.Size = new System.Drawing.Size(220, 20);
            this.textBox_server.TabIndex = 2;
            this.textBox_server.TextChanged += new System.EventHandler(this.textBox_server_TextChanged);
            this.textBox_server.Leave += new System.EventHandler(this.textBox_server_Leave);
            // 
            // textBox_passwd
            // 
            this.textBox_passwd.Location = new System.Drawing.Point(77, 54);
            this.textBox_passwd.MaxLength = 128;
            this.textBox_passwd.Name = "textBox_passwd";
            this.textBox_passwd.PasswordChar = '*';
            this.textBox_passwd.Size = new System.Drawing.Size(220, 20);
            this.textBox_passwd.TabIndex = 1;
            this.textBox_passwd.TextChanged += new System.EventHandler(this.textBox_passwd_TextChanged);
            // 
            // textBox_login
            // 
            this.textBox_login.Location = new System.Drawing.Point(77, 28);
            this.textBox_login.MaxLength = 128;
            this.textBox_login.Name = "textBox_login";
            this.textBox_login.Size = new System.Drawing.Size(220, 20);
            this.textBox_login.TabIndex = 0;
            this.textBox_login.TextChanged += new System.EventHandler(this.textBox_login_TextChanged);
            // 
            // CtrlSMTPConfig
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.ctrlNPicture_Test);
            this.Controls.Add(this.nGroupBox_sender);
            this.Controls.Add(this.nGroupBox_mail);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Name = "CtrlSMTPConfig";
            this.Size = new System.Drawing.Size(325, 285);
            this.nGroupBox_sender.ResumeLayout(false);
            this.nGroupBox_sender.PerformLayout();
            this.nGroupBox_mail.ResumeLayout(false);
            this.nGroupBox_mail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Forms.NBase_GUI.Controls.NGroupBox nGroupBox_mail;
        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.Label label_server;
        private System.Windows.Forms.Label label_passwd;
        private System.Windows.Forms.Label label_login;
        private System.Windows.Forms.NumericUpDown numericUpDown_port;
        private Forms.NBase_GUI.Controls.NTextBox textBox_server;
        private Forms.NBase_GUI.Controls.NTextBox textBox_passwd;
        private Forms.NBase_GUI.Controls.NTextBox textBox_login;
        private Forms.NBase_GUI.Controls.NGroupBox nGroupBox_sender;
        private System.Windows.Forms.Label label_from;
        private System.Windows.Forms.CheckBox checkBoxAuthentication;
        private Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_Test;
        private Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureChangeMail;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
