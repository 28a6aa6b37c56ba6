/*
 * Edits the SMTP settings through a working copy. SmtpSettings reads and writes the shared
 * SMTP.Instance, and each edit handler writes one field into smtpSettingsCopy. Save copies the
 * working copy into the shared instance and persists it under the "SmtpSettings" key, while Reset
 * copies the shared instance into the working copy and then fills the controls through SetValues.
 * The constructor only builds the controls and sets their texts, so stored values appear only once
 * Reset runs. IsChanged compares the two objects, and Test runs on the working copy, so unsaved
 * edits can be tried before saving.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using static Quasaren.Vss.Configuration;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using static Quasaren.Common.Root;
using Quasaren.Net.SMTP_Engine;
using Quasaren.Globalizator;

namespace Quasaren.Net.SMTP_GUI.Controls
{
    public partial class CtrlSMTPConfig : NBaseControl, IClose, ISave
    {
        public static string text_mailConfiguration = "Mail configuration";
        public static string text_senderSettings = "Sender settings";

        /// <summary>
        /// Runs once, before the type is first used, so the two public static captions are already
        /// translated when SetTexts reads them.
        /// </summary>
        static CtrlSMTPConfig()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(CtrlSMTPConfig), "");
        }

        /// <summary>
        /// Setting this replaces SMTP.Instance for every other reader of the singleton, not only
        /// for this control.
        /// </summary>
        public SMTP SmtpSettings
        {
            get => SMTP.Instance;
            set => SMTP.Instance = value;
        }
        /// <summary>
        /// Working copy edited by the handlers; Save and Reset call CopyTo to move values between
        /// it and SmtpSettings.
        /// </summary>
        SMTP smtpSettingsCopy = new SMTP();

        public CtrlSMTPConfig(bool _readSettings)
        {
            InitializeComponent();
            ctrlNPicture_Test.BackColor = BasePalette.DimGray;
            ctrlNPictureChangeMail.BackColor = BasePalette.DimGray;
            SetTexts();
        }

        /// <summary>
        /// Reads from storage, not from the in-memory instance, so it reflects only saved values.
        /// It returns false if any of From, User, Passwd or Host is empty or whitespace, and it
        /// ignores Port and both flags.
        /// </summary>
        public static bool IsConfigured()
        {
            Storage.Load("SmtpSettings", out SMTP smtp);
            
            if (string.IsNullOrWhiteSpace(smtp.From) || 
                string.IsNullOrWhiteSpace(smtp.User) ||
                string.IsNullOrWhiteSpace(smtp.Passwd) || 
                string.IsNullOrWhiteSpace(smtp.Host))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts dot-separated labels of 1 to 63 letters, digits or hyphens that do not start or
        /// end with a hyphen. For example "smtp.example.com" passes, while "-mail.com",
        /// "mail..com", a trailing dot and an empty string fail.
        /// </summary>
        private bool CheckHostName(string _host)
        {
            return Regex.IsMatch(_host,
                @"^([a-z0-9]([a-z0-9\-]{0,61}[a-z0-9])?\.)*[a-z0-9]([a-z0-9\-]{0,61}[a-z0-9])?$", // http://en.wikipedia.org/wiki/Hostname
                RegexOptions.IgnoreCase);
        }

        private void SetTexts()
        {
            nGroupBox_mail.Text = text_mailConfiguration;
            nGroupBox_sender.Text = text_senderSettings;

            label_login.Text = StaticTexts.text_login;
            label_passwd.Text = StaticTexts.text_password;
            label_server.Text = StaticTexts.text_server;
            label_port.Text = StaticTexts.text_port;
            label_from.Text = StaticTexts.text_from;

            ctrlNPictureChangeMail.Text = StaticTexts.text_change;

            checkBoxAuthentication.Text = StaticTexts.text_serverNeedsAuthentication;
        }

        /// <summary>
        /// Each assignment raises the matching change handler, which writes the same value back
        /// into the copy. A Port outside 0 to 65535 makes the Value assignment throw.
        /// </summary>
        private void SetValues()
        {
            textBox_login.Text = smtpSettingsCopy.User;
            textBox_passwd.Text = smtpSettingsCopy.Passwd;
            textBox_server.Text = smtpSettingsCopy.Host;
            numericUpDown_port.Value = smtpSettingsCopy.Port;
            numericUpDown_port.Refresh();
            labelFrom.Text = smtpSettingsCopy.From;
            checkBoxAuthentication.Checked = smtpSettingsCopy.NeedsAuthetication;
            checkBox1.Checked = smtpSettingsCopy.Ssl;
        }

        /// <summary>
        /// Writes only the text and port fields; NeedsAuthetication and Ssl are written only by the
        /// check box handlers.
        /// </summary>
        private void SaveValues()
        {
            smtpSettingsCopy.User = textBox_login.Text;
            smtpSettingsCopy.Passwd = textBox_passwd.Text;
            smtpSettingsCopy.Host = textBox_server.Text;
            smtpSettingsCopy.Port = (int)numericUpDown_port.Value;
            smtpSettingsCopy.From = labelFrom.Text;
        }

        #region Events

        private void textBox_login_TextChanged(object sender, EventArgs e)
        {
            smtpSettingsCopy.User = textBox_login.Text;
        }

        private void textBox_passwd_TextChanged(object sender, EventArgs e)
        {
            smtpSettingsCopy.Passwd = textBox_passwd.Text;
        }

        private void textBox_server_TextChanged(object sender, EventArgs e)
        {
            smtpSettingsCopy.Host = textBox_server.Text;
        }

        /// <summary>
        /// Only warns and logs; TextChanged has already stored the host, so an invalid name still
        /// stays in the working copy.
        /// </summary>
        private void textBox_server_Leave(object sender, EventArgs e)
        {
            // Check if server name has valid form
            if (!CheckHostName(textBox_server.Text))
            {
                NMessageBox.ShowF(StaticTexts.text_invalidServerAddress + " " + StaticTexts.text_checkSMTPConfiguration, StaticTexts.text_CaptionWarning);
                LogSystemObject.AddLogException("SMTP function Test() -> Wrong host name");
            }
        }

        private void numericUpDown_port_ValueChanged(object sender, EventArgs e)
        {
            smtpSettingsCopy.Port = (int)numericUpDown_port.Value;
        }

        private void numericUpDown_port_Leave(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Once the value sits at 65535 or at 0, keys other than deletion and navigation keys are
        /// suppressed and the value is clamped back to that limit. For example, with the starting
        /// value of 65535, typing "1" is blocked.
        /// </summary>
        private void numericUpDown_port_KeyDown(object sender, KeyEventArgs e)
        {
            // Too high value - number is wrong
            if (numericUpDown_port.Value >= numericUpDown_port.Maximum)
            {
                if (!SKeys.DeletingAndNavigationKeyFilter(e.KeyCode))
                    e.SuppressKeyPress = true;

                numericUpDown_port.Value = numericUpDown_port.Maximum;
            }
            // Too low value - number is wrong
            if (numericUpDown_port.Value <= numericUpDown_port.Minimum)
            {
                if (!SKeys.DeletingAndNavigationKeyFilter(e.KeyCode))
                    e.SuppressKeyPress = true;

                numericUpDown_port.Value = numericUpDown_port.Minimum;
            }
        }

        /// <summary>
        /// Only stores the current port again; the authentication flag itself is written by
        /// CheckedChanged.
        /// </summary>
        private void checkBoxAuthentication_CheckStateChanged(object sender, EventArgs e)
        {
            smtpSettingsCopy.Port = (int)numericUpDown_port.Value;
        }

        private void checkBoxAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            smtpSettingsCopy.NeedsAuthetication = checkBoxAuthentication.Checked;
        }

        /// <summary>
        /// A sender address is required before any test is run.
        /// </summary>
        private void ctrlNPicture_Test_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(labelFrom.Text))
            {
                NMessageBox.ShowF(this, StaticTexts.text_specifySenderEmailAddress, StaticTexts.text_CaptionWarning);
                return;
            }

            smtpSettingsCopy.Test();
        }

        private void textBox_from_Leave(object sender, EventArgs e)
        {
            //test if email is correct form
            if (!Regex.IsMatch(smtpSettingsCopy.From, "\\b[A-Z0-9_%-]+@[A-Z0-9.-]+\\.[A-Z]{2,4}\\b", RegexOptions.IgnoreCase))
                NMessageBox.ShowF(StaticTexts.text_thisIsntEmail, StaticTexts.text_CaptionWarning);
        }

        private void ctrlNPicture1_Click(object sender, EventArgs e)
        {
            string email = string.Empty;
            //show a form where user inserts an email  
            if (FormEmailAddressInput.Instance.GetEmailAddress(ref email))
            {
                labelFrom.Text = email;
                smtpSettingsCopy.From = email;
            }
        }

        #endregion

        #region Interface ISave

        public bool IsChanged()
        {
            // Relies on SMTP.Equals; true means the working copy differs from the shared settings.
            return !SmtpSettings.Equals(smtpSettingsCopy);
        }

        public bool Save()
        {
            // The shared instance is updated first, so the stored object holds the same values as
            // SMTP.Instance.
            smtpSettingsCopy.CopyTo(SmtpSettings);
            Storage.Save("SmtpSettings", SmtpSettings); // Save values right now

            LogSystemObject.AddLogApplication(StaticTexts.text_SMTPSettingsChanged, Vss.Enums.Priority.Normal, Common.Enums.LogSystem.LogType.SMTP_settings, BaseQuasarenRoot.CurrentLogin);
            return true;
        }

        public bool Reset()
        {
            SmtpSettings.CopyTo(smtpSettingsCopy);
            SetValues();

            return true;
        }

        /// <summary>
        /// Each read returns a new empty node, and any assignment is ignored.
        /// </summary>
        public TreeNode Node 
        { 
            get 
            {
                return new TreeNode();
            }
            set 
            {
            } 
        }

        public string GetInfoChange()
        {
            return "";
        }
        #endregion

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            smtpSettingsCopy.Ssl = checkBox1.Checked;
        }
    }
}
