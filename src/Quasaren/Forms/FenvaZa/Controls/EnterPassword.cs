/*
 * Provides a password entry panel with an optional confirmation box. It exposes the typed text,
 * its hash from N_MD5, and checks that the two entries match and that the text fits an optional
 * strength regex. The new-password box recolors itself on each change using that same regex check.
 * Enter moves from the first box to the second, and Enter in the second closes a
 * FormControlDisplay parent with OK. Hiding the confirmation row also shrinks the control's height
 * so the host can lay it out tightly.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;

using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Common.Crypt;

namespace Quasaren.Forms.FenvaZa.Controls
{
    public class EnterPassword : UserControl
    {
        private NTextBox textBox_confirm;
        private NTextBox textBox_newPassword;
        private Label label_confirmPassword;
        private Label label_newPassword;
        private System.ComponentModel.IContainer components = null;

        public EnterPassword()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the designer defaults.
            label_newPassword.Text = Common.Static.StaticTexts.text_password;
            label_confirmPassword.Text = Common.Static.StaticTexts.text_ConfirmPassword;
        }
        public bool IsConfirmed
        {
            get
            {
                // Empty or whitespace-only input is never confirmed, even when both boxes hold the
                // same blanks.
                if (String.IsNullOrWhiteSpace(textBox_newPassword.Text))
                    return false;
                return textBox_newPassword.Text == textBox_confirm.Text;
            }
        }
        public bool IsCorrectStrength => CheckPasswordStrength(textBox_newPassword.Text);
        public string Password
        {
            get
            {
                return textBox_newPassword.Text;
            }
        }
        public string PasswordMD5
        {
            get
            {
                return N_MD5.EncodePassword(Password);
            }
        }
        public bool EnableConfirmation
        {
            get
            {
                return label_confirmPassword.Visible;
            }
            set
            {
                label_confirmPassword.Visible = value;
                textBox_confirm.Visible = value;

                // With the designer layout (label at y 34, height 13), the visible case gives 34 +
                // 13 + 4 = 51 and the hidden case gives 34 - 1 = 33, cutting the control off just
                // above the confirmation row.
                if (value)
                {
                    this.Height = label_confirmPassword.Location.Y + label_confirmPassword.Height + 4;
                }
                else
                {
                    this.Height = label_confirmPassword.Location.Y - 1;
                }
            }
            
        }

        public Regex PasswordStrengthRegex { get; set; }

        private void textBox_newPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void textBox_newPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                textBox_confirm.Focus();
                // SuppressKeyPress keeps the Enter from reaching the box as a keystroke once focus
                // has moved.
                e.SuppressKeyPress = true;
            }
        }

        private void textBox_confirm_Enter(object sender, EventArgs e)
        {
            textBox_confirm.SelectAll();
        }

        private void textBox_confirm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Only a FormControlDisplay parent is closed; in any other host Enter is just
                // swallowed.
                if (ParentForm is FormControlDisplay)
                {
                    ((FormControlDisplay)ParentForm).DialogResult = DialogResult.OK;
                    ParentForm.Close();
                }
                e.SuppressKeyPress = true;
            }
        }

        private void textBox_newPassword_Enter(object sender, EventArgs e)
        {
            textBox_newPassword.SelectAll();
        }

        private void textBox_newPassword_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit, including the one Clear makes, so an emptied box is tinted
            // whenever the regex rejects empty text.
            if (CheckPasswordStrength(textBox_newPassword.Text))
                textBox_newPassword.BackColor = System.Drawing.Color.White;
            else
                textBox_newPassword.BackColor = System.Drawing.Color.FromArgb(255, 135, 143);
        }

        private bool CheckPasswordStrength(string pass)
        {
            // A null regex means no strength rule, so every password passes.
            if (PasswordStrengthRegex != null)
                return PasswordStrengthRegex.IsMatch(pass);
            return true;
        }

        public void Clear()
        {
            textBox_confirm.Text = string.Empty;
            textBox_newPassword.Text = string.Empty;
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
            this.textBox_confirm = new NTextBox();
            this.textBox_newPassword = new NTextBox();
            this.label_confirmPassword = new Label();
            this.label_newPassword = new Label();
            this.SuspendLayout();
            // 
            // textBox_confirm
            // 
            this.textBox_confirm.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_confirm.Location = new Point(146, 30);
            this.textBox_confirm.MaxLength = 128;
            this.textBox_confirm.Name = "textBox_confirm";
            this.textBox_confirm.Size = new Size(242, 20);
            this.textBox_confirm.TabIndex = 7;
            this.textBox_confirm.UseSystemPasswordChar = true;
            this.textBox_confirm.Enter += new EventHandler(this.textBox_confirm_Enter);
            this.textBox_confirm.KeyDown += new KeyEventHandler(this.textBox_confirm_KeyDown);
            // 
            // textBox_newPassword
            // 
            this.textBox_newPassword.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_newPassword.Location = new Point(146, 3);
            this.textBox_newPassword.MaxLength = 128;
            this.textBox_newPassword.Name = "textBox_newPassword";
            this.textBox_newPassword.Size = new Size(242, 20);
            this.textBox_newPassword.TabIndex = 6;
            this.textBox_newPassword.UseSystemPasswordChar = true;
            this.textBox_newPassword.TextChanged += new EventHandler(this.textBox_newPassword_TextChanged);
            this.textBox_newPassword.Enter += new EventHandler(this.textBox_newPassword_Enter);
            this.textBox_newPassword.KeyDown += new KeyEventHandler(this.textBox_newPassword_KeyDown);
            this.textBox_newPassword.KeyPress += new KeyPressEventHandler(this.textBox_newPassword_KeyPress);
            // 
            // label_confirmPassword
            // 
            this.label_confirmPassword.AutoSize = true;
            this.label_confirmPassword.Location = new Point(26, 34);
            this.label_confirmPassword.Name = "label_confirmPassword";
            this.label_confirmPassword.Size = new Size(93, 13);
            this.label_confirmPassword.TabIndex = 5;
            this.label_confirmPassword.Text = "Confirm password:";
            // 
            // label_newPassword
            // 
            this.label_newPassword.AutoSize = true;
            this.label_newPassword.Location = new Point(27, 6);
            this.label_newPassword.Name = "label_newPassword";
            this.label_newPassword.Size = new Size(80, 13);
            this.label_newPassword.TabIndex = 4;
            this.label_newPassword.Text = "New password:";
            // 
            // EnterPassword
            // 
            this.Controls.Add(this.textBox_confirm);
            this.Controls.Add(this.textBox_newPassword);
            this.Controls.Add(this.label_confirmPassword);
            this.Controls.Add(this.label_newPassword);
            this.Name = "EnterPassword";
            this.Size = new Size(391, 54);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
