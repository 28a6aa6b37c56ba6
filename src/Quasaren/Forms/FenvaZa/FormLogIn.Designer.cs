using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.Forms.FenvaZa
{
  partial class FormLogIn
  {
    private CtrlNPicture btnCancel;
    private CtrlNPicture btnLogIn;
    private NTextBox textBox_password;
    private NTextBox textBox_user;
    private Label label_user;
    private Label label_password;
    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      btnCancel = new CtrlNPicture();
      btnLogIn = new CtrlNPicture();
      textBox_password = new NTextBox();
      textBox_user = new NTextBox();
      label_user = new Label();
      label_password = new Label();
      SuspendLayout();
      // 
      // btnCancel
      // 
      btnCancel.BackColor = Color.FromArgb(105, 105, 105);
      btnCancel.HideText = false;
      btnCancel.Location = new Point(22, 116);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new Size(113, 22);
      btnCancel.Status = CtrlNPicture.ctrlState.Normal;
      btnCancel.TabIndex = 15;
      btnCancel.Text = "Cancel";
      btnCancel.ToolTipString = "";
      btnCancel.Click += new System.EventHandler(btnCancel_Click);
      // 
      // btnLogIn
      // 
      btnLogIn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      btnLogIn.BackColor = Color.FromArgb(105, 105, 105);
      btnLogIn.HideText = false;
      btnLogIn.Location = new Point(174, 116);
      btnLogIn.Name = "btnLogIn";
      btnLogIn.Size = new Size(113, 22);
      btnLogIn.Status = CtrlNPicture.ctrlState.Normal;
      btnLogIn.TabIndex = 14;
      btnLogIn.Text = "Login";
      btnLogIn.ToolTipString = "";
      btnLogIn.Click += new System.EventHandler(btnLogIn_Click);
      // 
      // textBox_password
      // 
      textBox_password.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      textBox_password.BackColor = Color.FromArgb(100, 100, 100);
      textBox_password.BorderStyle = BorderStyle.FixedSingle;
      textBox_password.ForeColor = Color.FromArgb(230, 230, 230);
      textBox_password.Location = new Point(22, 72);
      textBox_password.MaxLength = 156;
      textBox_password.Name = "textBox_password";
      textBox_password.Size = new Size(265, 21);
      textBox_password.TabIndex = 13;
      textBox_password.Text = "PASSWORD_PLACEHOLDER";
      textBox_password.UseSystemPasswordChar = true;
      textBox_password.KeyDown += new KeyEventHandler(textBox_password_KeyDown);
      // 
      // textBox_user
      // 
      textBox_user.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      textBox_user.BackColor = Color.FromArgb(100, 100, 100);
      textBox_user.BorderStyle = BorderStyle.FixedSingle;
      textBox_user.ForeColor = Color.FromArgb(230, 230, 230);
      textBox_user.Location = new Point(22, 32);
      textBox_user.MaxLength = 128;
      textBox_user.Name = "textBox_user";
      textBox_user.Size = new Size(265, 21);
      textBox_user.TabIndex = 11;
      textBox_user.Text = "root";
      textBox_user.KeyDown += new KeyEventHandler(textBox_user_KeyDown);
      // 
      // label_user
      // 
      label_user.AutoSize = true;
      label_user.ForeColor = Color.FromArgb(192, 192, 192);
      label_user.Location = new Point(19, 16);
      label_user.Margin = new Padding(0);
      label_user.Name = "label_user";
      label_user.Size = new Size(33, 13);
      label_user.TabIndex = 10;
      label_user.Text = "User:";
      // 
      // label_password
      // 
      label_password.AutoSize = true;
      label_password.ForeColor = Color.FromArgb(192, 192, 192);
      label_password.Location = new Point(19, 56);
      label_password.Name = "label_password";
      label_password.Size = new Size(57, 13);
      label_password.TabIndex = 12;
      label_password.Text = "Password:";
      // 
      // FormLogIn
      // 
      ClientSize = new Size(309, 154);
      Controls.Add(btnCancel);
      Controls.Add(btnLogIn);
      Controls.Add(textBox_password);
      Controls.Add(textBox_user);
      Controls.Add(label_user);
      Controls.Add(label_password);
      FormBorderStyle = FormBorderStyle.FixedToolWindow;
      Name = "FormLogIn";
      StartPosition = FormStartPosition.CenterParent;
      Text = "FormLogIn";
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
