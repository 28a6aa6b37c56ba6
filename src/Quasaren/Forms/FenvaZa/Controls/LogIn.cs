/*
 * Provides a user-name and password panel with Cancel and Login picture buttons. Its User and
 * Password properties read and write the two text boxes directly, without validation or trimming.
 * The boxes start with designer default values, and the constructor then swaps the label captions
 * for shared localized texts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Forms.FenvaZa.Controls
{
    public class LogIn : UserControl
    {
        private Label label_user;
        private NTextBox textBox_user;
        private Label label_password;
        private NTextBox textBox_password;
        private CtrlNPicture btnCancel;
        private CtrlNPicture btnLogIn;
        private System.ComponentModel.IContainer components = null;

        public LogIn()
        {
            InitializeComponent();
            // Set after InitializeComponent so the localized captions override the designer's.
            label_password.Text = Common.Static.StaticTexts.text_password;
            label_user.Text = Common.Static.StaticTexts.text_user;
        }
        public string User
        {
            get
            {
                return (textBox_user.Text);
            }
            set
            {
                textBox_user.Text = value;
            }
        }
        public string Password
        {
            get
            {
                // Returns the raw text exactly as typed, with no hashing, unlike
                // EnterPassword.PasswordMD5.
                return (textBox_password.Text);
            }
            set
            {
                textBox_password.Text = value;
            }
        }

        private void btnLogIn_Click(object sender, EventArgs e)
        {                        
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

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
            this.label_user = new Label();
            this.textBox_user = new NTextBox();
            this.label_password = new Label();
            this.textBox_password = new NTextBox();
            this.btnCancel = new CtrlNPicture();
            this.btnLogIn = new CtrlNPicture();
            this.SuspendLayout();
            // 
            // label_user
            // 
            this.label_user.AutoSize = true;
            this.label_user.ForeColor = Color.FromArgb(192, 192, 192);
            this.label_user.Location = new Point(0, 5);
            this.label_user.Margin = new Padding(0);
            this.label_user.Name = "label_user";
            this.label_user.Size = new Size(32, 13);
            this.label_user.TabIndex = 3;
            this.label_user.Text = "User:";
            // 
            // textBox_user
            // 
            this.textBox_user.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_user.BackColor = Color.FromArgb(100, 100, 100);
            this.textBox_user.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_user.ForeColor = Color.FromArgb(230, 230, 230);
            this.textBox_user.Location = new Point(3, 21);
            this.textBox_user.MaxLength = 128;
            this.textBox_user.Name = "textBox_user";
            this.textBox_user.Size = new Size(247, 20);
            this.textBox_user.TabIndex = 4;
            this.textBox_user.Text = "root";
            // 
            // label_password
            // 
            this.label_password.AutoSize = true;
            this.label_password.ForeColor = Color.FromArgb(192, 192, 192);
            this.label_password.Location = new Point(3, 45);
            this.label_password.Name = "label_password";
            this.label_password.Size = new Size(56, 13);
            this.label_password.TabIndex = 5;
            this.label_password.Text = "Password:";
            // 
            // textBox_password
            // 
            this.textBox_password.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_password.BackColor = Color.FromArgb(100, 100, 100);
            this.textBox_password.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_password.ForeColor = Color.FromArgb(230, 230, 230);
            this.textBox_password.Location = new Point(3, 61);
            this.textBox_password.MaxLength = 156;
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.Size = new Size(247, 20);
            this.textBox_password.TabIndex = 6;
            this.textBox_password.Text = "<password>";
            this.textBox_password.UseSystemPasswordChar = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(105, 105, 105);
            this.btnCancel.HideText = false;
            this.btnCancel.Location = new Point(3, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(113, 22);
            this.btnCancel.Status = CtrlNPicture.ctrlState.Normal;
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTipString = "";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnLogIn
            // 
            this.btnLogIn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnLogIn.BackColor = Color.FromArgb(105, 105, 105);
            this.btnLogIn.HideText = false;
            this.btnLogIn.Location = new Point(137, 105);
            this.btnLogIn.Name = "btnLogIn";
            this.btnLogIn.Size = new Size(113, 22);
            this.btnLogIn.Status = CtrlNPicture.ctrlState.Normal;
            this.btnLogIn.TabIndex = 8;
            this.btnLogIn.Text = "Login";
            this.btnLogIn.ToolTipString = "";
            this.btnLogIn.Click += new EventHandler(this.btnLogIn_Click);
            // 
            // LogIn
            // 
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLogIn);
            this.Controls.Add(this.textBox_password);
            this.Controls.Add(this.textBox_user);
            this.Controls.Add(this.label_user);
            this.Controls.Add(this.label_password);
            this.Name = "LogIn";
            this.Size = new Size(254, 135);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
