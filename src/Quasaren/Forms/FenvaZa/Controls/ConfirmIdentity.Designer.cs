namespace Quasaren.Forms.FenvaZa.Controls
{
    partial class ConfirmIdentity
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
            this.textBox_newPassword = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_Code = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox_newPassword
            // 
            this.textBox_newPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_newPassword.Location = new System.Drawing.Point(122, 12);
            this.textBox_newPassword.MaxLength = 128;
            this.textBox_newPassword.Name = "textBox_newPassword";
            this.textBox_newPassword.Size = new System.Drawing.Size(242, 20);
            this.textBox_newPassword.TabIndex = 8;
            this.textBox_newPassword.UseSystemPasswordChar = true;
            this.textBox_newPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_newPassword_KeyDown);
            // 
            // label_Code
            // 
            this.label_Code.Location = new System.Drawing.Point(3, 14);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(113, 13);
            this.label_Code.TabIndex = 7;
            this.label_Code.Text = "Authorization code";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ConfirmIdentity
            // 
            this.Controls.Add(this.textBox_newPassword);
            this.Controls.Add(this.label_Code);
            this.Name = "ConfirmIdentity";
            this.Size = new System.Drawing.Size(373, 44);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_newPassword;
        private System.Windows.Forms.Label label_Code;
    }
}
