/*
 * Edits the AVI export settings of one output action: a tree grid of video devices and their
 * cameras, where one camera can be checked; pre- and post-event seconds; audio and a maximum file
 * size; and the local, FTP and e-mail destinations. After construction, Init must be called with
 * the action so that SetValues can fill the grid and controls from its Config, with isSetValues
 * guarding the e-mail list handlers while that load runs. The click and check handlers keep camId
 * and the e-mail boxes consistent as the user edits. IsChanged compares the controls against
 * Config, and Save writes them back into Config as a new AviExport plus the send flags and the
 * list of checked e-mail addresses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Forms;

using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Interfaces.Devices;

using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;

using Quasaren.Forms.FileDialog;
using Quasaren.Net.FTPClient_Engine;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using Quasaren.Net.SMTP_GUI.Controls;
using Quasaren.Globalizator;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    using Root = global::Quasaren.Common.Root;
    public partial class CtrlCfgAvi : UserControl, Quasaren.Common.Interfaces.IClose, Quasaren.Common.Interfaces.ISave
    {
        #region Class memebers and properties
        /// <summary>
        /// Id of the checked camera; -1 means no camera is selected, and SetCamId writes -1 when
        /// the checked camera is unchecked.
        /// </summary>
        private int camId = -1;/*!< Id of camera */
        /// <summary>
        /// Index of the e-mail item whose check turned the e-mail option on, or -1;
        /// checkBox_sendEmail_CheckedChanged auto-checks the first address only while this is 0 or
        /// -1.
        /// </summary>
        private int checkedItemIndex = -1;
        private IOutputAction outputAction;
        /*!< Output action */
        public IOutputAction OutputAction { get { return outputAction; } set { outputAction = value; } }
        
        private bool isChanged = false;
        private bool isCameraSelectionChanged = false;
        /// <summary>
        /// True only while SetValues runs, so that checkedListBox_emails_ItemCheck ignores the
        /// checks made while loading saved addresses.
        /// </summary>
        private bool isSetValues = false;
        /// <summary>
        /// Item index last used for the e-mail tooltip; -1 when the pointer was not over an item.
        /// </summary>
        private int selectedEmailAddressIndex = -1;

        string text_before = "Before event:";
        string text_after = "After event:";
        string text_seconds = "[seconds]";
        string text_addAudio = "Add audio";
        string text_pickDirectory = "You have to pick export directory first";
        string text_pickCamera = "You have to pick camera first";
        #endregion Class memebers and properties

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CtrlCfgAvi()
        {
            // Runs on this instance before InitializeComponent and before SetTexts, so whatever it
            // does is in place when SetTexts copies the text fields onto the controls.
            Globalizator.Globalizator.TranslateStrings(this, "");
            InitializeComponent();
            // set GUI
            ctrlNPicture_browse.BackColor = BasePalette.DimGray;
             // Applies in code the same palette colours that InitializeComponent assigns to the
             // grid, its cell styles and the menu items.
             treeGridView_devices.BackgroundColor = BasePalette.GrayLight;
            // Each cell style is used only when it is not null; InitializeComponent assigns both,
            // so both are normally present.
            if (treeGridView_devices.ColumnHeadersDefaultCellStyle != null)
            {
                treeGridView_devices.ColumnHeadersDefaultCellStyle.BackColor = BasePalette.BlackLight;
                treeGridView_devices.ColumnHeadersDefaultCellStyle.ForeColor = BasePalette.TextLight;
            }
            if (treeGridView_devices.DefaultCellStyle != null)
            {
                treeGridView_devices.DefaultCellStyle.BackColor = BasePalette.GrayLight;
                treeGridView_devices.DefaultCellStyle.ForeColor = BasePalette.TextDark;
                treeGridView_devices.DefaultCellStyle.SelectionBackColor = BasePalette.extra29;
                treeGridView_devices.DefaultCellStyle.SelectionForeColor = BasePalette.TextDark;
            }

            // first context menu
            collapseAllToolStripMenuItem.OffSecondColorFont = BasePalette.Silver;
            collapseAllToolStripMenuItem.OnSecondColorFont = BasePalette.LightGray;
            
            expandAllToolStripMenuItem.OffSecondColorFont = BasePalette.Silver;
            expandAllToolStripMenuItem.OnSecondColorFont = BasePalette.LightGray;

            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.Gainsboro;
            // Texts are set last so that they replace the design-time captions.
            SetTexts();
        }
        /// <summary>
        /// Init control. Set pointers.
        /// </summary>
        /// <param name="action">Reference to output action</param>
        public void Init(IOutputAction action)
        {
            // Must happen before SetValues, which reads outputAction.Config throughout.
            OutputAction = action;
            SetValues();
        }
        #endregion Constructors

        #region Private methods
        private void SetTexts()
        {
            labelBefore.Text = StaticTexts.text_preAlarm;
            labelAfter.Text = StaticTexts.text_postAlarm;
            labelSecond1.Text = this.text_seconds;
            labelSecond2.Text = this.text_seconds;
            checkBox_addAudio.Text = text_addAudio;
            // The FTP root folder is read once here in the constructor; a later change to it is
            // not shown until the control is created again.
            label_root.Text = StaticTexts.text_rootFolder + ": " + FTPFactory.Instance.RootFolder;
            collapseAllToolStripMenuItem.Text = StaticTexts.text_collapseAll;
            expandAllToolStripMenuItem.Text = StaticTexts.text_expandAll;

            checkBox_localPath.Text = StaticTexts.text_saveToDisk;
            checkBox_sendFTP.Text = StaticTexts.text_ftp;
            checkBox_sendEmail.Text = StaticTexts.text_sendToEmailAddress;
            nGroupBox_options.Text = StaticTexts.text_exportSettings;
        }
        private void SetValues()
        {
            // Set first so that SetItemChecked on the e-mail list below does not run the ItemCheck
            // logic that flips the send-by-e-mail box.
            isSetValues = true;
            // build folder tree
            RebuildDevices(BaseQuasarenRoot.Devices.Devices);

            // An id that matches no row leaves every row unchecked, and camId keeps that value
            // until a row is clicked.
            camId = outputAction.Config.AviExportDet.CamId;
            ICamera cam = BaseQuasarenRoot.Devices.GetCameraById(camId);
            // mark selected camera
            foreach (DataGridViewRow row in treeGridView_devices.Rows)
            {
                INodeCheck n = row as INodeCheck;
                if (n != null)
                {
                    // Every row whose id equals camId is checked, whether it is a device row or a
                    // camera row.
                    if (n.QuasarenId == camId)
                        n.Check = true;
                }
            }

            numericUpDownBefore.Value = outputAction.Config.AviExportDet.SecondNumberBefore;
            numericUpDownAfter.Value = outputAction.Config.AviExportDet.SecondNumberAfter;
            checkBox_addAudio.Checked = outputAction.Config.AviExportDet.AddAudio;
            numericUpDownMaxFileSize.Value = (decimal)outputAction.Config.AviExportDet.MaxFileSize;
            // An empty or blank folder is replaced in Config itself, so IsChanged later compares
            // the text box with the default path and not with an empty string.
            if (string.IsNullOrWhiteSpace(outputAction.Config.AviExportDet.DestinationFolder))
                outputAction.Config.AviExportDet.DestinationFolder = Paths.DefaultExportPath;
            textBox_localPath.Text = outputAction.Config.AviExportDet.DestinationFolder;
            textBox_ftpPath.Text = outputAction.Config.AviExportDet.RemotePath;
            checkBox_sendFTP.Checked = outputAction.Config.SendToFtp;
            // The disk checkbox is checked and disabled by the designer and not changed here, so
            // this line stores true in Config.
            outputAction.Config.WriteOnDisk = checkBox_localPath.Checked;
            isChanged = false;

            // emails
            List<string> lista = BaseQuasarenRoot.UserManager.GetEmails();
            // A null list leaves both the list box and the e-mail settings in Config untouched; an
            // empty list turns e-mail sending off and clears the saved addresses.
            if (lista != null)
            {
                if (lista.Count > 0)
                {
                    checkedListBox_emails.Items.Clear();
                    foreach (string adresa in lista)
                    {
                        checkedListBox_emails.Items.Add(adresa);
                        // An address is checked only when it is on the saved list; saved addresses
                        // that no user has any more are dropped from the list box but stay in
                        // Config until Save.
                        if (outputAction.Config.EmailList.Contains(adresa))
                            checkedListBox_emails.SetItemChecked(checkedListBox_emails.Items.Count - 1, true);

                    }
                }
                else
                {
                    outputAction.Config.SendWithEmail = false;
                    outputAction.Config.EmailList.Clear();
                }
            }
            // The CheckedChanged handler does not check isSetValues, so with SendWithEmail true
            // and SMTP not configured it shows its message here and unchecks the box again.
            checkBox_sendEmail.Checked = outputAction.Config.SendWithEmail;

            isSetValues = false;
        }
        #endregion

        #region private methods
        private void ctrlNPicture_browse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.ShowNewFolderButton = true;
            folderBrowserDialog.DiskTypesAllowed = Root.DiskTypesForWrite;
            // The path is copied only when the dialog returns true; on cancel the text box keeps
            // its value.
            if (folderBrowserDialog.ShowDialog())
            {
                textBox_localPath.Text = folderBrowserDialog.SelectedPath;
            }
        }
        // build the device nodes
        private void RebuildDevices(List<IDevice> devices)
        {
            // Rows are cleared before the null check, so a null device list leaves an empty grid.
            treeGridView_devices.Rows.Clear();
            if (devices == null) return;
            // Locks the device list and the grid; AddDeviceNode takes the grid lock again on the
            // same thread, which Monitor allows.
            lock (devices)
            {
                lock (treeGridView_devices)
                {
                    treeGridView_devices.Nodes.Clear();
                    foreach (IDevice dev in devices)
                    {
                        AddDeviceNode(dev, null);
                    }
                }
            }
        }
        // build the device node and cameras nodes
        private void AddDeviceNode(IDevice dev, TreeGridNode root)
        {
            lock (treeGridView_devices)
            {
                //  add device
                DeviceNode nodeDevice = new DeviceNode(dev, this.treeGridView_devices);
                if (nodeDevice != null)
                {
                    // Only devices that implement IDeviceVideo get a row; for any other device the
                    // node built above is not added.
                    if (dev as IDeviceVideo != null)
                    {
                        IDeviceVideo devVid = dev as IDeviceVideo;
                        // A null root puts the device at the top level, which is how
                        // RebuildDevices calls it.
                        if (root != null)
                            root.Nodes.Add(nodeDevice);
                        else
                            treeGridView_devices.Nodes.Add(nodeDevice);
                        // add cameras
                        foreach (ICamera cam in devVid.Cameras)
                        {
                            CameraNode nodeCamera = new CameraNode(cam, this.treeGridView_devices);
                            if (nodeCamera != null)
                            {
                                nodeDevice.Nodes.Add(nodeCamera);
                            }
                        }
                    }
                }
            }
        }

        
        private void treeGridView_devices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0 || e.RowIndex < 0)
                return;
            // The new state is the opposite of the clicked row's checkbox value; for example a
            // checked row gives false.
            bool isChecked = !(bool)treeGridView_devices.Rows[e.RowIndex].Cells[0].Value;
            // remove marked camera
            foreach (DataGridViewRow row in treeGridView_devices.Rows)
            {
                INodeCheck n = row as INodeCheck;
                if (n != null)
                {
                    // Unchecks the row of the camera chosen so far, so at most one camera is
                    // checked after the click; for example with camId 7 a click on unchecked
                    // camera 9 unchecks 7, checks 9 and sets camId to 9.
                    if (n.QuasarenId == camId)
                    {
                        isCameraSelectionChanged = true;
                        n.Check = false;
                    }
                }
            }
            // select camera
            DeviceNode deviceNode = treeGridView_devices.Rows[e.RowIndex] as DeviceNode;
            if (deviceNode != null)
            {
                // A device row without children is ignored; otherwise the device and its first
                // camera only are checked or unchecked, and camId follows that camera.
                if (deviceNode.Nodes.Count > 0)
                {
                    deviceNode.Check = isChecked;
                    INodeCheck n = treeGridView_devices.Rows[e.RowIndex] as INodeCheck;
                    if (n != null)
                    {
                        n.Check = isChecked;
                        isCameraSelectionChanged = true;
                        CameraNode camnode = deviceNode.Nodes[0] as CameraNode;
                        if (camnode != null)
                        {
                            camnode.Check = isChecked;
                            isCameraSelectionChanged = true;
                            // set camId variable
                            SetCamId(camnode.Camera.QuasarenId, isChecked);
                        }
                    }
                }
            }
            else
            {
                // Camera rows land here; clicking the checked camera again unchecks it, and
                // SetCamId with false sets camId to -1.
                INodeCheck n = treeGridView_devices.Rows[e.RowIndex] as INodeCheck;
                if (n != null)
                {
                    n.Check = isChecked;
                    isCameraSelectionChanged = true;
                    // set camId variable
                    SetCamId(n.QuasarenId, isChecked);
                }
            }
             
        }
        private void SetCamId(int QuasarenId, bool value)
        {
            if (value == true)
                camId = QuasarenId;
            else
                camId = -1;
        }
        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only top-level device nodes are visited.
            foreach (TreeGridNode node in treeGridView_devices.Nodes)
            {
                node.Expand();
            }
        }
        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (TreeGridNode node in treeGridView_devices.Nodes)
            {
                node.Collapse();
            }
        }
        private void checkBox_sendEmail_CheckedChanged(object sender, EventArgs e)
        {
            // Only turning the option on is checked; turning it off leaves the address checks as
            // they are.
            if (checkBox_sendEmail.Checked == true)
            {
                // Without SMTP settings the box is unchecked again; that nested CheckedChanged
                // sees Checked false and does nothing.
                if (CtrlSMTPConfig.IsConfigured() == false)
                {
                    NMessageBox.ShowF(Root.WindowMain, StaticTexts.text_specifySenderEmailAddress + "." + StaticTexts.text_checkSMTPConfiguration, StaticTexts.text_CaptionInformation);
                    checkBox_sendEmail.Checked = false;
                    return;
                }
                if (this.checkedListBox_emails.Items.Count > 0)
                {
                    // When the option was turned on by checking a later address, checkedItemIndex
                    // is that index and the first address is not checked as well.
                    if (checkedItemIndex == 0 || checkedItemIndex == -1)
                        this.SetUnsetFirstEmail(true);
                }
                else
                {
                    // With no addresses in the list, e-mail sending cannot be enabled.
                    NMessageBox.ShowF(StaticTexts.text_addEmailAddressInUserSetting, StaticTexts.text_CaptionInformation);
                    checkBox_sendEmail.Checked = false;
                }
            }
        }
        private void SetUnsetFirstEmail(bool value)
        {
            if (this.checkedListBox_emails.Items.Count > 0)
            {
                // Checks the first address only when none is checked, so an existing choice is
                // kept.
                if (checkedListBox_emails.CheckedItems.Count == 0)
                    checkedListBox_emails.SetItemChecked(0, value);
            }
        }
        private void checkedListBox_emails_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!isSetValues)
            {
                // ItemCheck runs before the check state changes, so CheckedItems still holds the
                // old state: a count of 1 with Unchecked means the last checked address is being
                // cleared, and e-mail sending is switched off with it.
                if (checkedListBox_emails.CheckedItems.Count == 1 && e.NewValue == CheckState.Unchecked)
                {
                    checkBox_sendEmail.Checked = false;
                    checkedItemIndex = -1;
                }
                // A count of 0 with Checked means the first address is being checked; its index is
                // stored before the e-mail box is checked so that CheckedChanged does not also
                // check item 0.
                if (checkedListBox_emails.CheckedItems.Count == 0 && e.NewValue == CheckState.Checked)
                {
                    checkedItemIndex = e.Index;
                    checkBox_sendEmail.Checked = true;
                }
            }
        }

        private void ShowToolTip()
        {
            // IndexFromPoint gives -1 when the pointer is not over an item, and then the tooltip
            // is left as it was.
            selectedEmailAddressIndex = checkedListBox_emails.IndexFromPoint(checkedListBox_emails.PointToClient(Control.MousePosition));
            if (selectedEmailAddressIndex > -1)
            {
                // The user is looked up by the address text and the tooltip shows first and last
                // name; no user or no detail leaves the tooltip unchanged.
                User usr = BaseQuasarenRoot.UserManager.GetUser(checkedListBox_emails.Items[selectedEmailAddressIndex].ToString());
                if (usr != null && usr.Detail != null)
                {
                    toolTip1.SetToolTip(checkedListBox_emails, (usr.Detail.FirstName + " " +
                        usr.Detail.LastName));
                }
            }
        }

        private void checkedListBox_emails_MouseMove(object sender, MouseEventArgs e)
        {
            // Refreshes the tooltip only when the pointer has moved to a different item and a
            // hover has already set a valid index.
            if (selectedEmailAddressIndex != checkedListBox_emails.IndexFromPoint(e.Location) && selectedEmailAddressIndex > -1)
            {
                ShowToolTip();
            }
        }

        private void checkedListBox_emails_MouseHover(object sender, EventArgs e)
        {
            ShowToolTip();
        }
        #endregion private methods


        // INTERFACE IClose
        #region Inteface explemetation

        #region IClose members
        public bool IsChanged()
        {
            // Without Init there is nothing to compare, so no change is reported.
            if (outputAction == null) return false;
            // The camera flag is consumed: a true result clears it, so the next call decides only
            // from the comparisons below.
            if (isCameraSelectionChanged == true)
            {
                isCameraSelectionChanged = false;
                return true;
            }
            // camera isn't selected
            if (camId <= 0) return false;
            // Reached only with a camera selected; with camId -1 the method returns false above
            // even if other fields differ.
            if (outputAction.Config.AviExportDet.CamId != camId) return true;
            if (numericUpDownBefore.Value != outputAction.Config.AviExportDet.SecondNumberBefore) return true;
            if (numericUpDownAfter.Value != outputAction.Config.AviExportDet.SecondNumberAfter) return true;
            if (checkBox_addAudio.Checked != outputAction.Config.AviExportDet.AddAudio) return true;
            if (numericUpDownMaxFileSize.Value != outputAction.Config.AviExportDet.MaxFileSize) return true;
            if (textBox_localPath.Text != outputAction.Config.AviExportDet.DestinationFolder) return true;
            if (textBox_ftpPath.Text != outputAction.Config.AviExportDet.RemotePath) return true;
            if (checkBox_sendFTP.Checked != outputAction.Config.SendToFtp) return true;
            if (checkBox_sendEmail.Checked != outputAction.Config.SendWithEmail) return true;
            if (checkBox_localPath.Checked != outputAction.Config.WriteOnDisk) return true;
            // provera mejla
            if (outputAction.Config.EmailList.Count != checkedListBox_emails.CheckedItems.Count) return true;
            for (int i = 0; i < checkedListBox_emails.CheckedItems.Count; i++)
                if (outputAction.Config.EmailList[i] != (string)checkedListBox_emails.CheckedItems[i]) return true;

            return false;
        }

        public bool Save()
        {
            // Builds a new AviExport from the controls and hands it to Config.SetAviExport; Init
            // must have run, since outputAction is used without a null check.
            AviExport aviExportAvi = new AviExport();
            aviExportAvi.DestinationFolder = textBox_localPath.Text;
            aviExportAvi.RemotePath = textBox_ftpPath.Text;
            // NumericUpDown values are decimals and are cast to int; with the default of no
            // decimal places they hold whole numbers.
            aviExportAvi.SecondNumberBefore = (int)numericUpDownBefore.Value;
            aviExportAvi.SecondNumberAfter = (int)numericUpDownAfter.Value;
            aviExportAvi.AddAudio = checkBox_addAudio.Checked;
            aviExportAvi.MaxFileSize = (int)numericUpDownMaxFileSize.Value;
            // Stores -1 when no camera is checked.
            aviExportAvi.CamId = camId;

            outputAction.Config.SendToFtp = checkBox_sendFTP.Checked;
            outputAction.Config.SendWithEmail = checkBox_sendEmail.Checked;
            outputAction.Config.WriteOnDisk = checkBox_localPath.Checked;
            // email
            outputAction.Config.EmailList.Clear();
            // The saved list is rebuilt from the checked items in list order.
            for (int i = 0; i < checkedListBox_emails.CheckedItems.Count; i++)
                outputAction.Config.EmailList.Add((string)checkedListBox_emails.CheckedItems[i]);

            outputAction.Config.SetAviExport(aviExportAvi);
            // Always reports success.
            return true;
        }
        #endregion IClose members

        #region ISave members

        /// <summary>
        /// Returns false and changes nothing.
        /// </summary>
        public bool Reset()
        {
            return false;
        }

        #endregion Isave members

        /// <summary>
        /// Each read returns a new empty TreeNode, and a value that is set is discarded.
        /// </summary>
        public System.Windows.Forms.TreeNode Node { get { return new TreeNode(); } set { } }

        public string GetInfoChange()
        {
            // Returns an empty string in every case.
            return "";
        }
        #endregion Interface eplanation
    }
}
