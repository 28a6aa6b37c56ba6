/*
 * Provides a WinForms settings panel for log file limits, the archive date format and the log
 * destination folder, hosted through the IClose and ISave members. BindingWithData must run first:
 * it keeps the caller's object as the baseline and a copy as the working state, because every
 * other member reads CurrentConfiguration. SetValues pushes the copy into the controls, and
 * GetValues pulls the control values back. IsChanged and the share checkbox call GetValues, but
 * Save does not, so numeric edits reach the saved object only after one of those has run. The
 * folder dialog writes straight into the copy.
 */
#pragma warning disable 1591

#region Usings

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quasaren.Common.Base.FileAndFolder;
using Quasaren.Common.Base.NFile;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.FileDialog.Controls;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.LogSystem.LogSystem_Engine.Nlog;

#endregion

namespace Quasaren.Config.Config_GUI.Controls
{

    /// <summary>
    /// Settings panel for log storage. Edits work on a copy (CurrentConfiguration) while
    /// OrginalConfiguration stays the baseline that IsChanged compares against.
    /// </summary>
    public class CtrlNmslog : NBaseControl, IClose, ISave
    {
        /// <summary>
        /// Created on the first folder-button click and reused for later clicks.
        /// </summary>
        private NFolderBrowserDialog fBrowserDialog;
        private NlogConfiguration CurrentConfiguration;
        private NlogConfiguration OrginalConfiguration;
        private CtrlNPicture btnSelectFolder;
        private Label lb_Destination;
        private Label lb_archiveDestination;
        private NGroupBox mainGroup;
        private NumericUpDown nUD_maxLines;
        private NumericUpDown nUD_maxArchiveFileLimit;
        private NTextBox txt_archiveDateFormat;
        private Label lb_maxArchiveFileLimit;
        private Label lb_maxLines;
        private Label lb_archiveDateFormat;
        private Label restartQUASARENWarningLabel;
        private Label allOldPOSWarningLabel;
        private NCheckBox cb_ShareFolder;
        private IContainer components = null;

        #region Costructor

        /// <summary>
        /// InitializeComponent must run before SetText because SetText writes into the controls it
        /// creates. SetText's localized texts replace the designer's placeholder label texts.
        /// </summary>
        public CtrlNmslog() {
            InitializeComponent();
            SetText();
            InitializeDependOnAplicationModes();

        }

        /// <summary>
        /// The test-mode branch is empty, so the checkbox keeps its designer visibility only there.
        /// </summary>
        private void InitializeDependOnAplicationModes() {
            // The share option is shown only in test mode.
            if (Common.Static.Version.TestMode) {
            }
            else {
                cb_ShareFolder.Visible = false;
            }
        }

        #endregion

        #region Private Methods

        private void SetText() {


            mainGroup.Text = StaticTexts.text_additionalLog;
            lb_maxLines.Text = StaticTexts.text_log_Numberoflogstostoreinfile;
            lb_maxArchiveFileLimit.Text = StaticTexts.text_ArchiveFilesLimit;
            lb_archiveDestination.Text = StaticTexts.text_destination;
            lb_archiveDateFormat.Text = StaticTexts.text_ArchivesFilesNameFormat;
            lb_Destination.Text = StaticTexts.text_changeDestinationCatalog;
            cb_ShareFolder.Text = StaticTexts.text_ShareFolder;
            restartQUASARENWarningLabel.Text = StaticTexts.text_pathChangeWillBeApplied;
            allOldPOSWarningLabel.Text = StaticTexts.text_AllArchiveFilesWillRemainInPreviousSetCatalog;

        }

        #region Bindings

        /// <summary>
        /// The argument is kept by reference, so it is the object IsChanged compares against and
        /// Reset copies from.
        /// </summary>
        public void BindingWithData(NlogConfiguration Configuration) {
            OrginalConfiguration = Configuration;
            // Copy so that edits made in the controls do not touch the caller's object until Save.
            CurrentConfiguration = new NlogConfiguration(Configuration);
            SetValues();
        }

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum (default 0) and
        /// Maximum. A stored maxLines above 1,000,000 or a maxArchiveFileLimit above 1000 fails
        /// here. The destination label shows only the archive's directory.
        /// </summary>
        private void SetValues() {
            lb_archiveDestination.Text = CurrentConfiguration.ArchiveFileInfo.DirectoryName;
            nUD_maxArchiveFileLimit.Value = CurrentConfiguration.maxArchiveFileLimit;
            nUD_maxLines.Value = CurrentConfiguration.maxLines;
            txt_archiveDateFormat.Text = CurrentConfiguration.archiveDateFormat;

        }

        /// <summary>
        /// The date-format box is disabled in the designer, so its text normally comes back as
        /// SetValues left it.
        /// </summary>
        private void GetValues() {
            // NumericUpDown holds a decimal. maxLines is capped at 1,000,000 by the control, which
            // fits in Int32.
            CurrentConfiguration.maxLines = Convert.ToInt32(nUD_maxLines.Value);
            // The control's Maximum of 1000 keeps this within Int16 range.
            CurrentConfiguration.maxArchiveFileLimit = Convert.ToInt16(nUD_maxArchiveFileLimit.Value);
            CurrentConfiguration.archiveDateFormat = txt_archiveDateFormat.Text;
        }

        #endregion

        #endregion
        #region Event Handlers

        private void btnSelectFolder_Click(object sender, EventArgs e) {

            if (fBrowserDialog == null) fBrowserDialog = new NFolderBrowserDialog();

            // On embedded systems the dialog is limited to the record disk types plus NAS;
            // otherwise its own default applies.
            if(Common.Root.IsEmbedded)
                fBrowserDialog.DiskTypesAllowed = Common.Root.DiskTypesForRecords | AllowedDiskType.Nas;

            // The dialog opens at the archive file's full path, not just its folder.
            fBrowserDialog.SelectedPath = CurrentConfiguration.ArchiveFileInfo.FullName;

            // When the dialog is cancelled, neither the configuration nor the label changes.
            if (fBrowserDialog.ShowDialog()) {
                // Archive and data files are both moved to the chosen folder, so they always share
                // one destination.
                CurrentConfiguration.ArchiveFileInfo.DirectoryName = fBrowserDialog.SelectedPath;
                CurrentConfiguration.DataFileInfo.DirectoryName = fBrowserDialog.SelectedPath;
                lb_archiveDestination.Text = fBrowserDialog.SelectedPath;
            }

        }
        #endregion

        #region INConfigItem Members

        /// <summary>
        /// For example, with a baseline maxLines of 500 and the box set to 800, GetValues writes
        /// 800 into the copy, the comparer sees a difference, and this returns true.
        /// </summary>
        public bool IsChanged() {
            // Control values are copied back into CurrentConfiguration first, or edits not yet
            // read would not count as a change.
            GetValues();
            return ObjectComparer.CurrentObjectIsDifferentThenOrginal(CurrentConfiguration, OrginalConfiguration);
        }

        public bool Reset() {
            // Restores CurrentConfiguration from OrginalConfiguration and reloads the controls,
            // so a folder picked through the dialog is discarded by Reset.
            CurrentConfiguration = new NlogConfiguration(OrginalConfiguration);
            SetValues();
            return true;
        }

        /// <summary>
        /// Always reports no tree node, and any assigned value is discarded.
        /// </summary>
        public TreeNode Node {
            get {
                return null;
            }
            set {
            }
        }

        /// <summary>
        /// Always returns an empty string, whatever changed.
        /// </summary>
        public string GetInfoChange() {
            return "";
        }

        /// <summary>
        /// Writes CurrentConfiguration as it stands without reading the controls first, and always
        /// returns true.
        /// </summary>
        public bool Save() {
            // The baseline is refreshed before writing, so IsChanged reports false right after a
            // successful Save.
            OrginalConfiguration = new NlogConfiguration(CurrentConfiguration);
            CurrentConfiguration.Save();
            return true;
        }


        #endregion

        /// <summary>
        /// GetValues also copies the numeric and text edits into CurrentConfiguration, though the
        /// share call uses only the archive folder.
        /// </summary>
        private void cb_ShareFolder_CheckedChanged(object sender, EventArgs e) {
            // Runs on every change of the checkbox, whether checked or unchecked, and shares the
            // folder currently set for the archive.
            GetValues();
            // The folder comes from ArchiveFileInfo, which the dialog and Reset set; the other two
            // arguments are fixed literals.
            Management.ShareFolder(this.CurrentConfiguration.ArchiveFileInfo.DirectoryName, "QuasarenShare", "Dess");
        }

        /// <summary>
        /// Only the designer's components container is disposed here; the base call handles the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.btnSelectFolder = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.lb_Destination = new System.Windows.Forms.Label();
            this.lb_archiveDestination = new System.Windows.Forms.Label();
            this.mainGroup = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.cb_ShareFolder = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            this.restartQUASARENWarningLabel = new System.Windows.Forms.Label();
            this.allOldPOSWarningLabel = new System.Windows.Forms.Label();
            this.lb_archiveDateFormat = new System.Windows.Forms.Label();
            this.txt_archiveDateFormat = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.lb_maxArchiveFileLimit = new System.Windows.Forms.Label();
            this.lb_maxLines = new System.Windows.Forms.Label();
            this.nUD_maxLines = new System.Windows.Forms.NumericUpDown();
            this.nUD_maxArchiveFileLimit = new System.Windows.Forms.NumericUpDown();
            this.mainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_maxLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_maxArchiveFileLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnSelectFolder.HideText = false;
            this.btnSelectFolder.Location = new System.Drawing.Point(170, 177);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(34, 22);
            this.btnSelectFolder.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.active;
            this.btnSelectFolder.TabIndex = 1;
            this.btnSelectFolder.Text = "...";
            this.btnSelectFolder.ToolTipString = "";
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // lb_Destination
            // 
            this.lb_Destination.AutoSize = true;
            this.lb_Destination.Location = new System.Drawing.Point(16, 177);
            this.lb_Destination.Name = "lb_Destination";
            this.lb_Destination.Size = new System.Drawing.Size(138, 13);
            this.lb_Destination.TabIndex = 2;
            this.lb_Destination.Text = "Change destination catalog";
            // 
            // lb_archiveDestination
            // 
            this.lb_archiveDestination.AutoSize = true;
            this.lb_archiveDestination.Location = new System.Drawing.Point(16, 206);
            this.lb_archiveDestination.Name = "lb_archiveDestination";
            this.lb_archiveDestination.Size = new System.Drawing.Size(35, 13);
            this.lb_archiveDestination.TabIndex = 3;
            this.lb_archiveDestination.Text = "folder";
            // 
            // mainGroup
            // 
            this.mainGroup.Controls.Add(this.cb_ShareFolder);
            this.mainGroup.Controls.Add(this.restartQUASARENWarningLabel);
            this.mainGroup.Controls.Add(this.allOldPOSWarningLabel);
            this.mainGroup.Controls.Add(this.lb_archiveDateFormat);
            this.mainGroup.Controls.Add(this.txt_archiveDateFormat);
            this.mainGroup.Controls.Add(this.lb_maxArchiveFileLimit);
            this.mainGroup.Controls.Add(this.lb_maxLines);
            this.mainGroup.Controls.Add(this.nUD_maxLines);
            this.mainGroup.Controls.Add(this.nUD_maxArchiveFileLimit);
            this.mainGroup.Controls.Add(this.lb_archiveDestination);
            this.mainGroup.Controls.Add(this.btnSelectFolder);
            this.mainGroup.Controls.Add(this.lb_Destination);
            this.mainGroup.Location = new System.Drawing.Point(3, 3);
            this.mainGroup.Name = "mainGroup";
            this.mainGroup.Size = new System.Drawing.Size(448, 239);
            this.mainGroup.TabIndex = 4;
            this.mainGroup.TabStop = false;
            this.mainGroup.Text = "Nlog";
            // 
            // cb_ShareFolder
            // 
            this.cb_ShareFolder.Location = new System.Drawing.Point(232, 175);
            this.cb_ShareFolder.Name = "cb_ShareFolder";
            this.cb_ShareFolder.Size = new System.Drawing.Size(192, 24);
            this.cb_ShareFolder.TabIndex = 151;
            this.cb_ShareFolder.Text = "Share Folder";
            this.cb_ShareFolder.UseVisualStyleBackColor = true;
            this.cb_ShareFolder.CheckedChanged += new System.EventHandler(this.cb_ShareFolder_CheckedChanged);
            // 
            // restartQUASARENWarningLabel
            // 
            this.restartQUASARENWarningLabel.AutoSize = true;
            this.restartQUASARENWarningLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.restartQUASARENWarningLabel.Location = new System.Drawing.Point(101, 111);
            this.restartQUASARENWarningLabel.Name = "restartQUASARENWarningLabel";
            this.restartQUASARENWarningLabel.Size = new System.Drawing.Size(240, 13);
            this.restartQUASARENWarningLabel.TabIndex = 150;
            this.restartQUASARENWarningLabel.Text = "Path change will be applied after restart of QUASAREN.";
            // 
            // allOldPOSWarningLabel
            // 
            this.allOldPOSWarningLabel.AutoSize = true;
            this.allOldPOSWarningLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.allOldPOSWarningLabel.Location = new System.Drawing.Point(101, 143);
            this.allOldPOSWarningLabel.Name = "allOldPOSWarningLabel";
            this.allOldPOSWarningLabel.Size = new System.Drawing.Size(237, 13);
            this.allOldPOSWarningLabel.TabIndex = 149;
            this.allOldPOSWarningLabel.Text = "Enable coloring playback bar for POS operations";
            // 
            // lb_archiveDateFormat
            // 
            this.lb_archiveDateFormat.AutoSize = true;
            this.lb_archiveDateFormat.Location = new System.Drawing.Point(16, 78);
            this.lb_archiveDateFormat.Name = "lb_archiveDateFormat";
            this.lb_archiveDateFormat.Size = new System.Drawing.Size(99, 13);
            this.lb_archiveDateFormat.TabIndex = 148;
            this.lb_archiveDateFormat.Text = "archiveDateFormat";
            // 
            // txt_archiveDateFormat
            // 
            this.txt_archiveDateFormat.Enabled = false;
            this.txt_archiveDateFormat.Location = new System.Drawing.Point(191, 71);
            this.txt_archiveDateFormat.MaxLength = 128;
            this.txt_archiveDateFormat.Name = "txt_archiveDateFormat";
            this.txt_archiveDateFormat.Size = new System.Drawing.Size(90, 21);
            this.txt_archiveDateFormat.TabIndex = 147;
            // 
            // lb_maxArchiveFileLimit
            // 
            this.lb_maxArchiveFileLimit.AutoSize = true;
            this.lb_maxArchiveFileLimit.Location = new System.Drawing.Point(16, 52);
            this.lb_maxArchiveFileLimit.Name = "lb_maxArchiveFileLimit";
            this.lb_maxArchiveFileLimit.Size = new System.Drawing.Size(100, 13);
            this.lb_maxArchiveFileLimit.TabIndex = 146;
            this.lb_maxArchiveFileLimit.Text = "maxArchiveFileLimit";
            // 
            // lb_maxLines
            // 
            this.lb_maxLines.AutoSize = true;
            this.lb_maxLines.Location = new System.Drawing.Point(16, 26);
            this.lb_maxLines.Name = "lb_maxLines";
            this.lb_maxLines.Size = new System.Drawing.Size(51, 13);
            this.lb_maxLines.TabIndex = 145;
            this.lb_maxLines.Text = "maxLines";
            // 
            // nUD_maxLines
            // 
            this.nUD_maxLines.Location = new System.Drawing.Point(211, 19);
            this.nUD_maxLines.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nUD_maxLines.Name = "nUD_maxLines";
            this.nUD_maxLines.Size = new System.Drawing.Size(70, 21);
            this.nUD_maxLines.TabIndex = 144;
            this.nUD_maxLines.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nUD_maxLines.ThousandsSeparator = true;
            // 
            // nUD_maxArchiveFileLimit
            // 
            this.nUD_maxArchiveFileLimit.Location = new System.Drawing.Point(211, 45);
            this.nUD_maxArchiveFileLimit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nUD_maxArchiveFileLimit.Name = "nUD_maxArchiveFileLimit";
            this.nUD_maxArchiveFileLimit.Size = new System.Drawing.Size(70, 21);
            this.nUD_maxArchiveFileLimit.TabIndex = 143;
            this.nUD_maxArchiveFileLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nUD_maxArchiveFileLimit.ThousandsSeparator = true;
            // 
            // CtrlNmslog
            // 
            this.Controls.Add(this.mainGroup);
            this.Name = "CtrlNmslog";
            this.Size = new System.Drawing.Size(469, 286);
            this.mainGroup.ResumeLayout(false);
            this.mainGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_maxLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_maxArchiveFileLimit)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
