/*
 * Edits the auto-login setting: a drop-down of all users, with a "none" entry first, and a
 * checkbox for keeping the default password. Reset loads the stored ConfigFormLogin and selects
 * the stored user, and IsChanged compares the controls against that loaded copy. Save asks for the
 * chosen user's password until it checks out, then writes the user name and hashed password back.
 * Choosing the entry whose OwnerGroup is null clears the stored login instead of asking for a
 * password, and Clear uses that path to turn auto-login off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Common.Static;
using Quasaren.Common.Base.Accounts;
using Quasaren.Forms;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls;
using Quasaren.Common.Interfaces;

namespace Quasaren.Config.Config_GUI.Controls
{
    public partial class AutoLoginConfig : NBaseControl, IClose,  ISave
    {
        /// <summary>
        /// Config loaded by the latest Reset; IsChanged compares against it and Save writes to it.
        /// </summary>
        ConfigFormLogin config;
        /// <summary>
        /// Built from the stored user name and password in Reset, and used only to find the stored
        /// user in the list.
        /// </summary>
        Login autologin = null;
        public AutoLoginConfig()
        {
            InitializeComponent();
            lbSelectUser.ForeColor = BasePalette.Gainsboro;
            checkBox_keepDefaultPassword.Text = StaticTexts.text_keepDefaultPassword;
            SetText();
            // Must run after InitializeComponent, because Reset fills cbUser and sets the
            // checkbox.
            Reset();
        }

        void SetText()
        {
            nGroupBox1.Text = StaticTexts.text_Autologin;
            lbSelectUser.Text = StaticTexts.text_SelectUser;
        }

        private void ReloadUserList()
        {
            List<User> userList = Quasaren.Common.Root.BaseQuasarenRoot.UserManager.GetAllUsers();
            // Placeholder at index 0; both IsChanged and Save treat a selected user with a null
            // OwnerGroup as "no auto-login".
            userList.Insert(0, new User(null, StaticTexts.text_noneUser));
            cbUser.DataSource = userList;

            // Looks the name up in a different user manager from the one that built the list, so
            // the match depends on User equality in IndexOf below.
            User findUser = Quasaren.Root.SQuasarenRoot.USER_MANAGER.GetUserByName(autologin.UserName);

            if (findUser == null)
            {
                findUser = userList[0];
                // A stored name that no longer exists is blanked in memory only; nothing is saved
                // here.
                config.LastUser = "";
            }



            int index = userList.IndexOf(findUser);
            // If the lookup result is not in the list, the placeholder is selected.
            if (index > -1)
                cbUser.SelectedItem = findUser;
            else
                cbUser.SelectedIndex = 0;
        }

        public bool IsChanged()
        {
            User user = cbUser.SelectedItem as User;
            if(user != null)
            {
                if(user.OwnerGroup == null)
                {
                    // Turning auto-login off counts as a change only if a user is stored.
                    if (!string.IsNullOrEmpty(config.LastUser))
                        return true;
                }
                else
                {
                    if (user.Login.UserName != config.LastUser)
                        return true;

                    // A stored password that no longer passes the login check also counts as a
                    // change, so Save will ask for it again.
                    if (!Quasaren.Root.SQuasarenRoot.USER_MANAGER.CheckUserLogin(config.LastUser, config.Password))
                        return true;
                }

                if (checkBox_keepDefaultPassword.Checked != config.IsRootKeepDefaultPassword)
                    return true;
            }
            // With no selection, nothing is reported as changed.
            return false;
        }

        public bool Reset()
        {
            config = ConfigFormLogin.Load();
            autologin = new Login(config.LastUser, config.Password, false);
            ReloadUserList();
            checkBox_keepDefaultPassword.Checked = config.IsRootKeepDefaultPassword;
            // Always returns true.
            return true;
        }
        public System.Windows.Forms.TreeNode Node {
            get
            {
                return null;
            }
            set { }
        }

        public string GetInfoChange()
        {
            return "";
        }
        public bool Save()
        {   
            User user = cbUser.SelectedItem as User;
            if (user != null)
            { 
                if (user.OwnerGroup == null)
                {
                    // Clearing both name and password turns auto-login off without a password
                    // prompt.
                    config.LastUser = "";
                    config.Password = "";
                    config.IsRootKeepDefaultPassword = checkBox_keepDefaultPassword.Checked;
                }
                else
                {
                    EnterPassword ep = new EnterPassword();
                    ep.EnableConfirmation = false;
                    FormControlDisplay form = new FormControlDisplay(ep, FormControlDisplay.Buttons.Ok | FormControlDisplay.Buttons.Cancel);
                    form.Text = string.Format("{0} - {1}", StaticTexts.text_Autologin, StaticTexts.text_SetPassword);
                    // Repeats until the password is correct or the dialog is cancelled.
                    while(true)
                    {                     
                        if(form.ShowDialog() == DialogResult.OK)
                        {
                            if (!Quasaren.Root.SQuasarenRoot.USER_MANAGER.CheckUserLogin(user.Login.UserName, ep.PasswordMD5))
                            {
                                Messager.MsgShow(StaticTexts.text_IncorrectPassword + "!", MessageType.Warning);
                                continue;
                            }
                            break;
                        }
                        else
                        {
                            // Cancelling reloads the stored config, which discards the pending
                            // edits and returns false without saving.
                            Reset();
                            return false;
                        }
                    }

                    // Stores the MD5 hash from the dialog, not the typed text.
                    config.Password = ep.PasswordMD5;
                    config.LastUser = user.Login.UserName;
                    config.IsRootKeepDefaultPassword = checkBox_keepDefaultPassword.Checked;
                }
                Quasaren.Common.Root.LogSystemObject.AddLogApplication(StaticTexts.text_AutoLoginChanged, Vss.Enums.Priority.MediumPriority, Common.Enums.LogSystem.LogType.UpdatedConfiguration, Quasaren.Common.Root.BaseQuasarenRoot.CurrentLogin, null);

                return config.Save();
            } 
            else
                return false;
        }

        public void Clear()
        {
            Reset();
            cbUser.SelectedIndex = 0;
            // Index 0 is the placeholder, so Save takes the branch that clears the login. The
            // message below is shown whatever Save returns.
            this.Save();
            Messager.MsgShow(StaticTexts.text_AutologinHasBeenDisabled);
        }
    }
}
