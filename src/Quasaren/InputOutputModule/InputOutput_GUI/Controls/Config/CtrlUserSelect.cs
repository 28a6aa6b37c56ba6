/*
 * Chooses the user who receives an SMS, and the message text, for an output action. The
 * constructor translates strings, builds the controls and fills the combo box with the users of
 * every group. Assigning OutputAction, which Init does, selects the configured user, loads the
 * message and refreshes the character counter. Save writes the user id and the message. It then
 * warns if the chosen user has no phone number or the modem is not configured, but still returns
 * true. IsChanged and Save dereference the action, so it must be set first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Base.Accounts;
using Quasaren.Globalizator;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;

using Quasaren.Devices;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    public partial class CtrlUserSelect : UserControl, IClose, ISave
    {
        private IOutputAction outputAction;
        public IOutputAction OutputAction
        {
            get { return outputAction; }
            set 
            {
                outputAction = value;
                // Relies on the list filled in the constructor; if no user has this id, the
                // selection is left as it was.
                SelectUser(outputAction.Config.UserId);
                textBoxMessage.Text = outputAction.Config.Message;
                // Called directly because TextChanged fires only when the text actually differs,
                // so loading an identical message would leave the counter stale.
                richTextBox_message_TextChanged(this, null);
            }
        }

        private string text_noPhone = "Selected user does not have a phone number. Set phone number in Configuration\\Users.";
        private string text_noConifguration = "SMS Modem hasen't been configure yet. Set modem configuration in Configuration\\Application\\SMS Modem";

        public CtrlUserSelect()
        {
            Globalizator.Globalizator.TranslateStrings(this, StaticTexts.StringsFileName);
            InitializeComponent();
            SetTexts();
            FillUsersList();
        }
        private void SetTexts()
        {
            label.Text = StaticTexts.text_selectUserToSendSMS;            
            labelMessage.Text = StaticTexts.text_message;
        }
        
        public void Init(IOutputAction action)
        {
            OutputAction = action;
        }

        private void FillUsersList()
        {
            List<User> userList = new List<User>();

            // A user who belongs to several groups is added once for each group.
            foreach (Group group in Common.Root.BaseQuasarenRoot.UserManager.AllGroups)
            {
                foreach (User user in group.Users)
                {
                    userList.Add(user);
                }
            }
            // No ValueMember is set, so SelectedValue returns the User object itself, which is why
            // later code casts it to User.
            comboBoxUser.DataSource = userList;
        }

        private void SelectUser(int id)
        {
            for (int i = 0; i < comboBoxUser.Items.Count; i++)
            {
                if (((User)comboBoxUser.Items[i]).ID == id)
                {
                    comboBoxUser.SelectedIndex = i;
                    // Setting i to the count ends the loop at the first match.
                    i = comboBoxUser.Items.Count;
                }
            }
        }

        #region IClose Members

        public bool IsChanged()
        {
            // With no selection, only a difference in the message counts as a change.
            if(comboBoxUser.SelectedValue != null && outputAction.Config.UserId != ((User)comboBoxUser.SelectedValue).ID)
            {
                return true;
            }

            if(outputAction.Config.Message != textBoxMessage.Text)
            {
                return true;
            }
           
            return false;
        }
        #endregion
        #region ISave Members

        public bool Save()
        {
            if (comboBoxUser.SelectedValue != null)
            {
                outputAction.Config.UserId = ((User)comboBoxUser.SelectedValue).ID;
            }

            outputAction.Config.Message = textBoxMessage.Text;

            // check users phone number.
            if (comboBoxUser.SelectedValue != null && ((User)comboBoxUser.SelectedItem).Name != StaticTexts.text_none && string.IsNullOrEmpty(((User)comboBoxUser.SelectedItem).Detail.Phone))
            {
                // The warning does not undo the save; user and message are already written above.
                NMessageBox.ShowF(text_noPhone);
            }

            //check if modem is configure.
            if (!ATModemCom.Instance.IsConfigured)
            {
                // Shown independently of the phone check, so both warnings can appear in one save.
                NMessageBox.ShowF(text_noConifguration);
            }

            // Returns true even after warnings.
            return true;
        }

        #endregion

        public bool Reset()
        {
            return false;
        }

        public TreeNode Node
        {
            get { return new TreeNode(); }
            set { }
        }

        public string GetInfoChange()
        {
            return "";
        }

        private void richTextBox_message_TextChanged(object sender, EventArgs e)
        {
            // Shows the length against the box's 160-character limit, e.g. "hello" gives "5/160".
            labelCount.Text = textBoxMessage.Text.Length.ToString() + "/160";
        }  
    }
}
