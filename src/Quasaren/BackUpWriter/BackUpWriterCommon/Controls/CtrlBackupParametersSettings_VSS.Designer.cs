using Quasaren.BackUpWriter.BackUpWriter_GUI.Controls;
using System.Windows.Forms;

namespace Quasaren.BackUpWriter.BackUpWriterCommon.Controls
{
    partial class CtrlBackupParametersSettings_VSS
    {
        private System.ComponentModel.IContainer components = null;

        Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnBackup;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox_backupOptions;
        private Panel panel_bottomButtons;

        private Panel panelOptions;
        private RadioButton rbFullBackup;

        private StatusStrip statusStrip1;

        private ToolStripStatusLabel toolStripStatusLabel;

        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItemCancel;

        private Panel panel_checkBoxes;
        private CheckBox cbPos;
        private CheckBox cbLicence;
        private CheckBox cbDevice;
        private CheckBox cbUsers;
        private RadioButton rbPartBackup;
        private StatusShower sStatus;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            panel_bottomButtons = new Panel();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel = new ToolStripStatusLabel();
            nToolStripMenuItemCancel = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            btnBackup = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            nGroupBox_backupOptions = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            panel_checkBoxes = new Panel();
            sStatus = new StatusShower();
            cbPos = new CheckBox();
            cbLicence = new CheckBox();
            cbDevice = new CheckBox();
            cbUsers = new CheckBox();
            panelOptions = new Panel();
            rbPartBackup = new RadioButton();
            rbFullBackup = new RadioButton();
            panel_bottomButtons.SuspendLayout();
            statusStrip1.SuspendLayout();
            nGroupBox_backupOptions.SuspendLayout();
            panel_checkBoxes.SuspendLayout();
            panelOptions.SuspendLayout();
            SuspendLayout();
            // 
            // panel_bottomButtons
            // 
            panel_bottomButtons.Controls.Add(statusStrip1);
            panel_bottomButtons.Controls.Add(btnBackup);
            panel_bottomButtons.Dock = DockStyle.Bottom;
            panel_bottomButtons.Location = new System.Drawing.Point(0, 200);
            panel_bottomButtons.Name = "panel_bottomButtons";
            panel_bottomButtons.Padding = new Padding(0, 3, 15, 3);
            panel_bottomButtons.Size = new System.Drawing.Size(550, 30);
            panel_bottomButtons.TabIndex = 13;
            // 
            // statusStrip1
            // 
            statusStrip1.Dock = DockStyle.Fill;
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel, nToolStripMenuItemCancel });
            statusStrip1.Location = new System.Drawing.Point(0, 3);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(449, 24);
            statusStrip1.TabIndex = 5;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            toolStripStatusLabel.BorderSides = ToolStripStatusLabelBorderSides.Right;
            toolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedOuter;
            toolStripStatusLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            toolStripStatusLabel.Name = "toolStripStatusLabel";
            toolStripStatusLabel.Size = new System.Drawing.Size(379, 19);
            toolStripStatusLabel.Spring = true;
            toolStripStatusLabel.Text = "Ready";
            toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolStripStatusLabel.TextDirection = ToolStripTextDirection.Horizontal;
            // 
            // nToolStripMenuItemCancel
            // 
            nToolStripMenuItemCancel.Border1 = System.Drawing.Color.Black;
            nToolStripMenuItemCancel.Border2 = System.Drawing.Color.White;
            nToolStripMenuItemCancel.BorderAngle = 110F;
            nToolStripMenuItemCancel.Name = "nToolStripMenuItemCancel";
            nToolStripMenuItemCancel.OffAngle = 110F;
            nToolStripMenuItemCancel.OffAngleFont = 90F;
            nToolStripMenuItemCancel.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            nToolStripMenuItemCancel.OffEnabledSecondColorFont = System.Drawing.Color.White;
            nToolStripMenuItemCancel.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            nToolStripMenuItemCancel.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            nToolStripMenuItemCancel.OffFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItemCancel.OffFirstColorFont = System.Drawing.Color.Gray;
            nToolStripMenuItemCancel.OffSecondColor = System.Drawing.Color.Black;
            nToolStripMenuItemCancel.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
            nToolStripMenuItemCancel.OnAngle = 110F;
            nToolStripMenuItemCancel.OnAngleFont = 90F;
            nToolStripMenuItemCancel.OnFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItemCancel.OnFirstColorFont = System.Drawing.Color.White;
            nToolStripMenuItemCancel.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            nToolStripMenuItemCancel.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            nToolStripMenuItemCancel.SF = stringFormat1;
            nToolStripMenuItemCancel.Size = new System.Drawing.Size(55, 24);
            nToolStripMenuItemCancel.StaryImagePositionX = 5;
            nToolStripMenuItemCancel.StaryShutCatPositionX = 120;
            nToolStripMenuItemCancel.StaryTextPositionX = 25;
            nToolStripMenuItemCancel.Text = "Cancel";
            nToolStripMenuItemCancel.TextOff = "Cancel";
            nToolStripMenuItemCancel.TextOn = "Cancel";
            // 
            // btnBackup
            // 
            btnBackup.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            btnBackup.Dock = DockStyle.Right;
            btnBackup.Enabled = false;
            btnBackup.HideText = false;
            btnBackup.Location = new System.Drawing.Point(449, 3);
            btnBackup.Name = "btnBackup";
            btnBackup.Size = new System.Drawing.Size(86, 22);
            btnBackup.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Disabled;
            btnBackup.TabIndex = 4;
            btnBackup.Text = "Create backup";
            btnBackup.ToolTipString = "";
            btnBackup.Click += btnBackup_Click;
            // 
            // nGroupBox_backupOptions
            // 
            nGroupBox_backupOptions.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            nGroupBox_backupOptions.Controls.Add(panel_checkBoxes);
            nGroupBox_backupOptions.Controls.Add(panelOptions);
            nGroupBox_backupOptions.Dock = DockStyle.Fill;
            nGroupBox_backupOptions.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            nGroupBox_backupOptions.Location = new System.Drawing.Point(0, 0);
            nGroupBox_backupOptions.Name = "nGroupBox_backupOptions";
            nGroupBox_backupOptions.Size = new System.Drawing.Size(550, 200);
            nGroupBox_backupOptions.TabIndex = 12;
            nGroupBox_backupOptions.TabStop = false;
            nGroupBox_backupOptions.Text = "Backup options";
            // 
            // panel_checkBoxes
            // 
            panel_checkBoxes.Controls.Add(sStatus);
            panel_checkBoxes.Controls.Add(cbPos);
            panel_checkBoxes.Controls.Add(cbLicence);
            panel_checkBoxes.Controls.Add(cbDevice);
            panel_checkBoxes.Controls.Add(cbUsers);
            panel_checkBoxes.Dock = DockStyle.Fill;
            panel_checkBoxes.Location = new System.Drawing.Point(3, 90);
            panel_checkBoxes.Name = "panel_checkBoxes";
            panel_checkBoxes.Size = new System.Drawing.Size(544, 107);
            panel_checkBoxes.TabIndex = 21;
            // 
            // sStatus
            // 
            sStatus.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            sStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            sStatus.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            sStatus.Location = new System.Drawing.Point(20, 63);
            sStatus.Name = "sStatus";
            sStatus.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.CalsavexNormal;
            sStatus.Size = new System.Drawing.Size(272, 28);
            sStatus.TabIndex = 31;
            sStatus.Visible = false;
            // 
            // cbPos
            // 
            cbPos.AutoSize = true;
            cbPos.Location = new System.Drawing.Point(250, 40);
            cbPos.Name = "cbPos";
            cbPos.Size = new System.Drawing.Size(43, 17);
            cbPos.TabIndex = 30;
            cbPos.Text = "Pos";
            cbPos.UseVisualStyleBackColor = true;
            // 
            // cbLicence
            // 
            cbLicence.AutoSize = true;
            cbLicence.Location = new System.Drawing.Point(250, 15);
            cbLicence.Name = "cbLicence";
            cbLicence.Size = new System.Drawing.Size(98, 17);
            cbLicence.TabIndex = 29;
            cbLicence.Text = "Licence key file";
            cbLicence.UseVisualStyleBackColor = true;
            cbLicence.CheckedChanged += cbDeviceAndUsers_CheckedChanged;
            // 
            // cbDevice
            // 
            cbDevice.AutoSize = true;
            cbDevice.Location = new System.Drawing.Point(20, 15);
            cbDevice.Name = "cbDevice";
            cbDevice.Size = new System.Drawing.Size(197, 17);
            cbDevice.TabIndex = 11;
            cbDevice.Text = "Devices and Recorder configuration";
            cbDevice.UseVisualStyleBackColor = true;
            cbDevice.CheckedChanged += cbDeviceAndUsers_CheckedChanged;
            // 
            // cbUsers
            // 
            cbUsers.AutoSize = true;
            cbUsers.Location = new System.Drawing.Point(20, 40);
            cbUsers.Name = "cbUsers";
            cbUsers.Size = new System.Drawing.Size(53, 17);
            cbUsers.TabIndex = 16;
            cbUsers.Text = "Users";
            cbUsers.UseVisualStyleBackColor = true;
            cbUsers.CheckedChanged += cbDeviceAndUsers_CheckedChanged;
            // 
            // panelOptions
            // 
            panelOptions.Controls.Add(rbPartBackup);
            panelOptions.Controls.Add(rbFullBackup);
            panelOptions.Dock = DockStyle.Top;
            panelOptions.Location = new System.Drawing.Point(3, 17);
            panelOptions.Name = "panelOptions";
            panelOptions.Size = new System.Drawing.Size(544, 73);
            panelOptions.TabIndex = 20;
            // 
            // rbPartBackup
            // 
            rbPartBackup.AutoSize = true;
            rbPartBackup.Location = new System.Drawing.Point(11, 42);
            rbPartBackup.Name = "rbPartBackup";
            rbPartBackup.Size = new System.Drawing.Size(148, 17);
            rbPartBackup.TabIndex = 2;
            rbPartBackup.TabStop = true;
            rbPartBackup.Text = "Part backup configutation";
            rbPartBackup.UseVisualStyleBackColor = true;
            // 
            // rbFullBackup
            // 
            rbFullBackup.AutoSize = true;
            rbFullBackup.Location = new System.Drawing.Point(11, 13);
            rbFullBackup.Name = "rbFullBackup";
            rbFullBackup.Size = new System.Drawing.Size(125, 17);
            rbFullBackup.TabIndex = 0;
            rbFullBackup.TabStop = true;
            rbFullBackup.Text = "Backup configutation";
            rbFullBackup.UseVisualStyleBackColor = true;
            rbFullBackup.CheckedChanged += rbBackup_CheckedChanged;
            // 
            // CtrlBackupParametersSettings_VSS
            // 
            BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            Controls.Add(nGroupBox_backupOptions);
            Controls.Add(panel_bottomButtons);
            Name = "CtrlBackupParametersSettings_VSS";
            Size = new System.Drawing.Size(550, 230);
            panel_bottomButtons.ResumeLayout(false);
            panel_bottomButtons.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            nGroupBox_backupOptions.ResumeLayout(false);
            panel_checkBoxes.ResumeLayout(false);
            panel_checkBoxes.PerformLayout();
            panelOptions.ResumeLayout(false);
            panelOptions.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
