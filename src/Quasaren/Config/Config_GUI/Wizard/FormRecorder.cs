/*
 * A wizard step that can reserve disk space for recordings on each camera channel of the devices
 * being added. The user ticks the checkbox, picks a folder and a per-camera size in GB.
 * CheckFreeSpace then reads the drive's size and free space through WMI, shows them, and disables
 * Next when the space needed for FormDevices.Instance.ToAddCount cameras exceeds the free space.
 * Commit runs Apply in a modal progress dialog, with Root.AllowREC held false until that dialog
 * closes. Apply creates a space on each qualifying channel of
 * FormDevices.Instance.GetAddedDevices.
 */
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa;
using Quasaren.Globalizator;
using System;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using static Quasaren.Common.Static.StaticTexts;

namespace Quasaren.Config.Config_GUI.Wizard
{
    using Root = global::Quasaren.Common.Root;
    public class FormRecorder : FormBaseWiz
    {
        /// <summary>
        /// A new form is created if the previous one was disposed, so the wizard can be reopened.
        /// </summary>
        public static FormRecorder Instance { get { if (singleton == null || singleton.IsDisposed) singleton = new FormRecorder(); return singleton; } }
        /// <summary>
        /// Backing field for Instance; it is replaced only when it is null or already disposed.
        /// </summary>
        protected static FormRecorder singleton = null;
        /// <summary>
        /// Public, static and not readonly; SetTexts copies it into labelInfo each time a form is
        /// constructed.
        /// </summary>
        public static string text_info = "Size is a space for recordings for each camera";
        public FormRecorder()
        {
            // Runs before SetTexts, which is the last step of the constructor and overwrites the
            // designer's texts with the static text fields.
            Globalizator.Globalizator.TranslateStaticStrings(typeof(FormRecorder));

            InitializeComponent();
            checkBoxRec.ForeColor = BasePalette.Gainsboro;

            panel.BackColor = BasePalette.Transparent;
            labelMemo.BackColor = BasePalette.Transparent;
            labelMemo.ForeColor = BasePalette.Gainsboro;
            ctrlNPicture_path.BackColor = BasePalette.DimGray;
            label_path.BackColor = BasePalette.Transparent;
            label_path.ForeColor = BasePalette.Gainsboro;
            label_size.BackColor = BasePalette.Transparent;
            label_size.ForeColor = BasePalette.Gainsboro;
            label_MB.BackColor = BasePalette.Transparent;
            label_MB.ForeColor = BasePalette.Gainsboro;
            SetTexts();
        }
        private void SetTexts()
        {
            this.Text = text_wizard + " - " + text_recorder;
            labelInfo.Text = text_info;
            checkBoxRec.Text = text_createRecorderDatabase;
            label_size.Text = text_size;
            label_path.Text = text_path;
        }
        private void ctrlNPictureNext_Click(object sender, EventArgs e)
        {
            // Next requires a path only when reservation is chosen. Without reservation the step
            // is skipped freely.
            if (!checkBoxRec.Checked || !string.IsNullOrWhiteSpace(textBox_path.Text))
                ShowNext(FormUsers.Instance);
            else
                NMessageBox.ShowF(text_youHaveToSetRecordingPath);
        }

        /// <summary>
        /// Returns true only when reservation was chosen and the creation dialog was shown.
        /// </summary>
        public bool Commit()
        {
            if (checkBoxRec.Checked)
            {
                // Recording stays off while spaces are created. It is turned back on only when the
                // progress dialog closes, whatever Apply returned.
                Root.AllowREC = false;
                // Apply is passed as the work delegate; the dialog supplies the two progress sinks
                // that Apply fills.
                FormProgressDouble progressRecord = new FormProgressDouble(Apply, false);
                // Subscribed before ShowDialog so that the handler that restores recording is
                // already attached when the dialog closes.
                progressRecord.FormClosed += progressRecord_FormClosed;
                progressRecord.Progress1.ProgressInfo = text_creatingSpaceForRecordings;
                // This is modal, so Commit returns only after the dialog is closed.
                progressRecord.ShowDialog(this);
                return true;
            }
            return false;
        }
        private void progressRecord_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // Runs on every close of the progress dialog, whether Apply succeeded, failed or
            // returned false.
            Root.AllowREC = true;
        }

        private bool Apply(IProgress progress1, IProgress progress2)
        {
            // Null progress sinks are replaced, so Apply also runs without a visible dialog.
            if (progress1 == null)
                progress1 = new TaskProgress();
            if (progress2 == null)
                progress2 = new TaskProgress();

            // With no added devices nothing is created and Apply reports false.
            int count = FormDevices.Instance.GetAddedDevices.Count;
            if (count > 0)
            {
                // Integer division happens before the conversion to double, so 3 devices give a
                // step of 33, not 33.33.
                double add = 100 / count;
                // The bar starts at one step; Apply then adds a step for each channel rather than
                // for each device.
                progress1.ProgressValue = add;

                foreach (IDeviceIP device in FormDevices.Instance.GetAddedDevices)
                {
                    foreach (ICamera channel in device.Channels)
                    {
                        // Division streams are skipped, and so is any channel whose Record already
                        // has a RootFolder, so existing spaces are not created again. Every other
                        // channel gets the same path and size; for example 2.5 GB becomes
                        // 2684354560 bytes.
                        if (!channel.IsDivisionStream &&
                            string.IsNullOrWhiteSpace(channel.Record.RootFolder))
                                channel.Record.CreateBoxSpace(textBox_path.Text, Convert.ToDouble(numericUpDownSize.Value) * 1024 * 1024 * 1024, progress2);
                        progress1.ProgressValue += add;
                    }
                }
                // True means only that devices existed; it does not say whether any channel
                // qualified.
                return true;
            }
            return false;
        }

        internal void Clear()
        {
            // The path is cleared before the size is reset, so any ValueChanged raised by the next
            // step runs CheckFreeSpace with an empty path, which changes nothing. Next's enabled
            // state and the checkbox are not reset here.
            textBox_path.Text = string.Empty;
            // 2 GB matches the designer default of the size field.
            numericUpDownSize.Value = 2;
            labelMemo.Text = string.Empty;
        }

        private void checkBoxShare_CheckedChanged(object sender, EventArgs e)
        {
            // The handler is wired to checkBoxRec; the path and size inputs are usable only while
            // reservation is chosen.
            panel.Enabled = checkBoxRec.Checked;
            // The free-space check applies only to reservation, so unchecking re-enables Next.
            if (!checkBoxRec.Checked)
                ctrlNPictureNext.Enabled = true;
            else
                CheckFreeSpace();
        }

        private void ctrlNPicture_path_Click(object sender, EventArgs e)
        {
            // Restricts the folder browser to the disk types allowed for recordings.
            folderBrowserDialog.DiskTypesAllowed = Root.DiskTypesForRecords;
            if (folderBrowserDialog.ShowDialog())
            {
                // textBox_path is read-only, so this dialog and Clear are the only ways its text
                // changes. The path therefore always starts with a drive letter and colon when
                // CheckFreeSpace takes its first two characters.
                textBox_path.Text = folderBrowserDialog.SelectedPath;
                CheckFreeSpace();
            }

        }

        private void CheckFreeSpace()
        {
            // With no path chosen yet, the memo and the Next button keep their current state.
            if (!string.IsNullOrWhiteSpace(textBox_path.Text))
            {
                // WMI keys Win32_LogicalDisk by DeviceID, so only the drive letter and colon are
                // taken from the path, e.g. "D:\Rec" gives "D:".
                ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + textBox_path.Text.Substring(0, 2) + "\"");
                // Fetches the WMI object's properties; GetPropertyValue below reads the loaded
                // values.
                disk.Get();
                double r_size = Convert.ToDouble(disk.GetPropertyValue("Size"));
                double r_freespace = Convert.ToDouble(disk.GetPropertyValue("FreeSpace"));
                // The required bytes are the per-camera size times
                // FormDevices.Instance.ToAddCount, e.g. 4 × 2.5 GB = 10 GB = 10737418240 bytes.
                // Apply sizes each channel from the same field.
                double required = FormDevices.Instance.ToAddCount * Convert.ToDouble(numericUpDownSize.Value) * 1024 * 1024 * 1024;

                // Sizes are shown in binary GB with two decimals, e.g. 500107862016 bytes shows as
                // "465.76".
                labelMemo.Text = text_diskSize + ": " + (r_size / (1024 * 1024 * 1024)).ToString("0.00") + " [GB], "
                                 + text_freeDiskSize + ": " + (r_freespace / (1024 * 1024 * 1024)).ToString("0.00") + " [GB]";
                // A shortfall disables Next until the size, path or checkbox changes and the check
                // passes.
                if (r_freespace < required)
                {
                    labelMemo.Text += ", " + text_notEnoughDiskSpace;
                    labelMemo.ForeColor = Color.Red;
                    ctrlNPictureNext.Enabled = false;
                }
                else
                {
                    labelMemo.ForeColor = Color.Gainsboro;
                    ctrlNPictureNext.Enabled = true;
                }
            }
        }

        private void numericUpDownSize_ValueChanged(object sender, EventArgs e)
        {
            // Each size change re-runs the check, so Next is re-enabled as soon as a smaller size
            // fits.
            CheckFreeSpace();
        }

        private void FormRecorder_Shown(object sender, EventArgs e)
        {
            // The check is repeated on show because the devices to add may have changed on earlier
            // steps.
            CheckFreeSpace();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The standard designer disposal; components is disposed only if something assigned it.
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
        /// Builds the controls; the checkbox starts checked and the size starts at 2 GB.
        /// ctrlNPictureNext, ctrlNPictureBack, ctrlNPictureCancel and labelInfo come from
        /// FormBaseWiz, so only their events and z-order are set here. Each SetChildIndex(…, 0)
        /// moves a control to the front, so the panel, set last, ends frontmost. The size field's
        /// int arrays are decimal bits: the fourth element holds the scale in bits 16 to 23, so the
        /// range runs from 0.1 to 100000 with one decimal place.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxRec = new System.Windows.Forms.CheckBox();
            this.panel = new System.Windows.Forms.Panel();
            this.labelMemo = new System.Windows.Forms.Label();
            this.textBox_path = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.ctrlNPicture_path = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_path = new System.Windows.Forms.Label();
            this.label_size = new System.Windows.Forms.Label();
            this.label_MB = new System.Windows.Forms.Label();
            this.numericUpDownSize = new System.Windows.Forms.NumericUpDown();
            this.folderBrowserDialog = new Quasaren.Forms.FileDialog.NFolderBrowserDialog();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSize)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlNPictureNext
            // 
            this.ctrlNPictureNext.Click += new System.EventHandler(this.ctrlNPictureNext_Click);
            // 
            // checkBoxRec
            // 
            this.checkBoxRec.AutoSize = true;
            this.checkBoxRec.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.checkBoxRec.Checked = true;
            this.checkBoxRec.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRec.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkBoxRec.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.checkBoxRec.Location = new System.Drawing.Point(33, 121);
            this.checkBoxRec.Name = "checkBoxRec";
            this.checkBoxRec.Size = new System.Drawing.Size(215, 24);
            this.checkBoxRec.TabIndex = 19;
            this.checkBoxRec.Text = "Set default record settings";
            this.checkBoxRec.UseVisualStyleBackColor = false;
            this.checkBoxRec.CheckedChanged += new System.EventHandler(this.checkBoxShare_CheckedChanged);
            // 
            // panel
            // 
            this.panel.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.labelMemo);
            this.panel.Controls.Add(this.textBox_path);
            this.panel.Controls.Add(this.ctrlNPicture_path);
            this.panel.Controls.Add(this.label_path);
            this.panel.Controls.Add(this.label_size);
            this.panel.Controls.Add(this.label_MB);
            this.panel.Controls.Add(this.numericUpDownSize);
            this.panel.Location = new System.Drawing.Point(33, 151);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(567, 121);
            this.panel.TabIndex = 20;
            // 
            // labelMemo
            // 
            this.labelMemo.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.labelMemo.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.labelMemo.Location = new System.Drawing.Point(3, 77);
            this.labelMemo.Name = "labelMemo";
            this.labelMemo.Size = new System.Drawing.Size(559, 42);
            this.labelMemo.TabIndex = 25;
            this.labelMemo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_path
            // 
            this.textBox_path.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_path.Location = new System.Drawing.Point(90, 52);
            this.textBox_path.Name = "textBox_path";
            this.textBox_path.ReadOnly = true;
            this.textBox_path.Size = new System.Drawing.Size(273, 20);
            this.textBox_path.TabIndex = 24;
            // 
            // ctrlNPicture_path
            // 
            this.ctrlNPicture_path.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_path.Location = new System.Drawing.Point(369, 52);
            this.ctrlNPicture_path.Name = "ctrlNPicture_path";
            this.ctrlNPicture_path.Size = new System.Drawing.Size(19, 22);
            this.ctrlNPicture_path.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_path.TabIndex = 19;
            this.ctrlNPicture_path.Text = "...";
            this.ctrlNPicture_path.ToolTipString = "";
            this.ctrlNPicture_path.Click += new System.EventHandler(this.ctrlNPicture_path_Click);
            // 
            // label_path
            // 
            this.label_path.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.label_path.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.label_path.Location = new System.Drawing.Point(29, 51);
            this.label_path.Name = "label_path";
            this.label_path.Size = new System.Drawing.Size(55, 20);
            this.label_path.TabIndex = 23;
            this.label_path.Text = "Path:";
            this.label_path.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_size
            // 
            this.label_size.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.label_size.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.label_size.Location = new System.Drawing.Point(31, 30);
            this.label_size.Name = "label_size";
            this.label_size.Size = new System.Drawing.Size(53, 16);
            this.label_size.TabIndex = 20;
            this.label_size.Text = "Size:";
            this.label_size.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_MB
            // 
            this.label_MB.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.label_MB.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.label_MB.Location = new System.Drawing.Point(181, 32);
            this.label_MB.Name = "label_MB";
            this.label_MB.Size = new System.Drawing.Size(96, 16);
            this.label_MB.TabIndex = 22;
            this.label_MB.Text = "[ GB ]";
            // 
            // numericUpDownSize
            // 
            this.numericUpDownSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownSize.DecimalPlaces = 1;
            this.numericUpDownSize.Location = new System.Drawing.Point(90, 30);
            this.numericUpDownSize.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownSize.Name = "numericUpDownSize";
            this.numericUpDownSize.Size = new System.Drawing.Size(85, 20);
            this.numericUpDownSize.TabIndex = 21;
            this.numericUpDownSize.ThousandsSeparator = true;
            this.numericUpDownSize.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownSize.ValueChanged += new System.EventHandler(this.numericUpDownSize_ValueChanged);
            // 
            // FormRecorder
            // 
            this.ClientSize = new System.Drawing.Size(632, 557);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.checkBoxRec);
            this.Name = "FormRecorder";
            this.Text = "FormRecorder";
            this.Shown += new System.EventHandler(this.FormRecorder_Shown);
            this.Controls.SetChildIndex(this.ctrlNPictureCancel, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureNext, 0);
            this.Controls.SetChildIndex(this.ctrlNPictureBack, 0);
            this.Controls.SetChildIndex(this.labelInfo, 0);
            this.Controls.SetChildIndex(this.checkBoxRec, 0);
            this.Controls.SetChildIndex(this.panel, 0);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Its state decides whether Next needs a path, whether the panel is enabled and whether
        /// Commit creates anything.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxRec;
        private System.Windows.Forms.Panel panel;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_path;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_path;
        private System.Windows.Forms.Label label_path;
        private System.Windows.Forms.Label label_size;
        private System.Windows.Forms.Label label_MB;
        /// <summary>
        /// Holds the size for each camera in GB. CheckFreeSpace multiplies it by the camera count,
        /// and Apply gives it to each channel as bytes.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownSize;
        private Quasaren.Forms.FileDialog.NFolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label labelMemo;
    }
}
