/*
 * A Windows Forms user control edits an output action's e-mail settings: the checked recipient
 * addresses, a message text and a list of attachment file paths. Init stores the action and calls
 * SetValues, which fills the controls from the action's Config and takes the address choices from
 * the user manager. The plus and minus buttons add paths to or remove them from the file list.
 * IsChanged compares the controls with Config item by item, and Save(bool) checks the message and
 * recipients before it copies all three back into Config. The hidden enable check box turns the
 * panel off, and checking it again reloads the saved values.
 */
using Quasaren.Common.Interfaces;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using Quasaren.Net.SMTP_GUI.Controls;
using StaticTexts = Quasaren.Common.Static.StaticTexts;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    /// <summary>
    /// Implements the save and close interfaces. The IClose members Node and GetInfoChange return
    /// fixed values and keep no state.
    /// </summary>
    public class CtrlAttachFile : UserControl, IQuietClose, IClose, ISave
    {
        private int selectedEmailAddressIndex = -1;
        /// <summary>
        /// The action whose Config is read and written here. It stays null until Init runs, and
        /// IsChanged returns false while it is null.
        /// </summary>
        private IOutputAction outputAction;
        public IOutputAction OutputAction { get => outputAction; set => outputAction = value; }

        public CtrlAttachFile()
        {
            // Translation runs before InitializeComponent, so it works on the text fields declared
            // on this class and not on the child controls.
            Globalizator.Globalizator.TranslateStrings(this, "");
            InitializeComponent();
            // Runs after InitializeComponent, because the picture controls are created there. It
            // replaces the designer's fixed colors with the palette colors.
            InitializeControlsColors();
            // Also needs InitializeComponent first, since it sets the titles of group boxes that
            // InitializeComponent creates.
            SetTexts();
        }
        private void InitializeControlsColors()
        {
            ctrlNPictureNew.BackColor = BasePalette.DimGray;
            ctrlNPictureDel.BackColor = BasePalette.DimGray;
            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.Gainsboro;
        }
        private void SetTexts()
        {
            nGroupBoxMsg.Text = text_writeMessage;
            nGroupBoxFile.Text = Common.Static.StaticTexts.text_addAttachment;
            nGroupBoxEmailList.Text = Common.Static.StaticTexts.text_emailAddress;
        }
        /// <summary>
        /// Must run before the other members are used, since they read OutputAction.Config without
        /// checking for null.
        /// </summary>
        public void Init(IOutputAction action)
        {
            OutputAction = action;
            // The panel is enabled on each Init, so the fields can be edited even if the enable
            // box had been cleared before.
            panel1.Enabled = true;
            SetValues();
        }
        private void SetValues()
        {

            // The user manager's addresses are the only ones offered. The saved list only decides
            // which of them start checked.
            List<string> emails = BaseQuasarenRoot.UserManager.GetEmails();
            checkedListBox_emails.Items.Clear();
            if (emails != null && emails.Count > 0)
            {

                foreach (string email in emails)
                {
                    checkedListBox_emails.Items.Add(email);
                    // An address is checked only if the saved config lists it. Saved addresses the
                    // user manager no longer returns are left out and are lost on the next save.
                    if (outputAction.Config.EmailList != null && outputAction.Config.EmailList.Contains(email))
                    {
                        // Items.Count - 1 is the index of the address just added. For example, the
                        // third address added has index 2.
                        checkedListBox_emails.SetItemChecked(checkedListBox_emails.Items.Count - 1, true);
                    }
                }
            }
            else
            {
                // When there are no addresses, the list stays empty. Save will then refuse,
                // because no recipient can be checked.
                NMessageBox.ShowF(StaticTexts.text_addEmailAddressInUserSetting, StaticTexts.text_CaptionInformation);
            }
            richTextBox_message.Text = outputAction.Config.Message;
            // The attachment list is cleared first, so each call to SetValues shows only the
            // saved files.
            listBoxFiles.Items.Clear();
            if (outputAction.Config.Files != null) listBoxFiles.Items.AddRange(outputAction.Config.Files.ToArray());
        }

        private void ctrlNPictureNew_Click(object sender, System.EventArgs e)
        {

            // Multiselect is set in InitializeComponent, so FileNames can hold several paths. They
            // are added after the existing ones, and a path already in the list is added again.
            if (openFileDialog.ShowDialog())
            {
                listBoxFiles.Items.AddRange(openFileDialog.FileNames);
            }
        }

        private void ctrlNPictureDel_Click(object sender, System.EventArgs e)
        {
            foreach (int item in listBoxFiles.SelectedIndices)
            {
                // Each removal shifts later items down by one, so indices gathered before the loop
                // no longer match once an item is gone.
                listBoxFiles.Items.RemoveAt(item);
            }
        }



        private void checkedListBox_emails_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip refreshes only when the pointer moves onto a different item, once an
            // item index has been set.
            if (selectedEmailAddressIndex != checkedListBox_emails.IndexFromPoint(e.Location) && selectedEmailAddressIndex > -1)
            {
                ShowToolTip();
            }
        }

        private void checkedListBox_emails_MouseHover(object sender, System.EventArgs e)
        {
            ShowToolTip();
        }
        private void ShowToolTip()
        {

        }

        private void richTextBox_message_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl must be the only modifier held, so Ctrl+Shift+C does not match. The whole
            // message is copied, not just the selected text.
            if (e.KeyCode == Keys.C && Control.ModifierKeys == Keys.Control)
            {
                if (!string.IsNullOrWhiteSpace(richTextBox_message.Text))
                {
                    // The text is copied to the clipboard with up to five tries, 200 ms apart,
                    // because another process may be holding the clipboard.
                    Clipboard.SetDataObject(richTextBox_message.Text, false, 5, 200);
                }
            }
        }
        #region Save

        #region User Text




        /// <summary>
        /// These texts are the title of the message group box and the two warnings shown by Save.
        /// </summary>
        private string text_writeMessage = "Write message";
        private string text_msgWarn = "You have to write message first";
        private string text_addressesWarn = "You have to set email address first";
        #endregion

        public bool IsChanged()
        {
            if (outputAction == null) return false;
            if (outputAction.Config.EmailList == null)
            {
                // An absent e-mail list is replaced by an empty one, so the count and order checks
                // below can assume a list. Note that this check changes the action's config.
                outputAction.Config.EmailList = new List<string>();
            }

            // The counts are checked first, so the loop below only indexes EmailList with indices
            // inside both lists. For example, a saved list [a, b] against one checked address
            // gives 2 != 1 and returns true.
            if (outputAction.Config.EmailList.Count != checkedListBox_emails.CheckedItems.Count)
            {
                return true;
            }
            for (int i = 0; i < checkedListBox_emails.CheckedItems.Count; i++)
            {
                // The checked e-mails are compared to the saved list in order, so the same
                // addresses stored in a different order count as a change.
                if (outputAction.Config.EmailList[i] != checkedListBox_emails.CheckedItems[i].ToString())
                {
                    return true;
                }
            }
            // The texts are compared exactly, so a change in white space alone counts as a change.
            if (outputAction.Config.Message != richTextBox_message.Text)
            {
                return true;
            }
            // A null Files list counts as zero attachments, so an unset list and an empty list box
            // do not count as a change.
            if ((outputAction.Config.Files?.Count ?? 0) != listBoxFiles.Items.Count)
            {
                return true;
            }
            // The loop is reached only when the counts match. If Files is null, the list box is
            // empty here, so the loop does not run and Files is never indexed.
            for (int i = 0; i < listBoxFiles.Items.Count; i++)
            {
                if (outputAction.Config.Files[i] != (string)listBoxFiles.Items[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Save shows warnings for missing entries and SaveQuiet returns false without any message.
        /// </summary>
        public bool Save()
        {
            return Save(true);
        }
        public bool SaveQuiet()
        {
            return Save(false);
        }

        /// <summary>
        /// Always returns false and leaves both the controls and Config unchanged.
        /// </summary>
        public bool Reset()
        {
            return false;
        }

        /// <summary>
        /// showMessage only controls whether message boxes appear. Both ways, Save returns the same
        /// result and writes the same values.
        /// </summary>
        public bool Save(bool showMessage)
        {
            // An empty message is refused, but a message of only white space passes.
            if (string.IsNullOrEmpty(richTextBox_message.Text))
            {
                if (showMessage) NMessageBox.ShowF(text_msgWarn);
                return false;
            }
            if (checkedListBox_emails.CheckedItems.Count == 0)
            {
                if (showMessage) NMessageBox.ShowF(text_addressesWarn);
                return false;
            }

            // The list of addresses, the message and the files are written only once the message
            // and the recipient list have passed their checks. A failed check leaves the config as
            // it was.
            outputAction.Config.EmailList = checkedListBox_emails.CheckedItems.Cast<string>().ToList();
            outputAction.Config.Message = richTextBox_message.Text;

            // The file paths are copied into a new list, so Config.Files does not refer to the
            // list box's item collection.
            List<string> attachemnts = new List<string>();
            foreach (string item in listBoxFiles.Items)
            {
                attachemnts.Add(item);
            }
            outputAction.Config.Files = attachemnts;


            // A missing SMTP setup only brings a notice. The settings are still saved and Save
            // still returns true.
            if (!CtrlSMTPConfig.IsConfigured())
            {
                if (showMessage) NMessageBox.ShowF(StaticTexts.text_checkSMTPConfiguration, StaticTexts.text_CaptionInformation);
            }
            return true;
        }
        #endregion

        #region IClose

        /// <summary>
        /// The getter returns a new, empty TreeNode on each call, and the setter ignores the value
        /// it is given.
        /// </summary>
        public TreeNode Node
        {
            get { return new TreeNode(); }
            set
            {
                return;
            }
        }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string GetInfoChange()
        {
            return "";
        }



        #endregion

        /// <summary>
        /// Clearing the box disables the editing panel. Checking it again calls SetValues, which
        /// reloads Config and drops any unsaved edits. The designer makes the box hidden and
        /// checked.
        /// </summary>
        private void checkBox_enable_CheckedChanged(object sender, System.EventArgs e)
        {
            panel1.Enabled = checkBox_enable.Checked;
            if (checkBox_enable.Checked)
            {
                SetValues();
            }

        }

        #region Component Designer generated code

        private IContainer components;
        private NGroupBox nGroupBoxFile;
        private NGroupBox nGroupBoxMsg;
        private RichTextBox richTextBox_message;
        private NOpenFileDialog openFileDialog;
        private ListBox listBoxFiles;
        private CtrlNPicture ctrlNPictureNew;
        private CtrlNPicture ctrlNPictureDel;
        private Panel panel_attachmentButtons;
        private NGroupBox nGroupBoxEmailList;
        private CheckedListBox checkedListBox_emails;
        private ToolTip toolTip1;
        private Panel panel1;
        private CheckBox checkBox_enable;

        /// <summary>
        /// Disposes the components container, which owns toolTip1, and then lets the base class
        /// release the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the child controls. Top-docked controls are laid out starting from
        /// the last one added. This puts the message box at the top of panel1, then the files, then
        /// the addresses, with checkBox_enable placed above panel1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog = new Quasaren.Forms.FileDialog.NOpenFileDialog();
            this.nGroupBoxEmailList = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.checkedListBox_emails = new System.Windows.Forms.CheckedListBox();
            this.nGroupBoxFile = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.listBoxFiles = new System.Windows.Forms.ListBox();
            this.panel_attachmentButtons = new System.Windows.Forms.Panel();
            this.ctrlNPictureNew = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureDel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nGroupBoxMsg = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.richTextBox_message = new System.Windows.Forms.RichTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_enable = new System.Windows.Forms.CheckBox();
            this.nGroupBoxEmailList.SuspendLayout();
            this.nGroupBoxFile.SuspendLayout();
            this.panel_attachmentButtons.SuspendLayout();
            this.nGroupBoxMsg.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.Multiselect = true;
            // 
            // nGroupBoxEmailList
            // 
            this.nGroupBoxEmailList.Controls.Add(this.checkedListBox_emails);
            this.nGroupBoxEmailList.Dock = System.Windows.Forms.DockStyle.Top;
            this.nGroupBoxEmailList.Location = new System.Drawing.Point(0, 207);
            this.nGroupBoxEmailList.Name = "nGroupBoxEmailList";
            this.nGroupBoxEmailList.Size = new System.Drawing.Size(399, 181);
            this.nGroupBoxEmailList.TabIndex = 15;
            this.nGroupBoxEmailList.TabStop = false;
            this.nGroupBoxEmailList.Text = "nGroupBoxEmailList";
            // 
            // checkedListBox_emails
            // 
            this.checkedListBox_emails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBox_emails.CheckOnClick = true;
            this.checkedListBox_emails.FormattingEnabled = true;
            this.checkedListBox_emails.Location = new System.Drawing.Point(3, 19);
            this.checkedListBox_emails.Name = "checkedListBox_emails";
            this.checkedListBox_emails.Size = new System.Drawing.Size(393, 154);
            this.checkedListBox_emails.TabIndex = 8;
            this.checkedListBox_emails.MouseHover += new System.EventHandler(this.checkedListBox_emails_MouseHover);
            this.checkedListBox_emails.MouseMove += new System.Windows.Forms.MouseEventHandler(this.checkedListBox_emails_MouseMove);
            // 
            // nGroupBoxFile
            // 
            this.nGroupBoxFile.Controls.Add(this.listBoxFiles);
            this.nGroupBoxFile.Controls.Add(this.panel_attachmentButtons);
            this.nGroupBoxFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.nGroupBoxFile.Location = new System.Drawing.Point(0, 81);
            this.nGroupBoxFile.Name = "nGroupBoxFile";
            this.nGroupBoxFile.Size = new System.Drawing.Size(399, 126);
            this.nGroupBoxFile.TabIndex = 1;
            this.nGroupBoxFile.TabStop = false;
            this.nGroupBoxFile.Text = "nGroupBox1";
            // 
            // listBoxFiles
            // 
            this.listBoxFiles.Dock = System.Windows.Forms.DockStyle.Top;
            this.listBoxFiles.FormattingEnabled = true;
            this.listBoxFiles.Location = new System.Drawing.Point(3, 47);
            this.listBoxFiles.Name = "listBoxFiles";
            this.listBoxFiles.Size = new System.Drawing.Size(393, 69);
            this.listBoxFiles.TabIndex = 10;
            // 
            // panel_attachmentButtons
            // 
            this.panel_attachmentButtons.Controls.Add(this.ctrlNPictureNew);
            this.panel_attachmentButtons.Controls.Add(this.ctrlNPictureDel);
            this.panel_attachmentButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_attachmentButtons.Location = new System.Drawing.Point(3, 16);
            this.panel_attachmentButtons.Name = "panel_attachmentButtons";
            this.panel_attachmentButtons.Size = new System.Drawing.Size(393, 31);
            this.panel_attachmentButtons.TabIndex = 13;
            // 
            // ctrlNPictureNew
            // 
            this.ctrlNPictureNew.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureNew.Location = new System.Drawing.Point(6, 4);
            this.ctrlNPictureNew.Name = "ctrlNPictureNew";
            this.ctrlNPictureNew.Size = new System.Drawing.Size(27, 22);
            this.ctrlNPictureNew.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPictureNew.TabIndex = 12;
            this.ctrlNPictureNew.Text = "+";
            this.ctrlNPictureNew.ToolTipString = "";
            this.ctrlNPictureNew.Click += new System.EventHandler(this.ctrlNPictureNew_Click);
            // 
            // ctrlNPictureDel
            // 
            this.ctrlNPictureDel.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureDel.Location = new System.Drawing.Point(39, 4);
            this.ctrlNPictureDel.Name = "ctrlNPictureDel";
            this.ctrlNPictureDel.Size = new System.Drawing.Size(27, 22);
            this.ctrlNPictureDel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPictureDel.TabIndex = 11;
            this.ctrlNPictureDel.Text = "-";
            this.ctrlNPictureDel.ToolTipString = "";
            this.ctrlNPictureDel.Click += new System.EventHandler(this.ctrlNPictureDel_Click);
            // 
            // nGroupBoxMsg
            // 
            this.nGroupBoxMsg.Controls.Add(this.richTextBox_message);
            this.nGroupBoxMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.nGroupBoxMsg.Location = new System.Drawing.Point(0, 0);
            this.nGroupBoxMsg.Name = "nGroupBoxMsg";
            this.nGroupBoxMsg.Size = new System.Drawing.Size(399, 81);
            this.nGroupBoxMsg.TabIndex = 2;
            this.nGroupBoxMsg.TabStop = false;
            this.nGroupBoxMsg.Text = "nGroupBoxMsg";
            // 
            // richTextBox_message
            // 
            this.richTextBox_message.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richTextBox_message.Location = new System.Drawing.Point(3, 20);
            this.richTextBox_message.Name = "richTextBox_message";
            this.richTextBox_message.Size = new System.Drawing.Size(393, 58);
            this.richTextBox_message.TabIndex = 1;
            this.richTextBox_message.Text = "";
            this.richTextBox_message.KeyUp += new System.Windows.Forms.KeyEventHandler(this.richTextBox_message_KeyUp);
            // 
            // toolTip1
            // 
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.nGroupBoxEmailList);
            this.panel1.Controls.Add(this.nGroupBoxFile);
            this.panel1.Controls.Add(this.nGroupBoxMsg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(399, 428);
            this.panel1.TabIndex = 16;
            // 
            // checkBox_enable
            // 
            this.checkBox_enable.AutoSize = true;
            this.checkBox_enable.Checked = true;
            this.checkBox_enable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_enable.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_enable.Location = new System.Drawing.Point(0, 0);
            this.checkBox_enable.Name = "checkBox_enable";
            this.checkBox_enable.Padding = new System.Windows.Forms.Padding(5, 2, 0, 0);
            this.checkBox_enable.Size = new System.Drawing.Size(399, 16);
            this.checkBox_enable.TabIndex = 17;
            this.checkBox_enable.UseVisualStyleBackColor = true;
            this.checkBox_enable.Visible = false;
            this.checkBox_enable.CheckedChanged += new System.EventHandler(this.checkBox_enable_CheckedChanged);
            // 
            // CtrlAttachFile
            // 
            this.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkBox_enable);
            this.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.Name = "CtrlAttachFile";
            this.Size = new System.Drawing.Size(399, 449);
            this.nGroupBoxEmailList.ResumeLayout(false);
            this.nGroupBoxFile.ResumeLayout(false);
            this.panel_attachmentButtons.ResumeLayout(false);
            this.nGroupBoxMsg.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
