/*
 * Collects a user name and password in a small dialog and resolves them to a User through the root
 * UserManager. The login button or Enter in either box calls Login, which stores the lookup result
 * in UserLogin and closes with OK. The cancel button or Escape closes with Cancel.
 */
using System;
using Quasaren.Common.Base.Accounts;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa
{
  public partial class FormLogIn : FormBase
  {
    private User userLogin;

    public FormLogIn()
    {
      InitializeComponent();
      label_password.Text = StaticTexts.text_password;
      label_user.Text = StaticTexts.text_user;
      Text = StaticTexts.text_login;
      // Replaces the texts that InitializeComponent put in both boxes, so the dialog opens with
      // empty fields.
      User = "";
      Password = "";
    }

    /// <summary>
    /// The same window under other labels, e.g. for the user who confirms a login.
    /// </summary>
    public FormLogIn(string userLabel, string passwordLabel) : this()
    {
      label_user.Text = userLabel;
      label_password.Text = passwordLabel;
    }

    public string User
    {
      get { return textBox_user.Text; }
      set { textBox_user.Text = value; }
    }

    public string Password
    {
      get { return textBox_password.Text; }
      set { textBox_password.Text = value; }
    }

    private void btnLogIn_Click(object sender, EventArgs e)
    {
      Login();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      Cancel();
    }


    private void textBox_user_KeyDown(object sender, KeyEventArgs e)
    {
      // Enter and Escape act the same from either box, so the dialog can be finished from the
      // keyboard alone.
      if (e.KeyCode == Keys.Enter)
        Login();
      else if (e.KeyCode == Keys.Escape)
        Cancel();
    }

    private void textBox_password_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
        Login();
      else if (e.KeyCode == Keys.Escape)
        Cancel();
    }


    public User UserLogin
    {
      get { return userLogin; }
      private set { userLogin = value; }
    }

    private void Login()
    {
      userLogin = BaseQuasarenRoot.UserManager.GetUser(new Login(User, Password, true));
      // Setting DialogResult ends a ShowDialog call. It is set to OK whatever GetUser returned, so
      // UserLogin is what carries the outcome.
      DialogResult = DialogResult.OK;
    }

    private void Cancel()
    {
      DialogResult = DialogResult.Cancel;
    }
  }
}
