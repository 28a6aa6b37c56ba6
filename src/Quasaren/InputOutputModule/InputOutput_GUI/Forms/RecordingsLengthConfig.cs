/*
 * Edits a RecordingsLengthAlertConfiguration in a dialog. The constructor stores the given
 * configuration, or a new one when null is passed, builds the controls, loads the stored stream
 * ids and day count into the device tree and numeric box, then replaces the designer texts with
 * translated ones. Save writes the tree selection and the day count back into the stored
 * configuration and closes with OK. Cancel closes with Cancel and writes nothing, so callers
 * should read RecordingsLengthAlertConfiguration only after an OK result.
 */
using Quasaren.Common.RecordingsEvents;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Enum;
using System;
using System.Windows.Forms;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Forms
{
    public partial class RecordingsLengthConfig : Form
    {
        private RecordingsLengthAlertConfiguration _recordingsLengthAlertConfiguration;

        public RecordingsLengthConfig(RecordingsLengthAlertConfiguration config)
        {
            if (config != null)
            {
                RecordingsLengthAlertConfiguration = config;
            }
            else
            {
                RecordingsLengthAlertConfiguration = new RecordingsLengthAlertConfiguration();
            }

            // The controls must exist before UpdateUI and Translations touch them. Translations
            // runs last so its texts replace the ones set by the designer.
            InitializeComponent();
            InicializeControlsColor();
            UpdateUI();
            Translations();
        }

        private void Translations()
        {
            this.SaveButton.Text = StaticTexts.text_SaveText;
            this.CancelButton.Text = StaticTexts.text_Cancel;
            this.SelectAllButton.Text = StaticTexts.text_SelectAll;
            this.ClearAllButton.Text = StaticTexts.text_DeselectAll;
            this.DaysLabel.Text = StaticTexts.text_days;
            this.Text = StaticTexts.text_RecordingsLenghtAlertSettings;
            this.NotifyIfRecordingsAreShorterThanLabel.Text = StaticTexts.text_NotifyWhenRecordingsShorterThan;
        }

        public RecordingsLengthAlertConfiguration RecordingsLengthAlertConfiguration
        {
            get
            {
                return _recordingsLengthAlertConfiguration;
            }

            set
            {
                _recordingsLengthAlertConfiguration = value;
            }
        }

        private void InicializeControlsColor()
        {
            BackColor = CalsavexPalette.BasePalette.Graphite;
        }

        private void UpdateUI()
        {
            // Preselects in the tree the streams whose ids are stored in the configuration.
            SelectableDeviceTree.SelectStreams(RecordingsLengthAlertConfiguration.SelectedStreamsIds);

            // The designer sets this control's Maximum to 32767, so a stored day count above that
            // can't be represented here.
            NumberOfRecDaysNumeric.Value = RecordingsLengthAlertConfiguration.NumberOfRecordingsDays;

        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // The stored values change only on Save, so closing the form any other way leaves the
            // configuration as it was.
            RecordingsLengthAlertConfiguration.SelectedStreamsIds = SelectableDeviceTree.SelectedStreamsIds;
            RecordingsLengthAlertConfiguration.NumberOfRecordingsDays = (int)NumberOfRecDaysNumeric.Value;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Only DialogResult is set, so the caller can tell this close apart from Save's OK.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SelectAllButton_Click(object sender, EventArgs e)
        {
            SelectableDeviceTree.SelectAll();
        }
        
        private void ClearAllButton_Click(object sender, EventArgs e)
        {
            SelectableDeviceTree.ClearAll();
        }
    }
}
