/*
 * A WinForms user control that edits the notification settings of an ActionConfig: a popup flag, a
 * send-email flag, a message text and the recipient addresses picked from the user manager's email
 * list. The constructor builds the child controls, copies the config into them and then applies
 * translated texts. IsChanged compares the control state with the config fields. Save(bool) writes
 * that state back into the config and warns when SMTP is not configured. The send-email checkbox
 * turns the message and recipient controls on or off.
 */
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Net.SMTP_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using Quasaren.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Quasaren.Common.Root;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    public class CtrlAdvancedNotificator : UserControl, IClose, ISave
    {
        /// <summary>
        /// Holds the config given to the constructor; Save assigns its fields and IsChanged may set
        /// its EmailList, so the control reads and writes this object rather than keeping its own
        /// values.
        /// </summary>
        private ActionConfig _config;
        private IContainer components;
        private NCheckBox CheckboxSendEmail;
        private NCheckBox CheckboxShowNotification;
        private NGroupBox nGroupBox1;
        private CheckedListBox checkedListBox_emails;
        private Label labelReceivers;
        private RichTextBox richTextBox_message;
        private Label labelMessage;

        /// <summary>
        /// Loads the config into the controls before applying the translated texts; SetValues reads
        /// the config fields directly.
        /// </summary>
        public CtrlAdvancedNotificator(ActionConfig config)
        {
            InitializeComponent();

            _config = config;
            SetValues();
            Translations();
        }

        private void Translations()
        {
            CheckboxShowNotification.Text = StaticTexts.text_ShowPopupWindow;
            CheckboxSendEmail.Text = StaticTexts.text_SendEmail;
            labelMessage.Text = StaticTexts.text_message;
            labelReceivers.Text = StaticTexts.text_receivers;
        }

        /// <summary>
        /// The action argument is not used; only the palette colours are applied, replacing the
        /// designer's ControlDarkDark background.
        /// </summary>
        public void Init(IOutputAction action)
        {
            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.Gainsboro;
        }

        private void SetValues()
        {
            // When GetEmails returns null or an empty list, no addresses are shown, so nothing can
            // be checked and a later Save stores an empty list.
            var emails = BaseQuasarenRoot.UserManager.GetEmails();
            checkedListBox_emails.Items.Clear();
            if (emails != null && emails.Count > 0)
            {
                foreach (var email in emails)
                {
                    checkedListBox_emails.Items.Add(email);
                    // Items that are checked are the addresses from the user list that also appear
                    // in the config; config addresses missing from the user list are not shown.
                    if (_config.EmailList != null && _config.EmailList.Contains(email))
                    {
                        // The item just added is the last one, so its index is Count - 1; for
                        // example, the third address added sits at index 2.
                        checkedListBox_emails.SetItemChecked(checkedListBox_emails.Items.Count - 1, true);
                    }
                }
            }
            richTextBox_message.Text = _config.Message;
            CheckboxSendEmail.Checked = _config.SendEmail;
            CheckboxShowNotification.Checked = _config.ShowPopup;
            // Called directly because setting Checked to its current value raises no
            // CheckedChanged event, so the enabled state would otherwise stay as the designer left
            // it.
            CheckboxSendEmail_CheckedChanged(null,null);
        }

        /// <summary>
        /// The getter returns a new empty TreeNode on every call, and the setter ignores the value.
        /// </summary>
        public TreeNode Node { get { return new TreeNode(); } set { } }

        public bool IsChanged()
        {
            // A null list is replaced with an empty one so that the count comparison below works.
            if (_config.EmailList == null)
                _config.EmailList = new List<String>();

            if (_config.EmailList.Count != checkedListBox_emails.CheckedItems.Count) return true;
            // Compares position by position, so the same addresses in a different order count as a
            // change.
            for (var x = 0; x < checkedListBox_emails.CheckedItems.Count; x++)
            {
                // For example, with EmailList [b, a] and both addresses checked in list order a,
                // b, the first step compares b with a and reports a change. Right after a Save the
                // two lists match, because Save stores them in list order.
                if (_config.EmailList[x] != checkedListBox_emails.CheckedItems[x].ToString()) return true;
            }
            if (_config.Message != richTextBox_message.Text)
                return true;
            if (_config.ShowPopup != CheckboxShowNotification.Checked) return true;

            if (_config.SendEmail != CheckboxSendEmail.Checked) return true;
            return false;
        }

        public bool Save()
        {
            // The parameterless overload always shows the SMTP warning when mail is not
            // configured.
            return Save(true);
        }

        /// <summary>
        /// No reset is done; the method only returns false.
        /// </summary>
        public bool Reset()
        {
            return false;
        }

        public bool Save(bool showMessage)
        {
            // Saving replaces the stored list with the checked items in list order.
            _config.EmailList = checkedListBox_emails.CheckedItems.Cast<string>().ToList();
            _config.Message = richTextBox_message.Text;
            _config.SendEmail = CheckboxSendEmail.Checked;
            _config.ShowPopup = CheckboxShowNotification.Checked;

            // The config is saved even when mail is not configured; the warning is informational
            // only and Save still returns true.
            if (!CtrlSMTPConfig.IsConfigured())
            {
                if (showMessage)
                    NMessageBox.ShowF(StaticTexts.text_checkSMTPConfiguration, StaticTexts.text_CaptionInformation);
            }
            return true;
        }

        /// <summary>
        /// No text describing the change is produced.
        /// </summary>
        public String GetInfoChange()
        {
            return "";
        }

        /// <summary>
        /// Receives null sender and arguments when called from SetValues, so it reads only the
        /// checkbox state.
        /// </summary>
        private void CheckboxSendEmail_CheckedChanged(object sender, EventArgs e)
        {
            // With sending off, the message and recipients stay stored but cannot be edited.
            if (CheckboxSendEmail.Checked == false)
            {
                richTextBox_message.Enabled = false;
                checkedListBox_emails.Enabled = false;
                labelReceivers.Enabled = false;
                labelMessage.Enabled = false;
            }
            else
            {
                richTextBox_message.Enabled = true;
                checkedListBox_emails.Enabled = true;
                labelReceivers.Enabled = true;
                labelMessage.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, then lets the base class release the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The texts set here are replaced by Translations and the background by Init; the
        /// CheckedChanged handler is attached here, so it runs only on later user changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.CheckboxSendEmail = new NCheckBox();
            this.CheckboxShowNotification = new NCheckBox();
            this.nGroupBox1 = new NGroupBox();
            this.labelMessage = new Label();
            this.richTextBox_message = new RichTextBox();
            this.labelReceivers = new Label();
            this.checkedListBox_emails = new CheckedListBox();
            this.SuspendLayout();
            // 
            // CheckboxSendEmail
            // 
            this.CheckboxSendEmail.ForeColor = Color.WhiteSmoke;
            this.CheckboxSendEmail.Location = new Point(13, 87);
            this.CheckboxSendEmail.Name = "CheckboxSendEmail";
            this.CheckboxSendEmail.Size = new Size(311, 34);
            this.CheckboxSendEmail.TabIndex = 13;
            this.CheckboxSendEmail.Text = "Send email";
            this.CheckboxSendEmail.UseVisualStyleBackColor = true;
            this.CheckboxSendEmail.CheckedChanged += new EventHandler(this.CheckboxSendEmail_CheckedChanged);
            // 
            // CheckboxShowNotification
            // 
            this.CheckboxShowNotification.ForeColor = Color.WhiteSmoke;
            this.CheckboxShowNotification.Location = new Point(13, 40);
            this.CheckboxShowNotification.Name = "CheckboxShowNotification";
            this.CheckboxShowNotification.Size = new Size(311, 26);
            this.CheckboxShowNotification.TabIndex = 14;
            this.CheckboxShowNotification.Text = "Show popup notification";
            this.CheckboxShowNotification.UseVisualStyleBackColor = true;
            // 
            // nGroupBox1
            // 
            this.nGroupBox1.Location = new Point(270, 87);
            this.nGroupBox1.Name = "nGroupBox1";
            this.nGroupBox1.Size = new Size(8, 8);
            this.nGroupBox1.TabIndex = 16;
            this.nGroupBox1.TabStop = false;
            this.nGroupBox1.Text = "nGroupBox1";
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.ForeColor = Color.WhiteSmoke;
            this.labelMessage.Location = new Point(14, 144);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(74, 20);
            this.labelMessage.TabIndex = 11;
            this.labelMessage.Text = "Message";
            // 
            // richTextBox_message
            // 
            this.richTextBox_message.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox_message.Location = new Point(13, 169);
            this.richTextBox_message.Margin = new Padding(4, 5, 4, 5);
            this.richTextBox_message.Name = "richTextBox_message";
            this.richTextBox_message.Size = new Size(564, 77);
            this.richTextBox_message.TabIndex = 12;
            this.richTextBox_message.Text = "";
            // 
            // labelReceivers
            // 
            this.labelReceivers.AutoSize = true;
            this.labelReceivers.ForeColor = Color.WhiteSmoke;
            this.labelReceivers.Location = new Point(14, 263);
            this.labelReceivers.Name = "labelReceivers";
            this.labelReceivers.Size = new Size(79, 20);
            this.labelReceivers.TabIndex = 10;
            this.labelReceivers.Text = "Receivers";
            // 
            // checkedListBox_emails
            // 
            this.checkedListBox_emails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.checkedListBox_emails.CheckOnClick = true;
            this.checkedListBox_emails.FormattingEnabled = true;
            this.checkedListBox_emails.Location = new Point(13, 288);
            this.checkedListBox_emails.Margin = new Padding(4, 5, 4, 5);
            this.checkedListBox_emails.Name = "checkedListBox_emails";
            this.checkedListBox_emails.Size = new Size(564, 188);
            this.checkedListBox_emails.TabIndex = 9;
            // 
            // CtrlAdvancedNotificator
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlDarkDark;
            this.Controls.Add(this.checkedListBox_emails);
            this.Controls.Add(this.labelReceivers);
            this.Controls.Add(this.nGroupBox1);
            this.Controls.Add(this.richTextBox_message);
            this.Controls.Add(this.CheckboxShowNotification);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.CheckboxSendEmail);
            this.Name = "CtrlAdvancedNotificator";
            this.Size = new Size(615, 581);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
