/*
 * Lets the user edit the settings of the current event list: which columns are shown, column
 * locking, how many events are shown, what a double click opens and the playback lead time. The
 * constructor builds the controls, applies palette colours and localized texts, then Reset clones
 * the shared CurrentLogSettings.Instance into a private working copy and loads it into the
 * controls. Every change handler writes only into that copy. IsChanged compares the copy with the
 * shared instance. Save publishes a clone of the copy, writes it to disk as XML, reloads the
 * current-log form if it is visible and records the change in the application log.
 */
using System;
using System.Windows.Forms;
using Seldelor.Utilities.Serializers;
using Quasaren.Common;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.LogSystem.LogSystem_Engine;
using Quasaren.LogSystem.LogSystem_GUI.Forms;
using static Quasaren.Vss.Configuration;
using Quasaren.Vss.Enums;

namespace Quasaren.LogSystem.LogSystem_GUI.LogControls
{
    using Root = global::Quasaren.Common.Root;
    public partial class CtrlConfigCurrentEventList : Quasaren.Forms.FenvaZa.Controls.ControlBase, IClose, ISave
    {

        /// <summary>
        /// Working copy that the control handlers edit. It is null until Reset runs, so every
        /// handler depends on Reset having been called first. The shared instance changes only in
        /// Save.
        /// </summary>
        private CurrentLogSettings _settingsCopy;
        private bool _changed = false;

        public CtrlConfigCurrentEventList()
        {
            InitializeComponent();
            // Palette colours replace the colours set in InitializeComponent.
            groupBox3.BackColor = BasePalette.Graphite;
            groupBox3.ForeColor = BasePalette.Gainsboro;

            // Texts come from StaticTexts and replace the designer placeholders, such as the radio
            // buttons' own names.
            SetTexts();

            // This call must come last because it creates the working copy that the change
            // handlers write to. The designer sets the initial Checked and Value before it wires
            // the handlers, so none of them fires before this point.
            Reset();
        }

        /// <summary>
        /// Reads and replaces the process-wide CurrentLogSettings.Instance, not the working copy.
        /// Save assigns through this property.
        /// </summary>
        public CurrentLogSettings Settings
        {
            get
            {
                return CurrentLogSettings.Instance;
            }
            set
            {
                CurrentLogSettings.Instance = value;
            }
        }

        /// <summary>
        /// The setter discards its value, and the getter returns a new, empty TreeNode on each
        /// call.
        /// </summary>
        public TreeNode Node
        {
            set
            {
            }
            get
            {
                return new TreeNode();
            }
        }


        public bool IsChanged()
        {
            bool retValue;
            // True when Cloner.Equals finds the shared instance and the working copy different, so
            // unsaved control edits show up here.
            retValue = !Cloner.Equals(CurrentLogSettings.Instance, _settingsCopy);

            return retValue;
        }

        public bool Reset()
        {
            // Discards pending edits by cloning the shared instance again. The clone is taken
            // before the controls are set because each assignment below can fire a change handler,
            // which writes the same value back into the new copy.
            _settingsCopy = Cloner.Clone(CurrentLogSettings.Instance);

            // Size must lie in this box's 10 to 500 range, and StartPlaybackBefore must lie in 0
            // to 60. NumericUpDown throws ArgumentOutOfRangeException for a value outside its
            // range.
            numericUpDownSize.Value = _settingsCopy.Size;
            checkBoxBlockColumns.Checked = _settingsCopy.LockColumns;
            checkBoxIP.Checked = _settingsCopy.IP;
            checkBoxDev.Checked = _settingsCopy.Device;
            checkBoxChannel.Checked = _settingsCopy.Channel;
            checkBoxUser.Checked = _settingsCopy.User;
            checkBoxLogName.Checked = _settingsCopy.LogName;
            checkBoxPriority.Checked = _settingsCopy.Priority;
            checkBoxRecording.Checked = _settingsCopy.Recording;
            checkBoxConfirmed.Checked = _settingsCopy.Confirmed;
            checkBoxConfirmedBy.Checked = _settingsCopy.ConfirmedBy;
            checkBoxConfirmedDate.Checked = _settingsCopy.ConfirmedDate;
            checkBoxConfirmedNote.Checked = _settingsCopy.ConfirmedNote;
            // Both radio buttons sit in one group box, so setting one unchecks the other. Either
            // order leaves Live equal to the stored value.
            radioButtonLive.Checked = _settingsCopy.Live;
            radioButtonPlayback.Checked = !_settingsCopy.Live;
            checkBoxType.Checked = _settingsCopy.EType;
            numericUpDownBeforePlaybeck.Value = _settingsCopy.StartPlaybackBefore;
            checkBoxConfirmButton.Checked = _settingsCopy.CommitButton;
            checkBoxEventSubtype.Checked = _settingsCopy.Subtype;
            checkBoxEventState.Checked = _settingsCopy.State;

            return true;
        }

        /// <summary>
        /// Always returns an empty string, because no change summary is built.
        /// </summary>
        public string GetInfoChange()
        {
            return String.Empty;
        }

        public bool Save()
        {
            // The shared instance now refers to a clone of the working copy, not the copy itself.
            // Further control edits before the next Reset stay pending until the next Save.
            Settings = Cloner.Clone(_settingsCopy);
            bool retVal;

            // What gets written is the shared instance, which is now the fresh clone, stored under
            // CurrentLogSettings.statFilename.
            IConfigurationSave setup = Settings;
            // The return value reports only the write (XML, the form CurrentLogSettings.Instance
            // reads back). The open list is reloaded and the change logged even if the write fails.
            retVal = Quasaren.Vss.Configuration.Storage.Save(CurrentLogSettings.statFilename, setup, SerializationMethod.Xml);

            // A hidden current-log form is not reloaded here.
            if (FormCurrentLog.Instance.Visible)
            {
                FormCurrentLog.Instance.ReloadConfiguration();
            }

            // Adds a low-priority general-log entry attributed to the current login, with no
            // device.
            Root.LogSystemObject.AddLogApplication(StaticTexts.text_CurrentLogSettingsChanged, Priority.Low, LogType.GeneralLog, Root.BaseQuasarenRoot.CurrentLogin, (IDevice)null);

            return retVal;
        }

        private void SetTexts()
        {
            groupBox3.Text = StaticTexts.text_currentLogConfiguration;
            checkBoxBlockColumns.Text = StaticTexts.text_lockColumnsLayout;
            labelShowColumns.Text = StaticTexts.text_showColumns;
            // The Data box is disabled in the designer and has no handler, so its state is never
            // stored in the settings.
            checkBoxData.Text = StaticTexts.text_date;
            checkBoxIP.Text = StaticTexts.text_IPAddress;
            checkBoxDev.Text = StaticTexts.text_device;
            checkBoxChannel.Text = StaticTexts.text_channelName;
            checkBoxUser.Text = StaticTexts.text_user;
            checkBoxLogName.Text = StaticTexts.text_log;
            checkBoxPriority.Text = StaticTexts.text_priority;
            checkBoxRecording.Text = StaticTexts.text_Recording;
            checkBoxConfirmed.Text = StaticTexts.text_confirmed;
            checkBoxConfirmedBy.Text = StaticTexts.text_confirmedBy;
            checkBoxConfirmedDate.Text = StaticTexts.text_confirmDate;
            checkBoxConfirmedNote.Text = StaticTexts.text_confirmNote;
            buttonDesc.Text = StaticTexts.text_displayEventFilterDesc;
            nDoubleClick.Text = StaticTexts.text_doubleClickOpens;
            radioButtonLive.Text = StaticTexts.text_Live;
            radioButtonPlayback.Text = StaticTexts.text_playback;
            labelStartPlaybackBefore.Text = StaticTexts.text_startPlaybackBeforeEvent;
            checkBoxType.Text = StaticTexts.text_type;
            labelLogCount.Text = StaticTexts.text_displayedEventCount;
            checkBoxConfirmButton.Text = StaticTexts.text_ConfirmButton;
            checkBoxEventState.Text = StaticTexts.text_state;
            checkBoxEventSubtype.Text = StaticTexts.text_event_name;
        }

        /// <summary>
        /// Like every handler below, this changes only the working copy, and nothing reaches
        /// CurrentLogSettings.Instance until Save. The decimal value is cast to int, and the box
        /// allows 10 to 500.
        /// </summary>
        private void numericUpDownSize_ValueChanged(object sender, EventArgs e)
        {
            _settingsCopy.Size = (int)numericUpDownSize.Value;
        }

        private void checkBoxBlockColumns_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.LockColumns = this.checkBoxBlockColumns.Checked;
        }

        private void checkBoxIP_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.IP = this.checkBoxIP.Checked;
        }

        private void checkBoxDev_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.Device = checkBoxDev.Checked;
        }

        private void checkBoxChannel_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.Channel = checkBoxChannel.Checked;
        }

        private void checkBoxUser_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.User = checkBoxUser.Checked;
        }

        private void checkBoxLogName_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.LogName = checkBoxLogName.Checked;
        }

        private void checkBoxPriority_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.Priority = checkBoxPriority.Checked;
        }

        private void checkBoxChannelNb_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to the Recording check box in the designer.
        /// </summary>
        private void checkBoxVideo_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.Recording = this.checkBoxRecording.Checked;
        }

        private void checkBoxConfirmed_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.Confirmed = checkBoxConfirmed.Checked;
        }

        private void checkBoxConfirmedBy_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.ConfirmedBy = checkBoxConfirmedBy.Checked;
        }

        private void checkBoxConfirmedDate_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.ConfirmedDate = checkBoxConfirmedDate.Checked;

        }
        private void checkBoxConfirmedNote_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.ConfirmedNote = checkBoxConfirmedNote.Checked;

        }

        private void radioButtonLive_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.Live = radioButtonLive.Checked;
        }

        /// <summary>
        /// Stores the Live button's state, not this button's. Checking Playback unchecks Live, so
        /// Live becomes false whichever of the two handlers runs. For example, clicking Playback
        /// fires both handlers, and each stores false.
        /// </summary>
        private void radioButtonPlayback_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.Live = radioButtonLive.Checked;
        }

        /// <summary>
        /// Requires the hosting form to implement ISetUserTab, because the as-cast gives null
        /// otherwise. The button asks that form to switch to its user tab.
        /// </summary>
        private void buttonDesc_Click(object sender, EventArgs e)
        {
            (ParentForm as ISetUserTab).SetUserTab();
        }

        /// <summary>
        /// Shared MouseDown handler for the size and playback boxes, the radio buttons and most
        /// check boxes. It only sets _changed.
        /// </summary>
        private void numericUpDownSize_MouseDown(object sender, MouseEventArgs e)
        {
            _changed = true;
        }

        private void numericUpDownBeforePlaybeck_ValueChanged(object sender, EventArgs e)
        {
            // The designer gives this box a range of 0 to 60, and the value is cast to int before
            // it is stored.
            _settingsCopy.StartPlaybackBefore = (int)numericUpDownBeforePlaybeck.Value;
        }

        private void checkBoxType_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.EType = checkBoxType.Checked;
        }

        private void checkBoxConfirmButton_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.CommitButton = checkBoxConfirmButton.Checked;
        }

        private void checkBoxEventSubtype_CheckedChanged(object sender, EventArgs e)
        {
            // This box's text comes from text_event_name in SetTexts, but its state is stored as
            // Subtype.
            _settingsCopy.Subtype = checkBoxEventSubtype.Checked;
        }

        private void checkBoxEventState_CheckedChanged(object sender, EventArgs e)
        {
            _settingsCopy.State = checkBoxEventState.Checked;
        }
    }
}
