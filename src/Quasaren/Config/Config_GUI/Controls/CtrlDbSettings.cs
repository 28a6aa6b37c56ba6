/*
 * Database log settings are shown here and held apart from the live object until they are applied.
 * Assigning DbViewSettings seeds the staged copy from the live object and loads the controls. From
 * then on, each control's change handler writes its value into the copy. ApplyChanges copies the
 * staged values back, and Save applies them, writes the config file and adds a log entry. Reset
 * reloads the panel by reassigning the property to itself, and IsChanged compares live against
 * staged values, so the property must be set before Save, IsChanged or the Apply button are used.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using DbViewSettings = Quasaren.Common.Base.LogSystem.DBViewSettings;

namespace Quasaren.Config.Config_GUI.Controls
{
    /// <summary>
    /// Panel for database log settings. Edits in the controls go only into dbViewSettingsCopy; the
    /// live DbViewSettings changes only when ApplyChanges or Save copies the staged values over.
    /// </summary>
    public class CtrlDbSettings : NBaseControl, Quasaren.Common.Interfaces.IClose, Quasaren.Common.Interfaces.ISave
    {
        /// <summary>
        /// The live settings object supplied through DbViewSettings. It stays null until that
        /// property is set, and ApplyChanges, Save and IsChanged all need it.
        /// </summary>
        private DbViewSettings dbViewSettings;
        /// <summary>
        /// Staged values. Every control handler writes here, never to dbViewSettings.
        /// </summary>
        private DbViewSettings dbViewSettingsCopy = new DbViewSettings();
        private TreeNode node;
        private Label label_removeLogsAfter;
        private NumericUpDown numericUpDown_storingTime;
        private NumericUpDown numericUpDown_rowsPerPage;
        private NumericUpDown numericUpDown_nrOfLogsToStore;
        private CtrlNPicture btnApply;
        private CtrlNPicture btnCancel;
        private Label label_displayOnPage;
        private Label label_nrOfLogsToStore;
        private Label label_saveLogsWithPriority;
        private CheckBox checkBox_priotityHigh;
        private CheckBox checkBox_priorityMedium;
        private CheckBox checkBox_priorityLow;
        private CheckBox checkBoxRemoteLogs;
        private NGroupBox nGroupBox1;
        private System.ComponentModel.IContainer components = null;

        private string text_toMuchLogs = "Setting value higher than 10000 may cause program to run slower, while viewing";

        public CtrlDbSettings()
        {
            // Strings are translated before the controls are built. TranslateControls runs last,
            // once InitializeComponent has created the controls and SetText has set the group box
            // caption.
            Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
            InitializeComponent();
            InitializeControlsColors();
            SetText();
            Quasaren.Globalizator.Globalizator.TranslateControls(this);
        }

        private void InitializeControlsColors()
        {
            // Overrides the button color fixed in the designer with the shared palette value.
            btnCancel.BackColor = BasePalette.DimGray;
            btnApply.BackColor = BasePalette.DimGray;
        }

        private void SetText()
        {
            // Replaces the designer's placeholder caption with the shared text.
            nGroupBox1.Text = StaticTexts.text_databaselogSettings;
        }

        /// <summary>
        /// Both buttons start hidden in the designer, and the host can show them through these two
        /// properties.
        /// </summary>
        public bool ButtonCancelVisible
        {
            get { return btnCancel.Visible; }
            set { btnCancel.Visible = value; }
        }

        public bool ButtonApplyVisible
        {
            get { return btnApply.Visible; }
            set { btnApply.Visible = value; }
        }

        public DbViewSettings DbViewSettings
        {
            get { return dbViewSettings; }
            set
            {
                dbViewSettings = value;
                // A null value only clears the reference; the controls and the staged copy keep
                // their previous contents.
                if (dbViewSettings != null)
                {
                    // The copy is seeded from the live settings before the controls are loaded,
                    // because each Value or Checked assignment below raises its change handler,
                    // which writes into the copy. Stored values must fit each control's range (0
                    // to 10000 days, 0 to 10000000 rows or logs), or the assignment throws
                    // ArgumentOutOfRangeException.
                    dbViewSettings.Copy(dbViewSettingsCopy);
                    // NumericUpDown raises ValueChanged only when the new value differs from the
                    // current one. A stored value equal to what the control already shows
                    // therefore reaches the copy only through the Copy call above.
                    numericUpDown_storingTime.Value = dbViewSettings.DbSettings.storingTime;
                    numericUpDown_rowsPerPage.Value = dbViewSettings.DbSettings.rowsPerPage;
                    // The logs-to-store control and its label are hidden in the designer, but this
                    // value is still loaded and, through its handler, staged.
                    numericUpDown_nrOfLogsToStore.Value = dbViewSettings.DbSettings.NumberOfLogsInDB;
                    // Only medium and low are loaded; the High checkbox is fixed as checked and
                    // disabled in the designer.
                    checkBox_priorityMedium.Checked = dbViewSettings.DbSettings.mediumPriorityChecked;
                    checkBox_priorityLow.Checked = dbViewSettings.DbSettings.lowPriorityChecked;
                }
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyChanges();
        }

        /// <summary>
        /// Copies the staged values into the live settings; nothing is written to disk here. The
        /// Apply button that calls this starts hidden (see ButtonApplyVisible).
        /// </summary>
        private void ApplyChanges()
        {
            dbViewSettingsCopy.Copy(dbViewSettings);
        }

        private void checkBox_priorityMedium_CheckedChanged(object sender, EventArgs e)
        {
            // This handler and the ones below fire both for user edits and for programmatic loads
            // from the DbViewSettings setter, and they write only to the staged copy.
            dbViewSettingsCopy.DbSettings.mediumPriorityChecked = checkBox_priorityMedium.Checked;
        }

        private void checkBox_priorityLow_CheckedChanged(object sender, EventArgs e)
        {
            dbViewSettingsCopy.DbSettings.lowPriorityChecked = checkBox_priorityLow.Checked;
        }

        private void numericUpDown_storingTime_ValueChanged(object sender, EventArgs e)
        {
            // This cast and the ones below truncate the decimal Value to int. The controls use
            // whole steps, so a Value of 30 stores 30, and the largest Maximum, 10000000, fits in
            // an int.
            dbViewSettingsCopy.DbSettings.storingTime = (int)numericUpDown_storingTime.Value;
        }

        private void numericUpDown_rowsPerPage_ValueChanged(object sender, EventArgs e)
        {
            dbViewSettingsCopy.DbSettings.rowsPerPage =  (int)numericUpDown_rowsPerPage.Value;
        }

        private void numericUpDown_nrOfLogsToStore_ValueChanged(object sender, EventArgs e)
        {
            dbViewSettingsCopy.DbSettings.NumberOfLogsInDB = (int)numericUpDown_nrOfLogsToStore.Value;
        }
        public TreeNode Node
        {
            get { return node; }
            set { node = value; }
        }

        /// <summary>
        /// Compares live against staged values, so DbViewSettings must have been set first.
        /// </summary>
        public bool IsChanged()
        {
            if (dbViewSettings.IsChanged(dbViewSettingsCopy))
                return true;
            else
                return false;
        }

        public bool Save()
        {
            // The staged values must be applied first so the written file holds them. The log
            // entry follows the write, at Medium priority with no device, and the method always
            // returns true.
            ApplyChanges();
            dbViewSettings.SaveDataBaseConfigFile();
            Quasaren.Common.Root.LogSystemObject.AddLogApplication(StaticTexts.text_DBLogSettingsChanged, Vss.Enums.Priority.Medium, LogType.ConfigurationChanged,
                BaseQuasarenRoot.CurrentLogin, null);
            return true;
        }

        public bool Reset()
        {
            // Assigning the field back through the property reruns its setter. The copy is
            // reseeded from the live settings and the controls are reloaded, which discards staged
            // edits. If the live settings are null, the setter loads nothing and the staged edits
            // remain.
            DbViewSettings = dbViewSettings;
            return true;
        }

        public string GetInfoChange()
        {
            // Returns a single space whatever has changed; no description of the change is built.
            return " ";
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, not on the
            // finalizer path, while base disposal runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_removeLogsAfter = new System.Windows.Forms.Label();
            this.numericUpDown_storingTime = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_rowsPerPage = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_nrOfLogsToStore = new System.Windows.Forms.NumericUpDown();
            this.label_displayOnPage = new System.Windows.Forms.Label();
            this.label_nrOfLogsToStore = new System.Windows.Forms.Label();
            this.label_saveLogsWithPriority = new System.Windows.Forms.Label();
            this.checkBox_priotityHigh = new System.Windows.Forms.CheckBox();
            this.checkBox_priorityMedium = new System.Windows.Forms.CheckBox();
            this.checkBox_priorityLow = new System.Windows.Forms.CheckBox();
            this.checkBoxRemoteLogs = new System.Windows.Forms.CheckBox();
            this.btnCancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.btnApply = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.nGroupBox1 = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_storingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rowsPerPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_nrOfLogsToStore)).BeginInit();
            this.nGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_removeLogsAfter
            // 
            this.label_removeLogsAfter.AutoSize = true;
            this.label_removeLogsAfter.Location = new System.Drawing.Point(27, 22);
            this.label_removeLogsAfter.Name = "label_removeLogsAfter";
            this.label_removeLogsAfter.Size = new System.Drawing.Size(121, 13);
            this.label_removeLogsAfter.TabIndex = 0;
            this.label_removeLogsAfter.Text = "Remove logs after  days";
            // 
            // numericUpDown_storingTime
            // 
            this.numericUpDown_storingTime.Location = new System.Drawing.Point(30, 39);
            this.numericUpDown_storingTime.Maximum = new decimal(new int[] {10000,
            0,
            0,
            0});
            this.numericUpDown_storingTime.Name = "numericUpDown_storingTime";
            this.numericUpDown_storingTime.Size = new System.Drawing.Size(99, 20);
            this.numericUpDown_storingTime.TabIndex = 1;
            this.numericUpDown_storingTime.ValueChanged += new System.EventHandler(this.numericUpDown_storingTime_ValueChanged);
            // 
            // numericUpDown_rowsPerPage
            // 
            this.numericUpDown_rowsPerPage.Location = new System.Drawing.Point(30, 92);
            this.numericUpDown_rowsPerPage.Maximum = new decimal(new int[] {10000000,
            0,
            0,
            0});
            this.numericUpDown_rowsPerPage.Name = "numericUpDown_rowsPerPage";
            this.numericUpDown_rowsPerPage.Size = new System.Drawing.Size(99, 20);
            this.numericUpDown_rowsPerPage.TabIndex = 3;
            this.numericUpDown_rowsPerPage.ValueChanged += new System.EventHandler(this.numericUpDown_rowsPerPage_ValueChanged);
            // 
            // numericUpDown_nrOfLogsToStore
            // 
            this.numericUpDown_nrOfLogsToStore.Location = new System.Drawing.Point(30, 147);
            this.numericUpDown_nrOfLogsToStore.Maximum = new decimal(new int[] {10000000,
            0,
            0,
            0});
            this.numericUpDown_nrOfLogsToStore.Name = "numericUpDown_nrOfLogsToStore";
            this.numericUpDown_nrOfLogsToStore.Size = new System.Drawing.Size(99, 20);
            this.numericUpDown_nrOfLogsToStore.TabIndex = 4;
            this.numericUpDown_nrOfLogsToStore.Visible = false;
            this.numericUpDown_nrOfLogsToStore.ValueChanged += new System.EventHandler(this.numericUpDown_nrOfLogsToStore_ValueChanged);
            // 
            // label_displayOnPage
            // 
            this.label_displayOnPage.AutoSize = true;
            this.label_displayOnPage.Location = new System.Drawing.Point(27, 76);
            this.label_displayOnPage.Name = "label_displayOnPage";
            this.label_displayOnPage.Size = new System.Drawing.Size(83, 13);
            this.label_displayOnPage.TabIndex = 7;
            this.label_displayOnPage.Text = "Display on page";
            // 
            // label_nrOfLogsToStore
            // 
            this.label_nrOfLogsToStore.AutoSize = true;
            this.label_nrOfLogsToStore.Location = new System.Drawing.Point(27, 128);
            this.label_nrOfLogsToStore.Name = "label_nrOfLogsToStore";
            this.label_nrOfLogsToStore.Size = new System.Drawing.Size(116, 13);
            this.label_nrOfLogsToStore.TabIndex = 9;
            this.label_nrOfLogsToStore.Text = "Number of logs to store";
            this.label_nrOfLogsToStore.Visible = false;
            // 
            // label_saveLogsWithPriority
            // 
            this.label_saveLogsWithPriority.AutoSize = true;
            this.label_saveLogsWithPriority.Location = new System.Drawing.Point(27, 203);
            this.label_saveLogsWithPriority.Name = "label_saveLogsWithPriority";
            this.label_saveLogsWithPriority.Size = new System.Drawing.Size(109, 13);
            this.label_saveLogsWithPriority.TabIndex = 12;
            this.label_saveLogsWithPriority.Text = "Save logs with priority";
            // 
            // checkBox_priotityHigh
            // 
            this.checkBox_priotityHigh.AutoSize = true;
            this.checkBox_priotityHigh.Checked = true;
            this.checkBox_priotityHigh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_priotityHigh.Enabled = false;
            this.checkBox_priotityHigh.Location = new System.Drawing.Point(30, 219);
            this.checkBox_priotityHigh.Name = "checkBox_priotityHigh";
            this.checkBox_priotityHigh.Size = new System.Drawing.Size(48, 17);
            this.checkBox_priotityHigh.TabIndex = 13;
            this.checkBox_priotityHigh.Text = "High";
            this.checkBox_priotityHigh.UseVisualStyleBackColor = true;
            // 
            // checkBox_priorityMedium
            // 
            this.checkBox_priorityMedium.AutoSize = true;
            this.checkBox_priorityMedium.Location = new System.Drawing.Point(30, 242);
            this.checkBox_priorityMedium.Name = "checkBox_priorityMedium";
            this.checkBox_priorityMedium.Size = new System.Drawing.Size(63, 17);
            this.checkBox_priorityMedium.TabIndex = 14;
            this.checkBox_priorityMedium.Text = "Medium";
            this.checkBox_priorityMedium.UseVisualStyleBackColor = true;
            this.checkBox_priorityMedium.CheckedChanged += new System.EventHandler(this.checkBox_priorityMedium_CheckedChanged);
            // 
            // checkBox_priorityLow
            // 
            this.checkBox_priorityLow.AutoSize = true;
            this.checkBox_priorityLow.Location = new System.Drawing.Point(30, 265);
            this.checkBox_priorityLow.Name = "checkBox_priorityLow";
            this.checkBox_priorityLow.Size = new System.Drawing.Size(46, 17);
            this.checkBox_priorityLow.TabIndex = 15;
            this.checkBox_priorityLow.Text = "Low";
            this.checkBox_priorityLow.UseVisualStyleBackColor = true;
            this.checkBox_priorityLow.CheckedChanged += new System.EventHandler(this.checkBox_priorityLow_CheckedChanged);
            // 
            // checkBoxRemoteLogs
            // 
            this.checkBoxRemoteLogs.AutoSize = true;
            this.checkBoxRemoteLogs.Checked = true;
            this.checkBoxRemoteLogs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRemoteLogs.Location = new System.Drawing.Point(27, 297);
            this.checkBoxRemoteLogs.Name = "checkBoxRemoteLogs";
            this.checkBoxRemoteLogs.Size = new System.Drawing.Size(149, 17);
            this.checkBoxRemoteLogs.TabIndex = 16;
            this.checkBoxRemoteLogs.Text = "Get logs from QUASAREN VSS Server";
            this.checkBoxRemoteLogs.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnCancel.HideText = false;
            this.btnCancel.Location = new System.Drawing.Point(147, 387);
            this.btnCancel.Name = "ctrlNPicture_dbSettingsCancel";
            this.btnCancel.Size = new System.Drawing.Size(77, 22);
            this.btnCancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.normal;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToolTipString = "";
            this.btnCancel.Visible = false;
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnApply.HideText = false;
            this.btnApply.Location = new System.Drawing.Point(24, 387);
            this.btnApply.Name = "ctrlNPicture_dbSettingsApply";
            this.btnApply.Size = new System.Drawing.Size(77, 22);
            this.btnApply.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.normal;
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "Apply";
            this.btnApply.ToolTipString = "";
            this.btnApply.Visible = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // nGroupBox1
            // 
            this.nGroupBox1.Controls.Add(this.checkBoxRemoteLogs);
            this.nGroupBox1.Location = new System.Drawing.Point(3, 0);
            this.nGroupBox1.Name = "nGroupBox1";
            this.nGroupBox1.Size = new System.Drawing.Size(242, 333);
            this.nGroupBox1.TabIndex = 17;
            this.nGroupBox1.TabStop = false;
            this.nGroupBox1.Text = "nGroupBox1";
            // 
            // CtrlDbSettings
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.checkBox_priorityLow);
            this.Controls.Add(this.checkBox_priorityMedium);
            this.Controls.Add(this.checkBox_priotityHigh);
            this.Controls.Add(this.label_saveLogsWithPriority);
            this.Controls.Add(this.label_nrOfLogsToStore);
            this.Controls.Add(this.label_displayOnPage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.numericUpDown_nrOfLogsToStore);
            this.Controls.Add(this.numericUpDown_rowsPerPage);
            this.Controls.Add(this.numericUpDown_storingTime);
            this.Controls.Add(this.label_removeLogsAfter);
            this.Controls.Add(this.nGroupBox1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Name = "CtrlDbSettings";
            this.Size = new System.Drawing.Size(248, 438);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_storingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_rowsPerPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_nrOfLogsToStore)).EndInit();
            this.nGroupBox1.ResumeLayout(false);
            this.nGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
