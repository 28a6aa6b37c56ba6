using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.Users.Users_GUI.Forms
{
    /// <summary>
    /// Lists the users of the Active Directory domain and gives back those picked (result). The
    /// domain of this computer is read with the logged-in Windows account when the window opens;
    /// when that fails, the users are read from the domain, login and password typed in.
    /// System.DirectoryServices is Windows' directory client; it is reached by name.
    /// </summary>
    public class ActiveDirectoryForm : Form
    {
        private const string DirectoryServices = ", System.DirectoryServices, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

        /// <summary>
        /// The users picked; null when the window was closed without Add users.
        /// </summary>
        public List<ADUsers> result;

        private TextBox textBoxDomain;
        private TextBox textBoxLogin;
        private TextBox textBoxPassword;
        private Button buttonGetUsers;
        private Button buttonAddUsers;
        private ListView listViewUsers;
        private Label labelInfo;

        public ActiveDirectoryForm()
        {
            InitializeComponent();
            BackColor = BasePalette.Graphite;
            ForeColor = BasePalette.Gainsboro;
            Text = StaticTexts.text_AddADUsers;
            labelInfo.Text = StaticTexts.text_PleaseWait;
            buttonGetUsers.Text = StaticTexts.text_GetUsers;
            buttonAddUsers.Text = StaticTexts.text_AddUsers;
        }

        /// <summary>
        /// The users of the domain (this computer's when domain is empty), read with the login and
        /// password given, or with the Windows account when they are empty.
        /// </summary>
        private static List<ADUsers> GetUsers(string domain, string login, string password)
        {
            Type entryType = Type.GetType("System.DirectoryServices.DirectoryEntry" + DirectoryServices, true);
            Type searcherType = Type.GetType("System.DirectoryServices.DirectorySearcher" + DirectoryServices, true);
            dynamic entry = string.IsNullOrEmpty(domain)
                ? Activator.CreateInstance(entryType)
                : Activator.CreateInstance(entryType, "LDAP://" + domain, string.IsNullOrEmpty(login) ? null : login, string.IsNullOrEmpty(password) ? null : password);
            dynamic searcher = Activator.CreateInstance(searcherType, entry, "(&(objectCategory=person)(objectClass=user))");
            List<ADUsers> users = new List<ADUsers>();
            foreach (dynamic found in searcher.FindAll())
                users.Add(new ADUsers { Login = Property(found, "sAMAccountName"), FirstName = Property(found, "givenName"), LastName = Property(found, "sn") });
            return users;
        }

        private static string Property(dynamic found, string name)
        {
            dynamic values = found.Properties[name];
            return values.Count > 0 ? values[0].ToString() : string.Empty;
        }

        private void ShowUsers(List<ADUsers> users)
        {
            listViewUsers.Items.Clear();
            foreach (ADUsers user in users)
                listViewUsers.Items.Add(new ListViewItem(new[] { user.Login, user.FirstName, user.LastName }) { Tag = user });
        }

        private void ActiveDirectoryForm_Shown(object sender, EventArgs e)
        {
            Refresh();
            try
            {
                ShowUsers(GetUsers(string.Empty, string.Empty, string.Empty));
                labelInfo.Text = string.Empty;
            }
            catch (Exception)
            {
                labelInfo.Text = StaticTexts.text_ActiveDirectoryDownloadingUsersFail;
            }
        }

        private void buttonGetUsers_Click(object sender, EventArgs e)
        {
            try
            {
                ShowUsers(GetUsers(textBoxDomain.Text, textBoxLogin.Text, textBoxPassword.Text));
                labelInfo.Text = string.Empty;
            }
            catch (Exception)
            {
                NMessageBox.ShowF(StaticTexts.texT_InvalidDomainLoginOrPassword, StaticTexts.text_CaptionInformation);
            }
        }

        private void buttonAddUsers_Click(object sender, EventArgs e)
        {
            List<ADUsers> picked = listViewUsers.CheckedItems.Cast<ListViewItem>().Select(i => (ADUsers)i.Tag).ToList();
            if (picked.Count == 0)
            {
                NMessageBox.ShowF(StaticTexts.text_SelectUserAndTryAgain, StaticTexts.text_CaptionInformation);
                return;
            }
            result = picked;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            Label labelDomain = new Label { Text = StaticTexts.text_domain, Location = new Point(12, 15), Size = new Size(90, 20) };
            Label labelLogin = new Label { Text = StaticTexts.text_login, Location = new Point(12, 41), Size = new Size(90, 20) };
            Label labelPassword = new Label { Text = StaticTexts.text_password, Location = new Point(12, 67), Size = new Size(90, 20) };
            this.textBoxDomain = new TextBox { Name = "textBoxDomain", Location = new Point(108, 12), Size = new Size(200, 20) };
            this.textBoxLogin = new TextBox { Name = "textBoxLogin", Location = new Point(108, 38), Size = new Size(200, 20) };
            this.textBoxPassword = new TextBox { Name = "textBoxPassword", Location = new Point(108, 64), Size = new Size(200, 20), UseSystemPasswordChar = true };
            this.buttonGetUsers = new Button { Name = "buttonGetUsers", Location = new Point(318, 62), Size = new Size(110, 23), ForeColor = Color.Black };
            this.labelInfo = new Label { Name = "labelInfo", Location = new Point(12, 92), Size = new Size(416, 32) };
            this.listViewUsers = new ListView { Name = "listViewUsers", Location = new Point(12, 128), Size = new Size(416, 250), View = View.Details, CheckBoxes = true, FullRowSelect = true };
            this.listViewUsers.Columns.Add(StaticTexts.text_login, 130);
            this.listViewUsers.Columns.Add("", 130);
            this.listViewUsers.Columns.Add("", 130);
            this.buttonAddUsers = new Button { Name = "buttonAddUsers", Location = new Point(318, 388), Size = new Size(110, 23), ForeColor = Color.Black };
            this.buttonGetUsers.Click += new EventHandler(this.buttonGetUsers_Click);
            this.buttonAddUsers.Click += new EventHandler(this.buttonAddUsers_Click);
            this.ClientSize = new Size(440, 423);
            this.Controls.AddRange(new Control[] { labelDomain, labelLogin, labelPassword, this.textBoxDomain, this.textBoxLogin, this.textBoxPassword, this.buttonGetUsers, this.labelInfo, this.listViewUsers, this.buttonAddUsers });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ActiveDirectoryForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(this.ActiveDirectoryForm_Shown);
        }
    }
}
