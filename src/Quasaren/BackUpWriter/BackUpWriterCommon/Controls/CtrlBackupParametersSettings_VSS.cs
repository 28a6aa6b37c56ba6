/*
 * Shows a backup control that works in export or import mode, chosen by IsExport. In export mode
 * the destination path and the check boxes decide whether the backup button is enabled. In import
 * mode, UpdateSourcePath previews the chosen backup through BackupEngine_VSS.BackupPreview, and
 * the preview limits which options can be picked. On click, GetBackupSettings turns the radio
 * buttons and check boxes into a BackupSettings, and a BackupEngine_VSS built from it and sStatus
 * saves or loads the backup. Setting IsExport to false after UpdateSourcePath disables the check
 * box panel again.
 */
using Quasaren.BackUpWriter.BackUpWriterCommon.Backup;
using Quasaren.Forms.NBase_GUI.Forms;
using System;
using System.Windows.Forms;

namespace Quasaren.BackUpWriter.BackUpWriterCommon.Controls
{
    public partial class CtrlBackupParametersSettings_VSS : Quasaren.Forms.NBase_GUI.Controls.NBaseControl
    {

        public bool IsExport
        {
            get
            {
                return isExport;
            }
            set
            {
                // isExport must be set before the mode is initialized, because checking
                // rbFullBackup in export mode raises rbBackup_CheckedChanged, which reads IsExport
                // to pick the export handling.
                isExport = value;

                if (isExport)
                    Initialize_ExportMode();
                else
                    Initialize_ImportMode();
            }
        }

        
        /// <summary>
        /// The option check boxes stay disabled until UpdateSourcePath has read a backup to
        /// restore.
        /// </summary>
        private void Initialize_ImportMode()
        {
            btnBackup.Text = Common.Static.StaticTexts.text_import;
            nGroupBox_backupOptions.Text = Common.Static.StaticTexts.text_restoreOptions;
            panel_checkBoxes.Enabled = false;
        }

        private void Initialize_ExportMode()
        {
            btnBackup.Text = Common.Static.StaticTexts.text_export;
            nGroupBox_backupOptions.Text = Common.Static.StaticTexts.text_backupOptions;
            statusStrip1.Visible = false;

            panel_checkBoxes.Enabled = true;
            rbFullBackup.Checked = true;
        }

        private bool isExport = false;
        /// <summary>
        /// Starts as a default BackupSettings so that SetChekedBoxState_Import has something to
        /// read before any preview has run.
        /// </summary>
        private BackupSettings ImportSettings = new BackupSettings();


        public CtrlBackupParametersSettings_VSS()
        {
            InitializeComponent();
            // The status shower is only visible in test mode.
            sStatus.Visible = Common.Static.Version.TestMode;

            cbUsers.Text= Common.Static.StaticTexts.text_users;
            cbDevice.Text= Common.Static.StaticTexts.text_devicesAndRecorderSettings;
            cbLicence.Text= Common.Static.StaticTexts.text_licenceFile;
            rbFullBackup.Text= Common.Static.StaticTexts.text_FullConfigurationBacukup;
            rbPartBackup.Text = Common.Static.StaticTexts.text_PartialConfigurationBackup;
        }



        public string DestinationPath
        {
            get;
            set;
        }

        /// <summary>
        /// Re-evaluates the backup button after every path change, so a null or empty path disables
        /// it.
        /// </summary>
        public void UpdateDestinationPath(string DestinationPath)
        {
            this.DestinationPath = DestinationPath;
            UpdateRestoreButtonEnabled_ExportMode();
        }

        /// <summary>
        /// For a full backup, users and devices are forced on and locked, while Pos can be chosen.
        /// For a partial backup, Pos is cleared and locked, and users and devices can be toggled.
        /// The licence box is enabled only when the licence file exists, and its checked state is
        /// left unchanged.
        /// </summary>
        private void SetChekedBoxState_Export(bool Full)
        {
            cbLicence.Enabled = BackupEngine_VSS.LicenceFileExist();

            cbPos.Enabled = Full;
            cbPos.Checked = false;


            cbUsers.Enabled = !Full;
            cbUsers.Checked = true;

            // Without a device file, the device box is unchecked and locked in both modes.
            bool DataOk = BackupEngine_VSS.DeviceFileExist();
            if (DataOk)
            {
                cbDevice.Enabled = !Full;
                cbDevice.Checked = true;
            }
            else
            {
                cbDevice.Enabled = false;
                cbDevice.Checked = false;
            }

        }




        public string SourcePath
        {
            get;
            set;
        }

        public void UpdateSourcePath(string SourcePath)
        {
            this.SourcePath = SourcePath;

            // The preview replaces ImportSettings. Once it has run, the button and panel are
            // enabled, whatever the preview returned.
            ImportSettings = BackupEngine_VSS.BackupPreview(SourcePath);
            UpdateUI_Import(ImportSettings);

            btnBackup.Enabled = true;
            panel_checkBoxes.Enabled = true;
        }


        /// <summary>
        /// A full backup can still be restored partially, but a partial backup cannot be restored
        /// as full. The licence box can only be checked when the backup contains a licence.
        /// </summary>
        private void UpdateUI_Import(BackupSettings settings)
        {
            if (settings.Full)
            {
                //kompletni
                rbFullBackup.Enabled = true;
                rbFullBackup.Checked = true;

                rbPartBackup.Enabled = true;

                cbDevice.Enabled = false;
                cbUsers.Enabled = false;

                cbPos.Checked = settings.IncludeLogs;
                cbPos.Enabled = settings.IncludeLogs;
            }
            else
            {
                //partility
                rbFullBackup.Enabled = false;

                // Checking rbPartBackup unchecks rbFullBackup, which raises
                // rbBackup_CheckedChanged and so calls SetChekedBoxState_Import with false, using
                // the ImportSettings that was just assigned.
                rbPartBackup.Checked = true;

                cbDevice.Enabled = settings.IncludeDevice;
                cbUsers.Enabled = settings.IncludeUsers;

                cbPos.Enabled = false;
                cbPos.Checked = false;
            }

            cbDevice.Checked = settings.IncludeDevice;
            cbUsers.Checked = settings.IncludeUsers;

            cbLicence.Checked = settings.IncludesLicence;
            cbLicence.Enabled = settings.IncludesLicence;

        }




  
        /// <summary>
        /// Only rbFullBackup raises this event. Both radio buttons sit in panelOptions, so
        /// switching either way changes rbFullBackup and reaches this handler.
        /// </summary>
        private void rbBackup_CheckedChanged(object sender, EventArgs e)
        {
            if (IsExport)
                SetChekedBoxState_Export(rbFullBackup.Checked);
            else
                SetChekedBoxState_Import(rbFullBackup.Checked);

          
        }

        /// <summary>
        /// In a partial restore, users may untick the device or users data that the backup
        /// contains, but they cannot tick data that the backup lacks.
        /// </summary>
        private void SetChekedBoxState_Import(bool Full)
        {
            if (Full)
            {
                cbDevice.Checked = ImportSettings.IncludeDevice;
                cbDevice.Enabled = false;

                cbUsers.Checked = ImportSettings.IncludeUsers;
                cbUsers.Enabled = false;

                cbPos.Checked = ImportSettings.IncludeLogs;
                cbPos.Enabled = ImportSettings.IncludeLogs;
            }
            else
            {
                cbDevice.Enabled = ImportSettings.IncludeDevice;
                cbUsers.Enabled = ImportSettings.IncludeUsers;
                cbPos.Checked = false;
                cbPos.Enabled = false;
            }
        }



        /// <summary>
        /// This handler is shared by the licence, device and users boxes. It only has an effect in
        /// export mode.
        /// </summary>
        private void cbDeviceAndUsers_CheckedChanged(object sender, EventArgs e)
        {
            if (IsExport)
                UpdateRestoreButtonEnabled_ExportMode();
        }

        /// <summary>
        /// Example: with a path set, partial mode and all three boxes unchecked, the button is
        /// disabled. With the same path in full mode, it is enabled whatever the boxes show.
        /// </summary>
        private void UpdateRestoreButtonEnabled_ExportMode()
        {
            bool enabled = true;

            if (DestinationPath == null || DestinationPath == "")
                enabled = false;

            if (rbFullBackup.Checked)
                enabled = enabled;
            else
            {
                if (cbDevice.Checked || cbUsers.Checked || cbLicence.Checked)
                    enabled = enabled;
                else
                    enabled = false;
            }

            btnBackup.Enabled = enabled;
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            if (IsExport)
                ExportBackup();
            else
                ImportBackup();
        }

        private void ExportBackup()
        {
            BackupSettings settings = GetBackupSettings();

            BackupEngine_VSS bm = new BackupEngine_VSS(settings, sStatus);
            bm.SaveBackup(DestinationPath, Common.Root.AppNameWithVersion);
        }

        private void ImportBackup()
        {
            BackupSettings settings = GetBackupSettings();

            BackupEngine_VSS bm = new BackupEngine_VSS(settings , sStatus);
            // LoadBackup reports success as a bool, and the result is shown to the user in a
            // message box.
            if (bm.LoadBackup(settings, SourcePath))
                NMessageBox.ShowF(Common.Static.StaticTexts.text_importSuccessfull , Common.Static.StaticTexts.text_restoreConfiguration);
            else
                NMessageBox.ShowF(Common.Static.StaticTexts.text_importFailed, Common.Static.StaticTexts.text_restoreConfiguration);
        }

        /// <summary>
        /// A full backup reads only cbPos and cbLicence. A partial backup reads device, users and
        /// licence, and ignores cbPos.
        /// </summary>
        private BackupSettings GetBackupSettings()
        {
            BackupSettings settings;
            if (rbFullBackup.Checked)
                settings = BackupSettings.FullBackup(cbPos.Checked, cbLicence.Checked);
            else
                settings = BackupSettings.PartBackup(cbDevice.Checked, cbUsers.Checked, cbLicence.Checked);
            return settings;
        }
    }
}
