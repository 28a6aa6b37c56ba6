/*
 * Edits one user group in a WinForms panel. It covers the group's name, type, layout file, rights
 * check boxes and login confirmation groups, plus a device tree with per-camera share, mask, zoom,
 * PTZ and playback rights. Setting the Group property passes the panel to Static.AskSaveSelected
 * when the group differs. SetGroup then copies the stored values into the controls, LoadDevices1
 * fills the tree from the group's share, mask and zoom lists, and SetGroupControls shows or hides
 * controls by group type. Save writes the controls back into the same group object and uses
 * SaveDevices to rebuild the share list from the tree. IsChanged compares controls against those
 * stored values, and a one-second timer reloads the group after the device list changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Vss.Enums;
using Quasaren.Devices.Alarm;
using Quasaren.Forms;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid.Basic;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FenvaZa.Controls.Nodes;
using Quasaren.Config;
using Quasaren.Config.Config_GUI.Nodes;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Motion;

namespace Quasaren.Config.Config_GUI.Controls
{
    using Root = Quasaren.Common.Root;

    /// <summary>
    /// Edits stay in the controls and in layoutFile until Save copies them into the held group
    /// object. IsChanged compares against that same object, and Reset reloads the controls from it.
    /// </summary>
    public class CurrentGroupConfigure : NBaseControl, IClose, ISave
    {
        #region Private member variables
        //user
        private NodeQuasarenGroup group;
        /// <summary>
        /// The layout chosen on screen, kept apart from the group until Save copies it in.
        /// IsChanged compares it by reference with the group's Layout, and FileInfo does not
        /// overload ==. So picking a file again creates a new object that counts as a change even
        /// for the same path.
        /// </summary>
        private FileInfo layoutFile;
        /// <summary>
        /// The device list modification time that the last timer rebuild handled; IsRebuildNeeded
        /// compares it with the current one. It starts at the default DateTime value.
        /// </summary>
        private DateTime timeGroupDevicesModifications;
        /// <summary>
        /// Stays -1 until the constructor copies the share column index from the tree, so the tree
        /// must exist before that index is read.
        /// </summary>
        private int CHEKBOX_COLUMN = -1;

        private System.Windows.Forms.Panel panel_general;
        private NTextBox textBox_name;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_general;
        /// <summary>
        /// Group type selector bound to the GroupType values in the constructor; its
        /// SelectedIndexChanged handler re-lays out the panel for the chosen type.
        /// </summary>
        private NComboBox comboBox1;
        private System.Windows.Forms.Label label_type;
        private System.Windows.Forms.Label label_layout;
        private NOpenFileDialog openFileDialog1;
        private CtrlNPicture ctrlNPicture_layout;
        private System.Windows.Forms.CheckBox checkBox_PTZ;
        private System.Windows.Forms.CheckBox checkBox_logi;
        private System.Windows.Forms.CheckBox cbExport;
        private System.Windows.Forms.CheckBox checkBox_playback;
        private System.Windows.Forms.CheckBox checkBox_turnOff;
        private System.Windows.Forms.CheckBox checkBox_layout;
        private System.Windows.Forms.CheckBox cbDevices;
        private System.Windows.Forms.CheckBox checkBox_maps;
        private System.Windows.Forms.CheckBox checkBox_audio;
        private System.Windows.Forms.Panel panel_options;
        private CtrlNPicture ctrlNPicture_clear;
        private System.Windows.Forms.TextBox textbox_layoutPath;
        /// <summary>
        /// Created enabled with a 1000 ms interval, so it ticks from construction on; the Group
        /// setter stops it while a group is swapped and starts it again afterwards.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox checkBox_centralOutput;
        private System.Windows.Forms.CheckBox checkBox_partitionArm;
        private System.Windows.Forms.CheckBox checkBox_centralBypass;
        private NGroupBox groupBox_general;
        private NGroupBox groupBox_alarm;
        private CtrlDeviceTreeConfigure ctrlDeviceTreeConfigure1;
        private System.Windows.Forms.CheckBox checkBox_remoteplay;
        private System.Windows.Forms.CheckBox checkBox_VideoOnOff;
        private System.Windows.Forms.CheckBox checkBox_VideoLayout;
        private System.Windows.Forms.CheckBox checkBox_exportRemote;
        private CtrlNPicture ctrlNPictureLogFilter;
        private System.Windows.Forms.Label labelFunctionSettings;
        private System.Windows.Forms.CheckBox cBRemote;
        private NGroupBox nGroupBRemote;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.CheckBox cBRemoteCurrent;
        private System.Windows.Forms.CheckBox checkBox_alarmReset;
        private System.Windows.Forms.CheckBox cbPanic;
        /// <summary>
        /// Allows 0 to 10; the value is stored in the group's Priority as an int.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numPriority;
        private System.Windows.Forms.Label labelPriority;
        private System.Windows.Forms.CheckBox checkBoxPos;
        private System.Windows.Forms.NumericUpDown numericUpDownExportSpeed;
        private System.Windows.Forms.Label labelAviExport;
        private System.Windows.Forms.Label labelMb;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox checkBoxBackup;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label labelShowRecords;
        /// <summary>
        /// DropDownList style, so only the preset items added in SetTexts can be chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxShowRecords;
        private System.Windows.Forms.CheckBox checkBoxRemoteConfigure;
        private System.Windows.Forms.CheckBox checkBoxMic;
        private System.Windows.Forms.CheckBox checkBoxRecInfo;
        private System.Windows.Forms.CheckBox checkBoxScrView;
        private System.Windows.Forms.CheckBox checkBox_video1;
        private System.Windows.Forms.CheckBox checkBox_video2;
        private System.Windows.Forms.CheckBox checkBox_video4;
        private System.Windows.Forms.CheckBox checkBox_video3;
        private System.Windows.Forms.CheckBox checkBoxScreenshot;
        private System.Windows.Forms.Label label_Filter;
        private System.Windows.Forms.Label label_Load;
        private System.Windows.Forms.CheckBox checkBox_video6;
        private System.Windows.Forms.CheckBox checkBox_video5;
        private NGroupBox nGroupBoxConfirmationLogin;
        private System.Windows.Forms.CheckBox checkBoxNeedConfirmation;
        /// <summary>
        /// Holds Group objects rather than strings, so its checked items can be cast back to Group
        /// when the ticked set is read.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBoxConfirmationGroups;
        private System.Windows.Forms.CheckBox checkBoxAllowSaveConfig;
        private System.Windows.Forms.CheckBox checkBox_PasswordChange;
        private NGroupBox gbox_Global;
        private System.Windows.Forms.CheckBox cbAllowAccessToAllDevices;
        private System.Windows.Forms.CheckBox cbAllowMenageRemoteConnections;
        private System.Windows.Forms.CheckBox checkBox_PTZConfiguration;
        private System.Windows.Forms.CheckBox cbStreamGroupConfiguration;
        private System.Windows.Forms.CheckBox cbDeviceConnectingAndDisconnecting;
        private System.Windows.Forms.CheckBox cbAutorizationRequired;
        /// <summary>
        /// Container that owns the timer and the context menu; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Private member variables

        #region Init component
        /// <summary>
        /// Initializes a new instance of the <see cref="CurrentGroupConfigure"/> class.
        /// </summary>
        public CurrentGroupConfigure()
            : base()
        {
            // If a step throws, the steps after it are skipped and the control is still created.
            try
            {
                // Must run first, because every later step uses the controls it creates.
                InitializeComponent();
                // Colours are applied after the controls exist and override some colours set in
                // InitializeComponent.
                InitializeControlsColor();
                InitializeControls();
               
                // Replaces the FixedSingle border that InitializeComponent gives the options
                // panel.
                panel_options.BorderStyle = BorderStyle.None;
                // The dialog is created once here; the layout button's handler sets its filter and
                // clears its file name each time before opening it.
                openFileDialog1 = new NOpenFileDialog();

                // The tree owns the index of its share column, which is read once here and used
                // for every share cell below.
                CHEKBOX_COLUMN = ctrlDeviceTreeConfigure1.CheckBoxColumnIndex;

                // Runs before the type combo is bound, so captions and the records preset list
                // already exist when binding raises SelectedIndexChanged.
                SetTexts();

                // The enum values are the combo items, in the order Enum.GetValues returns them.
                // The type is read back by index, so this order matters.
                comboBox1.DataSource = Enum.GetValues(typeof(GroupType));

                // No group is set yet at this point, so the path box always starts with the "none"
                // text.
                if (layoutFile != null)
                    textbox_layoutPath.Text = layoutFile.FullName.ToString();
                else
                    textbox_layoutPath.Text = StaticTexts.text_noneUser;
            }
            catch (Exception exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// The server mode flag is read only here at construction, so a mode change later does not
        /// show or hide the video boxes.
        /// </summary>
        private void InitializeControls()
        {
            // Video 1 and 2 are always offered. Video 3 to 6 are hidden in server mode.
            checkBox_video1.Visible = true;
            checkBox_video2.Visible = true;

            if (Root.IsServerMode)
            {
                checkBox_video3.Visible = false;
                checkBox_video4.Visible = false;
                checkBox_video5.Visible = false;
                checkBox_video6.Visible = false;
            }
            else
            {
                checkBox_video3.Visible = true;
                checkBox_video4.Visible = true;
                checkBox_video5.Visible = true;
                checkBox_video6.Visible = true;
            }
        }

        /// <summary>
        /// Must run after InitializeComponent, because it overwrites the colours set there for the
        /// tree, buttons, group boxes and labels.
        /// </summary>
        private void InitializeControlsColor()
        {
            ctrlDeviceTreeConfigure1.BackColor = BasePalette.Graphite;
            ctrlDeviceTreeConfigure1.ForeColor = BasePalette.Gainsboro;
            ctrlNPictureLogFilter.BackColor = BasePalette.DimGray;
            textbox_layoutPath.ForeColor = BasePalette.Gainsboro;
            ctrlNPicture_clear.BackColor = BasePalette.DimGray;
            nGroupBRemote.ForeColor = BasePalette.Gainsboro;
            groupBox_alarm.ForeColor = BasePalette.Gainsboro;  
            labelFunctionSettings.ForeColor = BasePalette.Gainsboro;
            groupBox_general.ForeColor = BasePalette.Gainsboro;
            ctrlNPicture_layout.BackColor = BasePalette.DimGray;
            labelPriority.ForeColor = BasePalette.Gainsboro;
            label_layout.ForeColor = BasePalette.Gainsboro;
            label_type.ForeColor = BasePalette.Gainsboro;
            label_Name.ForeColor = BasePalette.Gainsboro;
            label_general.ForeColor = BasePalette.Gainsboro;
        }

        #region Public properties

        /// <summary>
        /// Loads confirmation groups items into the checkedlistbox 'checkedListBoxConfirmationGroups'
        /// </summary>
        private void LoadConfirmationGroupsCheckedListbox()
        {
            // The list is rebuilt each time a group is loaded, so items of an earlier group never
            // remain.
            checkedListBoxConfirmationGroups.Items.Clear();
            // Every group known to the user manager is listed, including the group being edited.
            Groups allGroups = Quasaren.Root.SQuasarenRoot.USER_MANAGER.AllGroups;
            // Called only from SetGroup after its null check, so group is set here. The
            // confirmation list itself may be null, in which case every item stays unticked.
            List<Group> currentConfirmationGroupsOfGroup = group.Group.ConfirmationGroups;
            // The loop index matches the list box index because the list was cleared and items are
            // added in the same order. For example, the third group added sits at index 2, and
            // SetItemChecked(2, true) ticks it.
            for (int i = 0; i < allGroups.Count; i++)
            {
                Group currentGroupToAdd = allGroups[i];
                checkedListBoxConfirmationGroups.Items.Add(currentGroupToAdd);
                //Check if the group that is in the list, is being added to the check list
                if (currentConfirmationGroupsOfGroup?.Contains(currentGroupToAdd) ?? false) checkedListBoxConfirmationGroups.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// set correct texts
        /// </summary>
        private void SetTexts()
        {
            // Captions come from StaticTexts and replace the texts set in InitializeComponent.
            gbox_Global.Text = StaticTexts.text_global;
            groupBox_general.Text           = StaticTexts.text_general;
            groupBox_alarm.Text     = StaticTexts.text_alarm;

            labelShowRecords.Text = StaticTexts.text_showRecords;
            
            // Items are appended, so this method must run only once. The item order defines the
            // stored ShowRecordsComboIndex values.
            comboBoxShowRecords.Items.Add(StaticTexts.text_All);
            // Index 0 is "all", then 1 for 10 min up to 15 for 90 days, which gives sixteen
            // presets in the order they are added.
            comboBoxShowRecords.Items.Add(StaticTexts.text_10min);
            comboBoxShowRecords.Items.Add(StaticTexts.text_15min);
            comboBoxShowRecords.Items.Add(StaticTexts.text_30min);
            comboBoxShowRecords.Items.Add(StaticTexts.text_1h);
            comboBoxShowRecords.Items.Add(StaticTexts.text_2h);
            comboBoxShowRecords.Items.Add(StaticTexts.text_4h);
            comboBoxShowRecords.Items.Add(StaticTexts.text_8h);
            comboBoxShowRecords.Items.Add(StaticTexts.text_12h);
            comboBoxShowRecords.Items.Add(StaticTexts.text_1d);
            comboBoxShowRecords.Items.Add(StaticTexts.text_3d);
            comboBoxShowRecords.Items.Add(StaticTexts.text_7d);
            comboBoxShowRecords.Items.Add(StaticTexts.text_21d);
            comboBoxShowRecords.Items.Add(StaticTexts.text_30d);
            comboBoxShowRecords.Items.Add(StaticTexts.text_60d);
            comboBoxShowRecords.Items.Add(StaticTexts.text_90d);

            // Always true after the adds above, so the first preset is the default until a group's
            // stored index replaces it.
            if (comboBoxShowRecords.Items.Count > 0)
                comboBoxShowRecords.SelectedIndex = 0;

            labelAviExport.Text = StaticTexts.text_AviExportSpeed;

            ctrlNPicture_layout.Text    = StaticTexts.text_open;
            ctrlNPicture_clear.Text     = StaticTexts.text_clear;

            label_general.Text  = StaticTexts.text_general;
            label_layout.Text   = StaticTexts.text_setLayout;
            label_Name.Text     = StaticTexts.text_name;
            label_type.Text     = StaticTexts.text_type;

            cbDevices.Text = StaticTexts.text_devices;

            cbStreamGroupConfiguration.Text = StaticTexts.text_GroupsConfiguration;

            checkBox_PasswordChange.Text = StaticTexts.text_PasswordChange;
            checkBox_PTZConfiguration.Text = StaticTexts.text_PtzConfiguration;

            checkBox_layout.Text = StaticTexts.text_layout;
            checkBox_centralBypass.Text = StaticTexts.text_zoneBypass;
            checkBox_centralOutput.Text = StaticTexts.text_outputChange;
            checkBox_partitionArm.Text = StaticTexts.text_partitionArm;
            checkBox_alarmReset.Text = StaticTexts.text_alarmReset;
            checkBox_remoteplay.Text = StaticTexts.text_remotePlay;
            checkBox_exportRemote.Text = StaticTexts.text_exportRemote;
            checkBox_VideoOnOff.Text = StaticTexts.text_videoOnOff;

            cBRemote.Text = StaticTexts.text_logs;
            cBRemoteCurrent.Text = StaticTexts.text_currentEventLog;

            checkBox_audio.Text = StaticTexts.text_audio;
            checkBoxMic.Text = StaticTexts.text_Mic;

            cbExport.Text = StaticTexts.text_export;
            checkBox_logi.Text = StaticTexts.text_logs;
            checkBox_maps.Text = StaticTexts.text_maps;
            checkBox_turnOff.Text = StaticTexts.text_turnOff;
            cbDeviceConnectingAndDisconnecting.Text = StaticTexts.text_DeviceConnectingAndDisconnecting;
            checkBox_playback.Text = StaticTexts.text_playback;
            labelFunctionSettings.Text = StaticTexts.text_functionSettings;
            nGroupBRemote.Text = StaticTexts.text_remote;

            ctrlNPictureLogFilter.Text = StaticTexts.text_setFilter;

            cbPanic.Text = StaticTexts.text_panic;
            labelPriority.Text = StaticTexts.text_priority;
            checkBox_VideoLayout.Text = StaticTexts.text_videoLayout;
            // The Pos caption is a fixed string, not taken from StaticTexts.
            checkBoxPos.Text = "Pos";
            checkBoxBackup.Text = StaticTexts.text_backupConfiguration;
            checkBoxRemoteConfigure.Text = StaticTexts.text_RemoteConfiguration;

            labelMb.Text = StaticTexts.text_MBperSecond;

            checkBoxRecInfo.Text = StaticTexts.text_RecordingsInfo;
            checkBoxScreenshot.Text = StaticTexts.text_screenshot;

            checkBoxScrView.Text = StaticTexts.text_ScreenshotsViewer;
            // Each video caption is the shared video text followed by a space and its number, so
            // the third box shows that text plus " 3".
            checkBox_video1.Text = StaticTexts.text_video + " 1";
            checkBox_video2.Text = StaticTexts.text_video + " 2";
            checkBox_video3.Text = StaticTexts.text_video + " 3";
            checkBox_video4.Text = StaticTexts.text_video + " 4";
            checkBox_video5.Text = StaticTexts.text_video + " 5";
            checkBox_video6.Text = StaticTexts.text_video + " 6";
            checkBoxAllowSaveConfig.Text = StaticTexts.text_SaveViews;
            label_Load.Text = StaticTexts.text_loadLayout;
            label_Filter.Text = StaticTexts.text_currentEventLogFilter;
            nGroupBoxConfirmationLogin.Text = StaticTexts.text_loginWithConfirmation;
            cbAllowAccessToAllDevices.Text = StaticTexts.text_AllowAccessToAllDevices;
            cbAllowMenageRemoteConnections.Text = StaticTexts.text_RemoteConnectionManagement;
            cbAutorizationRequired.Text = StaticTexts.text_AutorizationRequired;
        }

        /// <summary>
        /// control visible
        /// </summary>
        private void SetGroupControls(GroupType groupType)
        {
            // Without a group there is nothing to lay out, so visibility is left as it is.
            if (group == null) return;
            // Layout is suspended so that the many visibility changes below are applied in one
            // pass at ResumeLayout.
            SuspendLayout();

            // Only Admin and User are handled. Any other value leaves visibility as it was, but
            // the device tree visibility and the records combo are still updated after the switch.
            switch (groupType)
            {
                case GroupType.Admin:
                    
                    cbAllowAccessToAllDevices.Visible = false;
                    panel_options.Visible = false;
                    groupBox_alarm.Visible = false;
                    groupBox_general.Visible = false;
                    // Priority and the export speed controls sit directly on panel_general, so
                    // they need their own Visible settings. The backup box and the records
                    // controls are inside groupBox_general, which is hidden with the options panel
                    // anyway.
                    labelPriority.Visible = false;
                    numPriority.Visible = false;
                    numericUpDownExportSpeed.Visible = false;
                    labelMb.Visible = false;
                    labelAviExport.Visible = false;
                    checkBoxBackup.Visible = false;
                    comboBoxShowRecords.Visible = false;
                    labelShowRecords.Visible = false;
                    // For administrators the options panel is hidden, so the confirmation box is
                    // moved left into its place. For users it goes back to the right of the
                    // options panel.
                    nGroupBoxConfirmationLogin.Location = new Point(610, 41);      
                    break;
                case GroupType.User:

                    // Showing the all-devices box again lets UpdateDevicesVisibility show the tree
                    // for users whose box is unticked.
                    cbAllowAccessToAllDevices.Visible = true;
                    // Remote logs and alarm rights are hidden in client mode.
                    nGroupBRemote.Visible = !Root.IsClientMode;
                    // In client mode the alarm box and the remote box stay hidden for users as
                    // well, while the rest of the options panel is shown.
                    groupBox_alarm.Visible = !Root.IsClientMode;
                    groupBox_general.Visible = true;
                    panel_options.Visible = true;
                    labelPriority.Visible = true;
                    numPriority.Visible = true;
                    numericUpDownExportSpeed.Visible = true;
                    labelMb.Visible = true;
                    labelAviExport.Visible = true;
                    checkBoxBackup.Visible = true;
                    comboBoxShowRecords.Visible = true;
                    labelShowRecords.Visible = true;

                    // Pos, RecInfo and ScrView are made visible only here; the admin case leaves
                    // them alone because their box is hidden with the options panel.
                    checkBoxPos.Visible = true;
                    checkBoxRecInfo.Visible = true;
                    checkBoxScrView.Visible = true;

                    nGroupBoxConfirmationLogin.Location = new Point(932, 41);                    
                    break;
            }

            // Runs for every type, so switching the combo to Admin hides the tree at once.
            UpdateDevicesVisibility();

            ResumeLayout();
            Invalidate();
            // Runs after ResumeLayout because it depends on the playback and export boxes, which
            // were set just before.
            SetEnableOnRecCombo();
        }

        /// <summary>
        /// The per-device tree is shown only when "all devices" is both visible and unticked. This
        /// means the tree is hidden for administrators, because the box is hidden for them.
        /// </summary>
        private void UpdateDevicesVisibility()
        {
            // Control.Visible reads false while any parent is hidden, so the tree is set hidden
            // while this panel itself is not shown. For example, a shown user group with the box
            // unticked gives !false && true = true and shows the tree, and ticking the box gives
            // false.
            var devicesVisible = !cbAllowAccessToAllDevices.Checked && cbAllowAccessToAllDevices.Visible;

            ctrlDeviceTreeConfigure1.Visible = devicesVisible;
        }

        /// <summary>
        /// Set info about group
        /// </summary>
        private void SetGroup()
        {
            // The group ID 1 check is made first, but the owner-group check below sets Enabled
            // again and decides the final state.
            SuspendLayout();

            if (group != null)
            {
                if (group.Group.ID == 1)
                    comboBox1.Enabled = false;
                else
                    comboBox1.Enabled = true;
            }

            try
            {
                if (group != null)
                {
                    // The name is loaded first. Save later refuses an empty name.
                    textBox_name.Text = group.Group.Name;
                   
                    // layoutFile takes the group's own FileInfo object, so IsChanged sees no
                    // layout change until a file is picked or cleared.
                    layoutFile = group.Group.Layout;
                    if (layoutFile != null)
                        textbox_layoutPath.Text = layoutFile.FullName.ToString();
                    else
                        textbox_layoutPath.Text = StaticTexts.text_noneUser;

                    // With a bound data source, setting SelectedItem raises SelectedIndexChanged
                    // when the index changes. That runs SetGroupControls for the stored type
                    // before the remaining values are loaded.
                    comboBox1.SelectedItem = group.Group.GroupType;
                    // A user may not change the type of the group they belong to.
                    comboBox1.Enabled = group.Group != Root.BaseQuasarenRoot.CurrentLogin.User.OwnerGroup;
                    // Setting this raises checkBoxNeedConfirmation_CheckedChanged when the value
                    // changes, so the group list's enabled state follows the stored flag.
                    checkBoxNeedConfirmation.Checked = group.Group.NeedsConfirmation;

                    // The stored flag is the negation of the box: VideoViewsDontSave is true when
                    // saving views is not allowed.
                    checkBoxAllowSaveConfig.Checked = !group.Group.VideoViewsDontSave;

                    // Rebuilt for every loaded group, so the ticks always reflect the group now
                    // held.
                    LoadConfirmationGroupsCheckedListbox();

                    // For administrators every check box in the general and alarm boxes is shown
                    // ticked. Save then forces all these rights on, whatever is ticked.
                    if (group.Group.GroupType == GroupType.Admin)
                    {
                        foreach (Control control in groupBox_general.Controls)
                        {
                            if (control is CheckBox)
                            {
                                CheckBox checkBox = (CheckBox)control;
                                checkBox.Checked = true;
                            }
                        }

                        foreach (Control control in groupBox_alarm.Controls)
                        {
                            if (control is CheckBox)
                            {
                                CheckBox checkBox = (CheckBox)control;
                                checkBox.Checked = true;
                            }
                        }

                        // The tree is still loaded for administrators even though it is hidden for
                        // them. User-only fields such as priority, export speed and the records
                        // combo are not loaded here and keep the previous group's values, but they
                        // are hidden and IsChanged ignores them for administrators.
                        LoadDevices1();
                    }
                    else
                    {
                        // The tree is filled before the rights boxes are set, so the check box
                        // handlers and header refresh below work on a loaded tree.
                        LoadDevices1();

                        checkBoxPos.Checked = group.Group.Pos;
                        checkBoxBackup.Checked = group.Group.Backup;
                        checkBoxRemoteConfigure.Checked = group.Group.RemoteConfiguration;

                        // The stored value is an index into the preset list from SetTexts.
                        // Reordering the presets changes the meaning of stored values.
                        if (comboBoxShowRecords.Items.Count >= group.Group.ShowRecordsComboIndex)
                            comboBoxShowRecords.SelectedIndex = group.Group.ShowRecordsComboIndex;

                        cbDevices.Checked = group.Group.DevicesActive;
                        cbStreamGroupConfiguration.Checked = group.Group.StreamGroupConfiguration;

                        checkBox_PasswordChange.Checked = group.Group.CanChangePassword;
                      
                        // Setting export and remote export raises their handlers. Ticking export
                        // ticks playback, and ticking remote export ticks remote play.
                        cbExport.Checked = group.Group.ExportActive;
                        checkBox_exportRemote.Checked = group.Group.ExportRemoteActive;
                        checkBox_VideoOnOff.Checked = group.Group.VideoOnOff;

                        cBRemote.Checked = group.Group.RemoteLogActive;
                        cBRemoteCurrent.Checked = group.Group.RemoteCurrentLogActive;

                        checkBox_layout.Checked = group.Group.LayoutActive;
                        checkBox_logi.Checked = group.Group.LogsActive;
                        checkBox_maps.Checked = group.Group.MapsActive;
                        // Loaded after export, so a stored pair of export true and playback false
                        // shows both unticked: the playback handler clears export again. Remote
                        // play and remote export behave the same way.
                        checkBox_playback.Checked = group.Group.PlaybackActive;
                        checkBox_remoteplay.Checked = group.Group.PlaybackRemoteActive;
                        checkBox_VideoLayout.Checked = group.Group.VideoLayoutEdit;
                        checkBox_PTZ.Checked = group.Group.PtzActive;
                        checkBox_turnOff.Checked = group.Group.TurnOffActive;
                        cbDeviceConnectingAndDisconnecting.Checked = group.Group.DeviceConnectingAndDisconnecting;
                        checkBox_audio.Checked = group.Group.AudioActive;
                        checkBoxMic.Checked = group.Group.MicActive;
                        checkBox_centralBypass.Checked = group.Group.AlarmZoneCanBypass;
                        checkBox_centralOutput.Checked = group.Group.AlarmOutputsCanChange;
                        checkBox_partitionArm.Checked = group.Group.AlarmPartitionCanArm;
                        checkBox_alarmReset.Checked = group.Group.AlarmCanReset;
                        cbPanic.Checked = group.Group.Panic;
                        // NumericUpDown throws ArgumentOutOfRangeException for values outside 0 to
                        // 10, and the catch below then skips every assignment after this one.
                        numPriority.Value = group.Group.Priority;
                        checkBoxRecInfo.Checked = group.Group.RecInfo;
                        checkBoxScreenshot.Checked = group.Group.Screenshot;
                        checkBoxScrView.Checked = group.Group.ScreenshotsViewer;
                        checkBox_video1.Checked = group.Group.Video1;
                        checkBox_video2.Checked = group.Group.Video2;
                        checkBox_video3.Checked = group.Group.Video3;
                        checkBox_video4.Checked = group.Group.Video4;
                        checkBox_video5.Checked = group.Group.Video5;
                        checkBox_video6.Checked = group.Group.Video6;

                        // Setting this raises cbAllowAccessToAllDevices_CheckedChanged when the
                        // value changes, which updates the tree visibility at once.
                        cbAllowAccessToAllDevices.Checked = group.Group.AllowAccessToAllDevices;
                        cbAllowMenageRemoteConnections.Checked = group.Group.RemoteConnectionsManagement;
                        cbAutorizationRequired.Checked = group.Group.AuthorizationRequired;

                        checkBox_PTZConfiguration.Checked = group.Group.PtzConfiguration;

                        // The headers are refreshed after the tree was loaded above, so they show
                        // the loaded state.
                        CheckBoxHeader_Refresh();
                        // The control allows 0.1 to 999 with one decimal. A stored value outside
                        // that range throws, and the empty catch then skips the rest of the load.
                        numericUpDownExportSpeed.Value = (decimal)group.Group.ExportBaudrate;
                    }
                }
            }
            catch
            {
            }

            // Runs even when the load failed, so the confirmation controls always reflect the
            // auto-login state.
            AutoLoginCheck();

            // Layout resumes even after a failed load, because the catch ends before this point.
            ResumeLayout();
            Invalidate();
            
            // Re-evaluated after the load, so the records combo's enabled state matches the loaded
            // playback and export boxes.
            SetEnableOnRecCombo();
        }

        /// <summary>
        /// Login confirmation is offered only when no last user is stored for automatic login.
        /// Otherwise the box is disabled and its text explains why.
        /// </summary>
        private void AutoLoginCheck()
        {
            // The login configuration is loaded again on every call, so the result follows its
            // state at the moment the group is loaded.
            var LoginConfig = ConfigFormLogin.Load();
            // For example, a stored last user name makes this false, which disables both the check
            // box and the group box and switches the text to the explanation.
            bool isAutoLoginDisabled = string.IsNullOrEmpty(LoginConfig.LastUser);

            checkBoxNeedConfirmation.Enabled = isAutoLoginDisabled;
            nGroupBoxConfirmationLogin.Enabled = isAutoLoginDisabled;
            checkBoxNeedConfirmation.Text = (isAutoLoginDisabled == true) ? StaticTexts.text_groupUserConfirmation : StaticTexts.text_confirmationCantWorkWhenAutoLoginON;
        }
        

        /// <summary>
        /// Node
        /// </summary>
        public NodeQuasarenGroup Group
        {
            get
            {
                return group;
            }
            // Every assignment reloads the controls, even when the same node is set again.
            set
            {
                // The timer is stopped while switching groups so that a tick cannot run SetGroup
                // halfway through the swap.
                timer1.Stop();
                // The save prompt for the old group comes before the field is replaced, so
                // IsChanged still compares against the old group.
                if (group != value)
                    Static.AskSaveSelected(this);
                // Replaced only after the save prompt, so the prompt still sees the old group and
                // its controls.
                group = value;
                SetGroup();

                if (group != null)
                {
                    // Applies the stored type's layout; SetGroup may already have done this
                    // through SelectedIndexChanged, and running it again is harmless.
                    SetGroupControls(group.Group.GroupType);
                    
                    // UpdateDevicesVisibility also runs inside SetGroupControls. It is called
                    // again here after the group's "all devices" flag has been loaded.
                    UpdateDevicesVisibility();
                }

                // Restarted even when the group is null; a tick then still runs SetGroup, which
                // with no group only refreshes the auto-login state and the records combo.
                timer1.Start();
            }
        }

        /// <summary>
        /// Load devices into treeview
        /// </summary>
        public void LoadDevices1()
        {
            // The tree updates its device rows first, so the state below is written into the
            // current rows.
            ctrlDeviceTreeConfigure1.UpdateDevices();

            // The tree's layout is suspended while many cells are replaced or set, and resumed
            // after the walk.
            ctrlDeviceTreeConfigure1.SuspendLayout();
            // With no group, the tree is still refreshed but no state is put into it.
            if (group != null)
            {
                // An exception anywhere in the walk stops it and leaves the remaining rows without
                // group state.
                try
                {
                    // A group without a share list gets an empty one, so the lookups below have
                    // something to query.
                    if (group.Group.DevicesSaver == null)
                        group.Group.DevicesSaver = new DevicesSaver();
                    // IP device nodes are set to show their preview streams, so those streams
                    // appear as rows that can be configured.
                    IEnumerable<TreeGridNode> nodes = ctrlDeviceTreeConfigure1.TreeGridView_devices.Nodes.Where(n => n is TreeGridNodeDeviceIP);
                    // Each IP device node among the view's nodes has its preview streams turned on
                    // before the state is written.
                    foreach (var node in nodes)
                    {
                        TreeGridNodeDeviceIP devNode = (TreeGridNodeDeviceIP)node;
                        devNode.ShowPreviewStreams = true;
                    }
                    // The walk starts from the view's Nodes collection; children are reached
                    // through each device node's own Nodes.
                    IEnumerable<TreeGridNode> devNodes = ctrlDeviceTreeConfigure1.TreeGridView_devices.Nodes.Where(n => n is TreeGridNodeDev);
                    foreach (TreeGridNodeDev dNode in devNodes)
                    {
                        // A device row's share box is read from DevicesSaver by device ID alone.
                        dNode.Cells[CHEKBOX_COLUMN].Value = group.Group.DevicesSaver.isCheckedDevice(dNode.Device.QuasarenId);
                        // Column layout of the tree: 2 is mask, 3 is digital zoom, 4 is PTZ, 5 is
                        // playback, and CHEKBOX_COLUMN is share. Rows without a given right get an
                        // empty cell in that column, so it shows no check box.
                        dNode.Cells[2] = new CheckBoxEmptyCell();

                        // Each of these three loops looks for one alarm node type directly under
                        // the device.
                        IEnumerable<TreeGridNode> nodesAlarmCentral = dNode.Nodes.Where(n => n is TreeGridNodeAlarmCentral);

                        foreach (var nodeAlarmCentral in nodesAlarmCentral)
                        {
                            // Any alarm central below a device removes the zoom box from both that
                            // node and the device row.
                            nodeAlarmCentral.Cells[3] = new CheckBoxEmptyCell();
                            dNode.Cells[3] = new CheckBoxEmptyCell();
                        }

                        var nodesAlarmSystemSerial = dNode.Nodes.Where(n => n is TreeGridNodeAlarmSystemSerial);

                        foreach (var nodesAlarmSystemSerial1 in nodesAlarmSystemSerial)
                        {
                            nodesAlarmSystemSerial1.Cells[3] = new CheckBoxEmptyCell();
                            dNode.Cells[3] = new CheckBoxEmptyCell();
                        }

                        var nodesAlarmSystem = dNode.Nodes.Where(n => n is TreeGridNodeAlarmSystem);

                        foreach (var nodeAlarmSystem in nodesAlarmSystem)
                        {
                            nodeAlarmSystem.Cells[3] = new CheckBoxEmptyCell();
                            dNode.Cells[3] = new CheckBoxEmptyCell();
                        }

                        // Child device nodes lose their mask cell, and their partitions, zones and
                        // outputs get their share states below.
                        var nodesAlarm = dNode.Nodes.Where(n => n is TreeGridNodeDev);

                        foreach (TreeGridNodeDev nodeAlarm in nodesAlarm)
                        {
                            nodeAlarm.Cells[2] = new CheckBoxEmptyCell();
                            // Alarm sub-elements are looked up under the top device's ID, the same
                            // key SaveDevices uses when it adds them.
                            nodeAlarm.Cells[CHEKBOX_COLUMN].Value = group.Group.DevicesSaver.isCheckedElement(dNode.Device.QuasarenId, nodeAlarm.Device.QuasarenId);
                            var nodesPartitions = nodeAlarm.Nodes.Where(n => n is TreeGridNodeAlarmPartitions);

                            foreach (TreeGridNodeAlarmPartitions nodePartition in nodesPartitions)
                            {
                                // The direct cast requires a DevicePartitionCollection; any other
                                // type throws and ends the load. The zone and output loops below
                                // cast the same way.
                                DevicePartitionCollection nodePart = (DevicePartitionCollection)nodePartition.PartitionCollection;
                                nodePartition.Cells[CHEKBOX_COLUMN].Value = group.Group.DevicesSaver.isCheckedElement(dNode.Device.QuasarenId, nodePart.QuasarenId);
                                nodePartition.Cells[2] = new CheckBoxEmptyCell();
                                nodePartition.Cells[3] = new CheckBoxEmptyCell();
                            }

                            var zonesPartitions = nodeAlarm.Nodes.Where(n => n is TreeGridNodeAlarmZones);

                            foreach (TreeGridNodeAlarmZones zonePartition in zonesPartitions)
                            {
                                DeviceZoneCollection zonePart = (DeviceZoneCollection)zonePartition.DeviceZoneCollection;
                                zonePartition.Cells[CHEKBOX_COLUMN].Value = group.Group.DevicesSaver.isCheckedElement(dNode.Device.QuasarenId, zonePart.QuasarenId);
                                zonePartition.Cells[2] = new CheckBoxEmptyCell();
                                zonePartition.Cells[3] = new CheckBoxEmptyCell();
                            }

                            var outputsPartitions = nodeAlarm.Nodes.Where(n => n is TreeGridNodeAlarmOutputs);

                            foreach (TreeGridNodeAlarmOutputs outputPartition in outputsPartitions)
                            {
                                DeviceOutputCollection outputPart = (DeviceOutputCollection)outputPartition.DeviceOutputCollection;
                                outputPartition.Cells[CHEKBOX_COLUMN].Value = group.Group.DevicesSaver.isCheckedElement(dNode.Device.QuasarenId, outputPart.QuasarenId);
                                outputPartition.Cells[2] = new CheckBoxEmptyCell();
                                outputPartition.Cells[3] = new CheckBoxEmptyCell();
                            }
                        }

                        // Each camera row gets mask, zoom, PTZ, playback and share values from the
                        // group's stored lists.
                        var nodesCamera = dNode.Nodes.Where(n => n is TreeGridNodeCamera);
                        foreach (TreeGridNodeCamera nodeCamera in nodesCamera)
                        {
                            // A camera without a stored mask shows masking as off.
                            if (group.Group.MaskSaver.GetMaskById(nodeCamera.Camera.QuasarenId) != null)
                                nodeCamera.Cells[2].Value = group.Group.MaskSaver.GetMaskById(nodeCamera.Camera.QuasarenId).IsEnabled;
                            else
                                nodeCamera.Cells[2].Value = false;

                            // A missing zoom list is replaced with an empty one, so every camera
                            // then shows zoom as allowed.
                            if (group.Group.DigitalZoomCamList == null)
                                group.Group.DigitalZoomCamList = new List<long>();
                            // A camera absent from DigitalZoomCamList has digital zoom allowed, so
                            // an empty list means zoom on every camera.
                            if (!group.Group.DigitalZoomCamList.Contains(nodeCamera.Camera.QuasarenId))
                                nodeCamera.Cells[3].Value = true;
                            else
                                nodeCamera.Cells[3].Value = false;

                            // PTZ and playback come from AccessPermision with the camera's ID and
                            // the matching AccessPermissionType.
                            nodeCamera.Cells[4].Value = group.Group.AccessPermision(nodeCamera.Camera.QuasarenId, AccessPermissionType.PTZ); //PTZ
                            nodeCamera.Cells[5].Value = group.Group.AccessPermision(nodeCamera.Camera.QuasarenId, AccessPermissionType.CONFIG_PLAYBACK); //Playback
                            // The share state is read from DevicesSaver by device ID and camera
                            // ID. The share cell is enabled only if the row itself is enabled.
                            nodeCamera.Cells[CHEKBOX_COLUMN].Value = group.Group.DevicesSaver.isCheckedElement(dNode.Device.QuasarenId, nodeCamera.Camera.QuasarenId); //Share
                            // Only a real check box cell has an Enabled flag; an empty cell in the
                            // share column is left alone.
                            if (nodeCamera.Cells[CHEKBOX_COLUMN] is TreeGridViewCheckBoxCell)
                            {
                                ((TreeGridViewCheckBoxCell)nodeCamera.Cells[CHEKBOX_COLUMN]).Enabled = nodeCamera.Enabled;
                            }
                            //only view
                            if (nodeCamera.Camera.IsDivisionStream)
                            {
                                // A division stream row is made read-only and disabled, with its
                                // zoom, PTZ and playback cells disabled. These casts require those
                                // cells to be TreeGridViewCheckBoxCell.
                                nodeCamera.ReadOnly = true;
                                nodeCamera.Enabled = false;
                                ((TreeGridViewCheckBoxCell)nodeCamera.Cells[3]).Enabled = false;
                                ((TreeGridViewCheckBoxCell)nodeCamera.Cells[4]).Enabled = false;
                                ((TreeGridViewCheckBoxCell)nodeCamera.Cells[5]).Enabled = false;
                            }
                        }

                        var nodesIO = dNode.Nodes.Where(n => n is TreeGridNodeIOList);
                        foreach (TreeGridNodeIOList nodeIO in nodesIO)
                        {
                            // IO lists are never stored in the share list, so their share box
                            // always starts unticked.
                            nodeIO.Cells[CHEKBOX_COLUMN].Value = false; //Share
                            // The IO row's mask and zoom columns get empty cells, so only its
                            // share box is shown.
                            nodeIO.Cells[2] = new CheckBoxEmptyCell();
                            nodeIO.Cells[3] = new CheckBoxEmptyCell(); //DZoom
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }
            // Layout resumes whether or not the walk succeeded.
            ctrlDeviceTreeConfigure1.ResumeLayout();
            // Loading the tree counts as no user change. This keeps IsChanged from reporting a
            // change just because the tree was filled.
            ctrlDeviceTreeConfigure1.Modified = false;
        }

        /// <summary>
        ///visible change
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            // The tree is reloaded every time the panel is shown or hidden, so it follows device
            // changes made elsewhere.
            base.OnVisibleChanged(e);

            // LoadDevices1 resets cell values to the stored ones and clears Modified. So unsaved
            // tree edits are replaced, and stop counting in IsChanged, once the panel is hidden or
            // shown again.
            LoadDevices1();
        }

        #endregion Public properties

        #region Private events

        /// <summary>
        /// Type choose 
        /// </summary>
        public void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Errors here are shown to the user in a message box.
            try
            {
                // The selected index is cast straight to GroupType, so the combo items must keep
                // the enum's order with values 0, 1, 2… For example, index 1 becomes USERS only if
                // USERS has the value 1.
                GroupType type = (GroupType)comboBox1.SelectedIndex;
                // SetGroupControls returns at once while group is null, so selection changes
                // before a group is set only update the tree visibility.
                SetGroupControls(type);
                UpdateDevicesVisibility();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Save devices
        /// </summary>
        public void SaveDevices()
        {            
            // An exception is logged with a "Save group: " prefix and stops the walk. Save still
            // goes on with the fields after SaveDevices.
            try
            {
                // A missing share list is replaced with an empty one, as in LoadDevices1.
                if (group.Group.DevicesSaver == null)
                    group.Group.DevicesSaver = new DevicesSaver();
               
                // Every stored mask is first switched off and then switched on again only for
                // cameras ticked in the tree. A camera that is no longer in the tree keeps its
                // mask but disabled.
                if (group != null && group.Group != null && group.Group.MaskSaver!=null) 
                    foreach (Mask mask in group.Group.MaskSaver.Lmask) mask.IsEnabled = false;
                 
                // The share list is rebuilt from scratch on each save, so it ends up holding only
                // what is ticked in the tree right now.
                group.Group.DevicesSaver.Devices.Clear();
                //save state in devices (data save)
                IEnumerable<TreeGridNode> nodes = ctrlDeviceTreeConfigure1.TreeGridView_devices.Nodes.Where(n => n is TreeGridNodeDev);
                // The zoom list is cleared before the tree walk, so after saving it holds only
                // cameras present in the tree with zoom unticked.
                group.Group.DigitalZoomCamList.Clear();
                // The walk starts from the view's Nodes collection; every stored share entry is
                // keyed by one of these device IDs.
                foreach (TreeGridNodeDev node in nodes)
                {
                    //Get device selction         
                    bool isEnabled = CheckBoxToBool(node.Cells[CHEKBOX_COLUMN].Value);
                    // Only ticked devices are added; unticked ones stay out of the list cleared
                    // above.
                    if (isEnabled) group.Group.DevicesSaver.AddDevice(node.Device.QuasarenId);

                    // Child devices and their partitions, zones and outputs are stored as elements
                    // under the top device's ID. For example, a zone collection with ID 42 under
                    // device 7 is stored as element (7, 42), not under its alarm unit's ID.
                    var nodesAlarm = node.Nodes.Where(n => n is TreeGridNodeDev);

                    foreach (TreeGridNodeDev nodeAlarm in nodesAlarm)
                    {
                        isEnabled = CheckBoxToBool(nodeAlarm.Cells[CHEKBOX_COLUMN].Value);
                        if (isEnabled) group.Group.DevicesSaver.AddElement(node.Device.QuasarenId, nodeAlarm.Device.QuasarenId);

                        var nodesAlarmPartitions = nodeAlarm.Nodes.Where(n => n is TreeGridNodeAlarmPartitions);

                        foreach (TreeGridNodeAlarmPartitions nodeAlarmPartition in nodesAlarmPartitions)
                        {
                            isEnabled = CheckBoxToBool(nodeAlarmPartition.Cells[CHEKBOX_COLUMN].Value);

                            // Same direct cast as in LoadDevices1; the zone and output loops below
                            // cast the same way.
                            DevicePartitionCollection nodePart = (DevicePartitionCollection)nodeAlarmPartition.PartitionCollection;

                            if (isEnabled) group.Group.DevicesSaver.AddElement(node.Device.QuasarenId, nodePart.QuasarenId);
                        }

                        var nodesZone = nodeAlarm.Nodes.Where(n => n is TreeGridNodeAlarmZones);

                        foreach (TreeGridNodeAlarmZones nodeZone in nodesZone)
                        {
                            isEnabled = CheckBoxToBool(nodeZone.Cells[CHEKBOX_COLUMN].Value);

                            DeviceZoneCollection nodeZoneCollection = (DeviceZoneCollection)nodeZone.DeviceZoneCollection;

                            if (isEnabled) group.Group.DevicesSaver.AddElement(node.Device.QuasarenId, nodeZoneCollection.QuasarenId);
                        }

                        var nodesOutput = nodeAlarm.Nodes.Where(n => n is TreeGridNodeAlarmOutputs);

                        foreach (TreeGridNodeAlarmOutputs nodeOutput in nodesOutput)
                        {
                            isEnabled = CheckBoxToBool(nodeOutput.Cells[CHEKBOX_COLUMN].Value);

                            DeviceOutputCollection nodeOutputCollection = (DeviceOutputCollection)nodeOutput.DeviceOutputCollection;

                            if (isEnabled) group.Group.DevicesSaver.AddElement(node.Device.QuasarenId, nodeOutputCollection.QuasarenId);
                        }
                    }
                    
                    // Each camera's playback, PTZ, zoom, mask and share state is written from its
                    // row.
                    var nodesCamera = node.Nodes.Where(n => n is TreeGridNodeCamera);
                    foreach (TreeGridNodeCamera nodeCamera in nodesCamera)
                    {
                        // Cached once for the playback and PTZ updates just below.
                        long cameraId = nodeCamera.Camera.QuasarenId;
                        // Playback and PTZ rights are added or removed per camera shown. Cameras
                        // not in the tree keep whatever rights they had.
                        if (CheckBoxToBool(nodeCamera.Cells[5].Value)) group.Group.Playback.Add(cameraId);
                        else group.Group.Playback.Remove(cameraId);
                        if (CheckBoxToBool(nodeCamera.Cells[4].Value)) group.Group.PTZ.Add(cameraId);
                        else group.Group.PTZ.Remove(cameraId);
                        // DigitalZoomCamList holds the cameras whose zoom box is unchecked, so an
                        // unticked box adds the camera and a ticked one removes it. LoadDevices1
                        // reads it the same way: a camera not in the list shows zoom as checked.
                        if (!CheckBoxToBool(nodeCamera.Cells[3].Value))
                        {
                            if (group.Group.DigitalZoomCamList == null)
                                group.Group.DigitalZoomCamList = new List<long>();
                            // The Contains check keeps each camera at most once in the list.
                            if (!group.Group.DigitalZoomCamList.Contains(nodeCamera.Camera.QuasarenId))
                                group.Group.DigitalZoomCamList.Add(nodeCamera.Camera.QuasarenId);
                        }
                        else
                        {
                            if (group.Group.DigitalZoomCamList == null)
                                group.Group.DigitalZoomCamList = new List<long>();
                            if (group.Group.DigitalZoomCamList.Contains(nodeCamera.Camera.QuasarenId))
                                group.Group.DigitalZoomCamList.Remove(nodeCamera.Camera.QuasarenId);
                        }

                        //save masks
                        if (CheckBoxToBool(nodeCamera.Cells[2].Value))//Mask enable
                        {
                            // Both branches make sure a Mask exists for every camera shown,
                            // enabled or not. CleanEmptyMasks below then decides which of them are
                            // removed.
                            if (group.Group.MaskSaver == null)
                                group.Group.MaskSaver = new MaskList();
                            if (group.Group.MaskSaver.IsMaskExist(nodeCamera.Camera.QuasarenId))
                                group.Group.MaskSaver.GetMaskById(nodeCamera.Camera.QuasarenId).IsEnabled = true;
                            else
                            {
                                // A new mask is added and then fetched again by ID to set its
                                // flag.
                                group.Group.MaskSaver.Lmask.Add(new Mask(nodeCamera.Camera.QuasarenId));
                                group.Group.MaskSaver.GetMaskById(nodeCamera.Camera.QuasarenId).IsEnabled = true;
                            }
                        }
                        else
                        {
                            if (group.Group.MaskSaver == null)
                                group.Group.MaskSaver = new MaskList();
                            if (group.Group.MaskSaver.IsMaskExist(nodeCamera.Camera.QuasarenId))
                                group.Group.MaskSaver.GetMaskById(nodeCamera.Camera.QuasarenId).IsEnabled = false;
                            else
                            {
                                // A camera with its mask box unticked also gets a disabled mask
                                // entry when none existed.
                                group.Group.MaskSaver.Lmask.Add(new Mask(nodeCamera.Camera.QuasarenId));
                                group.Group.MaskSaver.GetMaskById(nodeCamera.Camera.QuasarenId).IsEnabled = false;
                            }
                        }

                        // Runs once per camera, so masks judged empty by MaskList are dropped as
                        // the walk goes.
                        group.Group.MaskSaver.CleanEmptyMasks();

                        //Get camera selection  
                        isEnabled = CheckBoxToBool(nodeCamera.Cells[CHEKBOX_COLUMN].Value);
                        // A camera's share box adds it as an element under its device.
                        if (isEnabled)
                        {
                            group.Group.DevicesSaver.AddElement(node.Device.QuasarenId, nodeCamera.Camera.QuasarenId);
                            // Sharing a camera that has a division stream also shares that stream
                            // under the same device. The stream's own row is read only and cannot
                            // be ticked apart from its parent.
                            if (nodeCamera.Camera.HasDivisionStream)
                                group.Group.DevicesSaver.AddElement(node.Device.QuasarenId, (nodeCamera.Camera.StreamDivision as ICamera).QuasarenId);
                        }
                    }
                }

                // Cleared only when the whole walk finished; after an exception Modified keeps its
                // value.
                ctrlDeviceTreeConfigure1.Modified = false;
            }
            catch (Exception exception)
            {
                Root.LogSystemObject.AddLogException("Save group: "+exception.Message.ToString());
            }
        }

        /// <summary>
        /// Tree cells hold either a bool or a CheckState. Indeterminate counts as granted, so a
        /// partly ticked parent row is saved as enabled. Any other value, including null, reads as
        /// false.
        /// </summary>
        private bool CheckBoxToBool(object value)
        {
            // For example, CheckState.Indeterminate gives true, false gives false, and a string or
            // an empty cell gives false.
            if (value is CheckState)
            {
                switch ((CheckState)value)
                {
                    case CheckState.Indeterminate:
                        return true;
                    case CheckState.Checked:
                        return true;
                    case CheckState.Unchecked:
                        return false;
                    default:
                        return false;
                }
            }
            else if (value is bool)
                return (bool)value;
            else
                return false;
        }

        /// <summary>
        /// Uses the same mapping as CheckBoxToBool but keeps three states, so Select_Preview_stream
        /// can leave Indeterminate parents out. A bool maps to Checked or Unchecked, and anything
        /// else, null included, maps to Unchecked.
        /// </summary>
        private CheckState ToCheckState(object value)
        {
            if (value is CheckState)
                return (CheckState)value;
            if (value is bool)
                return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            return CheckState.Unchecked;
        }

        #endregion Private events

        #region IClose Members
        
        /// <summary>
        /// Checks if there has been any changes
        /// </summary>
        public bool IsChanged()
        {
            // Users are compared field by field against the stored group. Administrators are
            // compared only on name, type, layout and confirmation settings, because Save forces
            // all their other rights on.
            if (group != null && (group.Group.GroupType != GroupType.Admin))
            {//Checks every value
                // Any single difference returns true. Remote play counts only while its box is
                // visible. The save-views box is compared with == because the stored flag is its
                // negation: box ticked with VideoViewsDontSave false gives true == false, so no
                // change. Export speed is rounded to one decimal on both sides, so a stored 12.34
                // against a shown 12.3 counts as equal.
                if ((textBox_name.Text != group.Group.Name) ||
                    (comboBox1.SelectedIndex != (int)group.Group.GroupType) ||
                    (layoutFile != group.Group.Layout) ||
                    ctrlDeviceTreeConfigure1.Modified ||
                   
                    (cbDevices.Checked != group.Group.DevicesActive) ||
                    (cbStreamGroupConfiguration.Checked != group.Group.StreamGroupConfiguration) ||
                    (cbExport.Checked != group.Group.ExportActive) ||
                    (checkBox_VideoOnOff.Checked != group.Group.VideoOnOff) ||
                    (cBRemote.Checked != group.Group.RemoteLogActive) ||
                    (cBRemoteCurrent.Checked != group.Group.RemoteCurrentLogActive) ||
                    (checkBox_exportRemote.Checked != group.Group.ExportRemoteActive) ||
                    (checkBox_layout.Checked != group.Group.LayoutActive) ||
                    (checkBox_logi.Checked != group.Group.LogsActive) ||
                    (checkBox_maps.Checked != group.Group.MapsActive) ||
                    (checkBox_playback.Checked != group.Group.PlaybackActive) ||
                    ((checkBox_remoteplay.Visible) && (checkBox_remoteplay.Checked != group.Group.PlaybackRemoteActive)) ||
                    ((checkBox_PTZ.Checked != group.Group.PtzActive) ||
                    (checkBox_turnOff.Checked != group.Group.TurnOffActive) ||
                    (cbDeviceConnectingAndDisconnecting.Checked != group.Group.DeviceConnectingAndDisconnecting) ||
                    (checkBox_audio.Checked != group.Group.AudioActive) ||
                    (checkBoxMic.Checked != group.Group.MicActive) ||
                    (checkBox_centralBypass.Checked != group.Group.AlarmZoneCanBypass) ||
                    (checkBox_centralOutput.Checked != group.Group.AlarmOutputsCanChange) ||
                    (checkBox_partitionArm.Checked != group.Group.AlarmPartitionCanArm) ||
                    (checkBox_alarmReset.Checked != group.Group.AlarmCanReset) ||
                    (checkBox_VideoLayout.Checked != group.Group.VideoLayoutEdit) ||
                    (cbPanic.Checked != group.Group.Panic) ||
                    (checkBoxPos.Checked != group.Group.Pos) ||
                    (checkBoxRecInfo.Checked != group.Group.RecInfo) ||
                    (comboBoxShowRecords.SelectedIndex != group.Group.ShowRecordsComboIndex) ||
                    (checkBoxBackup.Checked != group.Group.Backup) ||
                    (checkBoxRemoteConfigure.Checked != group.Group.RemoteConfiguration) ||
                    (checkBoxScreenshot.Checked != group.Group.Screenshot) ||
                    (checkBoxScrView.Checked != group.Group.ScreenshotsViewer) ||
                    (checkBox_video1.Checked != group.Group.Video1) ||
                    (checkBox_video2.Checked != group.Group.Video2) ||
                    (checkBox_video3.Checked != group.Group.Video3) ||
                    (checkBox_video4.Checked != group.Group.Video4) ||
                    (checkBox_video5.Checked != group.Group.Video5) ||
                    (checkBox_video6.Checked != group.Group.Video6) ||
                    (checkBoxNeedConfirmation.Checked != group.Group.NeedsConfirmation) ||
                    (checkBoxAllowSaveConfig.Checked == group.Group.VideoViewsDontSave) ||
                    ConfirmationGroupsAreDifferent ||
                    ((int)numPriority.Value != group.Group.Priority) ||
                    (Math.Round(numericUpDownExportSpeed.Value, 1) != Math.Round((decimal)group.Group.ExportBaudrate, 1)) ||
                    (cbAllowAccessToAllDevices.Checked != group.Group.AllowAccessToAllDevices) ||
                    (cbAllowMenageRemoteConnections.Checked != group.Group.RemoteConnectionsManagement) ||
                    (cbAutorizationRequired.Checked != group.Group.AuthorizationRequired) ||
                    (checkBox_PTZConfiguration.Checked != group.Group.PtzConfiguration)) ||
                    (checkBox_PasswordChange.Checked != group.Group.CanChangePassword))
                {
                    // A user group with any difference reports a change at once, without checking
                    // the rest.
                    return true;
                }
            }
            //for administrators just compare type, confirmation, name and layout
            else if (group != null && (group.Group.GroupType == GroupType.Admin) && 
                (((comboBox1.SelectedIndex == (int)GroupType.User)|| 
                   (textBox_name.Text != group.Group.Name)||
                   (layoutFile != group.Group.Layout)||
                   (checkBoxNeedConfirmation.Checked != group.Group.NeedsConfirmation)) || ConfirmationGroupsAreDifferent))
            {
                // For example, unticking a rights box on an administrator group leaves IsChanged
                // false, while selecting the User type or renaming returns true.
                return true;
            }

            // Also reached when group is null, so a panel with no group never reports changes.
            return false;
        }
        /// <summary>
        /// Save form
        /// </summary>
        /// <returns>Returns if is correctly saved</returns>
        public bool Save()
        {
            // An empty name is refused before anything is written. Only the exact empty string is
            // refused; spaces are kept.
            if (textBox_name.Text == "")
            {
                // The message is shown and nothing in the group is touched.
                NMessageBox.ShowF(StaticTexts.text_groupNameCanNotBeEmpty);
                return false;
            }

            // Save writes straight into the group object held by the node; there is no copy kept
            // to roll back to.
            group.Group.Name = textBox_name.Text;
            // The tree node caption follows the new name at once.
            group.Text = group.Group.Name;
            // The type is taken from the index, not the item, so the same rule applies: combo
            // position must equal the enum value.
            group.Group.GroupType = (GroupType)comboBox1.SelectedIndex;
            // After Clear this is null, and the group then stores no layout.
            group.Group.Layout = layoutFile;
            group.Group.NeedsConfirmation = checkBoxNeedConfirmation.Checked;
            group.Group.ConfirmationGroups = CurrentConfirmationGroups;
            group.Group.VideoViewsDontSave = !checkBoxAllowSaveConfig.Checked;

            // Administrators get every right set to true whatever the boxes show. Priority, export
            // speed, devices and the other user-only fields are left unchanged.
            if (group.Group.GroupType == GroupType.Admin)
            {
                // The forced rights are listed one by one. StreamGroupConfiguration, the remote
                // log flags, priority and the other fields set only in the user branch keep their
                // stored values.
                group.Group.DevicesActive = true;
                group.Group.ExportActive = true;
                group.Group.LayoutActive = true;
                group.Group.VideoLayoutEdit = true;
                group.Group.LogsActive = true;
                group.Group.MapsActive = true;
                group.Group.PlaybackActive = true;
                group.Group.PtzActive = true;
                group.Group.TurnOffActive = true;
                group.Group.DeviceConnectingAndDisconnecting = true;
                group.Group.AudioActive = true;
                group.Group.MicActive = true;
                group.Group.AlarmPartitionCanArm = true;
                group.Group.AlarmOutputsCanChange = true;
                group.Group.AlarmZoneCanBypass = true;
                group.Group.PlaybackRemoteActive = true;
                group.Group.ExportRemoteActive = true;
                group.Group.VideoOnOff = true;
                group.Group.AlarmCanReset = true;
                group.Group.Panic = true;
                group.Group.Pos = true;
                group.Group.RecInfo = true;
                group.Group.Screenshot = true;
                group.Group.ScreenshotsViewer = true;
                group.Group.Video1 = true;
                group.Group.Video2 = true;
                group.Group.Video3 = true;
                group.Group.Video4 = true;
                group.Group.Video5 = true;
                group.Group.Video6 = true;
            }
            else
            {
                // Every box value is copied as shown, including hidden ones such as remote play,
                // which keep whatever SetGroup loaded or a handler set.
                group.Group.DevicesActive = cbDevices.Checked;
                group.Group.StreamGroupConfiguration = cbStreamGroupConfiguration.Checked;
                group.Group.ExportActive = cbExport.Checked;
                group.Group.LayoutActive = checkBox_layout.Checked;
                group.Group.VideoLayoutEdit = checkBox_VideoLayout.Checked;
                group.Group.LogsActive = checkBox_logi.Checked;
                group.Group.MapsActive = checkBox_maps.Checked;
                group.Group.PlaybackActive = checkBox_playback.Checked;
                group.Group.PlaybackRemoteActive = checkBox_remoteplay.Checked;
                group.Group.PtzActive = checkBox_PTZ.Checked;
                group.Group.DeviceConnectingAndDisconnecting = cbDeviceConnectingAndDisconnecting.Checked;
                group.Group.TurnOffActive = checkBox_turnOff.Checked;
                group.Group.AudioActive = checkBox_audio.Checked;
                group.Group.MicActive = checkBoxMic.Checked;
                group.Group.AlarmZoneCanBypass = checkBox_centralBypass.Checked;
                group.Group.AlarmOutputsCanChange = checkBox_centralOutput.Checked;
                group.Group.AlarmPartitionCanArm = checkBox_partitionArm.Checked;
                group.Group.VideoOnOff = checkBox_VideoOnOff.Checked;
                group.Group.RemoteLogActive = cBRemote.Checked;
                group.Group.RemoteCurrentLogActive = cBRemoteCurrent.Checked;
                group.Group.ExportRemoteActive = checkBox_exportRemote.Checked;
                group.Group.AlarmCanReset = checkBox_alarmReset.Checked;
                group.Group.Panic = cbPanic.Checked;
                // The NumericUpDown decimal is cast to int for storage.
                group.Group.Priority = (int)numPriority.Value;
                group.Group.Pos = checkBoxPos.Checked;
                group.Group.RecInfo = checkBoxRecInfo.Checked;
                group.Group.Screenshot = checkBoxScreenshot.Checked;
                group.Group.ScreenshotsViewer = checkBoxScrView.Checked;
                group.Group.Video1 = checkBox_video1.Checked;
                group.Group.Video2 = checkBox_video2.Checked;
                group.Group.Video3 = checkBox_video3.Checked;
                group.Group.Video4 = checkBox_video4.Checked;
                group.Group.Video5 = checkBox_video5.Checked;
                group.Group.Video6 = checkBox_video6.Checked;
                // Stores the position in the preset list, for example 4 for the one-hour preset
                // added fifth in SetTexts.
                group.Group.ShowRecordsComboIndex = comboBoxShowRecords.SelectedIndex;

                group.Group.Backup = checkBoxBackup.Checked;

                // Stored rounded to one decimal to match the comparison in IsChanged.
                group.Group.ExportBaudrate = Math.Round((double)numericUpDownExportSpeed.Value, 1);

                // The all-devices flag is stored separately from the share list that SaveDevices
                // builds next.
                group.Group.AllowAccessToAllDevices = cbAllowAccessToAllDevices.Checked;

                // Runs after AllowAccessToAllDevices is set. The tree's share, mask, zoom, PTZ and
                // playback states are written even when "all devices" is ticked and the tree is
                // hidden.
                SaveDevices();

                // The remaining fields are written after the device walk, so they are saved even
                // if SaveDevices logged an exception.
                group.Group.RemoteConfiguration = checkBoxRemoteConfigure.Checked;

                group.Group.RemoteConnectionsManagement = cbAllowMenageRemoteConnections.Checked;
                group.Group.AuthorizationRequired = cbAutorizationRequired.Checked;

                group.Group.PtzConfiguration = checkBox_PTZConfiguration.Checked;

                group.Group.CanChangePassword = checkBox_PasswordChange.Checked;
            }

            // One application log entry is written for every save that passes the name check, for
            // administrators and users alike.
            Root.LogSystemObject.AddLogApplication(StaticTexts.text_UsersConfigChanged, Priority.INFO, LogType.USER_CONFIGURATION_CHANGED, Root.BaseQuasarenRoot.CurrentLogin, null);

            // Also returned after SaveDevices caught and logged an exception.
            return true;
        }

        /// <summary>
        /// Reset form
        /// </summary>
        /// <returns>Returns if is correctly reseted</returns>
        public bool Reset()
        {
            // Setting the same group again skips the save prompt, because the group has not
            // changed, and reloads every control from the stored group. That throws away edits.
            try
            {
                // With no group the method still reports success without changing anything.
                if (group != null)
                    this.Group = group;

                return true;
            }
            catch
            {
                // Returned only when the Group setter throws.
                return false;
            }
        }
        #endregion

        #region INodePanel Members

        /// <summary>
        /// Always returns null and ignores any assignment.
        /// </summary>
        public TreeNode Node
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        #endregion

        #region IControlInformation Members

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string GetInfoChange()
        {
            return "";
        }

        #endregion

        #region Layout click events

        private void ctrlNPicture_layout_Click(object sender, EventArgs e)
        {
            // The file name is cleared so the dialog does not start with the previous choice.
            openFileDialog1.Filter = "Layout (*.lay)|*.lay";
            openFileDialog1.FileName = "";
            // ShowDialog here returns a bool, so only a confirmed choice replaces layoutFile;
            // cancelling keeps the previous layout.
            if (openFileDialog1.ShowDialog())
            {
                // A FileInfo is created for the chosen path; the file is not opened or checked
                // here.
                layoutFile = new FileInfo(openFileDialog1.FileName);
                if (layoutFile != null)
                    textbox_layoutPath.Text = layoutFile.FullName.ToString();
                else
                    textbox_layoutPath.Text = StaticTexts.text_noneUser;
            }
        }

        private void ctrlNPicture_clear_Click(object sender, EventArgs e)
        {
            // Clearing sets the layout to null. IsChanged then sees a change only if the group had
            // a layout.
            layoutFile = null;
            if (layoutFile != null)
                textbox_layoutPath.Text = layoutFile.Name.ToString();
            else
                textbox_layoutPath.Text = StaticTexts.text_noneUser;
        }

        #endregion

        /// <summary>
        /// Exposes the last handled modification time. Writing it from outside changes whether the
        /// next timer tick rebuilds.
        /// </summary>
        public DateTime TimeGroupDevicesModifications
        {
            get
            {
                return timeGroupDevicesModifications;
            }
            set
            {
                timeGroupDevicesModifications = value;
            }
        }

        /// <summary>
        /// True only when the device list changed after the last rebuild and the change is at least
        /// 1 s old. Waiting lets a burst of changes settle into one rebuild. For example, a change
        /// at t=0.2 s is not rebuilt on the tick at t=0.9 s, only on the tick at t=1.3 s.
        /// </summary>
        protected bool IsRebuildNeeded
        {
            get
            {
                if (Root.BaseQuasarenRoot != null)
                    if (timeGroupDevicesModifications != Root.BaseQuasarenRoot.Devices.TimeLastModification)
                    {
                        //lets check if 1 sec period have come for last modification
                        if (Root.BaseQuasarenRoot.Devices.TimeLastModification.AddMilliseconds(1000) < DateTime.Now)
                        {
                            return true;
                        }
                    }
                return false;
            }
        }

        /// <summary>
        /// Exceptions from the check or the reload are caught and dropped. Because the time is
        /// stored first, a failed reload is not retried until the device list changes again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (IsRebuildNeeded)
                {
                    // The modification time is stored before the rebuild so the next tick does not
                    // rebuild the same change again.
                    timeGroupDevicesModifications = Root.BaseQuasarenRoot.Devices.TimeLastModification;

                    // The tree is refreshed before SetGroup reloads its rows through LoadDevices1.
                    ctrlDeviceTreeConfigure1.Refresh();

                    // Reloading the group also reloads the tree and the controls. On-screen edits
                    // not yet saved are replaced by the stored values.
                    this.SetGroup();
                }
            }
            catch (Exception exception)
            {
            }             
        }

        /// <summary>
        /// Remote export needs remote playback, so ticking it also ticks remote playback.
        /// </summary>
        private void checkBox_exportRemote_CheckedChanged(object sender, EventArgs e)
        {
            // This cannot loop with the remote play handler: ticking remote export ticks remote
            // play, and that handler reacts only to unticking.
            if (checkBox_exportRemote.Checked == true)
                checkBox_remoteplay.Checked = true;
        }

        /// <summary>
        /// Export needs playback, so ticking export also ticks playback.
        /// </summary>
        private void checkBox_export_CheckedChanged(object sender, EventArgs e)
        {
            // This cannot loop with the playback handler, which reacts only to unticking.
            if (cbExport.Checked == true)
              checkBox_playback.Checked = true;
            SetEnableOnRecCombo();
        }

        /// <summary>
        /// Unticking playback also unticks export. Together with the handler above, export is never
        /// left on without playback.
        /// </summary>
        private void checkBox_playback_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking export here raises export's own handler, which does nothing for an
            // unticked box but runs SetEnableOnRecCombo again.
            if (checkBox_playback.Checked == false) 
                cbExport.Checked = false;
            SetEnableOnRecCombo();
        }

        /// <summary>
        /// Unticking remote playback also unticks remote export.
        /// </summary>
        private void checkBox_remoteplay_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking remote export raises its handler, which reacts only to ticking, so nothing
            // further changes.
            if (checkBox_remoteplay.Checked == false)
                checkBox_exportRemote.Checked = false;
        }

        /// <summary>
        /// The records preview period can be picked only while playback or export is allowed.
        /// </summary>
        private void SetEnableOnRecCombo()
        {
            // For example, playback unticked with export ticked still enables the combo, and both
            // unticked disables it.
            if (checkBox_playback.Checked || cbExport.Checked)
                comboBoxShowRecords.Enabled = true;
            else
                comboBoxShowRecords.Enabled = false;
        }

        /// <summary>
        /// The filter form is disposed when the using block ends.
        /// </summary>
        private void ctrlNPictureLogFilter_Click(object sender, EventArgs e)
        {
            // The filter form edits the current group itself, not a copy held by this panel.
            using (LogSystem.LogSystem_GUI.Forms.FormFilter2 formFilter = new Quasaren.LogSystem.LogSystem_GUI.Forms.FormFilter2())
            {
                formFilter.ShowForUser(group.Group);
            }
        }
        
        /// <summary>
        /// Copies the share, zoom, PTZ and playback states of each parent camera onto its division
        /// stream row. The first pass collects the states, keyed by the stream's ID. The second
        /// pass applies them, because a stream row may come before or after its parent.
        /// </summary>
        private void Select_Preview_stream()
        {
            try
            {
                // Each pair of lists holds division stream IDs to tick and to untick for one
                // column: column 1, zoom (3), PTZ (4) and playback (5).
                List<int> nodesCheckList = new List<int>();
                List<int> nodesCheckListClear = new List<int>();
                List<int> nodesPlayCheckList = new List<int>();
                List<int> nodesPlayCheckListClear = new List<int>();
                List<int> nodesPTZCheckList = new List<int>();
                List<int> nodesPTZCheckListClear = new List<int>();

                List<int> nodesZoomCheckList = new List<int>();
                List<int> nodesZoomCheckListClear = new List<int>();

                // The lists are declared outside this loop and only grow, so a stream row is
                // matched against parents from its own device and from every device walked before
                // it.
                IEnumerable<TreeGridNode> nodes = ctrlDeviceTreeConfigure1.TreeGridView_devices.Nodes.Where(n => n is TreeGridNodeDev);
                foreach (TreeGridNodeDev node in nodes)
                {
                    // This is a lazy query, so the second loop below walks the device's camera
                    // nodes again.
                    var nodesCamera = node.Nodes.Where(n => n is TreeGridNodeCamera);
                    foreach (TreeGridNodeCamera nodeCamera in nodesCamera)
                    {
                        // Only a camera that has a division stream and is not one itself supplies
                        // states.
                        if (!(nodeCamera.Camera.IsDivisionStream) && (nodeCamera.Camera.HasDivisionStream))
                        {
                            // Empty cells are set to false first so that the CheckState reads
                            // below have a value to read.
                            if (nodeCamera.Cells[1].Value == null)
                                nodeCamera.Cells[1].Value = false;    

                            if (nodeCamera.Cells[3].Value == null)
                                nodeCamera.Cells[3].Value = false;

                            if (nodeCamera.Cells[4].Value == null)
                                nodeCamera.Cells[4].Value = false;

                            if (nodeCamera.Cells[5].Value == null)
                                nodeCamera.Cells[5].Value = false;

                            // StreamDivision must implement ICamera; otherwise "as" gives null,
                            // QuasarenId throws, and the catch ends the copy.
                            int streamDivID = (nodeCamera.Camera.StreamDivision as ICamera).QuasarenId;

                            // Only Checked and Unchecked are copied. An Indeterminate parent
                            // leaves the stream's cell as it is.
                            if (ToCheckState(nodeCamera.Cells[1].Value) == CheckState.Checked)
                                nodesCheckList.Add(streamDivID);
                            else if (ToCheckState(nodeCamera.Cells[1].Value) == CheckState.Unchecked)
                                nodesCheckListClear.Add(streamDivID);

                            if (ToCheckState(nodeCamera.Cells[3].Value) == CheckState.Checked)
                                nodesZoomCheckList.Add(streamDivID);
                            else if (ToCheckState(nodeCamera.Cells[3].Value) == CheckState.Unchecked)
                                nodesZoomCheckListClear.Add(streamDivID);

                            if (ToCheckState(nodeCamera.Cells[4].Value) == CheckState.Checked)
                                nodesPTZCheckList.Add(streamDivID);
                            else if (ToCheckState(nodeCamera.Cells[4].Value) == CheckState.Unchecked)
                                nodesPTZCheckListClear.Add(streamDivID);

                            if (ToCheckState(nodeCamera.Cells[5].Value) == CheckState.Checked)
                                nodesPlayCheckList.Add(streamDivID);
                            else if (ToCheckState(nodeCamera.Cells[5].Value) == CheckState.Unchecked)
                                nodesPlayCheckListClear.Add(streamDivID);
                        }
                    }
                    
                    // Runs after the collecting pass for this device.
                    foreach (TreeGridNodeCamera nodeCamera in nodesCamera)
                    {
                        // Only division stream rows receive copied states. Their own cells are
                        // read only, so this is the only way they change.
                        if (nodeCamera.Camera.IsDivisionStream)
                        {
                            // The stream row's own ID is the key used when its parent was
                            // collected.
                            int nodeCamID = nodeCamera.Camera.QuasarenId;

                            // For example, a parent whose column 1 is Checked puts its stream's ID
                            // in nodesCheckList, and this sets the stream row's column 1 to
                            // CheckState.Checked.
                            if (nodesCheckList.Contains(nodeCamID))
                                nodeCamera.Cells[1].Value = CheckState.Checked;
                            else if (nodesCheckListClear.Contains(nodeCamID))
                                nodeCamera.Cells[1].Value = CheckState.Unchecked;

                            if (nodesZoomCheckList.Contains(nodeCamID))
                                nodeCamera.Cells[3].Value = CheckState.Checked;
                            else if (nodesZoomCheckListClear.Contains(nodeCamID))
                                nodeCamera.Cells[3].Value = CheckState.Unchecked;

                            if (nodesPTZCheckList.Contains(nodeCamID))
                                nodeCamera.Cells[4].Value = CheckState.Checked;
                            else if (nodesPTZCheckListClear.Contains(nodeCamID))
                                nodeCamera.Cells[4].Value = CheckState.Unchecked;

                            if (nodesPlayCheckList.Contains(nodeCamID))
                                nodeCamera.Cells[5].Value = CheckState.Checked;
                            else if (nodesPlayCheckListClear.Contains(nodeCamID))
                                nodeCamera.Cells[5].Value = CheckState.Unchecked;
                        }
                    }
                }                    
            }
            catch
            {
            }   
        }

        /// <summary>
        /// Runs after any tick in the device tree. The event arguments are cast to
        /// DataGridViewCellEventArgs because the tree raises a plain EventHandler.
        /// </summary>
        private void ctrlDeviceTreeConfigure1_CheckBoxChanged_1(object sender, EventArgs e)
        {
            // The casts throw if the event is ever raised with other argument types.
            int col = ((DataGridViewCellEventArgs)e).ColumnIndex;
            int row = ((DataGridViewCellEventArgs)e).RowIndex;

            // Header clicks report a row or column of -1. These are ignored here, and the header
            // cells refresh themselves.
            if (row < 0 || col < 0) return;

            // A cell with no value means the tree was rebuilt without group state, so the group's
            // saved state is loaded back before anything is read from it.
            if (ctrlDeviceTreeConfigure1.TreeGridView_devices.Rows[row].Cells[col].Value == null)
                LoadDevices1();

            // Streams are synced on every tick in any column, before the mask toggle below.
            Select_Preview_stream();

            // Column 2 is the privacy mask column. It is toggled by hand here instead of by the
            // grid, so the MaskEditor can be opened when the mask is turned on.
            if (col == 2) //Enable masking
            {
                // The mask handling below runs only when the current node is not a device node.
                TreeGridNodeDev node = ctrlDeviceTreeConfigure1.TreeGridView_devices.CurrentNode as TreeGridNodeDev;
                // Device rows are skipped; masks apply only to camera rows and other non-device
                // rows.
                if (node == null)
                    if (ctrlDeviceTreeConfigure1.TreeGridView_devices.Rows[row].Cells[col].Value != null)
                    {
                        // The value is flipped here, so false becomes true and opens the editor
                        // for a camera row. A cell that still holds null is instead set to true
                        // without opening the editor.
                        if ((bool)ctrlDeviceTreeConfigure1.TreeGridView_devices.Rows[row].Cells[col].Value)
                            ctrlDeviceTreeConfigure1.TreeGridView_devices.Rows[row].Cells[col].Value = false;
                        else
                            ctrlDeviceTreeConfigure1.TreeGridView_devices.Rows[row].Cells[col].Value = true;

                        if ((bool)ctrlDeviceTreeConfigure1.TreeGridView_devices.Rows[row].Cells[col].Value)
                        {
                            //Create masks for camera, clicked on, individually
                            if (ctrlDeviceTreeConfigure1.TreeGridView_devices.CurrentNode is TreeGridNodeCamera)
                            {
                                // The editor gets the row index and may report a different row
                                // back. That other row's mask box is then ticked too.
                                MaskEditor form = new MaskEditor(((TreeGridNodeCamera)ctrlDeviceTreeConfigure1.TreeGridView_devices.CurrentNode).Camera,
                                                                  group.Group, row);
                                // The editor is centred on the screen, not on this panel.
                                form.StartPosition = FormStartPosition.CenterScreen;
                                // ShowDialog blocks until the editor closes, so Row and Canceled
                                // are read after the user has finished.
                                form.ShowDialog();
                                if (form.Row != row) ctrlDeviceTreeConfigure1.TreeGridView_devices.Rows[form.Row].Cells[col].Value = true;

                                // Cancelling the editor clears the box again, so a mask is never
                                // shown as on without having been edited.
                                if (form.Canceled)
                                    ctrlDeviceTreeConfigure1.TreeGridView_devices.Rows[row].Cells[col].Value = false;
                            }
                        }
                    }
                    else
                        ctrlDeviceTreeConfigure1.TreeGridView_devices.Rows[row].Cells[col].Value = true;
            }

            // The header check boxes show the combined state of their columns, so they must be
            // refreshed after every cell change.
            CheckBoxHeader_Refresh();
        }

        /// <summary>
        /// Each header is refreshed on its own, and a missing header is skipped.
        /// </summary>
        private void CheckBoxHeader_Refresh()
        {
            // Each direct cast throws if a header is some other cell type; the null checks only
            // cover a missing header.
            TreeGridViewCheckBoxHeaderCell headerCell = (TreeGridViewCheckBoxHeaderCell)ctrlDeviceTreeConfigure1.ColumnShare.HeaderCell;
            if (headerCell != null)
                headerCell.RefreshState();
            headerCell = (TreeGridViewCheckBoxHeaderCell)ctrlDeviceTreeConfigure1.ColumnZoom.HeaderCell;
            if (headerCell != null)
                headerCell.RefreshState();
            TreeGridViewCheckBoxHeaderCell headerCellMasking = (TreeGridViewCheckBoxHeaderCell)ctrlDeviceTreeConfigure1.ColumnPTZ.HeaderCell;
            if (headerCellMasking != null)
                headerCellMasking.RefreshState();
            TreeGridViewCheckBoxHeaderCell headerCellPlayback = (TreeGridViewCheckBoxHeaderCell)ctrlDeviceTreeConfigure1.ColumnPlayback.HeaderCell;
            if (headerCellPlayback != null)
                headerCellPlayback.RefreshState();            
        }

        /// <summary>
        /// Focus goes back to the name box on every repaint.
        /// </summary>
        private void CurrentGroupConfigure_Paint(object sender, PaintEventArgs e)
        {
            // Painting also follows the Invalidate calls in SetGroup and SetGroupControls, so a
            // group load ends with focus in the name box.
            textBox_name.Select();
        }

        /// <summary>
        /// Confirmation groups can be picked only while confirmation is required.
        /// </summary>
        private void checkBoxNeedConfirmation_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when SetGroup changes the box, so the list's enabled state follows the
            // stored flag.
            checkedListBoxConfirmationGroups.Enabled = checkBoxNeedConfirmation.Checked;
        }

        public bool ConfirmationGroupsAreDifferent {
            get
            {
                // For example, ticked {B, A} against stored {A, B} sorts both to A, B and gives
                // false; ticking C as well gives true.
                try
                {
                    // Both lists are sorted by name before comparing, so the order of ticks in the
                    // list never counts as a change. Items are compared with Group equality, so
                    // two groups with the same name are still matched one to one in sorted order.
                    return CurrentConfirmationGroups.OrderBy(x => x.Name).SequenceEqual(group.Group.ConfirmationGroups.OrderBy(x => x.Name)) == false;
                }
                catch (Exception e)
                {
                    //If one of the lists is null, the exception is ignored and the lists are reported as not different
                    return false;
                }
            }
        }
        /// <summary>
        /// Read by IsChanged through ConfirmationGroupsAreDifferent and by Save.
        /// </summary>
        private List<Group> CurrentConfirmationGroups {
            get {
                // Builds a new list on every read from the items ticked right now. Save stores
                // this list itself, so later edits in the list box do not change the saved list.
                List<Group> currentConfirmationGroup = new List<Group>();

                // CheckedItems follows list box order, not the order in which items were ticked.
                foreach (var item in checkedListBoxConfirmationGroups.CheckedItems)
                {
                    // Every item in the list box is a Group added by
                    // LoadConfirmationGroupsCheckedListbox, so the "as" cast yields the group.
                    currentConfirmationGroup.Add(item as Group);
                }

                return currentConfirmationGroup;
            }
        }

        /// <summary>
        /// Ticking "all devices" hides the per-device tree at once.
        /// </summary>
        private void cbAllowAccessToAllDevices_CheckedChanged(object sender, EventArgs e)
        {
            // The visibility also depends on whether the box itself is visible, so an
            // administrator's tree stays hidden.
            UpdateDevicesVisibility();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the timer, so disposing it stops further ticks.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates every child control, sets positions, sizes and initial texts, and wires the
        /// event handlers. SetTexts and InitializeControlsColor later overwrite many of these texts
        /// and colours. The CheckedChanged, SelectedIndexChanged and tree handlers wired here also
        /// fire for changes made in code, which is why loading a group can tick or untick related
        /// boxes. The export speed box keeps one decimal place and starts at 100 until a group is
        /// loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_general = new System.Windows.Forms.Panel();
            this.ctrlDeviceTreeConfigure1 = new CtrlDeviceTreeConfigure();
            this.cbAllowAccessToAllDevices = new System.Windows.Forms.CheckBox();
            this.nGroupBoxConfirmationLogin = new NGroupBox();
            this.checkedListBoxConfirmationGroups = new System.Windows.Forms.CheckedListBox();
            this.checkBoxNeedConfirmation = new System.Windows.Forms.CheckBox();
            this.label_Filter = new System.Windows.Forms.Label();
            this.label_Load = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelMb = new System.Windows.Forms.Label();
            this.numericUpDownExportSpeed = new System.Windows.Forms.NumericUpDown();
            this.labelAviExport = new System.Windows.Forms.Label();
            this.numPriority = new System.Windows.Forms.NumericUpDown();
            this.ctrlNPictureLogFilter = new CtrlNPicture();
            this.textbox_layoutPath = new System.Windows.Forms.TextBox();
            this.ctrlNPicture_clear = new CtrlNPicture();
            this.panel_options = new System.Windows.Forms.Panel();
            this.gbox_Global = new NGroupBox();
            this.cbExport = new System.Windows.Forms.CheckBox();
            this.checkBox_exportRemote = new System.Windows.Forms.CheckBox();
            this.nGroupBRemote = new NGroupBox();
            this.cBRemoteCurrent = new System.Windows.Forms.CheckBox();
            this.cBRemote = new System.Windows.Forms.CheckBox();
            this.groupBox_alarm = new NGroupBox();
            this.checkBox_alarmReset = new System.Windows.Forms.CheckBox();
            this.checkBox_centralBypass = new System.Windows.Forms.CheckBox();
            this.checkBox_centralOutput = new System.Windows.Forms.CheckBox();
            this.checkBox_partitionArm = new System.Windows.Forms.CheckBox();
            this.labelFunctionSettings = new System.Windows.Forms.Label();
            this.groupBox_general = new NGroupBox();
            this.cbDeviceConnectingAndDisconnecting = new System.Windows.Forms.CheckBox();
            this.cbStreamGroupConfiguration = new System.Windows.Forms.CheckBox();
            this.checkBoxRemoteConfigure = new System.Windows.Forms.CheckBox();
            this.checkBox_PTZConfiguration = new System.Windows.Forms.CheckBox();
            this.cbAllowMenageRemoteConnections = new System.Windows.Forms.CheckBox();
            this.checkBoxAllowSaveConfig = new System.Windows.Forms.CheckBox();
            this.checkBox_PasswordChange = new System.Windows.Forms.CheckBox();
            this.checkBox_video6 = new System.Windows.Forms.CheckBox();
            this.checkBox_turnOff = new System.Windows.Forms.CheckBox();
            this.checkBox_video5 = new System.Windows.Forms.CheckBox();
            this.checkBoxScreenshot = new System.Windows.Forms.CheckBox();
            this.checkBox_video4 = new System.Windows.Forms.CheckBox();
            this.checkBox_video3 = new System.Windows.Forms.CheckBox();
            this.checkBox_video2 = new System.Windows.Forms.CheckBox();
            this.checkBox_video1 = new System.Windows.Forms.CheckBox();
            this.checkBoxScrView = new System.Windows.Forms.CheckBox();
            this.checkBoxMic = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelShowRecords = new System.Windows.Forms.Label();
            this.comboBoxShowRecords = new System.Windows.Forms.ComboBox();
            this.checkBoxBackup = new System.Windows.Forms.CheckBox();
            this.checkBoxPos = new System.Windows.Forms.CheckBox();
            this.cbPanic = new System.Windows.Forms.CheckBox();
            this.checkBox_VideoLayout = new System.Windows.Forms.CheckBox();
            this.checkBox_VideoOnOff = new System.Windows.Forms.CheckBox();
            this.checkBox_remoteplay = new System.Windows.Forms.CheckBox();
            this.cbDevices = new System.Windows.Forms.CheckBox();
            this.checkBox_PTZ = new System.Windows.Forms.CheckBox();
            this.checkBox_playback = new System.Windows.Forms.CheckBox();
            this.checkBox_layout = new System.Windows.Forms.CheckBox();
            this.checkBox_maps = new System.Windows.Forms.CheckBox();
            this.checkBox_audio = new System.Windows.Forms.CheckBox();
            this.checkBox_logi = new System.Windows.Forms.CheckBox();
            this.checkBoxRecInfo = new System.Windows.Forms.CheckBox();
            this.ctrlNPicture_layout = new CtrlNPicture();
            this.labelPriority = new System.Windows.Forms.Label();
            this.label_layout = new System.Windows.Forms.Label();
            this.label_type = new System.Windows.Forms.Label();
            this.comboBox1 = new NComboBox();
            this.textBox_name = new NTextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_general = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cbAutorizationRequired = new System.Windows.Forms.CheckBox();
            this.panel_general.SuspendLayout();
            this.nGroupBoxConfirmationLogin.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExportSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPriority)).BeginInit();
            this.panel_options.SuspendLayout();
            this.gbox_Global.SuspendLayout();
            this.nGroupBRemote.SuspendLayout();
            this.groupBox_alarm.SuspendLayout();
            this.groupBox_general.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_general
            // 
            this.panel_general.AutoScroll = true;
            this.panel_general.Controls.Add(this.ctrlDeviceTreeConfigure1);
            this.panel_general.Controls.Add(this.cbAllowAccessToAllDevices);
            this.panel_general.Controls.Add(this.nGroupBoxConfirmationLogin);
            this.panel_general.Controls.Add(this.label_Filter);
            this.panel_general.Controls.Add(this.label_Load);
            this.panel_general.Controls.Add(this.flowLayoutPanel1);
            this.panel_general.Controls.Add(this.numPriority);
            this.panel_general.Controls.Add(this.ctrlNPictureLogFilter);
            this.panel_general.Controls.Add(this.textbox_layoutPath);
            this.panel_general.Controls.Add(this.ctrlNPicture_clear);
            this.panel_general.Controls.Add(this.panel_options);
            this.panel_general.Controls.Add(this.ctrlNPicture_layout);
            this.panel_general.Controls.Add(this.labelPriority);
            this.panel_general.Controls.Add(this.label_layout);
            this.panel_general.Controls.Add(this.label_type);
            this.panel_general.Controls.Add(this.comboBox1);
            this.panel_general.Controls.Add(this.textBox_name);
            this.panel_general.Controls.Add(this.label_Name);
            this.panel_general.Controls.Add(this.label_general);
            this.panel_general.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_general.Location = new System.Drawing.Point(0, 0);
            this.panel_general.Name = "panel_general";
            this.panel_general.Size = new System.Drawing.Size(1200, 800);
            this.panel_general.TabIndex = 3;
            // 
            // ctrlDeviceTreeConfigure1
            // 
            this.ctrlDeviceTreeConfigure1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlDeviceTreeConfigure1.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.ctrlDeviceTreeConfigure1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ctrlDeviceTreeConfigure1.ForeColor = System.Drawing.Color.Gainsboro;
            this.ctrlDeviceTreeConfigure1.Location = new System.Drawing.Point(11, 131);
            this.ctrlDeviceTreeConfigure1.Modified = false;
            this.ctrlDeviceTreeConfigure1.Name = "ctrlDeviceTreeConfigure1";
            this.ctrlDeviceTreeConfigure1.Size = new System.Drawing.Size(585, 666);
            this.ctrlDeviceTreeConfigure1.TabIndex = 22;
            this.ctrlDeviceTreeConfigure1.CheckBoxChanged += new System.EventHandler(this.ctrlDeviceTreeConfigure1_CheckBoxChanged_1);
            // 
            // cbAllowAccessToAllDevices
            // 
            this.cbAllowAccessToAllDevices.AutoSize = true;
            this.cbAllowAccessToAllDevices.Location = new System.Drawing.Point(11, 109);
            this.cbAllowAccessToAllDevices.Name = "cbAllowAccessToAllDevices";
            this.cbAllowAccessToAllDevices.Size = new System.Drawing.Size(151, 17);
            this.cbAllowAccessToAllDevices.TabIndex = 26;
            this.cbAllowAccessToAllDevices.Text = "Allow access to all devices";
            this.cbAllowAccessToAllDevices.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAllowAccessToAllDevices.UseVisualStyleBackColor = false;
            this.cbAllowAccessToAllDevices.CheckedChanged += new System.EventHandler(this.cbAllowAccessToAllDevices_CheckedChanged);
            // 
            // nGroupBoxConfirmationLogin
            // 
            this.nGroupBoxConfirmationLogin.Controls.Add(this.checkedListBoxConfirmationGroups);
            this.nGroupBoxConfirmationLogin.Controls.Add(this.checkBoxNeedConfirmation);
            this.nGroupBoxConfirmationLogin.Location = new System.Drawing.Point(932, 41);
            this.nGroupBoxConfirmationLogin.Name = "nGroupBoxConfirmationLogin";
            this.nGroupBoxConfirmationLogin.Size = new System.Drawing.Size(260, 263);
            this.nGroupBoxConfirmationLogin.TabIndex = 31;
            this.nGroupBoxConfirmationLogin.TabStop = false;
            this.nGroupBoxConfirmationLogin.Text = "ConfirmationLoginGroupBox";
            // 
            // checkedListBoxConfirmationGroups
            // 
            this.checkedListBoxConfirmationGroups.CheckOnClick = true;
            this.checkedListBoxConfirmationGroups.FormattingEnabled = true;
            this.checkedListBoxConfirmationGroups.Location = new System.Drawing.Point(10, 20);
            this.checkedListBoxConfirmationGroups.Name = "checkedListBoxConfirmationGroups";
            this.checkedListBoxConfirmationGroups.Size = new System.Drawing.Size(240, 164);
            this.checkedListBoxConfirmationGroups.TabIndex = 1;
            // 
            // checkBoxNeedConfirmation
            // 
            this.checkBoxNeedConfirmation.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxNeedConfirmation.Location = new System.Drawing.Point(10, 195);
            this.checkBoxNeedConfirmation.Name = "checkBoxNeedConfirmation";
            this.checkBoxNeedConfirmation.Size = new System.Drawing.Size(242, 62);
            this.checkBoxNeedConfirmation.TabIndex = 0;
            this.checkBoxNeedConfirmation.Text = "checkBoxNeedConfirmation";
            this.checkBoxNeedConfirmation.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxNeedConfirmation.UseVisualStyleBackColor = true;
            this.checkBoxNeedConfirmation.CheckedChanged += new System.EventHandler(this.checkBoxNeedConfirmation_CheckedChanged);
            // 
            // label_Filter
            // 
            this.label_Filter.AutoSize = true;
            this.label_Filter.ForeColor = System.Drawing.Color.Gainsboro;
            this.label_Filter.Location = new System.Drawing.Point(408, 20);
            this.label_Filter.Name = "label_Filter";
            this.label_Filter.Size = new System.Drawing.Size(117, 13);
            this.label_Filter.TabIndex = 30;
            this.label_Filter.Text = "Current event log filter";
            // 
            // label_Load
            // 
            this.label_Load.AutoSize = true;
            this.label_Load.ForeColor = System.Drawing.Color.Gainsboro;
            this.label_Load.Location = new System.Drawing.Point(251, 20);
            this.label_Load.Name = "label_Load";
            this.label_Load.Size = new System.Drawing.Size(63, 13);
            this.label_Load.TabIndex = 29;
            this.label_Load.Text = "Load layout";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.labelMb);
            this.flowLayoutPanel1.Controls.Add(this.numericUpDownExportSpeed);
            this.flowLayoutPanel1.Controls.Add(this.labelAviExport);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(359, 79);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(240, 27);
            this.flowLayoutPanel1.TabIndex = 28;
            // 
            // labelMb
            // 
            this.labelMb.AutoSize = true;
            this.labelMb.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelMb.Location = new System.Drawing.Point(219, 5);
            this.labelMb.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labelMb.Name = "labelMb";
            this.labelMb.Size = new System.Drawing.Size(21, 13);
            this.labelMb.TabIndex = 29;
            this.labelMb.Text = "MB";
            // 
            // numericUpDownExportSpeed
            // 
            this.numericUpDownExportSpeed.DecimalPlaces = 1;
            this.numericUpDownExportSpeed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownExportSpeed.Location = new System.Drawing.Point(166, 3);
            this.numericUpDownExportSpeed.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownExportSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownExportSpeed.Name = "numericUpDownExportSpeed";
            this.numericUpDownExportSpeed.Size = new System.Drawing.Size(50, 21);
            this.numericUpDownExportSpeed.TabIndex = 26;
            this.numericUpDownExportSpeed.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // labelAviExport
            // 
            this.labelAviExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAviExport.AutoSize = true;
            this.labelAviExport.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelAviExport.Location = new System.Drawing.Point(72, 5);
            this.labelAviExport.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labelAviExport.Name = "labelAviExport";
            this.labelAviExport.Size = new System.Drawing.Size(91, 13);
            this.labelAviExport.TabIndex = 27;
            this.labelAviExport.Text = "AVI export speed";
            // 
            // numPriority
            // 
            this.numPriority.Location = new System.Drawing.Point(86, 85);
            this.numPriority.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numPriority.Name = "numPriority";
            this.numPriority.Size = new System.Drawing.Size(102, 21);
            this.numPriority.TabIndex = 25;
            // 
            // ctrlNPictureLogFilter
            // 
            this.ctrlNPictureLogFilter.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureLogFilter.HideText = false;
            this.ctrlNPictureLogFilter.Location = new System.Drawing.Point(359, 39);
            this.ctrlNPictureLogFilter.Name = "ctrlNPictureLogFilter";
            this.ctrlNPictureLogFilter.Size = new System.Drawing.Size(237, 22);
            this.ctrlNPictureLogFilter.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPictureLogFilter.TabIndex = 23;
            this.ctrlNPictureLogFilter.Text = "Log filter";
            this.ctrlNPictureLogFilter.ToolTipString = "";
            this.ctrlNPictureLogFilter.Click += new System.EventHandler(this.ctrlNPictureLogFilter_Click);
            // 
            // textbox_layoutPath
            // 
            this.textbox_layoutPath.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.textbox_layoutPath.Location = new System.Drawing.Point(194, 86);
            this.textbox_layoutPath.Name = "textbox_layoutPath";
            this.textbox_layoutPath.ReadOnly = true;
            this.textbox_layoutPath.Size = new System.Drawing.Size(159, 21);
            this.textbox_layoutPath.TabIndex = 20;
            this.textbox_layoutPath.Text = "Layout";
            // 
            // ctrlNPicture_clear
            // 
            this.ctrlNPicture_clear.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_clear.HideText = false;
            this.ctrlNPicture_clear.Location = new System.Drawing.Point(282, 39);
            this.ctrlNPicture_clear.Name = "ctrlNPicture_clear";
            this.ctrlNPicture_clear.Size = new System.Drawing.Size(71, 22);
            this.ctrlNPicture_clear.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_clear.TabIndex = 19;
            this.ctrlNPicture_clear.Text = "Clear";
            this.ctrlNPicture_clear.ToolTipString = "";
            this.ctrlNPicture_clear.Click += new System.EventHandler(this.ctrlNPicture_clear_Click);
            // 
            // panel_options
            // 
            this.panel_options.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_options.Controls.Add(this.gbox_Global);
            this.panel_options.Controls.Add(this.nGroupBRemote);
            this.panel_options.Controls.Add(this.groupBox_alarm);
            this.panel_options.Controls.Add(this.labelFunctionSettings);
            this.panel_options.Controls.Add(this.groupBox_general);
            this.panel_options.Location = new System.Drawing.Point(602, 18);
            this.panel_options.Name = "panel_options";
            this.panel_options.Size = new System.Drawing.Size(320, 780);
            this.panel_options.TabIndex = 18;
            // 
            // gbox_Global
            // 
            this.gbox_Global.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbox_Global.Controls.Add(this.cbExport);
            this.gbox_Global.Controls.Add(this.checkBox_exportRemote);
            this.gbox_Global.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.gbox_Global.Location = new System.Drawing.Point(8, 24);
            this.gbox_Global.Name = "gbox_Global";
            this.gbox_Global.Size = new System.Drawing.Size(300, 43);
            this.gbox_Global.TabIndex = 24;
            this.gbox_Global.TabStop = false;
            this.gbox_Global.Text = "Global";
            // 
            // cbExport
            // 
            this.cbExport.AutoSize = true;
            this.cbExport.Location = new System.Drawing.Point(10, 20);
            this.cbExport.Name = "cbExport";
            this.cbExport.Size = new System.Drawing.Size(58, 17);
            this.cbExport.TabIndex = 10;
            this.cbExport.Text = "Export";
            this.cbExport.UseVisualStyleBackColor = true;
            this.cbExport.CheckedChanged += new System.EventHandler(this.checkBox_export_CheckedChanged);
            // 
            // checkBox_exportRemote
            // 
            this.checkBox_exportRemote.AutoSize = true;
            this.checkBox_exportRemote.Location = new System.Drawing.Point(70, 20);
            this.checkBox_exportRemote.Name = "checkBox_exportRemote";
            this.checkBox_exportRemote.Size = new System.Drawing.Size(98, 17);
            this.checkBox_exportRemote.TabIndex = 19;
            this.checkBox_exportRemote.Text = "Remote export";
            this.checkBox_exportRemote.UseVisualStyleBackColor = true;
            this.checkBox_exportRemote.Visible = false;
            this.checkBox_exportRemote.CheckedChanged += new System.EventHandler(this.checkBox_exportRemote_CheckedChanged);
            // 
            // nGroupBRemote
            // 
            this.nGroupBRemote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nGroupBRemote.Controls.Add(this.cBRemoteCurrent);
            this.nGroupBRemote.Controls.Add(this.cBRemote);
            this.nGroupBRemote.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.nGroupBRemote.Location = new System.Drawing.Point(8, 591);
            this.nGroupBRemote.Name = "nGroupBRemote";
            this.nGroupBRemote.Size = new System.Drawing.Size(300, 70);
            this.nGroupBRemote.TabIndex = 23;
            this.nGroupBRemote.TabStop = false;
            this.nGroupBRemote.Text = "Remote";
            // 
            // cBRemoteCurrent
            // 
            this.cBRemoteCurrent.AutoSize = true;
            this.cBRemoteCurrent.Location = new System.Drawing.Point(9, 42);
            this.cBRemoteCurrent.Name = "cBRemoteCurrent";
            this.cBRemoteCurrent.Size = new System.Drawing.Size(111, 17);
            this.cBRemoteCurrent.TabIndex = 24;
            this.cBRemoteCurrent.Text = "Current event log";
            this.cBRemoteCurrent.UseVisualStyleBackColor = true;
            // 
            // cBRemote
            // 
            this.cBRemote.AutoSize = true;
            this.cBRemote.Location = new System.Drawing.Point(9, 19);
            this.cBRemote.Name = "cBRemote";
            this.cBRemote.Size = new System.Drawing.Size(48, 17);
            this.cBRemote.TabIndex = 23;
            this.cBRemote.Text = "Logs";
            this.cBRemote.UseVisualStyleBackColor = true;
            // 
            // groupBox_alarm
            // 
            this.groupBox_alarm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_alarm.Controls.Add(this.checkBox_alarmReset);
            this.groupBox_alarm.Controls.Add(this.checkBox_centralBypass);
            this.groupBox_alarm.Controls.Add(this.checkBox_centralOutput);
            this.groupBox_alarm.Controls.Add(this.checkBox_partitionArm);
            this.groupBox_alarm.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.groupBox_alarm.Location = new System.Drawing.Point(8, 665);
            this.groupBox_alarm.Name = "groupBox_alarm";
            this.groupBox_alarm.Size = new System.Drawing.Size(300, 110);
            this.groupBox_alarm.TabIndex = 21;
            this.groupBox_alarm.TabStop = false;
            this.groupBox_alarm.Text = "Alarm";
            // 
            // checkBox_alarmReset
            // 
            this.checkBox_alarmReset.AutoSize = true;
            this.checkBox_alarmReset.Location = new System.Drawing.Point(10, 88);
            this.checkBox_alarmReset.Name = "checkBox_alarmReset";
            this.checkBox_alarmReset.Size = new System.Drawing.Size(81, 17);
            this.checkBox_alarmReset.TabIndex = 21;
            this.checkBox_alarmReset.Text = "Alarm reset";
            this.checkBox_alarmReset.UseVisualStyleBackColor = true;
            // 
            // checkBox_centralBypass
            // 
            this.checkBox_centralBypass.AutoSize = true;
            this.checkBox_centralBypass.Location = new System.Drawing.Point(10, 19);
            this.checkBox_centralBypass.Name = "checkBox_centralBypass";
            this.checkBox_centralBypass.Size = new System.Drawing.Size(87, 17);
            this.checkBox_centralBypass.TabIndex = 18;
            this.checkBox_centralBypass.Text = "Zone bypass";
            this.checkBox_centralBypass.UseVisualStyleBackColor = true;
            // 
            // checkBox_centralOutput
            // 
            this.checkBox_centralOutput.AutoSize = true;
            this.checkBox_centralOutput.Location = new System.Drawing.Point(10, 65);
            this.checkBox_centralOutput.Name = "checkBox_centralOutput";
            this.checkBox_centralOutput.Size = new System.Drawing.Size(98, 17);
            this.checkBox_centralOutput.TabIndex = 20;
            this.checkBox_centralOutput.Text = "Output change";
            this.checkBox_centralOutput.UseVisualStyleBackColor = true;
            // 
            // checkBox_partitionArm
            // 
            this.checkBox_partitionArm.AutoSize = true;
            this.checkBox_partitionArm.Location = new System.Drawing.Point(10, 42);
            this.checkBox_partitionArm.Name = "checkBox_partitionArm";
            this.checkBox_partitionArm.Size = new System.Drawing.Size(87, 17);
            this.checkBox_partitionArm.TabIndex = 19;
            this.checkBox_partitionArm.Text = "Partition arm";
            this.checkBox_partitionArm.UseVisualStyleBackColor = true;
            // 
            // labelFunctionSettings
            // 
            this.labelFunctionSettings.AutoSize = true;
            this.labelFunctionSettings.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.labelFunctionSettings.Location = new System.Drawing.Point(14, 6);
            this.labelFunctionSettings.Name = "labelFunctionSettings";
            this.labelFunctionSettings.Size = new System.Drawing.Size(89, 13);
            this.labelFunctionSettings.TabIndex = 22;
            this.labelFunctionSettings.Text = "Function settings";
            // 
            // groupBox_general
            // 
            this.groupBox_general.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_general.Controls.Add(this.cbAutorizationRequired);
            this.groupBox_general.Controls.Add(this.cbDeviceConnectingAndDisconnecting);
            this.groupBox_general.Controls.Add(this.cbStreamGroupConfiguration);
            this.groupBox_general.Controls.Add(this.checkBoxRemoteConfigure);
            this.groupBox_general.Controls.Add(this.checkBox_PTZConfiguration);
            this.groupBox_general.Controls.Add(this.cbAllowMenageRemoteConnections);
            this.groupBox_general.Controls.Add(this.checkBoxAllowSaveConfig);
            this.groupBox_general.Controls.Add(this.checkBox_PasswordChange);
            this.groupBox_general.Controls.Add(this.checkBox_video6);
            this.groupBox_general.Controls.Add(this.checkBox_turnOff);
            this.groupBox_general.Controls.Add(this.checkBox_video5);
            this.groupBox_general.Controls.Add(this.checkBoxScreenshot);
            this.groupBox_general.Controls.Add(this.checkBox_video4);
            this.groupBox_general.Controls.Add(this.checkBox_video3);
            this.groupBox_general.Controls.Add(this.checkBox_video2);
            this.groupBox_general.Controls.Add(this.checkBox_video1);
            this.groupBox_general.Controls.Add(this.checkBoxScrView);
            this.groupBox_general.Controls.Add(this.checkBoxMic);
            this.groupBox_general.Controls.Add(this.flowLayoutPanel4);
            this.groupBox_general.Controls.Add(this.checkBoxBackup);
            this.groupBox_general.Controls.Add(this.checkBoxPos);
            this.groupBox_general.Controls.Add(this.cbPanic);
            this.groupBox_general.Controls.Add(this.checkBox_VideoLayout);
            this.groupBox_general.Controls.Add(this.checkBox_VideoOnOff);
            this.groupBox_general.Controls.Add(this.checkBox_remoteplay);
            this.groupBox_general.Controls.Add(this.cbDevices);
            this.groupBox_general.Controls.Add(this.checkBox_PTZ);
            this.groupBox_general.Controls.Add(this.checkBox_playback);
            this.groupBox_general.Controls.Add(this.checkBox_layout);
            this.groupBox_general.Controls.Add(this.checkBox_maps);
            this.groupBox_general.Controls.Add(this.checkBox_audio);
            this.groupBox_general.Controls.Add(this.checkBox_logi);
            this.groupBox_general.Controls.Add(this.checkBoxRecInfo);
            this.groupBox_general.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.groupBox_general.Location = new System.Drawing.Point(8, 74);
            this.groupBox_general.Name = "groupBox_general";
            this.groupBox_general.Size = new System.Drawing.Size(300, 512);
            this.groupBox_general.TabIndex = 21;
            this.groupBox_general.TabStop = false;
            this.groupBox_general.Text = "General";
            // 
            // cbDeviceConnectingAndDisconnecting
            // 
            this.cbDeviceConnectingAndDisconnecting.AllowDrop = true;
            this.cbDeviceConnectingAndDisconnecting.AutoSize = true;
            this.cbDeviceConnectingAndDisconnecting.Location = new System.Drawing.Point(10, 350);
            this.cbDeviceConnectingAndDisconnecting.Name = "cbDeviceConnectingAndDisconnecting";
            this.cbDeviceConnectingAndDisconnecting.Size = new System.Drawing.Size(202, 17);
            this.cbDeviceConnectingAndDisconnecting.TabIndex = 41;
            this.cbDeviceConnectingAndDisconnecting.Text = "Device connecting and disconnecting";
            this.cbDeviceConnectingAndDisconnecting.UseVisualStyleBackColor = true;
            // 
            // cbStreamGroupConfiguration
            // 
            this.cbStreamGroupConfiguration.AutoSize = true;
            this.cbStreamGroupConfiguration.Location = new System.Drawing.Point(10, 130);
            this.cbStreamGroupConfiguration.Name = "cbStreamGroupConfiguration";
            this.cbStreamGroupConfiguration.Size = new System.Drawing.Size(123, 17);
            this.cbStreamGroupConfiguration.TabIndex = 40;
            this.cbStreamGroupConfiguration.Text = "Group Configuration";
            this.cbStreamGroupConfiguration.UseVisualStyleBackColor = true;
            // 
            // checkBoxRemoteConfigure
            // 
            this.checkBoxRemoteConfigure.AutoSize = true;
            this.checkBoxRemoteConfigure.Location = new System.Drawing.Point(10, 394);
            this.checkBoxRemoteConfigure.Name = "checkBoxRemoteConfigure";
            this.checkBoxRemoteConfigure.Size = new System.Drawing.Size(110, 17);
            this.checkBoxRemoteConfigure.TabIndex = 27;
            this.checkBoxRemoteConfigure.Text = "RemoteConfigure";
            this.checkBoxRemoteConfigure.UseVisualStyleBackColor = true;
            // 
            // checkBox_PTZConfiguration
            // 
            this.checkBox_PTZConfiguration.AutoSize = true;
            this.checkBox_PTZConfiguration.Location = new System.Drawing.Point(10, 64);
            this.checkBox_PTZConfiguration.Name = "checkBox_PTZConfiguration";
            this.checkBox_PTZConfiguration.Size = new System.Drawing.Size(112, 17);
            this.checkBox_PTZConfiguration.TabIndex = 39;
            this.checkBox_PTZConfiguration.Text = "PTZ Configuration";
            this.checkBox_PTZConfiguration.UseVisualStyleBackColor = true;
            // 
            // cbAllowMenageRemoteConnections
            // 
            this.cbAllowMenageRemoteConnections.AutoSize = true;
            this.cbAllowMenageRemoteConnections.Location = new System.Drawing.Point(10, 416);
            this.cbAllowMenageRemoteConnections.Name = "cbAllowMenageRemoteConnections";
            this.cbAllowMenageRemoteConnections.Size = new System.Drawing.Size(220, 17);
            this.cbAllowMenageRemoteConnections.TabIndex = 25;
            this.cbAllowMenageRemoteConnections.Text = "Allow manage connections on the server";
            this.cbAllowMenageRemoteConnections.UseVisualStyleBackColor = true;
            // 
            // checkBoxAllowSaveConfig
            // 
            this.checkBoxAllowSaveConfig.AutoSize = true;
            this.checkBoxAllowSaveConfig.Location = new System.Drawing.Point(188, 152);
            this.checkBoxAllowSaveConfig.Name = "checkBoxAllowSaveConfig";
            this.checkBoxAllowSaveConfig.Size = new System.Drawing.Size(80, 17);
            this.checkBoxAllowSaveConfig.TabIndex = 38;
            this.checkBoxAllowSaveConfig.Text = "Save views";
            this.checkBoxAllowSaveConfig.UseVisualStyleBackColor = true;
            // 
            // checkBox_PasswordChange
            // 
            this.checkBox_PasswordChange.AutoSize = true;
            this.checkBox_PasswordChange.Location = new System.Drawing.Point(188, 196);
            this.checkBox_PasswordChange.Name = "checkBox_PasswordChange";
            this.checkBox_PasswordChange.Size = new System.Drawing.Size(80, 17);
            this.checkBox_PasswordChange.TabIndex = 43;
            this.checkBox_PasswordChange.Text = "Password change";
            this.checkBox_PasswordChange.UseVisualStyleBackColor = true;
            // 
            // checkBox_video6
            // 
            this.checkBox_video6.AutoSize = true;
            this.checkBox_video6.Location = new System.Drawing.Point(188, 130);
            this.checkBox_video6.Name = "checkBox_video6";
            this.checkBox_video6.Size = new System.Drawing.Size(58, 17);
            this.checkBox_video6.TabIndex = 37;
            this.checkBox_video6.Text = "video6";
            this.checkBox_video6.UseVisualStyleBackColor = true;
            // 
            // checkBox_turnOff
            // 
            this.checkBox_turnOff.AllowDrop = true;
            this.checkBox_turnOff.AutoSize = true;
            this.checkBox_turnOff.Location = new System.Drawing.Point(10, 372);
            this.checkBox_turnOff.Name = "checkBox_turnOff";
            this.checkBox_turnOff.Size = new System.Drawing.Size(65, 17);
            this.checkBox_turnOff.TabIndex = 16;
            this.checkBox_turnOff.Text = "Turn off";
            this.checkBox_turnOff.UseVisualStyleBackColor = true;
            // 
            // checkBox_video5
            // 
            this.checkBox_video5.AutoSize = true;
            this.checkBox_video5.Location = new System.Drawing.Point(188, 108);
            this.checkBox_video5.Name = "checkBox_video5";
            this.checkBox_video5.Size = new System.Drawing.Size(58, 17);
            this.checkBox_video5.TabIndex = 36;
            this.checkBox_video5.Text = "video5";
            this.checkBox_video5.UseVisualStyleBackColor = true;
            // 
            // checkBoxScreenshot
            // 
            this.checkBoxScreenshot.AutoSize = true;
            this.checkBoxScreenshot.Location = new System.Drawing.Point(10, 218);
            this.checkBoxScreenshot.Name = "checkBoxScreenshot";
            this.checkBoxScreenshot.Size = new System.Drawing.Size(80, 17);
            this.checkBoxScreenshot.TabIndex = 30;
            this.checkBoxScreenshot.Text = "Screenshot";
            this.checkBoxScreenshot.UseVisualStyleBackColor = true;
            // 
            // checkBox_video4
            // 
            this.checkBox_video4.AutoSize = true;
            this.checkBox_video4.Location = new System.Drawing.Point(188, 86);
            this.checkBox_video4.Name = "checkBox_video4";
            this.checkBox_video4.Size = new System.Drawing.Size(58, 17);
            this.checkBox_video4.TabIndex = 35;
            this.checkBox_video4.Text = "video4";
            this.checkBox_video4.UseVisualStyleBackColor = true;
            // 
            // checkBox_video3
            // 
            this.checkBox_video3.AutoSize = true;
            this.checkBox_video3.Location = new System.Drawing.Point(188, 64);
            this.checkBox_video3.Name = "checkBox_video3";
            this.checkBox_video3.Size = new System.Drawing.Size(58, 17);
            this.checkBox_video3.TabIndex = 34;
            this.checkBox_video3.Text = "video3";
            this.checkBox_video3.UseVisualStyleBackColor = true;
            // 
            // checkBox_video2
            // 
            this.checkBox_video2.AutoSize = true;
            this.checkBox_video2.Location = new System.Drawing.Point(188, 42);
            this.checkBox_video2.Name = "checkBox_video2";
            this.checkBox_video2.Size = new System.Drawing.Size(58, 17);
            this.checkBox_video2.TabIndex = 33;
            this.checkBox_video2.Text = "video2";
            this.checkBox_video2.UseVisualStyleBackColor = true;
            // 
            // checkBox_video1
            // 
            this.checkBox_video1.AutoSize = true;
            this.checkBox_video1.Location = new System.Drawing.Point(188, 20);
            this.checkBox_video1.Name = "checkBox_video1";
            this.checkBox_video1.Size = new System.Drawing.Size(58, 17);
            this.checkBox_video1.TabIndex = 32;
            this.checkBox_video1.Text = "video1";
            this.checkBox_video1.UseVisualStyleBackColor = true;
            // 
            // checkBoxScrView
            // 
            this.checkBoxScrView.AutoSize = true;
            this.checkBoxScrView.Location = new System.Drawing.Point(10, 240);
            this.checkBoxScrView.Name = "checkBoxScrView";
            this.checkBoxScrView.Size = new System.Drawing.Size(63, 17);
            this.checkBoxScrView.TabIndex = 31;
            this.checkBoxScrView.Text = "ScrView";
            this.checkBoxScrView.UseVisualStyleBackColor = true;
            // 
            // checkBoxMic
            // 
            this.checkBoxMic.AutoSize = true;
            this.checkBoxMic.Location = new System.Drawing.Point(10, 295);
            this.checkBoxMic.Name = "checkBoxMic";
            this.checkBoxMic.Size = new System.Drawing.Size(81, 17);
            this.checkBoxMic.TabIndex = 28;
            this.checkBoxMic.Text = "Microphone";
            this.checkBoxMic.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.labelShowRecords);
            this.flowLayoutPanel4.Controls.Add(this.comboBoxShowRecords);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(8, 455);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(130, 54);
            this.flowLayoutPanel4.TabIndex = 26;
            // 
            // labelShowRecords
            // 
            this.labelShowRecords.AutoSize = true;
            this.labelShowRecords.Location = new System.Drawing.Point(3, 6);
            this.labelShowRecords.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelShowRecords.Name = "labelShowRecords";
            this.labelShowRecords.Size = new System.Drawing.Size(87, 13);
            this.labelShowRecords.TabIndex = 25;
            this.labelShowRecords.Text = "Records preview";
            // 
            // comboBoxShowRecords
            // 
            this.comboBoxShowRecords.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShowRecords.FormattingEnabled = true;
            this.comboBoxShowRecords.Location = new System.Drawing.Point(3, 22);
            this.comboBoxShowRecords.Name = "comboBoxShowRecords";
            this.comboBoxShowRecords.Size = new System.Drawing.Size(116, 21);
            this.comboBoxShowRecords.TabIndex = 0;
            // 
            // checkBoxBackup
            // 
            this.checkBoxBackup.AutoSize = true;
            this.checkBoxBackup.Location = new System.Drawing.Point(147, 484);
            this.checkBoxBackup.Name = "checkBoxBackup";
            this.checkBoxBackup.Size = new System.Drawing.Size(60, 17);
            this.checkBoxBackup.TabIndex = 23;
            this.checkBoxBackup.Text = "Backup";
            this.checkBoxBackup.UseVisualStyleBackColor = true;
            // 
            // checkBoxPos
            // 
            this.checkBoxPos.AutoSize = true;
            this.checkBoxPos.Location = new System.Drawing.Point(10, 152);
            this.checkBoxPos.Name = "checkBoxPos";
            this.checkBoxPos.Size = new System.Drawing.Size(43, 17);
            this.checkBoxPos.TabIndex = 21;
            this.checkBoxPos.Text = "Pos";
            this.checkBoxPos.UseVisualStyleBackColor = true;
            // 
            // cbPanic
            // 
            this.cbPanic.AutoSize = true;
            this.cbPanic.Location = new System.Drawing.Point(10, 317);
            this.cbPanic.Name = "cbPanic";
            this.cbPanic.Size = new System.Drawing.Size(51, 17);
            this.cbPanic.TabIndex = 20;
            this.cbPanic.Text = "Panic";
            this.cbPanic.UseVisualStyleBackColor = true;
            // 
            // checkBox_VideoLayout
            // 
            this.checkBox_VideoLayout.AutoSize = true;
            this.checkBox_VideoLayout.Location = new System.Drawing.Point(188, 295);
            this.checkBox_VideoLayout.Name = "checkBox_VideoLayout";
            this.checkBox_VideoLayout.Size = new System.Drawing.Size(88, 17);
            this.checkBox_VideoLayout.TabIndex = 20;
            this.checkBox_VideoLayout.Text = "Video On Off";
            this.checkBox_VideoLayout.UseVisualStyleBackColor = true;
            // 
            // checkBox_VideoOnOff
            // 
            this.checkBox_VideoOnOff.AutoSize = true;
            this.checkBox_VideoOnOff.Location = new System.Drawing.Point(188, 273);
            this.checkBox_VideoOnOff.Name = "checkBox_VideoOnOff";
            this.checkBox_VideoOnOff.Size = new System.Drawing.Size(88, 17);
            this.checkBox_VideoOnOff.TabIndex = 20;
            this.checkBox_VideoOnOff.Text = "Video On Off";
            this.checkBox_VideoOnOff.UseVisualStyleBackColor = true;
            // 
            // checkBox_remoteplay
            // 
            this.checkBox_remoteplay.AutoSize = true;
            this.checkBox_remoteplay.Location = new System.Drawing.Point(66, 19);
            this.checkBox_remoteplay.Name = "checkBox_remoteplay";
            this.checkBox_remoteplay.Size = new System.Drawing.Size(86, 17);
            this.checkBox_remoteplay.TabIndex = 18;
            this.checkBox_remoteplay.Text = "Remote play";
            this.checkBox_remoteplay.UseVisualStyleBackColor = true;
            this.checkBox_remoteplay.Visible = false;
            this.checkBox_remoteplay.CheckedChanged += new System.EventHandler(this.checkBox_remoteplay_CheckedChanged);
            // 
            // cbDevices
            // 
            this.cbDevices.AutoSize = true;
            this.cbDevices.Location = new System.Drawing.Point(10, 108);
            this.cbDevices.Name = "cbDevices";
            this.cbDevices.Size = new System.Drawing.Size(63, 17);
            this.cbDevices.TabIndex = 14;
            this.cbDevices.Text = "Devices";
            this.cbDevices.UseVisualStyleBackColor = true;
            // 
            // checkBox_PTZ
            // 
            this.checkBox_PTZ.AutoSize = true;
            this.checkBox_PTZ.Location = new System.Drawing.Point(10, 42);
            this.checkBox_PTZ.Name = "checkBox_PTZ";
            this.checkBox_PTZ.Size = new System.Drawing.Size(44, 17);
            this.checkBox_PTZ.TabIndex = 12;
            this.checkBox_PTZ.Text = "PTZ";
            this.checkBox_PTZ.UseVisualStyleBackColor = true;
            // 
            // checkBox_playback
            // 
            this.checkBox_playback.AutoSize = true;
            this.checkBox_playback.Location = new System.Drawing.Point(10, 20);
            this.checkBox_playback.Name = "checkBox_playback";
            this.checkBox_playback.Size = new System.Drawing.Size(46, 17);
            this.checkBox_playback.TabIndex = 9;
            this.checkBox_playback.Text = "Play";
            this.checkBox_playback.UseVisualStyleBackColor = true;
            this.checkBox_playback.CheckedChanged += new System.EventHandler(this.checkBox_playback_CheckedChanged);
            // 
            // checkBox_layout
            // 
            this.checkBox_layout.AutoSize = true;
            this.checkBox_layout.Location = new System.Drawing.Point(188, 317);
            this.checkBox_layout.Name = "checkBox_layout";
            this.checkBox_layout.Size = new System.Drawing.Size(59, 17);
            this.checkBox_layout.TabIndex = 15;
            this.checkBox_layout.Text = "Layout";
            this.checkBox_layout.UseVisualStyleBackColor = true;
            // 
            // checkBox_maps
            // 
            this.checkBox_maps.AutoSize = true;
            this.checkBox_maps.Location = new System.Drawing.Point(10, 174);
            this.checkBox_maps.Name = "checkBox_maps";
            this.checkBox_maps.Size = new System.Drawing.Size(51, 17);
            this.checkBox_maps.TabIndex = 13;
            this.checkBox_maps.Text = "Maps";
            this.checkBox_maps.UseVisualStyleBackColor = true;
            // 
            // checkBox_audio
            // 
            this.checkBox_audio.AutoSize = true;
            this.checkBox_audio.Location = new System.Drawing.Point(10, 273);
            this.checkBox_audio.Name = "checkBox_audio";
            this.checkBox_audio.Size = new System.Drawing.Size(53, 17);
            this.checkBox_audio.TabIndex = 17;
            this.checkBox_audio.Text = "Audio";
            this.checkBox_audio.UseVisualStyleBackColor = true;
            // 
            // checkBox_logi
            // 
            this.checkBox_logi.AutoSize = true;
            this.checkBox_logi.Location = new System.Drawing.Point(10, 86);
            this.checkBox_logi.Name = "checkBox_logi";
            this.checkBox_logi.Size = new System.Drawing.Size(48, 17);
            this.checkBox_logi.TabIndex = 11;
            this.checkBox_logi.Text = "Logs";
            this.checkBox_logi.UseVisualStyleBackColor = true;
            // 
            // checkBoxRecInfo
            // 
            this.checkBoxRecInfo.AutoSize = true;
            this.checkBoxRecInfo.Location = new System.Drawing.Point(10, 196);
            this.checkBoxRecInfo.Name = "checkBoxRecInfo";
            this.checkBoxRecInfo.Size = new System.Drawing.Size(64, 17);
            this.checkBoxRecInfo.TabIndex = 29;
            this.checkBoxRecInfo.Text = "RecInfo";
            this.checkBoxRecInfo.UseVisualStyleBackColor = true;
            // 
            // ctrlNPicture_layout
            // 
            this.ctrlNPicture_layout.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_layout.HideText = false;
            this.ctrlNPicture_layout.Location = new System.Drawing.Point(194, 39);
            this.ctrlNPicture_layout.Name = "ctrlNPicture_layout";
            this.ctrlNPicture_layout.Size = new System.Drawing.Size(82, 22);
            this.ctrlNPicture_layout.Status = CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_layout.TabIndex = 4;
            this.ctrlNPicture_layout.Text = "Layout";
            this.ctrlNPicture_layout.ToolTipString = "";
            this.ctrlNPicture_layout.Click += new System.EventHandler(this.ctrlNPicture_layout_Click);
            // 
            // labelPriority
            // 
            this.labelPriority.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.labelPriority.Location = new System.Drawing.Point(86, 65);
            this.labelPriority.Name = "labelPriority";
            this.labelPriority.Size = new System.Drawing.Size(102, 19);
            this.labelPriority.TabIndex = 3;
            this.labelPriority.Text = "Priority";
            this.labelPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_layout
            // 
            this.label_layout.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.label_layout.Location = new System.Drawing.Point(194, 66);
            this.label_layout.Name = "label_layout";
            this.label_layout.Size = new System.Drawing.Size(159, 18);
            this.label_layout.TabIndex = 3;
            this.label_layout.Text = "Layout";
            this.label_layout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_type
            // 
            this.label_type.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.label_type.Location = new System.Drawing.Point(11, 63);
            this.label_type.Name = "label_type";
            this.label_type.Size = new System.Drawing.Size(69, 18);
            this.label_type.TabIndex = 0;
            this.label_type.Text = "Type";
            this.label_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(11, 85);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(69, 21);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(11, 41);
            this.textBox_name.MaxLength = 128;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(177, 21);
            this.textBox_name.TabIndex = 2;
            // 
            // label_Name
            // 
            this.label_Name.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.label_Name.Location = new System.Drawing.Point(11, 20);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(149, 19);
            this.label_Name.TabIndex = 1;
            this.label_Name.Text = "Name";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_general
            // 
            this.label_general.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_general.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_general.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.label_general.Location = new System.Drawing.Point(0, 0);
            this.label_general.Name = "label_general";
            this.label_general.Size = new System.Drawing.Size(1200, 13);
            this.label_general.TabIndex = 0;
            this.label_general.Text = "General";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // contextMenu
            // 
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // cbAutorizationRequired
            // 
            this.cbAutorizationRequired.AutoSize = true;
            this.cbAutorizationRequired.Location = new System.Drawing.Point(24, 438);
            this.cbAutorizationRequired.Name = "cbAutorizationRequired";
            this.cbAutorizationRequired.Size = new System.Drawing.Size(130, 17);
            this.cbAutorizationRequired.TabIndex = 42;
            this.cbAutorizationRequired.Text = "Autorization Required";
            this.cbAutorizationRequired.UseVisualStyleBackColor = true;
            // 
            // CurrentGroupConfigure
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel_general);
            this.Name = "CurrentGroupConfigure";
            this.Size = new System.Drawing.Size(1200, 800);
            this.panel_general.ResumeLayout(false);
            this.panel_general.PerformLayout();
            this.nGroupBoxConfirmationLogin.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExportSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPriority)).EndInit();
            this.panel_options.ResumeLayout(false);
            this.panel_options.PerformLayout();
            this.gbox_Global.ResumeLayout(false);
            this.gbox_Global.PerformLayout();
            this.nGroupBRemote.ResumeLayout(false);
            this.nGroupBRemote.PerformLayout();
            this.groupBox_alarm.ResumeLayout(false);
            this.groupBox_alarm.PerformLayout();
            this.groupBox_general.ResumeLayout(false);
            this.groupBox_general.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
