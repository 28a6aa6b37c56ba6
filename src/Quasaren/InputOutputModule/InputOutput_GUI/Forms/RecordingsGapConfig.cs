/*
 * Edits a RecordingsGapAlertConfiguration: which recording streams to watch, and three gap
 * thresholds in minutes for continuous, motion-detection and other recordings. The constructor
 * keeps the given object, or a new default one, then builds the controls, sets the background,
 * loads the stored streams and gaps into the tree and spinners, and sets the translated texts.
 * Save copies the tree selection and spinner values back into that same object and closes with OK.
 * Cancel closes without writing anything. The select and clear buttons only pass through to the
 * stream tree.
 */
using System;
using Quasaren.Common.RecordingsEvents;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Forms
{
    /// <summary>
    /// Modal dialog that edits a RecordingsGapAlertConfiguration in place; the caller checks
    /// DialogResult to tell Save from Cancel.
    /// </summary>
    public class RecordingsGapConfig : Form
    {
        #region Fields

        /// <summary>
        /// Backing field for the public property; it is the very instance the constructor received,
        /// or a new default one when null was passed.
        /// </summary>
        private RecordingsGapAlertConfiguration _recordingsGapAlertConfiguration;
        private IContainer components;
        /// <summary>
        /// Each of the three gap spinners is capped at 32767 by the designer and starts at 0 until
        /// UpdateUI loads the stored value.
        /// </summary>
        private NNumericUpDown ContinuousRecGap;
        private CtrlNPicture CancelButton;
        private CtrlNPicture SaveButton;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn colDescription;
        private Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn colName;
        private DataGridViewCheckBoxColumn ColCheckBox;
        /// <summary>
        /// Holds the stream selection while the dialog is open; UpdateUI pushes the stored ids into
        /// it and Save reads the current ids back out.
        /// </summary>
        private SelectableDeviceTree SelectableDeviceTree;
        private CtrlNPicture SelectAllButton;
        private CtrlNPicture ClearAllButton;
        private Label NotifyForContinuousRecordings;
        private Label MinLabel;
        private Label MinLabel2;
        private Label NotifyForMotionRecordings;
        private NNumericUpDown MotionRecGap;
        private Label MinLabel3;
        private Label NotifyForOtherRecordings;
        private NNumericUpDown OtherRecGap;

        #endregion

        #region C-tor    

        public RecordingsGapConfig(RecordingsGapAlertConfiguration config)
        {
            // A null argument gets a fresh default configuration, so UpdateUI and Save never
            // dereference null.
            if (config != null)
            {
                RecordingsGapAlertConfiguration = config;
            }
            else
            {
                RecordingsGapAlertConfiguration = new RecordingsGapAlertConfiguration();
            }
            // The controls only exist after InitializeComponent, so UpdateUI must run after it.
            InitializeComponent();
            InicializeControlsColor();
            UpdateUI();
            // Translations runs last and replaces the designer's placeholder texts, including the
            // window title.
            Translations();
        }

        /// <summary>
        /// Every visible label and button gets its text from StaticTexts; the three unit labels
        /// share the same entry.
        /// </summary>
        private void Translations()
        {
            SaveButton.Text = StaticTexts.text_SaveText;
            CancelButton.Text = StaticTexts.text_Cancel;
            SelectAllButton.Text = StaticTexts.text_SelectAll;
            ClearAllButton.Text = StaticTexts.text_DeselectAll;
            MinLabel.Text = StaticTexts.text_min;
            MinLabel2.Text = StaticTexts.text_min;
            MinLabel3.Text = StaticTexts.text_min;
            Text = StaticTexts.text_RecordingsGapAlertSettings;
            NotifyForContinuousRecordings.Text = StaticTexts.text_GapsInContinuousRecordings;
            NotifyForMotionRecordings.Text = StaticTexts.text_GapsInMotionDetectionRecordings;
            NotifyForOtherRecordings.Text = StaticTexts.text_GapsInOtherRecordings;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Public so the caller can read the edited configuration after the dialog closes;
        /// assigning a new object later does not refresh the controls, because UpdateUI runs only
        /// in the constructor.
        /// </summary>
        public RecordingsGapAlertConfiguration RecordingsGapAlertConfiguration { get => _recordingsGapAlertConfiguration; set => _recordingsGapAlertConfiguration = value; }

        #endregion

        #region Methods

        /// <summary>
        /// The background colour is set in code on top of the designer values.
        /// </summary>
        private void InicializeControlsColor()
        {
            BackColor = CalsavexPalette.BasePalette.Graphite;
        }

        /// <summary>
        /// This is the inverse of SaveButton_Click: it reads every edited field from the
        /// configuration into a control, so a field added to one method must be added to the other.
        /// </summary>
        private void UpdateUI()
        {
            // Ticks the streams whose ids are stored in the configuration.
            SelectableDeviceTree.SelectStreams(RecordingsGapAlertConfiguration.SelectedStreamsIds);
            // Assigning Value outside the spinner's range throws, so stored gaps above 32767 or
            // below the minimum would fail here.
            ContinuousRecGap.Value = RecordingsGapAlertConfiguration.ContinousRecordingsGap;
            MotionRecGap.Value = RecordingsGapAlertConfiguration.MotionRecordingsGap;
            OtherRecGap.Value = RecordingsGapAlertConfiguration.OtherRecordingsGap;
        }

        /// <summary>
        /// Nothing is validated beyond the spinner limits; whatever the controls hold at the moment
        /// of the click is written.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Save writes straight into the object passed to the constructor, so the caller sees
            // the new values without copying them back.
            RecordingsGapAlertConfiguration.SelectedStreamsIds = SelectableDeviceTree.SelectedStreamsIds;
            // The spinners allow at most 32767 minutes with no decimals, so the cast to int keeps
            // the full value.
            RecordingsGapAlertConfiguration.ContinousRecordingsGap = (int)ContinuousRecGap.Value;
            RecordingsGapAlertConfiguration.MotionRecordingsGap = (int)MotionRecGap.Value;
            RecordingsGapAlertConfiguration.OtherRecordingsGap = (int)OtherRecGap.Value;
            // On a form shown with ShowDialog, setting DialogResult already ends the dialog; Close
            // gives the same exit when the form is shown modelessly.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancel never touches the configuration, so the caller's object keeps its earlier values.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // The caller tells this result apart from OK to know that no values were written.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Events

        /// <summary>
        /// Selection changes stay inside the tree until Save copies them out, so Cancel discards
        /// them.
        /// </summary>
        private void SelectAllButton_Click(object sender, EventArgs e)
        {
            SelectableDeviceTree.SelectAll();
        }

        /// <summary>
        /// Clearing leaves an empty selection; if the user then saves, the configuration stores
        /// that empty id set.
        /// </summary>
        private void ClearAllButton_Click(object sender, EventArgs e)
        {
            SelectableDeviceTree.ClearAll();
        }



        #region Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag separates an explicit Dispose from finalization; the component
            // container is released only on the explicit path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base Form disposal then releases the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SaveButton = new CtrlNPicture();
            CancelButton = new CtrlNPicture();
            ContinuousRecGap = new NNumericUpDown();
            SelectAllButton = new CtrlNPicture();
            ClearAllButton = new CtrlNPicture();
            NotifyForContinuousRecordings = new Label();
            MinLabel = new Label();
            MinLabel2 = new Label();
            NotifyForMotionRecordings = new Label();
            MotionRecGap = new NNumericUpDown();
            MinLabel3 = new Label();
            NotifyForOtherRecordings = new Label();
            OtherRecGap = new NNumericUpDown();
            SelectableDeviceTree = new SelectableDeviceTree();
            colDescription = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridTextBoxColumn();
            colName = new Quasaren.Forms.FenvaZa.Controls.TreeGrid.TreeGridColumn();
            ColCheckBox = new DataGridViewCheckBoxColumn();
            ((ISupportInitialize)ContinuousRecGap).BeginInit();
            ((ISupportInitialize)MotionRecGap).BeginInit();
            ((ISupportInitialize)OtherRecGap).BeginInit();
            SuspendLayout();
            // 
            // SaveButton
            // 
            SaveButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            SaveButton.HideText = false;
            SaveButton.Location = new System.Drawing.Point(83, 653);
            SaveButton.Name = "SaveButton";
            SaveButton.Size = new System.Drawing.Size(137, 22);
            SaveButton.Status = CtrlNPicture.ctrlState.ctrlNormal;
            SaveButton.TabIndex = 2;
            SaveButton.Text = "Save";
            SaveButton.ToolTipString = "";
            SaveButton.Click += SaveButton_Click;
            // 
            // CancelButton
            // 
            CancelButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            CancelButton.HideText = false;
            CancelButton.Location = new System.Drawing.Point(233, 653);
            CancelButton.Name = "CancelButton";
            CancelButton.Size = new System.Drawing.Size(95, 22);
            CancelButton.Status = CtrlNPicture.ctrlState.ctrlNormal;
            CancelButton.TabIndex = 1;
            CancelButton.Text = "Cancel";
            CancelButton.ToolTipString = "";
            CancelButton.Click += CancelButton_Click;
            // 
            // ContinuousRecGap
            // 
            ContinuousRecGap.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            ContinuousRecGap.BorderStyle = BorderStyle.None;
            ContinuousRecGap.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            ContinuousRecGap.Location = new System.Drawing.Point(256, 558);
            ContinuousRecGap.Margin = new Padding(2);
            ContinuousRecGap.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            ContinuousRecGap.Name = "ContinuousRecGap";
            ContinuousRecGap.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Dark_Mode;
            ContinuousRecGap.Size = new System.Drawing.Size(40, 16);
            ContinuousRecGap.TabIndex = 0;
            ContinuousRecGap.ValueAsInt = 0;
            // 
            // SelectAllButton
            // 
            SelectAllButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            SelectAllButton.HideText = false;
            SelectAllButton.Location = new System.Drawing.Point(9, 512);
            SelectAllButton.Name = "SelectAllButton";
            SelectAllButton.Size = new System.Drawing.Size(144, 22);
            SelectAllButton.Status = CtrlNPicture.ctrlState.ctrlNormal;
            SelectAllButton.TabIndex = 6;
            SelectAllButton.Text = "SelectAll";
            SelectAllButton.ToolTipString = "";
            SelectAllButton.Click += SelectAllButton_Click;
            // 
            // ClearAllButton
            // 
            ClearAllButton.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ClearAllButton.HideText = false;
            ClearAllButton.Location = new System.Drawing.Point(191, 512);
            ClearAllButton.Name = "ClearAllButton";
            ClearAllButton.Size = new System.Drawing.Size(137, 22);
            ClearAllButton.Status = CtrlNPicture.ctrlState.ctrlNormal;
            ClearAllButton.TabIndex = 7;
            ClearAllButton.Text = "ClearAll";
            ClearAllButton.ToolTipString = "";
            ClearAllButton.Click += ClearAllButton_Click;
            // 
            // NotifyForContinuousRecordings
            // 
            NotifyForContinuousRecordings.AutoSize = true;
            NotifyForContinuousRecordings.ForeColor = System.Drawing.Color.White;
            NotifyForContinuousRecordings.Location = new System.Drawing.Point(8, 557);
            NotifyForContinuousRecordings.Margin = new Padding(2, 0, 2, 0);
            NotifyForContinuousRecordings.Name = "NotifyForContinuousRecordings";
            NotifyForContinuousRecordings.Size = new System.Drawing.Size(133, 13);
            NotifyForContinuousRecordings.TabIndex = 8;
            NotifyForContinuousRecordings.Text = "Continuous recordings gap";
            // 
            // MinLabel
            // 
            MinLabel.AutoSize = true;
            MinLabel.ForeColor = System.Drawing.Color.White;
            MinLabel.Location = new System.Drawing.Point(300, 557);
            MinLabel.Margin = new Padding(2, 0, 2, 0);
            MinLabel.Name = "MinLabel";
            MinLabel.Size = new System.Drawing.Size(23, 13);
            MinLabel.TabIndex = 9;
            MinLabel.Text = "min";
            // 
            // MinLabel2
            // 
            MinLabel2.AutoSize = true;
            MinLabel2.ForeColor = System.Drawing.Color.White;
            MinLabel2.Location = new System.Drawing.Point(298, 584);
            MinLabel2.Margin = new Padding(2, 0, 2, 0);
            MinLabel2.Name = "MinLabel2";
            MinLabel2.Size = new System.Drawing.Size(23, 13);
            MinLabel2.TabIndex = 12;
            MinLabel2.Text = "min";
            // 
            // NotifyForMotionRecordings
            // 
            NotifyForMotionRecordings.AutoSize = true;
            NotifyForMotionRecordings.ForeColor = System.Drawing.Color.White;
            NotifyForMotionRecordings.Location = new System.Drawing.Point(6, 584);
            NotifyForMotionRecordings.Margin = new Padding(2, 0, 2, 0);
            NotifyForMotionRecordings.Name = "NotifyForMotionRecordings";
            NotifyForMotionRecordings.Size = new System.Drawing.Size(159, 13);
            NotifyForMotionRecordings.TabIndex = 11;
            NotifyForMotionRecordings.Text = "Motion detection recordings gap";
            // 
            // MotionRecGap
            // 
            MotionRecGap.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            MotionRecGap.BorderStyle = BorderStyle.None;
            MotionRecGap.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            MotionRecGap.Location = new System.Drawing.Point(256, 583);
            MotionRecGap.Margin = new Padding(2);
            MotionRecGap.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            MotionRecGap.Name = "MotionRecGap";
            MotionRecGap.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Dark_Mode;
            MotionRecGap.Size = new System.Drawing.Size(40, 16);
            MotionRecGap.TabIndex = 10;
            MotionRecGap.ValueAsInt = 0;
            // 
            // MinLabel3
            // 
            MinLabel3.AutoSize = true;
            MinLabel3.ForeColor = System.Drawing.Color.White;
            MinLabel3.Location = new System.Drawing.Point(298, 606);
            MinLabel3.Margin = new Padding(2, 0, 2, 0);
            MinLabel3.Name = "MinLabel3";
            MinLabel3.Size = new System.Drawing.Size(23, 13);
            MinLabel3.TabIndex = 15;
            MinLabel3.Text = "min";
            // 
            // NotifyForOtherRecordings
            // 
            NotifyForOtherRecordings.AutoSize = true;
            NotifyForOtherRecordings.ForeColor = System.Drawing.Color.White;
            NotifyForOtherRecordings.Location = new System.Drawing.Point(6, 606);
            NotifyForOtherRecordings.Margin = new Padding(2, 0, 2, 0);
            NotifyForOtherRecordings.Name = "NotifyForOtherRecordings";
            NotifyForOtherRecordings.Size = new System.Drawing.Size(106, 13);
            NotifyForOtherRecordings.TabIndex = 14;
            NotifyForOtherRecordings.Text = "Other recordings gap";
            // 
            // OtherRecGap
            // 
            OtherRecGap.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            OtherRecGap.BorderStyle = BorderStyle.None;
            OtherRecGap.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            OtherRecGap.Location = new System.Drawing.Point(256, 606);
            OtherRecGap.Margin = new Padding(2);
            OtherRecGap.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            OtherRecGap.Name = "OtherRecGap";
            OtherRecGap.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Dark_Mode;
            OtherRecGap.Size = new System.Drawing.Size(40, 16);
            OtherRecGap.TabIndex = 13;
            OtherRecGap.ValueAsInt = 0;
            // 
            // SelectableDeviceTree
            // 
            SelectableDeviceTree.Location = new System.Drawing.Point(9, 8);
            SelectableDeviceTree.Margin = new Padding(1);
            SelectableDeviceTree.Name = "SelectableDeviceTree";
            SelectableDeviceTree.Size = new System.Drawing.Size(319, 499);
            SelectableDeviceTree.TabIndex = 5;
            // 
            // colDescription
            // 
            colDescription.HeaderText = "Column4";
            colDescription.MinimumWidth = 8;
            colDescription.Name = "colDescription";
            colDescription.ReadOnly = true;
            colDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
            colDescription.Visible = false;
            colDescription.Width = 150;
            // 
            // colName
            // 
            colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colName.DefaultNodeImage = null;
            colName.HeaderText = "Stream";
            colName.MinimumWidth = 8;
            colName.Name = "colName";
            colName.ReadOnly = true;
            colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColCheckBox
            // 
            ColCheckBox.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            ColCheckBox.HeaderText = "Select";
            ColCheckBox.MinimumWidth = 8;
            ColCheckBox.Name = "ColCheckBox";
            ColCheckBox.ReadOnly = true;
            // 
            // RecordingsGapConfig
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(343, 694);
            Controls.Add(MinLabel3);
            Controls.Add(NotifyForOtherRecordings);
            Controls.Add(OtherRecGap);
            Controls.Add(MinLabel2);
            Controls.Add(NotifyForMotionRecordings);
            Controls.Add(MotionRecGap);
            Controls.Add(MinLabel);
            Controls.Add(NotifyForContinuousRecordings);
            Controls.Add(ClearAllButton);
            Controls.Add(SelectAllButton);
            Controls.Add(SelectableDeviceTree);
            Controls.Add(SaveButton);
            Controls.Add(CancelButton);
            Controls.Add(ContinuousRecGap);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RecordingsGapConfig";
            ShowIcon = false;
            Text = "RecordingsEventsConfig";
            TopMost = true;
            ((ISupportInitialize)ContinuousRecGap).EndInit();
            ((ISupportInitialize)MotionRecGap).EndInit();
            ((ISupportInitialize)OtherRecGap).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #endregion
    }
}
