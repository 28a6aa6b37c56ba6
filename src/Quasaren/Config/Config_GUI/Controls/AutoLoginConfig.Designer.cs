namespace Quasaren.Config.Config_GUI.Controls
{
    partial class AutoLoginConfig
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
            this.cbUser = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.lbSelectUser = new System.Windows.Forms.Label();
            this.nGroupBox1 = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.checkBox_keepDefaultPassword = new System.Windows.Forms.CheckBox();
            this.nGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbUser
            // 
            this.cbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUser.FormattingEnabled = true;
            this.cbUser.Location = new System.Drawing.Point(40, 52);
            this.cbUser.Name = "cbUser";
            this.cbUser.Size = new System.Drawing.Size(169, 21);
            this.cbUser.TabIndex = 0;
            // 
            // lbSelectUser
            // 
            this.lbSelectUser.AutoSize = true;
            this.lbSelectUser.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.lbSelectUser.Location = new System.Drawing.Point(37, 36);
            this.lbSelectUser.Name = "lbSelectUser";
            this.lbSelectUser.Size = new System.Drawing.Size(60, 13);
            this.lbSelectUser.TabIndex = 1;
            this.lbSelectUser.Text = "Select user";
            // 
            // nGroupBox1
            // 
            this.nGroupBox1.Controls.Add(this.checkBox_keepDefaultPassword);
            this.nGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.nGroupBox1.Name = "nGroupBox1";
            this.nGroupBox1.Size = new System.Drawing.Size(217, 101);
            this.nGroupBox1.TabIndex = 2;
            this.nGroupBox1.TabStop = false;
            this.nGroupBox1.Text = "nGroupBox1";
            // 
            // checkBox_keepDefaultPassword
            // 
            this.checkBox_keepDefaultPassword.AutoSize = true;
            this.checkBox_keepDefaultPassword.Location = new System.Drawing.Point(37, 76);
            this.checkBox_keepDefaultPassword.Name = "checkBox_keepDefaultPassword";
            this.checkBox_keepDefaultPassword.Size = new System.Drawing.Size(136, 17);
            this.checkBox_keepDefaultPassword.TabIndex = 122;
            this.checkBox_keepDefaultPassword.Text = "Keep default password";
            this.checkBox_keepDefaultPassword.UseVisualStyleBackColor = true;
            // 
            // AutoLoginConfig
            // 
            this.Controls.Add(this.cbUser);
            this.Controls.Add(this.lbSelectUser);
            this.Controls.Add(this.nGroupBox1);
            this.Name = "AutoLoginConfig";
            this.Size = new System.Drawing.Size(223, 121);
            this.nGroupBox1.ResumeLayout(false);
            this.nGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.NComboBox cbUser;
        private System.Windows.Forms.Label lbSelectUser;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox1;
        private System.Windows.Forms.CheckBox checkBox_keepDefaultPassword;
    }
}
