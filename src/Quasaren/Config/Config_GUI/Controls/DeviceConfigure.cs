/*
 * Shows the settings of one selected device in a WinForms panel, lets the user edit them and
 * writes them back to the device. SelectObject receives the selection, stores it in the device
 * field and calls SetValues, which fills the controls and shows only the panels that fit the
 * device's runtime type and interfaces. Every control is hooked so that a mouse press or key press
 * sets isConfigChanged; IsChanged uses that flag as a cheap gate before IsConfigChanged compares
 * each control with the device. Save copies the controls into the device, decides whether a
 * connection value changed, saves the device list and may reconnect; Reset reloads the controls
 * from the device.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Common.Interfaces.Devices.IP;
using System.Threading.Tasks;
using System.Collections.Generic;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices;
using System.Drawing;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Devices.Nvr5k;
using Quasaren.Devices.DvrHD;
using Quasaren.Devices.Nvr6k;
using NvrRs;
using Quasaren.Devices.TV;
using Quasaren.Devices.LANController;
using Quasaren.Devices.Alarm;
using Quasaren.Devices.Zenvolin;
using Quasaren.Devices.BelleMex;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Forms.NBase_GUI;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using DvrHDAnalogDevice = Quasaren.Devices.DvrHDAnalog.DvrHDDevice;

namespace Quasaren.Config.Config_GUI.Controls
{
    /// <summary>
    /// The public members (SelectObject, IsChanged, Save, Reset, GetInfoChange, Node,
    /// IsDisposedObject) are the entry points for other code; the private handlers only react to
    /// the controls built in InitializeComponent.
    /// </summary>
    public class DeviceConfigure : UserControl, Common.Interfaces.IClose, Common.Interfaces.ISave, Common.Interfaces.ISelectedElement
    {
        /// <summary>
        /// The device currently shown; null before the first selection and after ClearValues. Every
        /// method reads this field when it runs, so the delegates posted by updateGui and by the
        /// download buttons act on whichever device is shown at that moment, not on the one shown
        /// when they were started.
        /// </summary>
        private Device device;
        /// <summary>
        /// Means "the user may have edited something", not "something differs". It is set by any
        /// mouse or key input and by a finished name download, and cleared by SetValues and by a
        /// successful Save.
        /// </summary>
        private bool isConfigChanged = false;
        /// <summary>
        /// Backing field of Node; nothing else in this class reads or writes it.
        /// </summary>
        private TreeNode node;

        public DeviceConfigure()
        {
            // Must run first: every later call here uses controls that InitializeComponent
            // creates.
            InitializeComponent();
            InitializeControlsColor();
            // Hidden until SetValues shows it for a device whose Type is nvd.
            ctrlNPicture_update.Visible = false;
            // Runs after InitializeComponent so that every designer control, nested ones included,
            // gets the input handlers; a control added later would not be hooked. Each call adds
            // the handlers again, so it is made once.
            PinToControls(this.Controls);
            // Clears the designer placeholder text so no model text shows before a device is
            // loaded.
            labelDeviceType.Text = "";
            // Replaces the designer captions with the shared texts; controls not listed in
            // SetTexts keep their designer captions.
            SetTexts();
        }

        private void SetTexts()
        {
            // Each caption comes from Common.Static.StaticTexts, so all wording is kept in one
            // place. Captions not assigned here, such as those of cbGetNameFromDevice,
            // checkBox_AllowEnabled, checkBoxAutoUpdateStreamState, label_devicePort and
            // labelAlarm, keep the text set in InitializeComponent.
            cbBackAudio.Text = Common.Static.StaticTexts.text_BackAudioChannel;
            checkBox_Enabled.Text = Common.Static.StaticTexts.text_checlBoxEnable;
            label_port.Text = Common.Static.StaticTexts.text_portRTSP;
            labelRTMPport.Text = Common.Static.StaticTexts.text_portRTMP;
            label_quasarenPort.Text = Common.Static.StaticTexts.text_portQUASAREN;
            label_PlaybackPort.Text = Common.Static.StaticTexts.text_portPLAY;
            labelWwwPort.Text = Common.Static.StaticTexts.text_portWWW;
            radioButton_mainStream.Text = Common.Static.StaticTexts.text_mainStream;
            radioButton_mainStreamSplitStream.Text = Common.Static.StaticTexts.text_mainStreamSplitStream;
            radioButton_mainStreamSecondaryStream.Text = Common.Static.StaticTexts.text_mainStreamSecondaryStream;
            label_streams.Text = Common.Static.StaticTexts.text_streamMode;
            labelRemoteDesktop.Text = Common.Static.StaticTexts.text_RemoteConfiguration;
            labelRemoteLogin.Text = Common.Static.StaticTexts.text_login;
            labelRemotePassword.Text = Common.Static.StaticTexts.text_password;
            // The device password label and the remote-login password label use the same text.
            label_Password.Text = Common.Static.StaticTexts.text_password;
            ctrlCopyEvents.Text = Common.Static.StaticTexts.text_copyToAll;
            StreamsName.Text = Common.Static.StaticTexts.text_DownloadStreamNames;
            devName.Text = Common.Static.StaticTexts.text_DownloadDeviceName;
            label_general.Text = Common.Static.StaticTexts.text_general;
            label_connection.Text = Common.Static.StaticTexts.text_connection;
            label_addres.Text = Common.Static.StaticTexts.text_Address;
            label_user.Text = Common.Static.StaticTexts.text_user;
            // Both the panel heading labelUser and the field label label_user get the same user
            // text.
            labelUser.Text = Common.Static.StaticTexts.text_user;
            label_Name.Text = Common.Static.StaticTexts.text_name;
            labelDesc.Text = Common.Static.StaticTexts.text_description;
            checkBoxVOD.Text = Common.Static.StaticTexts.text_VideoOnDemand;
            ctrlNPicture_update.Text = Common.Static.StaticTexts.text_UpdateStreams;
            label_QuasarenConnection.Text = Common.Static.StaticTexts.text_QuasarenConnection;
            label_connectionType.Text = Common.Static.StaticTexts.text_Protocol;
            Migrate.Text = Common.Static.StaticTexts.text_MigrateToNewerVersion;
            checkBoxMotionTimeout.Text = Common.Static.StaticTexts.text_MotionTimeout;
            labelEvent.Text = Common.Static.StaticTexts.text_EventsPort;
            labelEventMethod.Text = Common.Static.StaticTexts.text_EventMode;
            // label2 is the caption next to comboBoxAudioAlarm in panelAudioAlarm.
            label2.Text = Common.Static.StaticTexts.text_AlarmSound;
            checkBoxSyncTime.Text = Common.Static.StaticTexts.text_UpdateTimeOnDevice;
        }

        private void InitializeControlsColor()
        {
            // Overrides the colour set for this button in InitializeComponent with the palette
            // colour; the other picture buttons keep their designer colour.
            ctrlNPicture_update.BackColor = CalsavexPalette.BasePalette.DimGray;
        }
        /// <summary>
        /// Hooks every control, nested ones included through recursion, so that any click or key
        /// press marks the panel as possibly edited.
        /// </summary>
        private void PinToControls(Control.ControlCollection ctrl)
        {
            // Hooks the container itself as well as its children, so a click on the empty area of
            // a panel also counts as input.
            foreach (Control c in ctrl)
            {
                // Recurses before hooking the current control; the order has no effect on which
                // controls get handlers, only on the order they are hooked.
                if (c.Controls != null && c.Controls.Count > 0)
                    PinToControls(c.Controls);

                // MouseDown and KeyDown fire before a check box toggles or a text box receives the
                // character, so CheckModificationByOutsideModule can reload the controls from the
                // device before the user's change lands instead of wiping it out afterwards.
                c.MouseDown += c_MouseDown;
                c.KeyDown += c_KeyDown;
            }
        }

        /// <summary>
        /// Any key press counts as a possible edit; IsChanged then compares the controls with the
        /// device to decide for real.
        /// </summary>
        void c_KeyDown(object sender, KeyEventArgs e)
        {
            // Order matters: the check only acts while isConfigChanged is still false, so it must
            // run before the flag is set on the next line.
            CheckModificationByOutsideModule();
            isConfigChanged = true;
        }

        void c_MouseDown(object sender, MouseEventArgs e)
        {
            // Same sequence as the key handler: sync with the device first, then mark the panel as
            // possibly edited.
            CheckModificationByOutsideModule();
            isConfigChanged = true;
        }

        /// <summary>
        /// Runs only before the first user edit: if the device was changed elsewhere while the
        /// panel showed it, the controls are reloaded from the device so the edit starts from its
        /// current values.
        /// </summary>
        private void CheckModificationByOutsideModule()
        {
            // Make sure that the values corresponds to the device's values in case it has been modified from another place in the program
            if (!isConfigChanged && IsConfigChanged())
            {
                // SetValues itself resets isConfigChanged to false; the calling handler sets it
                // back to true right after this returns.
                SetValues();
            }
        }

        public void ClearValues()
        {
            // With device null, Save returns false without writing, IsConfigChanged returns false
            // and the button handlers do nothing, because each of them first tests the device.
            device = null;
            textBox_name.Text = "";
            textBox_description.Text = "";
            labelDeviceType.Text = "";
            // Hides the device-specific panels and the two download buttons; the values left in
            // controls of other panels stay as they were until the next SetValues.
            panel_AddStream.Visible = false;
            panelConnection.Visible = false;
            panelUser.Visible = false;
            panel_quasarenDevice.Visible = false;
            panelRemoteDesktop.Visible = false;
            panelAudioAlarm.Visible = false;
            StreamsName.Visible = false;
            devName.Visible = false;
        }

        /// <summary>
        /// Loads the current device into the controls and shows only the panels and fields that
        /// apply to its type. It clears the edit flag and old error marks first, so a reload always
        /// starts as "unchanged".
        /// </summary>
        private void SetValues()
        {
            // Cleared first so a freshly loaded device counts as unchanged until the next mouse or
            // key input.
            isConfigChanged = false;
            // Removes marks left by an earlier device or an earlier comparison; only the port
            // range checks below can add new ones.
            errorProvider1.Clear();
            if (device != null)
            {
                // The try has no catch: an exception from a device property or a NumericUpDown
                // value leaves SetValues, and only the finally block runs.
                try
                {
                    // The name callback is attached only when the device has none, so a handler
                    // set elsewhere is kept.
                    if (device.DeviceNameChanged == null)
                        device.DeviceNameChanged = updateGui;
                    // Layout stays suspended while many controls change visibility; the finally
                    // block resumes it even if reading the device throws.
                    SuspendLayout();
                    // These lines reset visibility to a default before the type-specific branches,
                    // so settings from the previously shown device do not carry over; each branch
                    // below turns on only what its device needs.
                    comboBoxEventMethod.Visible = false;
                    ctrlCopyEvents.Visible = false;
                    numericUpDown_devicePort.Visible = false;
                    label_devicePort.Visible = false;
                    labelRTMPport.Visible = false;
                    checkBoxVOD.Visible = false;
                    StreamsName.Visible = true;
                    devName.Visible = true;
                    // The check box appears only when the device reports that it can supply
                    // channel names, but its checked state is loaded for every device because
                    // IsConfigChanged and Save always use it.
                    cbGetNameFromDevice.Visible = device.SupportGetChannelNames();
                    cbGetNameFromDevice.Checked = device.IsChannelNamesFromDevice;
                    checkBoxSyncTime.Visible = false;

                    if (device is Common.Interfaces.INvr4kCommon)
                    {
                        // The is-test here is already known to be true, so inside this branch the
                        // check box is always made visible; its checked state mirrors the flag
                        // that Save writes back for the same interface.
                        checkBoxAutoUpdateStreamState.Visible = device is Common.Interfaces.INvr4kCommon;
                        checkBoxAutoUpdateStreamState.Checked = (device as Common.Interfaces.INvr4kCommon).IsDynamicUpdateStreamStateActive;
                    }

                    // The Migrate button is shown only for devices implementing IMigrable;
                    // Migrate_Click does the work.
                    if (device is Common.Interfaces.IMigrable)
                        Migrate.Visible = true;
                    else
                        Migrate.Visible = false;

                    StreamsName.Visible = true;

                    // For example, a device implementing only IGetDeviceName shows panelNames with
                    // devName visible and StreamsName hidden; a device implementing neither hides
                    // the whole panel.
                    if (device is IGetDeviceName || device is IGetStreamNames)
                    {
                        StreamsName.Visible = device is IGetStreamNames;
                        devName.Visible = device is IGetDeviceName;
                        panelNames.Visible = true;
                    }
                    else
                    {
                        panelNames.Visible = false;
                    }
                    // LIST OF DEVICES
                    if (device is LANControllerDevice || device is LanControllerDevice_V35)
                    {
                        // LAN controller devices show only the web port here; their values are
                        // loaded later from IDeviceIP if they implement it.
                        numericUpDown_WwwPort.Visible = true;
                        labelWwwPort.Visible = true;
                    }
                    else if (device is Nvr5kDev)
                    {
                        // The branches form an else-if chain, so only the first matching type sets
                        // its ports; the next types need their own branch to get a device port.
                        Nvr5kDev device_ = (Nvr5kDev)device;
                        numericUpDown_devicePort.Visible = true;
                        label_devicePort.Visible = true;
                        comboBox_protocol.Visible = false;
                        label_connectionType.Visible = false;
                        // NumericUpDown.Value throws ArgumentOutOfRangeException for a value
                        // outside Minimum..Maximum (0..65535 for this control), and that exception
                        // leaves SetValues through the finally block.
                        numericUpDown_devicePort.Value = device_.PortData;
                        label_devicePort.Visible = true;
                    }
                    else if (device is Nvr6kDev)
                    {
                        // Same layout as the Nvr5k branch, loading the Nvr6k PortData into the
                        // device port box.
                        Nvr6kDev device_ = (Nvr6kDev)device;
                        numericUpDown_devicePort.Visible = true;
                        label_devicePort.Visible = true;
                        comboBox_protocol.Visible = false;
                        label_connectionType.Visible = false;
                        numericUpDown_devicePort.Value = device_.PortData;
                        label_devicePort.Visible = true;
                    }
                    else if (device is BelleMexDev)
                    {
                        // BelleMex uses Port as the device port and also loads WWWPort directly
                        // into the web port box.
                        BelleMexDev device_ = (BelleMexDev)device;
                        numericUpDown_devicePort.Visible = true;
                        label_devicePort.Visible = true;
                        numericUpDown_devicePort.Value = device_.Port;
                        numericUpDown_WwwPort.Visible = true;
                        numericUpDown_WwwPort.Value = device_.WWWPort;
                        labelWwwPort.Visible = false;
                        label_connectionType.Visible = false;
                        comboBox_protocol.Visible = false;
                    }
                    else if (device is DvrHDDevice)
                    {
                        // DvrHD shows both the data port and the web port; the event method picker
                        // stays hidden for it.
                        DvrHDDevice device_ = (DvrHDDevice)device;
                        numericUpDown_devicePort.Visible = true;
                        label_devicePort.Visible = true;
                        // A zero data port is replaced with 9000 and written back to the device,
                        // so merely showing the device can change its stored port.
                        if (device_.DataPort == 0)
                            device_.DataPort = 9000;
                        numericUpDown_devicePort.Value = device_.DataPort;
                        numericUpDown_WwwPort.Visible = true;
                        labelWwwPort.Visible = true;
                        numericUpDown_WwwPort.Value = device_.WWWPort;
                        comboBoxEventMethod.Visible = false;
                        labelEventMethod.Visible = false;
                    }
                    else if (device is DvrHDAnalogDevice)
                    {
                        // The analog DVR variant is handled exactly like DvrHD, including the 9000
                        // default written back to a zero data port.
                        DvrHDAnalogDevice device_ = (DvrHDAnalogDevice)device;
                        numericUpDown_devicePort.Visible = true;
                        label_devicePort.Visible = true;
                        if (device_.DataPort == 0)
                            device_.DataPort = 9000;
                        numericUpDown_devicePort.Value = device_.DataPort;
                        numericUpDown_WwwPort.Visible = true;
                        labelWwwPort.Visible = true;
                        numericUpDown_WwwPort.Value = device_.WWWPort;
                        comboBoxEventMethod.Visible = false;
                        labelEventMethod.Visible = false;
                    }
                    else if (device is NvrRsDevice)
                    {
                        // NvrRs follows the same pattern: a zero DataPort becomes 9000 on the
                        // device before it is shown.
                        NvrRsDevice device_ = (NvrRsDevice)device;
                        numericUpDown_devicePort.Visible = true;
                        label_devicePort.Visible = true;
                        if (device_.DataPort == 0)
                            device_.DataPort = 9000;
                        numericUpDown_devicePort.Value = device_.DataPort;
                        numericUpDown_WwwPort.Visible = true;
                        labelWwwPort.Visible = true;
                        numericUpDown_WwwPort.Value = device_.WWWPort;
                        comboBoxEventMethod.Visible = false;
                        labelEventMethod.Visible = false;
                    }

                    // These device types get no stream mode choice.
                    if (device is QuasarenDevice || device is DeviceCentral
                        || device is DeviceAudioOut || device is DeviceAudioIn
                        || device is DeviceSystem || device is DeviceSystemSerial
                        || device is DeviceAntenna || device is DeviceStatistic
                        || device is ZenvolinDev || device is BelleMexDev || device is LANControllerDevice || device is LanControllerDevice_V35 || device is Nvr5kDev)
                        panel_AddStream.Visible = false;
                    else
                        panel_AddStream.Visible = true;

                    // Remote desktop settings belong only to the concrete QuasarenDevice class,
                    // while panel_quasarenDevice below depends on the IQuasarenDevice interface.
                    if (device is QuasarenDevice)
                        panelRemoteDesktop.Visible = true;
                    else
                        panelRemoteDesktop.Visible = false;

                    // Devices without the TV audio/light/alarm interface always hide the audio
                    // alarm panel.
                    var tvDev = device as ITvAudioLightIOAlarmDevice;
                    if (tvDev != null)
                    {
                        // The audio alarm panel is shown only when the device already lists
                        // possible alarm sounds; otherwise it stays hidden.
                        if (tvDev.PossibleAudioAlarm?.Count > 0)
                        {
                            panelAudioAlarm.Visible = true;
                            // The combo box is filled from a copy of the device list, so later
                            // changes to the list object do not alter this local one.
                            List<Common.AudioAlarm> audioAlarms = new List<Common.AudioAlarm>();
                            if (tvDev.PossibleAudioAlarm != null && tvDev.PossibleAudioAlarm.Count > 0)
                            {
                                audioAlarms.AddRange(tvDev.PossibleAudioAlarm);
                            }
                            else
                            {
                                audioAlarms = (device as TvDevice).GetAudioAlarmConfig();
                                tvDev.PossibleAudioAlarm = audioAlarms;
                            }
                            // Items and text are cleared first so sounds from a previously shown
                            // device never remain in the list.
                            comboBoxAudioAlarm.Items.Clear();
                            comboBoxAudioAlarm.Text = "";
                            if (audioAlarms != null && audioAlarms.Count > 0)
                            {
                                foreach (var audioAlarm in audioAlarms)
                                {
                                    // Only the Title strings go into the combo box; Save maps the
                                    // selected title back to an AudioAlarm object.
                                    comboBoxAudioAlarm.Items.Add(audioAlarm.Title);
                                }
                                // The sound currently set on the device wins over the one chosen
                                // earlier, and the chosen one is updated to match it.
                                var currAudioAlarm = (device as TvDevice).GetCurrentAudioAlarm();
                                if (currAudioAlarm != null)
                                {
                                    // The selection is made by title, matching the string items
                                    // added above.
                                    comboBoxAudioAlarm.SelectedItem = currAudioAlarm?.Title;
                                    // Uses AudioAlarm.Equals; the device's chosen sound is
                                    // replaced only when it is missing or differs from the current
                                    // one.
                                    if (tvDev.ChosenAudioAlarm == null || !tvDev.ChosenAudioAlarm.Equals(currAudioAlarm))
                                    {
                                        tvDev.ChosenAudioAlarm = currAudioAlarm;
                                    }
                                }
                                else
                                {
                                    // When the device reports no current sound, the earlier chosen
                                    // sound's title is selected instead, if one exists.
                                    if (tvDev.ChosenAudioAlarm != null)
                                    {
                                        comboBoxAudioAlarm.SelectedItem = tvDev.ChosenAudioAlarm.Title;
                                    }
                                }
                            }
                            // The alarm sound can be picked only while the device is connected.
                            comboBoxAudioAlarm.Enabled = false;
                            if((device as TvDevice).IsConnected)
                                comboBoxAudioAlarm.Enabled = true;
                        }
                        else panelAudioAlarm.Visible = false;
                    }
                    else
                        panelAudioAlarm.Visible = false;

                    if (device is DeviceIP)
                    {
                        DeviceIP ipDev = device as DeviceIP;
                        // Only these three modes have a radio button; any other mode, for example
                        // fullMode, leaves the radio buttons as they were, and Save keeps fullMode
                        // regardless of them.
                        if (ipDev.StreamMode == Common.Enums.Devices.DeviceStreamMode.main)
                            radioButton_mainStream.Checked = true;
                        else if (ipDev.StreamMode == Common.Enums.Devices.DeviceStreamMode.mainSplitStream)
                            radioButton_mainStreamSplitStream.Checked = true;
                        else if (ipDev.StreamMode == Common.Enums.Devices.DeviceStreamMode.mainSecondaryStream)
                            radioButton_mainStreamSecondaryStream.Checked = true;

                        // The check box was hidden above and appears only for devices that support
                        // setting their time.
                        if (ipDev.IsSetTimeSupported)
                        {
                            checkBoxSyncTime.Checked = ipDev.SyncTime;
                            checkBoxSyncTime.Visible = true;
                        }
                    }

                    // Starts the model text; for IQuasarenDevice devices the server version is
                    // appended further down.
                    labelDeviceType.Text = device?.GetModelInfo();
                    textBox_name.Text = device.Name;
                    textBox_description.Text = device.Description;
                    checkBox_AllowEnabled.Checked = device.AllowControl;

                    // Event controls are hidden by default here and shown again below only for the
                    // device types that use an events port.
                    labelEvent.Visible = false;
                    numEventsPort.Visible = false;
                    labelEventMethod.Visible = false;
                    cbBackAudio.Visible = false;

                    var ip = device as IDeviceIP;
                    if (ip != null)
                    {
                        var rtspDev = device as IRtspDevice;
                        // Login and password are shown as stored; IsConfigChanged and Save compare
                        // these boxes with the same properties.
                        textBox_user.Text = ip.Login;
                        textBox_password.Text = ip.Password;
                        // The URL label text is built from Address.ToString(), while the address
                        // box below shows either the domain or the plain address.
                        labelUrl.Text = string.Format("URL: {0}", ip.Address.ToString());
                        // The same "domain if set, else plain address" rule is used in
                        // IsConfigChanged, so an unedited box compares equal to the device.
                        if (string.IsNullOrEmpty(ip.Address.Domain))
                            textBox_addresss.Text = ip.Address.GetAddress();
                        else
                            textBox_addresss.Text = ip.Address.Domain;
                        if (rtspDev != null)
                        {
                            try
                            {

                                // The VOD box is visible for every RTSP device but can only be
                                // toggled where the device reports VOD support.
                                checkBoxVOD.Visible = true;
                                checkBoxVOD.Enabled = (ip as IDeviceVideo).IsVODsupported;
                                checkBoxVOD.Checked = (ip as IDeviceVideo).VideoOnDemand;
                                // For example, RtspPort 70000 makes the Value setter throw, which
                                // the catch marks as out of range; RtspPort 0 is accepted by the
                                // control (its Minimum is 0) and then marked by the range test.
                                numericUpDown_MediaPort.Value = Convert.ToDecimal(rtspDev.RtspPort);
                                // A port of 0 or above 65535 is flagged, not corrected; a port
                                // that fails to convert gets the same mark.
                                if (!(numericUpDown_MediaPort.Value > 0 && numericUpDown_MediaPort.Value <= 65535))
                                    errorProvider1.SetError(numericUpDown_MediaPort, "Out of range");
                            }
                            catch (Exception)
                            {
                                errorProvider1.SetError(numericUpDown_MediaPort, "Out of range");

                            }
                        }
                        try
                        {
                            // Same handling for the web port: a conversion or Value failure and a
                            // value of 0 both end with the same "Out of range" mark.
                            numericUpDown_WwwPort.Value = Convert.ToDecimal(ip.WWWPort);
                            if (!(numericUpDown_WwwPort.Value > 0 && numericUpDown_WwwPort.Value <= 65535))
                                errorProvider1.SetError(numericUpDown_WwwPort, "Out of range");
                        }
                        catch (Exception)
                        {

                            errorProvider1.SetError(numericUpDown_WwwPort, "Out of range");
                        }

                        if (ip is Quasaren.Devices.Solmelio.DynaDevice)
                        {
                            // Dyna, Welrinix and TV devices share one events port box, each
                            // loading its own port property; these if-tests are independent, not
                            // else-if.
                            numEventsPort.Value = (ip as Quasaren.Devices.Solmelio.DynaDevice).EventsPort;
                            labelEvent.Visible = true;
                            numEventsPort.Visible = true;
                        }
                        if (ip is Quasaren.Devices.WELRINIX.WelrinixDevice)
                        {
                            numEventsPort.Value = (ip as Quasaren.Devices.WELRINIX.WelrinixDevice).EventsBaseNotificationPort;
                            labelEvent.Visible = true;
                            numEventsPort.Visible = true;
                        }
                        if (ip is Quasaren.Devices.TV.TvDevice)
                        {
                            numEventsPort.Value = (ip as Quasaren.Devices.TV.TvDevice).EventsBaseNotificationPort;
                            labelEvent.Visible = true;
                            numEventsPort.Visible = true;
                        }

                        // ONVIF devices get the event method picker, the back audio option and the
                        // motion timeout settings.
                        var onvif = ip as Quasaren.Devices.OnvifDevice.OnvifDevice;
                        if (onvif != null)
                        {
                            var availableEvents = onvif.AvailableEventSubscribtions;
                            // With fewer than two subscription methods there is nothing to choose,
                            // so the method picker and its copy button stay hidden.
                            if (availableEvents.Count < 2)
                            {
                                comboBoxEventMethod.Visible = false;
                                labelEventMethod.Visible = false;
                                // With fewer than two methods the hidden combo box still gets the
                                // current method as its single selected item, so IsConfigChanged
                                // and Save read it back unchanged.
                                comboBoxEventMethod.Items.Clear();
                                comboBoxEventMethod.Items.Add(onvif.EventsNotificationMethod);
                                comboBoxEventMethod.SelectedItem = onvif.EventsNotificationMethod;
                                // The port value is loaded even though the events port controls
                                // stay hidden from the default above.
                                numEventsPort.Value = onvif.EventsBaseNotificationPort;
                            }
                            else
                            {
                                comboBoxEventMethod.Items.Clear();
                                // The items are EventsSubscriptionType values, which
                                // IsConfigChanged, Save and ctrlCopyEvents_Click cast SelectedItem
                                // back to.
                                availableEvents.ForEach(x => comboBoxEventMethod.Items.Add(x));
                                var currentMethod = onvif.EventsNotificationMethod;
                                comboBoxEventMethod.Visible = true;
                                comboBoxEventMethod.SelectedItem = currentMethod;
                                labelEventMethod.Visible = true;
                                comboBoxEventMethod.Visible = true;
                                // The "copy to all" button is shown only in this case, when the
                                // user can actually choose between methods.
                                ctrlCopyEvents.Visible = true;
                                labelEvent.Visible = true;
                                numEventsPort.Value = onvif.EventsBaseNotificationPort;
                                numEventsPort.Visible = true;
                            }

                            // Back audio channel applies only to devices that report the generic
                            // ONVIF type.
                            if (onvif.IsOnvifGenericType)
                            {
                                cbBackAudio.Visible = true;
                                cbBackAudio.Checked = onvif.EnableAudioBackchannel;
                            }

                            // nudMotionTimeout accepts 0..65535; a larger timeout makes the Value
                            // setter throw.
                            nudMotionTimeout.Value = onvif.MotionTimeout;
                            checkBoxMotionTimeout.Checked = onvif.EnableMotionTimeout;
                            // The panel becomes visible after the check box state is set, which
                            // affects whether checkBoxMotionTimeout_CheckedChanged shows the value
                            // box.
                            panelMotionTimeout.Visible = true;
                        }
                    }

                    // Motion timeout belongs only to ONVIF devices; for others the box is
                    // unchecked and the panel hidden.
                    if (!(device is Quasaren.Devices.OnvifDevice.OnvifDevice))
                    {
                        checkBoxMotionTimeout.Checked = false;
                        panelMotionTimeout.Visible = false;
                    }

                    if (device is IDeviceIP)
                    {
                        IDeviceIP ipdevice = (IDeviceIP)device;
                        // A new two-item list is assigned on every load, so the combo box only
                        // ever offers udp and tcp.
                        comboBox_protocol.DataSource = new List<Common.Enums.Devices.ConnectionType>() {
                            Common.Enums.Devices.ConnectionType.udp,
                            Common.Enums.Devices.ConnectionType.tcp
                        };
                        // The device's current connection type is selected in the freshly bound
                        // list.
                        comboBox_protocol.SelectedItem = ipdevice.ConnectionType;
                        panelConnection.Visible = true;
                        panelUser.Visible = true;
                        // The UDP/TCP choice is shown only for rtsp, rtmp and sonyRtp types.
                        bool isVisible = (ipdevice.Type == Common.Enums.DeviceType.rtsp || ipdevice.Type == Common.Enums.DeviceType.rtmp || ipdevice.Type == Common.Enums.DeviceType.sonyRtp);
                        // Runs after the device-type branches, so for IDeviceIP devices it sets
                        // the protocol picker's visibility again from the device Type.
                        comboBox_protocol.Visible = isVisible;
                        label_connectionType.Visible = isVisible;
                    }
                    else
                    {
                        panelConnection.Visible = false;
                        panelUser.Visible = false;
                    }
                    // Visibility depends on Type, while ctrlNPicture_update_Click acts only when
                    // the device implements IQuasarenDevice.
                    ctrlNPicture_update.Visible = device.Type == Common.Enums.DeviceType.nvd;

                    if (device is IQuasarenDevice)
                    {
                        IQuasarenDevice quasarenDevice = (IQuasarenDevice)device;
                        panel_quasarenDevice.Visible = true;
                        // These two NumericUpDown controls have Minimum 1, so a stored port of 0
                        // throws here.
                        numericUpDown_quasarenPort.Value = quasarenDevice.QuasarenPort;
                        // Loads the media port box from the Quasaren RtspPort, replacing the value
                        // set in the RTSP section above for the same device.
                        numericUpDown_MediaPort.Value = quasarenDevice.RtspPort;
                        numericUpDown_playbackPort.Value = quasarenDevice.QuasarenPlaybackPort;
                        // The server version, when known, is appended to the model text, for
                        // example "Model (v2.1)".
                        var nVer = quasarenDevice.ServerVersion; 
                        if (nVer != null)
                            labelDeviceType.Text = $"{labelDeviceType.Text} (v{nVer.ToString()})";
                        // Remote login and password are loaded from the device; IsConfigChanged
                        // compares them with exact string equality.
                        nTextBoxRemoteLogin.Text = quasarenDevice.RemoteDesktopLogin;
                        nTextBoxRemotePassword.Text = quasarenDevice.RemoteDesktopPassword;
                    }
                    else
                        panel_quasarenDevice.Visible = false;
                }
                finally
                {
                    PerformLayout();
                }
            }
        }

        /// <summary>
        /// Called from the device when its name changes, possibly off the UI thread, so the update
        /// is posted to the control's thread.
        /// </summary>
        private void updateGui()
        {
            // BeginInvoke returns at once; the name is read when the delegate runs on the UI
            // thread. BeginInvoke needs the control's window handle to exist.
            BeginInvoke(new Action(() =>
            {
                // Setting the text from code raises no MouseDown or KeyDown, so isConfigChanged is
                // not touched, and a later comparison sees the box equal to the device name.
                textBox_name.Text = device.Name;
            }));
        }

        /// <summary>
        /// Compares every shown control with the device and returns true at the first difference.
        /// Errors found while comparing are marked on the controls.
        /// </summary>
        private bool IsConfigChanged()
        {
            // Clears earlier marks so that after the comparison only the address mark can remain.
            errorProvider1.Clear();
            if (device != null)
            {
                // Type-specific ports are compared first, using the same type order as SetValues;
                // the first difference ends the method.
                if (device is DeviceIP)
                {
                    if (device is NvrRsDevice)
                    {
                        // Convert.ToInt32 turns the decimal control value into an int before
                        // comparing with the device port.
                        if (Convert.ToInt32(numericUpDown_devicePort.Value) != ((NvrRsDevice)device).DataPort)
                            return true;
                        if (Convert.ToInt32(numericUpDown_WwwPort.Value) != ((NvrRsDevice)device).WWWPort)
                            return true;
                    }
                    else if (device is Nvr5kDev)
                    {
                        if (Convert.ToInt32(numericUpDown_devicePort.Value) != ((Nvr5kDev)device).PortData)
                            return true;
                    }
                    else if (device is Nvr6kDev)
                    {
                        if (Convert.ToInt32(numericUpDown_devicePort.Value) != ((Nvr6kDev)device).PortData)
                            return true;
                    }
                    else if (device is BelleMexDev)
                    {
                        if (Convert.ToInt32(numericUpDown_devicePort.Value) != ((BelleMexDev)device).Port)
                            return true;
                        if (Convert.ToInt32(numericUpDown_WwwPort.Value) != ((BelleMexDev)device).WWWPort)
                            return true;
                    }
                    else if (device is DvrHDDevice)
                    {
                        if (Convert.ToInt32(numericUpDown_devicePort.Value) != ((DvrHDDevice)device).DataPort)
                            return true;
                        if (Convert.ToInt32(numericUpDown_WwwPort.Value) != ((DvrHDDevice)device).WWWPort)
                            return true;
                    }
                    else if (device is DvrHDAnalogDevice)
                    {
                        if (Convert.ToInt32(numericUpDown_devicePort.Value) != ((DvrHDAnalogDevice)device).DataPort)
                            return true;
                        if (Convert.ToInt32(numericUpDown_WwwPort.Value) != ((DvrHDAnalogDevice)device).WWWPort)
                            return true;
                    }

                    // Stream mode is compared only for the three modes that have a radio button; a
                    // device in any other mode never reports a change from the radio buttons.
                    IDeviceIP ipDevice = device as IDeviceIP;

                    if (ipDevice.StreamMode == Common.Enums.Devices.DeviceStreamMode.mainSplitStream
                        && !radioButton_mainStreamSplitStream.Checked)
                        return true;
                    if (ipDevice.StreamMode == Common.Enums.Devices.DeviceStreamMode.mainSecondaryStream
                        && !radioButton_mainStreamSecondaryStream.Checked)
                        return true;
                    if (ipDevice.StreamMode == Common.Enums.Devices.DeviceStreamMode.main
                        && !radioButton_mainStream.Checked)
                        return true;

                }
                // These general fields are compared for every device, IP or not.
                if (device.IsChannelNamesFromDevice != cbGetNameFromDevice.Checked)
                    return true;
                if (!Common.Static.Methods.CompareStrings(textBox_name.Text, device.Name))
                    return true;
                if (!Common.Static.Methods.CompareStrings(textBox_description.Text, device.Description))
                    return true;
                if (checkBox_AllowEnabled.Checked != device.AllowControl)
                    return true;
                // Remote login and password use plain string inequality, unlike the other text
                // fields, which go through CompareStrings.
                if (device is IQuasarenDevice)
                {
                    IQuasarenDevice quasarenDevice = device as IQuasarenDevice;
                    if (quasarenDevice != null)
                        if (nTextBoxRemoteLogin.Text != quasarenDevice.RemoteDesktopLogin || nTextBoxRemotePassword.Text != quasarenDevice.RemoteDesktopPassword)
                            return true;
                }
                IDeviceIP ip = device as IDeviceIP;
                if (ip != null)
                {
                    // Rebuilds the text SetValues put in the box, so an unedited box matches.
                    string address = "";
                    if (string.IsNullOrEmpty(ip.Address.Domain))
                        address = ip.Address.GetAddress();
                    else
                        address = ip.Address.Domain;
                    // An unparsable or empty address is marked as invalid but still counts as a
                    // change.
                    if (!Common.Static.Methods.CompareStrings(textBox_addresss.Text, address))
                    {
                        // AddressIP.Create is used only to decide whether to mark the box; the
                        // method returns true for any differing text.
                        var addressIP = Common.Base.AddressIP.Create(textBox_addresss.Text);
                        if (addressIP == null || addressIP.IsEmpty())
                        {
                            errorProvider1.SetError(textBox_addresss, "Invalid string");
                        }

                        return true;
                    }
                    // The web port is compared for every IP device, including those whose ports
                    // were already compared in the type branches above.
                    if (!Convert.ToInt32(numericUpDown_WwwPort.Value).Equals(ip.WWWPort))
                        return true;
                    if (!Common.Static.Methods.CompareStrings(textBox_user.Text, ip.Login))
                        return true;
                    if (!Common.Static.Methods.CompareStrings(textBox_password.Text, ip.Password))
                        return true;
                    // Time sync counts only where the device supports setting its time, matching
                    // when SetValues shows the check box.
                    if (ip is Devices.DeviceIP)
                    {
                        if (((Devices.DeviceIP)ip).IsSetTimeSupported)
                            if (((Devices.DeviceIP)ip).SyncTime != checkBoxSyncTime.Checked)
                                return true;
                    }
                }

                if (device is IQuasarenDevice)
                {
                    IQuasarenDevice quasarenDevice = (IQuasarenDevice)device;
                    // Quasaren ports are compared as decimals against the int properties.
                    if (numericUpDown_quasarenPort.Value != quasarenDevice.QuasarenPort)
                        return true;
                    if (numericUpDown_playbackPort.Value != quasarenDevice.QuasarenPlaybackPort)
                        return true;
                    if (numericUpDown_MediaPort.Value != (decimal)quasarenDevice.RtspPort)
                        return true;
                }
                if (device is IDeviceIP)
                {
                    IDeviceIP deviceIP = (IDeviceIP)device;
                    // The RTSP port is compared separately from the Quasaren RtspPort check above;
                    // both read the same media port box.
                    if (device is IRtspDevice)
                        if (Convert.ToInt32(numericUpDown_MediaPort.Value) != ((IRtspDevice)device).RtspPort)
                            return true;
                    // When the protocol combo has no ConnectionType selected, the protocol is not
                    // compared.
                    if (comboBox_protocol.SelectedItem is Common.Enums.Devices.ConnectionType)
                    {
                        if ((Common.Enums.Devices.ConnectionType)comboBox_protocol.SelectedItem != deviceIP.ConnectionType)
                            return true;
                    }
                }

                if (device is Quasaren.Devices.Solmelio.DynaDevice)
                {
                    // Events port comparisons per device type, matching the properties SetValues
                    // loaded.
                    if (numEventsPort.Value != (device as Quasaren.Devices.Solmelio.DynaDevice).EventsPort)
                        return true;
                }

                if (device is Quasaren.Devices.WELRINIX.WelrinixDevice)
                {
                    if (numEventsPort.Value != (device as Quasaren.Devices.WELRINIX.WelrinixDevice).EventsBaseNotificationPort)
                        return true;
                }

                if (device is Quasaren.Devices.TV.TvDevice)
                {
                    if (numEventsPort.Value != (device as Quasaren.Devices.TV.TvDevice).EventsBaseNotificationPort)
                        return true;
                }

                var onvifDevice = device as Quasaren.Devices.OnvifDevice.OnvifDevice;
                if (onvifDevice != null)
                {
                    // With no event method selected, the method is not compared.
                    if (comboBoxEventMethod.SelectedItem != null)
                        if ((EventsSubscriptionType)comboBoxEventMethod.SelectedItem != onvifDevice.EventsNotificationMethod)
                            return true;

                    // The events port is compared even when its controls are hidden; SetValues
                    // loaded the same value, so it differs only if something changed it.
                    if (numEventsPort.Value != onvifDevice.EventsBaseNotificationPort)
                        return true;
                    if (onvifDevice.IsOnvifGenericType)
                        if (cbBackAudio.Checked != onvifDevice.EnableAudioBackchannel)
                            return true;
                    // Motion timeout and its enable flag are compared for every ONVIF device.
                    if (onvifDevice.EnableMotionTimeout != checkBoxMotionTimeout.Checked)
                        return true;
                    if (onvifDevice.MotionTimeout != nudMotionTimeout.Value)
                        return true;
                }

                if (device is IRtspDevice)
                {
                    // VOD is compared through the IDeviceVideo view of the IP device.
                    if (checkBoxVOD.Checked != (ip as IDeviceVideo).VideoOnDemand)
                        return true;
                }
            }
            // Reached when no device is shown or when every compared value matches.
            return false;
        }

        /// <summary>
        /// Without any mouse or key input since the last load or save, the panel reports no change
        /// without comparing.
        /// </summary>
        public bool IsChanged()
        {
            // For example, a user who only looked at the panel gets false without any comparison;
            // a user who clicked and then put the old value back gets false from IsConfigChanged.
            if (!isConfigChanged)
                return false;

            return IsConfigChanged();
        }

        /// <summary>
        /// Writes the controls back to the device, stores the device list, logs the change and
        /// reconnects the device when a connection setting changed. Returns false when no device is
        /// shown or when anything throws; the exception is logged.
        /// </summary>
        public bool Save()
        {
            try
            {
                // With no device shown the method falls through to return false without writing or
                // logging.
                if (device != null)
                {

                    // General fields are written first, for every device, before the IP-specific
                    // part.
                    device.Name = textBox_name.Text;
                    device.Description = textBox_description.Text;
                    device.AllowControl = checkBox_AllowEnabled.Checked;
                    device.IsChannelNamesFromDevice = cbGetNameFromDevice.Checked;
                    // Becomes true when any value the connection depends on differs from the
                    // device's current one; each check must run before its new value is written.
                    bool restart = false;
                    IDeviceIP ipDevice;
                    // Non-IP devices skip all connection handling, so restart stays false for
                    // them.
                    if ((ipDevice = device as IDeviceIP) != null)
                    {
                        // Starts from the current mode, so if no radio button is checked the
                        // device keeps its mode.
                        Common.Enums.Devices.DeviceStreamMode deviceStreamMode = ipDevice.StreamMode;
                        // A device in fullMode keeps that mode; the radio buttons apply only to
                        // the other modes.
                        if (ipDevice.StreamMode != Common.Enums.Devices.DeviceStreamMode.fullMode)
                        {
                            if (radioButton_mainStream.Checked)
                                deviceStreamMode = Common.Enums.Devices.DeviceStreamMode.main;
                            else if (radioButton_mainStreamSplitStream.Checked)
                                deviceStreamMode = Common.Enums.Devices.DeviceStreamMode.mainSplitStream;
                            else if (radioButton_mainStreamSecondaryStream.Checked)
                                deviceStreamMode = Common.Enums.Devices.DeviceStreamMode.mainSecondaryStream;
                        }
                        // Applied on every save, even when the mode did not change; it does not
                        // affect restart.
                        Device.ConfigureStreamMode(device, deviceStreamMode);
                        if (device is IRtspDevice)
                            restart = ((IRtspDevice)ipDevice).RtspPort == Convert.ToInt32(numericUpDown_MediaPort.Value) ? restart : true;
                        // The address is compared by building a new AddressIP from the box text
                        // and using its Equals.
                        restart = ipDevice.Address.Equals(new Common.Base.AddressIP(textBox_addresss.Text)) ? restart : true;
                        restart = ipDevice.WWWPort == Convert.ToInt32(numericUpDown_WwwPort.Value) ? restart : true;
                        // Login and password use exact string comparison here, unlike
                        // IsConfigChanged, which uses CompareStrings.
                        restart = ipDevice.Login == textBox_user.Text ? restart : true;
                        restart = ipDevice.Password == textBox_password.Text ? restart : true;
                        // VOD is written without touching restart.
                        if (device is IRtspDevice)
                        {
                            (ipDevice as IDeviceVideo).VideoOnDemand = checkBoxVOD.Checked;
                        }
                        if (ipDevice is Quasaren.Devices.Solmelio.DynaDevice)
                        {
                            // Dyna's events port is compared, then written without any unused-port
                            // check, unlike the ONVIF, Welrinix and TV paths below.
                            restart = numEventsPort.Value != (ipDevice as Quasaren.Devices.Solmelio.DynaDevice).EventsPort ? true : restart;
                            (ipDevice as Quasaren.Devices.Solmelio.DynaDevice).EventsPort = Convert.ToInt32(numEventsPort.Value);
                        }

                        var onvifDevice = ipDevice as Quasaren.Devices.OnvifDevice.OnvifDevice;
                        if (onvifDevice != null)
                        {
                            // With no method selected, PullPoint is used.
                            var newNotMethod = (EventsSubscriptionType)(comboBoxEventMethod.SelectedItem ?? EventsSubscriptionType.PullPoint);
                            // A different notification method always requests a reconnect.
                            restart = (newNotMethod != onvifDevice.EventsNotificationMethod) ? true : restart;
                            onvifDevice.EventsNotificationMethod = newNotMethod;
                            // The new events port is stored only when the device reports it
                            // unused; otherwise the old port stays, even though restart may
                            // already be set.
                            if (onvifDevice.IsUnusedPort(Convert.ToInt32(numEventsPort.Value)))
                                onvifDevice.EventsBaseNotificationPort = Convert.ToInt32(numEventsPort.Value);
                            if (onvifDevice.IsOnvifGenericType)
                            {
                                // Back audio changes request a reconnect only for generic ONVIF
                                // devices, the only ones whose box is shown.
                                restart |= (onvifDevice.EnableAudioBackchannel != cbBackAudio.Checked);
                                onvifDevice.EnableAudioBackchannel = cbBackAudio.Checked;
                            }
                            // Motion timeout settings are written but never set restart.
                            onvifDevice.MotionTimeout = (int)nudMotionTimeout.Value;
                            onvifDevice.EnableMotionTimeout = checkBoxMotionTimeout.Checked;
                        }

                        if (ipDevice is Quasaren.Devices.WELRINIX.WelrinixDevice)
                        {
                            // Welrinix: a differing port sets restart, and the new port is stored
                            // only when the device reports it unused.
                            restart = numEventsPort.Value != (ipDevice as Quasaren.Devices.WELRINIX.WelrinixDevice).EventsBaseNotificationPort ? true : restart;
                            if ((ipDevice as Quasaren.Devices.WELRINIX.WelrinixDevice).IsUnusedPort(Convert.ToInt32(numEventsPort.Value)))
                                (ipDevice as Quasaren.Devices.WELRINIX.WelrinixDevice).EventsBaseNotificationPort = Convert.ToInt32(numEventsPort.Value);
                        }

                        if (ipDevice is Quasaren.Devices.TV.TvDevice)
                        {
                            // TV devices follow the same compare-then-store-if-unused rule for
                            // their events port.
                            restart = numEventsPort.Value != (ipDevice as Quasaren.Devices.TV.TvDevice).EventsBaseNotificationPort ? true : restart;
                            if ((ipDevice as Quasaren.Devices.TV.TvDevice).IsUnusedPort(Convert.ToInt32(numEventsPort.Value)))
                                (ipDevice as Quasaren.Devices.TV.TvDevice).EventsBaseNotificationPort = Convert.ToInt32(numEventsPort.Value);
                        }

                        if (device is Nvr5kDev)
                        {
                            Nvr5kDev device_ = (Nvr5kDev)device;
                            // Nvr5k, Nvr6k and BelleMex ports set restart when changed; the DvrHD,
                            // NvrRs and analog branches below write their ports without comparing
                            // them.
                            restart = (Convert.ToInt32(numericUpDown_devicePort.Value) != device_.PortData) ? true : restart;
                            device_.PortData = Convert.ToInt32(numericUpDown_devicePort.Value);
                        }
                        else if (device is Nvr6kDev)
                        {
                            Nvr6kDev device_ = (Nvr6kDev)device;
                            restart = (Convert.ToInt32(numericUpDown_devicePort.Value) != device_.PortData) ? true : restart;
                            device_.PortData = Convert.ToInt32(numericUpDown_devicePort.Value);
                        }
                        else if (device is BelleMexDev)
                        {
                            BelleMexDev device_ = (BelleMexDev)device;
                            // Either a device port or a web port difference is enough for BelleMex
                            // to request a reconnect.
                            restart = (Convert.ToInt32(numericUpDown_devicePort.Value) != device_.Port || Convert.ToInt32(numericUpDown_WwwPort.Value) != device_.WWWPort) ? true : restart;
                            device_.Port = Convert.ToInt32(numericUpDown_devicePort.Value);
                            device_.WWWPort = Convert.ToInt32(numericUpDown_WwwPort.Value);
                        }
                        else if (device is DvrHDDevice)
                        {
                            DvrHDDevice device_ = (DvrHDDevice)device;
                            // The box value is written first, then a 0 is replaced with 9000, the
                            // same default SetValues uses.
                            device_.DataPort = Convert.ToInt32(numericUpDown_devicePort.Value);
                            if (device_.DataPort == 0)
                                device_.DataPort = 9000;
                            device_.WWWPort = Convert.ToInt32(numericUpDown_WwwPort.Value);
                        }
                        else if (device is NvrRsDevice)
                        {
                            NvrRsDevice device_ = (NvrRsDevice)device;
                            // A disabled device of this type is never restarted for earlier
                            // changes; later checks can still set restart.
                            restart = device_.State == Common.Enums.Devices.DeviceIPState.disabled ? false : restart;
                            // NvrRs ports are written after the disabled-state check above, so
                            // they never set restart themselves.
                            device_.DataPort = Convert.ToInt32(numericUpDown_devicePort.Value);
                            if (device_.DataPort == 0)
                                device_.DataPort = 9000;
                            device_.WWWPort = Convert.ToInt32(numericUpDown_WwwPort.Value);
                        }
                        else if (device is DvrHDAnalogDevice)
                        {
                            DvrHDAnalogDevice device_ = (DvrHDAnalogDevice)device;
                            // Same zero-to-9000 rule for the analog DVR variant.
                            device_.DataPort = Convert.ToInt32(numericUpDown_devicePort.Value);
                            if (device_.DataPort == 0)
                                device_.DataPort = 9000;
                            device_.WWWPort = Convert.ToInt32(numericUpDown_WwwPort.Value);
                        }

                        // sync time
                        if (ipDevice is Quasaren.Devices.DeviceIP devIP)
                        {
                            // The checked state is written only where the device supports setting
                            // its time.
                            if (devIP.IsSetTimeSupported)
                            {
                                devIP.SyncTime = checkBoxSyncTime.Checked;
                                // Enabling time sync always requests a reconnect, even when the
                                // setting did not change.
                                restart |= devIP.SyncTime;
                            }
                        }

                        // Compared with the plain address, not the domain shown in the box, so a
                        // domain entry sets the address again and forces a restart.
                        if (!ipDevice.Address.GetAddress().Equals(textBox_addresss.Text))
                        {
                            // Changes the existing Address object rather than creating a new one.
                            ipDevice.Address.SetAddress(textBox_addresss.Text);
                            restart = true;
                        }
                        // Writing happens only after all comparisons above, because each of them
                        // reads the device's old value.
                        if (device is IRtspDevice)
                            ((IRtspDevice)ipDevice).RtspPort = Convert.ToInt32(numericUpDown_MediaPort.Value);
                        // The web port is written for every IP device, after the type-specific
                        // branches may already have written it.
                        ipDevice.WWWPort = Convert.ToInt32(numericUpDown_WwwPort.Value);
                        ipDevice.Login = textBox_user.Text;
                        ipDevice.Password = textBox_password.Text;
                        // The URL label is refreshed from the address just stored.
                        labelUrl.Text = string.Format("URL: {0}", ipDevice.Address.ToString());
                        // The protocol is written only when the combo holds a ConnectionType
                        // value.
                        if (comboBox_protocol.SelectedItem is Common.Enums.Devices.ConnectionType)
                            ipDevice.ConnectionType = (Common.Enums.Devices.ConnectionType)comboBox_protocol.SelectedItem;

                        if (device is IQuasarenDevice)
                        {
                            IQuasarenDevice quasarenDevice = (IQuasarenDevice)device;
                            // Only the Quasaren port sets restart; the playback port, RTSP port
                            // and remote login are written without it.
                            restart = quasarenDevice.QuasarenPort != (int)numericUpDown_quasarenPort.Value ? true : restart;
                            quasarenDevice.QuasarenPort = (int)numericUpDown_quasarenPort.Value;
                            quasarenDevice.QuasarenPlaybackPort = (int)numericUpDown_playbackPort.Value;
                            // The same media port box feeds both the RTSP port above and the
                            // Quasaren RtspPort here.
                            quasarenDevice.RtspPort = Convert.ToInt32(numericUpDown_MediaPort.Value);
                            quasarenDevice.RemoteDesktopLogin = nTextBoxRemoteLogin.Text;
                            quasarenDevice.RemoteDesktopPassword = nTextBoxRemotePassword.Text;
                        }
                    }

                    // Written for any device with this interface, inside or outside the IP branch.
                    if (device is Common.Interfaces.INvr4kCommon)
                    {
                        (device as Common.Interfaces.INvr4kCommon).IsDynamicUpdateStreamStateActive = checkBoxAutoUpdateStreamState.Checked;
                    }

                    //Change Audio alarm output using choosen AudioAlarm
                    if (device is ITvAudioLightIOAlarmDevice tvDev)
                    {
                        // Nothing changes when no title is selected in the combo box.
                        if (comboBoxAudioAlarm.SelectedItem != null)
                        {
                            // The sound is found by its title, so two sounds with the same title
                            // resolve to the first one.
                            Common.AudioAlarm selectedAudioAlarm = tvDev.PossibleAudioAlarm?.Where(audioAlarm => audioAlarm.Title.Equals(comboBoxAudioAlarm.SelectedItem.ToString()))?.FirstOrDefault();
                            // A title missing from the device list leaves the chosen sound and the
                            // device output unchanged.
                            if (selectedAudioAlarm != null)
                            {
                                // A copy holding only Id and Title is stored as the chosen sound;
                                // the device output is changed only if it differs from the current
                                // one.
                                tvDev.ChosenAudioAlarm = new Common.AudioAlarm() { Id = selectedAudioAlarm.Id, Title = selectedAudioAlarm.Title };
                                // The device output is changed only when the new choice differs
                                // from what the device reports as current.
                                if (!tvDev.ChosenAudioAlarm.Equals(tvDev.GetCurrentAudioAlarm()) && tvDev.PossibleAudioAlarm.Contains(selectedAudioAlarm))
                                    tvDev.SetAudioAlarmOutConfig(selectedAudioAlarm);
                            }
                        }
                    }

                    // The device list is stored after all device fields are written; this call is
                    // not awaited here.
                    Quasaren.Save.Configuration.SaveDevicesAsync();
                    // Logs the property change for this device with the shared log text.
                    Common.Root.LogDevice(Common.Enums.LogSystem.LogType.info, Vss.Enums.Priority.devicePropertyChanged,
                        Common.Enums.LogSystem.Confirm.accepted, device, // IVssDevice
                        null, Common.Static.StaticTexts.text_LogCameraPropertyChanged, null);
                    // Reconnects only when a connection value changed and the device is not
                    // disabled; the reconnect itself is asynchronous.
                    if (ipDevice != null)
                        if (restart && (ipDevice.State != Common.Enums.Devices.DeviceIPState.disabled))
                            DeviceIP.AsyncReconnect(ipDevice);

                    // Cleared only after a successful save, so a failed save still leaves the
                    // panel marked as edited.
                    isConfigChanged = false;
                    // Returning true tells the caller the values were written.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Values written to the device before the exception stay written; only the list
                // save, log, reconnect and flag reset are skipped.
                Common.Root.LogException(ex);
            }
            // Reached when no device is shown or when an exception was caught.
            return false;
        }

        /// <summary>
        /// The tree node tied to this panel, set and read by other code.
        /// </summary>
        public TreeNode Node
        {
            get
            {
                return node;
            }
            set
            {
                node = value;
            }
        }

        /// <summary>
        /// Drops unsaved edits by reloading the device; always allows switching to another node.
        /// </summary>
        public bool Reset()
        {
            //Returning true means that the Configure module can switch between nodes
            SetValues();
            // Always true, so the host can move to another node even right after discarding edits.
            return true;
        }

        /// <summary>
        /// Returns a single space rather than a description of the change.
        /// </summary>
        public string GetInfoChange()
        {
            // Always the same one-space string for every device.
            return " ";
        }

        private void ctrlNPicture_update_Click(object sender, EventArgs e)
        {
            if (device is IQuasarenDevice)
            {
                IQuasarenDevice quasarenDevice = device as IQuasarenDevice;
                if (quasarenDevice != null)
                {
                    // The form is shown modally and disposed by the using block once it closes.
                    using (Forms.QuasarenDeviceUpdateForm quasarenDeviceUpdateForm = new Forms.QuasarenDeviceUpdateForm())
                    {
                        quasarenDeviceUpdateForm.QuasarenDevice = quasarenDevice;
                        quasarenDeviceUpdateForm.ShowDialog();
                    }
                }
            }
            else
                panel_quasarenDevice.Visible = false;
        }

        // Interface with Root
        public void SelectObject(object sender, object obj)
        {
            // Ignores selections this panel raised itself.
            if (sender == this)
                return;
            if (obj != null)
            {
                // Visibility of the port fields is set from the selected object's interfaces
                // before SetValues, which may then override it for specific device types.
                labelWwwPort.Visible = obj is Common.Interfaces.Devices.IDeviceWeb;
                numericUpDown_WwwPort.Visible = obj is Common.Interfaces.Devices.IDeviceWeb;
                numericUpDown_MediaPort.Visible = obj is Common.Interfaces.Devices.IP.IRtspDevice;
                label_port.Visible = obj is Common.Interfaces.Devices.IP.IRtspDevice;
                labelRTMPport.Visible = obj is Common.Interfaces.Devices.IRtmpDevice;

                // The URL label is hidden on every selection; SetValues writes its text but does
                // not show it again.
                labelUrl.Visible=false;

                if (obj is DeviceIP)
                {
                    // Reads the port from the previously shown device, before the new one replaces
                    // it; SetValues then loads the new one.
                    if (device is BelleMexDev)
                    {
                        // This reads the port from the device still stored in the field, before it
                        // is replaced below.
                        BelleMexDev device_ = (BelleMexDev)device;
                        numericUpDown_devicePort.Value = device_.Port;
                    }
                    DeviceIP deviceIP = (DeviceIP)obj;
                    // Radio buttons are set here and again in SetValues for DeviceIP devices.
                    switch (deviceIP.StreamMode)
                    {
                        case Common.Enums.Devices.DeviceStreamMode.main:
                            radioButton_mainStream.Checked = true;
                            break;
                        case Common.Enums.Devices.DeviceStreamMode.mainSecondaryStream:
                            radioButton_mainStreamSecondaryStream.Checked = true;
                            break;
                        case Common.Enums.Devices.DeviceStreamMode.mainSplitStream:
                            radioButton_mainStreamSplitStream.Checked = true;
                            break;
                    }
                }
                // An object that is not a Device only changes the visibility set above; the shown
                // device and its values stay as they were.
                Device dev = obj as Device;
                if (dev != null)
                {
                    device = dev;
                    SetValues();
                }
            }
            else
                ClearValues();
        }

        public bool IsDisposedObject
        {
            get
            {
                // Reports the WinForms IsDisposed state, so callers can tell whether this panel is
                // still usable.
                return IsDisposed;
            }
        }

        /// <summary>
        /// Does nothing unless the shown device implements IDynamicStreams.
        /// </summary>
        private void ctrlNPicture_Add_Click(object sender, EventArgs e)
        {
            // New streams are numbered by the current count, for example with 3 streams the new
            // one is "stream_3".
            if (device is IDynamicStreams dStreams)
                dStreams.AddStream($"stream_{dStreams.Count}");
        }

        /// <summary>
        /// Applies the selected event method to every ONVIF device in the program; only connected
        /// devices whose method changed are reconnected.
        /// </summary>
        private void ctrlCopyEvents_Click(object sender, EventArgs e)
        {
            try
            {
                // Unboxing a null SelectedItem to the enum throws, and the empty catch below then
                // ends the handler without any change.
                var selectedMethod = (EventsSubscriptionType)comboBoxEventMethod.SelectedItem;
                // Every ONVIF device in the program is visited, including the shown one, and
                // changed directly without going through Save or the device list save.
                foreach (var item in Common.Root.BaseQuasarenRoot.Devices.Devices)
                {
                    var onvifDev = item as Quasaren.Devices.OnvifDevice.OnvifDevice;
                    if (onvifDev != null)
                    {
                        if (onvifDev.EventsNotificationMethod != selectedMethod)
                        {
                            onvifDev.EventsNotificationMethod = selectedMethod;
                            // Disconnected devices get the new method but no reconnect; they use
                            // it on their next connection.
                            if (onvifDev.IsConnected)
                                DeviceIP.AsyncReconnect(onvifDev);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs only for a connected device after the user confirms. The download runs in the
        /// background; the button is restored on the UI thread afterwards and the panel is marked
        /// as edited.
        /// </summary>
        private void StreamsName_Click(object sender, EventArgs e)
        {
            // Runs only when the device can report stream names, is connected, and the user
            // answers Yes.
            if (device is DeviceIP && device is IGetStreamNames)
                if ((device as DeviceIP).IsConnected)
                    if (NMessageBox.ShowF(Common.Static.StaticTexts.text_DoYouWantToGetTheNamesOfAllStreams, Common.Static.StaticTexts.text_CaptionWarning, NMessageBoxButtons.yesNo) == DialogResult.Yes)
                    {
                        StreamsName.Text = Common.Static.StaticTexts.text_Downloading;
                        StreamsName.Enabled = false;
                        // Captured on the UI thread so the continuation below can touch the button
                        // safely.
                        var context = TaskScheduler.FromCurrentSynchronizationContext();
                        // The download runs on a pool thread; ContinueWith runs the continuation
                        // whether the task succeeded or failed, and its result is not inspected.
                        Task.Factory.StartNew(() => (device as IGetStreamNames).GetStreamNamesFromConfiguration()).ContinueWith(x => {
                            StreamsName.Enabled = true;
                            StreamsName.Text = Common.Static.StaticTexts.text_DownloadStreamNames;
                            // Marks the panel as possibly edited so the next IsChanged compares
                            // the controls with the device.
                            isConfigChanged = true;
                        }, context);
                    }
        }

        private void devName_Click(object sender, EventArgs e)
        {
            // Same pattern as StreamsName_Click, for the device name.
            if (device is DeviceIP && device is IGetDeviceName)
                if ((device as DeviceIP).IsConnected)
                    if (NMessageBox.ShowF(Common.Static.StaticTexts.text_DoYouWantToGetDeviceName, Common.Static.StaticTexts.text_CaptionWarning, NMessageBoxButtons.yesNo) == DialogResult.Yes)
                    {
                        devName.Text = Common.Static.StaticTexts.text_Downloading;
                        devName.Enabled = false;
                        var context = TaskScheduler.FromCurrentSynchronizationContext();
                        // The download runs on a pool thread and the button is restored on the UI
                        // thread, whatever the task's outcome.
                        Task.Factory.StartNew(() => (device as IGetDeviceName).GetDeviceNameFromConfiguration()).ContinueWith(x => {
                            devName.Enabled = true;
                            devName.Text = Common.Static.StaticTexts.text_DownloadDeviceName;
                            isConfigChanged = true;
                        }, context);
                    }
        }

        /// <summary>
        /// An async void handler: exceptions from the awaited migration are raised on the UI
        /// thread. ModifierKeys must equal Control exactly, so Ctrl+Shift migrates only the shown
        /// device.
        /// </summary>
        private async void Migrate_Click(object sender, EventArgs e)
        {
            // With Control held, every device is migrated instead of only the shown one.
            if (ModifierKeys == Keys.Control)
                await Common.Static.Migration.MigrateAllDeviceUpAsync();
            else
                await Common.Static.Migration.MigrateDeviceUpAsync(device, false);
        }

        /// <summary>
        /// Visible reads false while any parent is hidden, so if Checked changes while
        /// panelMotionTimeout is still hidden, the value box stays hidden.
        /// </summary>
        private void checkBoxMotionTimeout_CheckedChanged(object sender, EventArgs e)
        {
            // The timeout value is shown only while its check box is both checked and visible.
            nudMotionTimeout.Visible = checkBoxMotionTimeout.Checked && checkBoxMotionTimeout.Visible;
        }

        private void comboBoxAudioAlarm_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer components only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Detaches the name callback from every device so none of them calls into this
            // disposed panel.
            Common.Root.BaseQuasarenRoot.Devices.Devices.Where(x => x is Device).ToList().ForEach(x => (x as Device).DeviceNameChanged = null);
            // Base disposal runs after every device's callback is cleared.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelAudioAlarm = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.labelAlarm = new System.Windows.Forms.Label();
            this.comboBoxAudioAlarm = new System.Windows.Forms.ComboBox();
            this.panelRemoteDesktop = new System.Windows.Forms.Panel();
            this.nTextBoxRemotePassword = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.labelRemotePassword = new System.Windows.Forms.Label();
            this.nTextBoxRemoteLogin = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.labelRemoteLogin = new System.Windows.Forms.Label();
            this.labelRemoteDesktop = new System.Windows.Forms.Label();
            this.panel_quasarenDevice = new System.Windows.Forms.Panel();
            this.numericUpDown_playbackPort = new System.Windows.Forms.NumericUpDown();
            this.label_PlaybackPort = new System.Windows.Forms.Label();
            this.numericUpDown_quasarenPort = new System.Windows.Forms.NumericUpDown();
            this.label_quasarenPort = new System.Windows.Forms.Label();
            this.ctrlNPicture_update = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_QuasarenConnection = new System.Windows.Forms.Label();
            this.panelUser = new System.Windows.Forms.Panel();
            this.textBox_password = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.textBox_user = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_user = new System.Windows.Forms.Label();
            this.labelUser = new System.Windows.Forms.Label();
            this.panelConnection = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbGetNameFromDevice = new System.Windows.Forms.CheckBox();
            this.checkBoxVOD = new System.Windows.Forms.CheckBox();
            this.checkBoxSyncTime = new System.Windows.Forms.CheckBox();
            this.cbBackAudio = new System.Windows.Forms.CheckBox();
            this.panelMotionTimeout = new System.Windows.Forms.Panel();
            this.checkBoxMotionTimeout = new System.Windows.Forms.CheckBox();
            this.nudMotionTimeout = new System.Windows.Forms.NumericUpDown();
            this.ctrlCopyEvents = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.labelRTMPport = new System.Windows.Forms.Label();
            this.comboBoxEventMethod = new System.Windows.Forms.ComboBox();
            this.numericUpDown_devicePort = new System.Windows.Forms.NumericUpDown();
            this.label_devicePort = new System.Windows.Forms.Label();
            this.labelUrl = new System.Windows.Forms.Label();
            this.numericUpDown_WwwPort = new System.Windows.Forms.NumericUpDown();
            this.labelWwwPort = new System.Windows.Forms.Label();
            this.numEventsPort = new System.Windows.Forms.NumericUpDown();
            this.labelEvent = new System.Windows.Forms.Label();
            this.numericUpDown_MediaPort = new System.Windows.Forms.NumericUpDown();
            this.label_port = new System.Windows.Forms.Label();
            this.textBox_addresss = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_addres = new System.Windows.Forms.Label();
            this.comboBox_protocol = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.label_connectionType = new System.Windows.Forms.Label();
            this.label_connection = new System.Windows.Forms.Label();
            this.labelEventMethod = new System.Windows.Forms.Label();
            this.panel_AddStream = new System.Windows.Forms.Panel();
            this.label_streams = new System.Windows.Forms.Label();
            this.radioButton_mainStreamSecondaryStream = new System.Windows.Forms.RadioButton();
            this.radioButton_mainStreamSplitStream = new System.Windows.Forms.RadioButton();
            this.radioButton_mainStream = new System.Windows.Forms.RadioButton();
            this.panelNames = new System.Windows.Forms.Panel();
            this.checkBoxAutoUpdateStreamState = new System.Windows.Forms.CheckBox();
            this.Migrate = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.devName = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.StreamsName = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.panel_general = new System.Windows.Forms.Panel();
            this.textBox_name = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.labelDesc = new System.Windows.Forms.Label();
            this.checkBox_AllowEnabled = new System.Windows.Forms.CheckBox();
            this.checkBox_Enabled = new System.Windows.Forms.CheckBox();
            this.textBox_description = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_general = new System.Windows.Forms.Label();
            this.labelDeviceType = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelAudioAlarm.SuspendLayout();
            this.panelRemoteDesktop.SuspendLayout();
            this.panel_quasarenDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_playbackPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quasarenPort)).BeginInit();
            this.panelUser.SuspendLayout();
            this.panelConnection.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelMotionTimeout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMotionTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_devicePort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WwwPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEventsPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MediaPort)).BeginInit();
            this.panel_AddStream.SuspendLayout();
            this.panelNames.SuspendLayout();
            this.panel_general.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelAudioAlarm);
            this.panel1.Controls.Add(this.panelRemoteDesktop);
            this.panel1.Controls.Add(this.panel_quasarenDevice);
            this.panel1.Controls.Add(this.panelUser);
            this.panel1.Controls.Add(this.panelConnection);
            this.panel1.Controls.Add(this.panel_AddStream);
            this.panel1.Controls.Add(this.panelNames);
            this.panel1.Controls.Add(this.panel_general);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(523, 952);
            this.panel1.TabIndex = 16;
            // 
            // panelAudioAlarm
            // 
            this.panelAudioAlarm.Controls.Add(this.label2);
            this.panelAudioAlarm.Controls.Add(this.labelAlarm);
            this.panelAudioAlarm.Controls.Add(this.comboBoxAudioAlarm);
            this.panelAudioAlarm.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAudioAlarm.Location = new System.Drawing.Point(0, 827);
            this.panelAudioAlarm.Name = "panelAudioAlarm";
            this.panelAudioAlarm.Size = new System.Drawing.Size(523, 81);
            this.panelAudioAlarm.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Alarm Sound";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAlarm
            // 
            this.labelAlarm.AutoSize = true;
            this.labelAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.labelAlarm.Location = new System.Drawing.Point(0, 0);
            this.labelAlarm.Name = "labelAlarm";
            this.labelAlarm.Size = new System.Drawing.Size(38, 13);
            this.labelAlarm.TabIndex = 0;
            this.labelAlarm.Text = "Alarm";
            // 
            // comboBoxAudioAlarm
            // 
            this.comboBoxAudioAlarm.Location = new System.Drawing.Point(120, 16);
            this.comboBoxAudioAlarm.Name = "comboBoxAudioAlarm";
            this.comboBoxAudioAlarm.Size = new System.Drawing.Size(206, 23);
            this.comboBoxAudioAlarm.TabIndex = 16;
            this.comboBoxAudioAlarm.SelectedIndexChanged += new System.EventHandler(this.comboBoxAudioAlarm_SelectedIndexChanged);
            // 
            // panelRemoteDesktop
            // 
            this.panelRemoteDesktop.Controls.Add(this.nTextBoxRemotePassword);
            this.panelRemoteDesktop.Controls.Add(this.labelRemotePassword);
            this.panelRemoteDesktop.Controls.Add(this.nTextBoxRemoteLogin);
            this.panelRemoteDesktop.Controls.Add(this.labelRemoteLogin);
            this.panelRemoteDesktop.Controls.Add(this.labelRemoteDesktop);
            this.panelRemoteDesktop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRemoteDesktop.Location = new System.Drawing.Point(0, 754);
            this.panelRemoteDesktop.Name = "panelRemoteDesktop";
            this.panelRemoteDesktop.Size = new System.Drawing.Size(523, 73);
            this.panelRemoteDesktop.TabIndex = 21;
            // 
            // nTextBoxRemotePassword
            // 
            this.nTextBoxRemotePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nTextBoxRemotePassword.Location = new System.Drawing.Point(120, 44);
            this.nTextBoxRemotePassword.MaxLength = 128;
            this.nTextBoxRemotePassword.Name = "nTextBoxRemotePassword";
            this.nTextBoxRemotePassword.Size = new System.Drawing.Size(206, 23);
            this.nTextBoxRemotePassword.TabIndex = 8;
            this.nTextBoxRemotePassword.Text = "ala ma kota";
            this.nTextBoxRemotePassword.UseSystemPasswordChar = true;
            // 
            // labelRemotePassword
            // 
            this.labelRemotePassword.Location = new System.Drawing.Point(8, 47);
            this.labelRemotePassword.Name = "labelRemotePassword";
            this.labelRemotePassword.Size = new System.Drawing.Size(106, 13);
            this.labelRemotePassword.TabIndex = 7;
            this.labelRemotePassword.Text = "Password";
            this.labelRemotePassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nTextBoxRemoteLogin
            // 
            this.nTextBoxRemoteLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nTextBoxRemoteLogin.Location = new System.Drawing.Point(120, 18);
            this.nTextBoxRemoteLogin.MaxLength = 128;
            this.nTextBoxRemoteLogin.Name = "nTextBoxRemoteLogin";
            this.nTextBoxRemoteLogin.Size = new System.Drawing.Size(206, 23);
            this.nTextBoxRemoteLogin.TabIndex = 6;
            // 
            // labelRemoteLogin
            // 
            this.labelRemoteLogin.Location = new System.Drawing.Point(8, 21);
            this.labelRemoteLogin.Name = "labelRemoteLogin";
            this.labelRemoteLogin.Size = new System.Drawing.Size(106, 13);
            this.labelRemoteLogin.TabIndex = 5;
            this.labelRemoteLogin.Text = "User";
            this.labelRemoteLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRemoteDesktop
            // 
            this.labelRemoteDesktop.AutoSize = true;
            this.labelRemoteDesktop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.labelRemoteDesktop.Location = new System.Drawing.Point(0, 3);
            this.labelRemoteDesktop.Name = "labelRemoteDesktop";
            this.labelRemoteDesktop.Size = new System.Drawing.Size(81, 13);
            this.labelRemoteDesktop.TabIndex = 1;
            this.labelRemoteDesktop.Text = "Remote login";
            // 
            // panel_quasarenDevice
            // 
            this.panel_quasarenDevice.Controls.Add(this.numericUpDown_playbackPort);
            this.panel_quasarenDevice.Controls.Add(this.label_PlaybackPort);
            this.panel_quasarenDevice.Controls.Add(this.numericUpDown_quasarenPort);
            this.panel_quasarenDevice.Controls.Add(this.label_quasarenPort);
            this.panel_quasarenDevice.Controls.Add(this.ctrlNPicture_update);
            this.panel_quasarenDevice.Controls.Add(this.label_QuasarenConnection);
            this.panel_quasarenDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_quasarenDevice.Location = new System.Drawing.Point(0, 662);
            this.panel_quasarenDevice.Name = "panel_quasarenDevice";
            this.panel_quasarenDevice.Size = new System.Drawing.Size(523, 92);
            this.panel_quasarenDevice.TabIndex = 19;
            // 
            // numericUpDown_playbackPort
            // 
            this.numericUpDown_playbackPort.Location = new System.Drawing.Point(120, 42);
            this.numericUpDown_playbackPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_playbackPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_playbackPort.Name = "numericUpDown_playbackPort";
            this.numericUpDown_playbackPort.Size = new System.Drawing.Size(60, 23);
            this.numericUpDown_playbackPort.TabIndex = 16;
            this.numericUpDown_playbackPort.Value = new decimal(new int[] {
            3333,
            0,
            0,
            0});
            // 
            // label_PlaybackPort
            // 
            this.label_PlaybackPort.Location = new System.Drawing.Point(8, 44);
            this.label_PlaybackPort.Name = "label_PlaybackPort";
            this.label_PlaybackPort.Size = new System.Drawing.Size(106, 13);
            this.label_PlaybackPort.TabIndex = 15;
            this.label_PlaybackPort.Text = "QUASAREN Playback Port";
            this.label_PlaybackPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown_quasarenPort
            // 
            this.numericUpDown_quasarenPort.Location = new System.Drawing.Point(120, 16);
            this.numericUpDown_quasarenPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_quasarenPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_quasarenPort.Name = "numericUpDown_quasarenPort";
            this.numericUpDown_quasarenPort.Size = new System.Drawing.Size(60, 23);
            this.numericUpDown_quasarenPort.TabIndex = 13;
            this.numericUpDown_quasarenPort.Value = new decimal(new int[] {
            2300,
            0,
            0,
            0});
            // 
            // label_quasarenPort
            // 
            this.label_quasarenPort.Location = new System.Drawing.Point(8, 18);
            this.label_quasarenPort.Name = "label_quasarenPort";
            this.label_quasarenPort.Size = new System.Drawing.Size(106, 13);
            this.label_quasarenPort.TabIndex = 12;
            this.label_quasarenPort.Text = "QUASAREN Port";
            this.label_quasarenPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctrlNPicture_update
            // 
            this.ctrlNPicture_update.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_update.HideText = false;
            this.ctrlNPicture_update.Location = new System.Drawing.Point(120, 68);
            this.ctrlNPicture_update.Name = "ctrlNPicture_update";
            this.ctrlNPicture_update.Size = new System.Drawing.Size(84, 22);
            this.ctrlNPicture_update.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.normal;
            this.ctrlNPicture_update.TabIndex = 5;
            this.ctrlNPicture_update.Text = "Update";
            this.ctrlNPicture_update.ToolTipString = "";
            this.ctrlNPicture_update.Click += new System.EventHandler(this.ctrlNPicture_update_Click);
            // 
            // label_QuasarenConnection
            // 
            this.label_QuasarenConnection.AutoSize = true;
            this.label_QuasarenConnection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.label_QuasarenConnection.Location = new System.Drawing.Point(0, 0);
            this.label_QuasarenConnection.Name = "label_QuasarenConnection";
            this.label_QuasarenConnection.Size = new System.Drawing.Size(99, 13);
            this.label_QuasarenConnection.TabIndex = 0;
            this.label_QuasarenConnection.Text = "Quasaren Connection";
            // 
            // panelUser
            // 
            this.panelUser.Controls.Add(this.textBox_password);
            this.panelUser.Controls.Add(this.label_Password);
            this.panelUser.Controls.Add(this.textBox_user);
            this.panelUser.Controls.Add(this.label_user);
            this.panelUser.Controls.Add(this.labelUser);
            this.panelUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUser.Location = new System.Drawing.Point(0, 581);
            this.panelUser.Name = "panelUser";
            this.panelUser.Size = new System.Drawing.Size(523, 81);
            this.panelUser.TabIndex = 18;
            // 
            // textBox_password
            // 
            this.textBox_password.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_password.Location = new System.Drawing.Point(120, 43);
            this.textBox_password.MaxLength = 128;
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.Size = new System.Drawing.Size(206, 23);
            this.textBox_password.TabIndex = 4;
            this.textBox_password.Text = "ala ma kota";
            this.textBox_password.UseSystemPasswordChar = true;
            // 
            // label_Password
            // 
            this.label_Password.Location = new System.Drawing.Point(8, 46);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(106, 13);
            this.label_Password.TabIndex = 3;
            this.label_Password.Text = "Password";
            this.label_Password.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_user
            // 
            this.textBox_user.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_user.Location = new System.Drawing.Point(120, 17);
            this.textBox_user.MaxLength = 128;
            this.textBox_user.Name = "textBox_user";
            this.textBox_user.Size = new System.Drawing.Size(206, 23);
            this.textBox_user.TabIndex = 2;
            // 
            // label_user
            // 
            this.label_user.Location = new System.Drawing.Point(8, 20);
            this.label_user.Name = "label_user";
            this.label_user.Size = new System.Drawing.Size(106, 13);
            this.label_user.TabIndex = 1;
            this.label_user.Text = "User";
            this.label_user.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUser
            // 
            this.labelUser.AutoSize = true;
            this.labelUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.labelUser.Location = new System.Drawing.Point(0, 0);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(33, 13);
            this.labelUser.TabIndex = 0;
            this.labelUser.Text = "User";
            // 
            // panelConnection
            // 
            this.panelConnection.Controls.Add(this.flowLayoutPanel1);
            this.panelConnection.Controls.Add(this.ctrlCopyEvents);
            this.panelConnection.Controls.Add(this.labelRTMPport);
            this.panelConnection.Controls.Add(this.comboBoxEventMethod);
            this.panelConnection.Controls.Add(this.numericUpDown_devicePort);
            this.panelConnection.Controls.Add(this.label_devicePort);
            this.panelConnection.Controls.Add(this.labelUrl);
            this.panelConnection.Controls.Add(this.numericUpDown_WwwPort);
            this.panelConnection.Controls.Add(this.labelWwwPort);
            this.panelConnection.Controls.Add(this.numEventsPort);
            this.panelConnection.Controls.Add(this.labelEvent);
            this.panelConnection.Controls.Add(this.numericUpDown_MediaPort);
            this.panelConnection.Controls.Add(this.label_port);
            this.panelConnection.Controls.Add(this.textBox_addresss);
            this.panelConnection.Controls.Add(this.label_addres);
            this.panelConnection.Controls.Add(this.comboBox_protocol);
            this.panelConnection.Controls.Add(this.label_connectionType);
            this.panelConnection.Controls.Add(this.label_connection);
            this.panelConnection.Controls.Add(this.labelEventMethod);
            this.panelConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelConnection.Location = new System.Drawing.Point(0, 355);
            this.panelConnection.Name = "panelConnection";
            this.panelConnection.Size = new System.Drawing.Size(523, 226);
            this.panelConnection.TabIndex = 17;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flowLayoutPanel1.Controls.Add(this.checkBoxSyncTime);
            this.flowLayoutPanel1.Controls.Add(this.cbGetNameFromDevice);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxVOD);
            this.flowLayoutPanel1.Controls.Add(this.cbBackAudio);
            this.flowLayoutPanel1.Controls.Add(this.panelMotionTimeout);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(120, 133);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(236, 90);
            this.flowLayoutPanel1.TabIndex = 19;
            // 
            // cbGetNameFromDevice
            // 
            this.cbGetNameFromDevice.AutoSize = true;
            this.cbGetNameFromDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbGetNameFromDevice.Location = new System.Drawing.Point(0, 17);
            this.cbGetNameFromDevice.Margin = new System.Windows.Forms.Padding(0);
            this.cbGetNameFromDevice.Name = "cbGetNameFromDevice";
            this.cbGetNameFromDevice.Size = new System.Drawing.Size(176, 17);
            this.cbGetNameFromDevice.TabIndex = 18;
            this.cbGetNameFromDevice.Text = "Get channel names from device";
            this.cbGetNameFromDevice.UseVisualStyleBackColor = true;
            this.cbGetNameFromDevice.Visible = false;
            // 
            // checkBoxVOD
            // 
            this.checkBoxVOD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBoxVOD.Location = new System.Drawing.Point(0, 34);
            this.checkBoxVOD.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxVOD.Name = "checkBoxVOD";
            this.checkBoxVOD.Size = new System.Drawing.Size(223, 17);
            this.checkBoxVOD.TabIndex = 17;
            this.checkBoxVOD.Text = "Video On Demand";
            this.checkBoxVOD.UseVisualStyleBackColor = true;
            this.checkBoxVOD.Visible = false;
            // 
            // checkBoxSyncTime
            // 
            this.checkBoxSyncTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBoxSyncTime.Location = new System.Drawing.Point(0, 0);
            this.checkBoxSyncTime.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxSyncTime.Name = "checkBoxSyncTime";
            this.checkBoxSyncTime.Size = new System.Drawing.Size(223, 17);
            this.checkBoxSyncTime.TabIndex = 21;
            this.checkBoxSyncTime.Text = "Set time";
            this.checkBoxSyncTime.UseVisualStyleBackColor = true;
            this.checkBoxSyncTime.Visible = false;
            // 
            // cbBackAudio
            // 
            this.cbBackAudio.AutoSize = true;
            this.cbBackAudio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbBackAudio.Location = new System.Drawing.Point(0, 51);
            this.cbBackAudio.Margin = new System.Windows.Forms.Padding(0);
            this.cbBackAudio.Name = "cbBackAudio";
            this.cbBackAudio.Size = new System.Drawing.Size(121, 17);
            this.cbBackAudio.TabIndex = 19;
            this.cbBackAudio.Text = "Back audio channel";
            this.cbBackAudio.UseVisualStyleBackColor = true;
            this.cbBackAudio.Visible = false;
            // 
            // panelMotionTimeout
            // 
            this.panelMotionTimeout.Controls.Add(this.checkBoxMotionTimeout);
            this.panelMotionTimeout.Controls.Add(this.nudMotionTimeout);
            this.panelMotionTimeout.Location = new System.Drawing.Point(0, 68);
            this.panelMotionTimeout.Margin = new System.Windows.Forms.Padding(0);
            this.panelMotionTimeout.Name = "panelMotionTimeout";
            this.panelMotionTimeout.Size = new System.Drawing.Size(223, 28);
            this.panelMotionTimeout.TabIndex = 20;
            this.panelMotionTimeout.Visible = false;
            // 
            // checkBoxMotionTimeout
            // 
            this.checkBoxMotionTimeout.AutoSize = true;
            this.checkBoxMotionTimeout.Location = new System.Drawing.Point(0, 0);
            this.checkBoxMotionTimeout.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxMotionTimeout.Name = "checkBoxMotionTimeout";
            this.checkBoxMotionTimeout.Size = new System.Drawing.Size(110, 19);
            this.checkBoxMotionTimeout.TabIndex = 22;
            this.checkBoxMotionTimeout.Text = "Motion timeout";
            this.checkBoxMotionTimeout.UseVisualStyleBackColor = true;
            this.checkBoxMotionTimeout.CheckedChanged += new System.EventHandler(this.checkBoxMotionTimeout_CheckedChanged);
            // 
            // nudMotionTimeout
            // 
            this.nudMotionTimeout.Location = new System.Drawing.Point(146, 0);
            this.nudMotionTimeout.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.nudMotionTimeout.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudMotionTimeout.Name = "nudMotionTimeout";
            this.nudMotionTimeout.Size = new System.Drawing.Size(62, 23);
            this.nudMotionTimeout.TabIndex = 23;
            this.nudMotionTimeout.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudMotionTimeout.Visible = false;
            // 
            // ctrlCopyEvents
            // 
            this.ctrlCopyEvents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlCopyEvents.HideText = false;
            this.ctrlCopyEvents.Location = new System.Drawing.Point(266, 105);
            this.ctrlCopyEvents.Name = "ctrlCopyEvents";
            this.ctrlCopyEvents.Size = new System.Drawing.Size(90, 22);
            this.ctrlCopyEvents.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.normal;
            this.ctrlCopyEvents.TabIndex = 18;
            this.ctrlCopyEvents.Text = "Copy to all";
            this.ctrlCopyEvents.ToolTipString = "";
            this.ctrlCopyEvents.Click += new System.EventHandler(this.ctrlCopyEvents_Click);
            // 
            // labelRTMPport
            // 
            this.labelRTMPport.AutoSize = true;
            this.labelRTMPport.Location = new System.Drawing.Point(54, 57);
            this.labelRTMPport.Name = "labelRTMPport";
            this.labelRTMPport.Size = new System.Drawing.Size(62, 15);
            this.labelRTMPport.TabIndex = 17;
            this.labelRTMPport.Text = "RTMP Port";
            // 
            // comboBoxEventMethod
            // 
            this.comboBoxEventMethod.FormattingEnabled = true;
            this.comboBoxEventMethod.Location = new System.Drawing.Point(266, 82);
            this.comboBoxEventMethod.Name = "comboBoxEventMethod";
            this.comboBoxEventMethod.Size = new System.Drawing.Size(90, 23);
            this.comboBoxEventMethod.TabIndex = 15;
            // 
            // numericUpDown_devicePort
            // 
            this.numericUpDown_devicePort.Location = new System.Drawing.Point(120, 57);
            this.numericUpDown_devicePort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_devicePort.Name = "numericUpDown_devicePort";
            this.numericUpDown_devicePort.Size = new System.Drawing.Size(60, 23);
            this.numericUpDown_devicePort.TabIndex = 14;
            this.numericUpDown_devicePort.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label_devicePort
            // 
            this.label_devicePort.Location = new System.Drawing.Point(8, 59);
            this.label_devicePort.Name = "label_devicePort";
            this.label_devicePort.Size = new System.Drawing.Size(106, 13);
            this.label_devicePort.TabIndex = 13;
            this.label_devicePort.Text = "       Port";
            this.label_devicePort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUrl
            // 
            this.labelUrl.AutoSize = true;
            this.labelUrl.Location = new System.Drawing.Point(85, 13);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Size = new System.Drawing.Size(28, 15);
            this.labelUrl.TabIndex = 12;
            this.labelUrl.Text = "URL";
            this.labelUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_WwwPort
            // 
            this.numericUpDown_WwwPort.Location = new System.Drawing.Point(120, 83);
            this.numericUpDown_WwwPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_WwwPort.Name = "numericUpDown_WwwPort";
            this.numericUpDown_WwwPort.Size = new System.Drawing.Size(60, 23);
            this.numericUpDown_WwwPort.TabIndex = 11;
            this.numericUpDown_WwwPort.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // labelWwwPort
            // 
            this.labelWwwPort.Location = new System.Drawing.Point(8, 85);
            this.labelWwwPort.Name = "labelWwwPort";
            this.labelWwwPort.Size = new System.Drawing.Size(106, 13);
            this.labelWwwPort.TabIndex = 10;
            this.labelWwwPort.Text = "Web Port";
            this.labelWwwPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numEventsPort
            // 
            this.numEventsPort.Location = new System.Drawing.Point(266, 56);
            this.numEventsPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numEventsPort.Name = "numEventsPort";
            this.numEventsPort.Size = new System.Drawing.Size(60, 23);
            this.numEventsPort.TabIndex = 11;
            this.numEventsPort.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // labelEvent
            // 
            this.labelEvent.Location = new System.Drawing.Point(186, 58);
            this.labelEvent.Name = "labelEvent";
            this.labelEvent.Size = new System.Drawing.Size(74, 13);
            this.labelEvent.TabIndex = 10;
            this.labelEvent.Text = "Events";
            this.labelEvent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown_MediaPort
            // 
            this.numericUpDown_MediaPort.Location = new System.Drawing.Point(120, 57);
            this.numericUpDown_MediaPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_MediaPort.Name = "numericUpDown_MediaPort";
            this.numericUpDown_MediaPort.Size = new System.Drawing.Size(60, 23);
            this.numericUpDown_MediaPort.TabIndex = 11;
            this.numericUpDown_MediaPort.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label_port
            // 
            this.label_port.Location = new System.Drawing.Point(8, 59);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(106, 13);
            this.label_port.TabIndex = 10;
            this.label_port.Text = "Media Port";
            this.label_port.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_addresss
            // 
            this.textBox_addresss.Location = new System.Drawing.Point(120, 32);
            this.textBox_addresss.MaxLength = 128;
            this.textBox_addresss.Name = "textBox_addresss";
            this.textBox_addresss.Size = new System.Drawing.Size(206, 23);
            this.textBox_addresss.TabIndex = 9;
            // 
            // label_addres
            // 
            this.label_addres.Location = new System.Drawing.Point(8, 35);
            this.label_addres.Name = "label_addres";
            this.label_addres.Size = new System.Drawing.Size(106, 13);
            this.label_addres.TabIndex = 8;
            this.label_addres.Text = "Address";
            this.label_addres.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_protocol
            // 
            this.comboBox_protocol.FormattingEnabled = true;
            this.comboBox_protocol.Location = new System.Drawing.Point(120, 109);
            this.comboBox_protocol.Name = "comboBox_protocol";
            this.comboBox_protocol.Size = new System.Drawing.Size(60, 23);
            this.comboBox_protocol.TabIndex = 7;
            // 
            // label_connectionType
            // 
            this.label_connectionType.Location = new System.Drawing.Point(8, 109);
            this.label_connectionType.Name = "label_connectionType";
            this.label_connectionType.Size = new System.Drawing.Size(106, 21);
            this.label_connectionType.TabIndex = 5;
            this.label_connectionType.Text = "Connection Type";
            this.label_connectionType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_connection
            // 
            this.label_connection.AutoSize = true;
            this.label_connection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.label_connection.Location = new System.Drawing.Point(0, 0);
            this.label_connection.Name = "label_connection";
            this.label_connection.Size = new System.Drawing.Size(71, 13);
            this.label_connection.TabIndex = 0;
            this.label_connection.Text = "Connection";
            // 
            // labelEventMethod
            // 
            this.labelEventMethod.Location = new System.Drawing.Point(179, 76);
            this.labelEventMethod.Name = "labelEventMethod";
            this.labelEventMethod.Size = new System.Drawing.Size(81, 30);
            this.labelEventMethod.TabIndex = 16;
            this.labelEventMethod.Text = "Event method";
            this.labelEventMethod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_AddStream
            // 
            this.panel_AddStream.Controls.Add(this.label_streams);
            this.panel_AddStream.Controls.Add(this.radioButton_mainStreamSecondaryStream);
            this.panel_AddStream.Controls.Add(this.radioButton_mainStreamSplitStream);
            this.panel_AddStream.Controls.Add(this.radioButton_mainStream);
            this.panel_AddStream.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_AddStream.Location = new System.Drawing.Point(0, 266);
            this.panel_AddStream.Name = "panel_AddStream";
            this.panel_AddStream.Size = new System.Drawing.Size(523, 89);
            this.panel_AddStream.TabIndex = 20;
            // 
            // label_streams
            // 
            this.label_streams.AutoSize = true;
            this.label_streams.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.label_streams.Location = new System.Drawing.Point(0, 3);
            this.label_streams.Name = "label_streams";
            this.label_streams.Size = new System.Drawing.Size(80, 13);
            this.label_streams.TabIndex = 3;
            this.label_streams.Text = "Stream mode";
            // 
            // radioButton_mainStreamSecondaryStream
            // 
            this.radioButton_mainStreamSecondaryStream.AutoSize = true;
            this.radioButton_mainStreamSecondaryStream.Location = new System.Drawing.Point(120, 62);
            this.radioButton_mainStreamSecondaryStream.Name = "radioButton_mainStreamSecondaryStream";
            this.radioButton_mainStreamSecondaryStream.Size = new System.Drawing.Size(198, 19);
            this.radioButton_mainStreamSecondaryStream.TabIndex = 2;
            this.radioButton_mainStreamSecondaryStream.TabStop = true;
            this.radioButton_mainStreamSecondaryStream.Text = "Main stream + secondary stream";
            this.radioButton_mainStreamSecondaryStream.UseVisualStyleBackColor = true;
            // 
            // radioButton_mainStreamSplitStream
            // 
            this.radioButton_mainStreamSplitStream.AutoSize = true;
            this.radioButton_mainStreamSplitStream.Location = new System.Drawing.Point(120, 42);
            this.radioButton_mainStreamSplitStream.Name = "radioButton_mainStreamSplitStream";
            this.radioButton_mainStreamSplitStream.Size = new System.Drawing.Size(203, 19);
            this.radioButton_mainStreamSplitStream.TabIndex = 1;
            this.radioButton_mainStreamSplitStream.TabStop = true;
            this.radioButton_mainStreamSplitStream.Text = "Main stream + split screen stream";
            this.radioButton_mainStreamSplitStream.UseVisualStyleBackColor = true;
            // 
            // radioButton_mainStream
            // 
            this.radioButton_mainStream.AutoSize = true;
            this.radioButton_mainStream.Checked = true;
            this.radioButton_mainStream.Location = new System.Drawing.Point(120, 22);
            this.radioButton_mainStream.Name = "radioButton_mainStream";
            this.radioButton_mainStream.Size = new System.Drawing.Size(91, 19);
            this.radioButton_mainStream.TabIndex = 0;
            this.radioButton_mainStream.TabStop = true;
            this.radioButton_mainStream.Text = "Main stream";
            this.radioButton_mainStream.UseVisualStyleBackColor = true;
            // 
            // panelNames
            // 
            this.panelNames.Controls.Add(this.checkBoxAutoUpdateStreamState);
            this.panelNames.Controls.Add(this.Migrate);
            this.panelNames.Controls.Add(this.devName);
            this.panelNames.Controls.Add(this.StreamsName);
            this.panelNames.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNames.Location = new System.Drawing.Point(0, 108);
            this.panelNames.Name = "panelNames";
            this.panelNames.Size = new System.Drawing.Size(523, 158);
            this.panelNames.TabIndex = 22;
            // 
            // checkBoxAutoUpdateStreamState
            // 
            this.checkBoxAutoUpdateStreamState.AutoSize = true;
            this.checkBoxAutoUpdateStreamState.Location = new System.Drawing.Point(120, 119);
            this.checkBoxAutoUpdateStreamState.Name = "checkBoxAutoUpdateStreamState";
            this.checkBoxAutoUpdateStreamState.Size = new System.Drawing.Size(164, 19);
            this.checkBoxAutoUpdateStreamState.TabIndex = 20;
            this.checkBoxAutoUpdateStreamState.Text = "Auto update streams state";
            this.checkBoxAutoUpdateStreamState.UseVisualStyleBackColor = true;
            // 
            // Migrate
            // 
            this.Migrate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.Migrate.HideText = false;
            this.Migrate.Location = new System.Drawing.Point(120, 78);
            this.Migrate.Name = "Migrate";
            this.Migrate.Size = new System.Drawing.Size(206, 22);
            this.Migrate.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.normal;
            this.Migrate.TabIndex = 19;
            this.Migrate.Text = "Migrate to new version";
            this.Migrate.ToolTipString = "";
            this.Migrate.Click += new System.EventHandler(this.Migrate_Click);
            // 
            // devName
            // 
            this.devName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.devName.HideText = false;
            this.devName.Location = new System.Drawing.Point(120, 34);
            this.devName.Name = "devName";
            this.devName.Size = new System.Drawing.Size(206, 22);
            this.devName.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.normal;
            this.devName.TabIndex = 18;
            this.devName.Text = "Download device name";
            this.devName.ToolTipString = "";
            this.devName.Click += new System.EventHandler(this.devName_Click);
            // 
            // StreamsName
            // 
            this.StreamsName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.StreamsName.HideText = false;
            this.StreamsName.Location = new System.Drawing.Point(120, 6);
            this.StreamsName.Name = "StreamsName";
            this.StreamsName.Size = new System.Drawing.Size(206, 22);
            this.StreamsName.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.normal;
            this.StreamsName.TabIndex = 17;
            this.StreamsName.Text = "Download stream names";
            this.StreamsName.ToolTipString = "";
            this.StreamsName.Click += new System.EventHandler(this.StreamsName_Click);
            // 
            // panel_general
            // 
            this.panel_general.Controls.Add(this.textBox_name);
            this.panel_general.Controls.Add(this.labelDesc);
            this.panel_general.Controls.Add(this.checkBox_AllowEnabled);
            this.panel_general.Controls.Add(this.checkBox_Enabled);
            this.panel_general.Controls.Add(this.textBox_description);
            this.panel_general.Controls.Add(this.label_Name);
            this.panel_general.Controls.Add(this.label_general);
            this.panel_general.Controls.Add(this.labelDeviceType);
            this.panel_general.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_general.Location = new System.Drawing.Point(0, 0);
            this.panel_general.Name = "panel_general";
            this.panel_general.Size = new System.Drawing.Size(523, 108);
            this.panel_general.TabIndex = 16;
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(120, 20);
            this.textBox_name.MaxLength = 128;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(206, 23);
            this.textBox_name.TabIndex = 2;
            // 
            // labelDesc
            // 
            this.labelDesc.Location = new System.Drawing.Point(8, 46);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(106, 13);
            this.labelDesc.TabIndex = 3;
            this.labelDesc.Text = "Description";
            this.labelDesc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_AllowEnabled
            // 
            this.checkBox_AllowEnabled.AutoSize = true;
            this.checkBox_AllowEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox_AllowEnabled.Location = new System.Drawing.Point(329, 61);
            this.checkBox_AllowEnabled.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_AllowEnabled.Name = "checkBox_AllowEnabled";
            this.checkBox_AllowEnabled.Size = new System.Drawing.Size(223, 17);
            this.checkBox_AllowEnabled.TabIndex = 16;
            this.checkBox_AllowEnabled.Text = "Allow enabled/disabled from contex menu";
            this.checkBox_AllowEnabled.UseVisualStyleBackColor = true;
            this.checkBox_AllowEnabled.Visible = false;
            // 
            // checkBox_Enabled
            // 
            this.checkBox_Enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.checkBox_Enabled.Location = new System.Drawing.Point(329, 46);
            this.checkBox_Enabled.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_Enabled.Name = "checkBox_Enabled";
            this.checkBox_Enabled.Size = new System.Drawing.Size(223, 17);
            this.checkBox_Enabled.TabIndex = 14;
            this.checkBox_Enabled.Text = "Enabled";
            this.checkBox_Enabled.UseVisualStyleBackColor = true;
            this.checkBox_Enabled.Visible = false;
            // 
            // textBox_description
            // 
            this.textBox_description.Location = new System.Drawing.Point(120, 46);
            this.textBox_description.MaxLength = 128;
            this.textBox_description.Multiline = true;
            this.textBox_description.Name = "textBox_description";
            this.textBox_description.Size = new System.Drawing.Size(206, 54);
            this.textBox_description.TabIndex = 4;
            // 
            // label_Name
            // 
            this.label_Name.Location = new System.Drawing.Point(8, 24);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(106, 13);
            this.label_Name.TabIndex = 1;
            this.label_Name.Text = "Name";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_general
            // 
            this.label_general.AutoSize = true;
            this.label_general.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.label_general.Location = new System.Drawing.Point(0, 0);
            this.label_general.Name = "label_general";
            this.label_general.Size = new System.Drawing.Size(51, 13);
            this.label_general.TabIndex = 0;
            this.label_general.Text = "General";
            // 
            // labelDeviceType
            // 
            this.labelDeviceType.AutoSize = true;
            this.labelDeviceType.Location = new System.Drawing.Point(117, 1);
            this.labelDeviceType.Name = "labelDeviceType";
            this.labelDeviceType.Size = new System.Drawing.Size(30, 15);
            this.labelDeviceType.TabIndex = 12;
            this.labelDeviceType.Text = "type";
            this.labelDeviceType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DeviceConfigure
            // 
            this.Controls.Add(this.panel1);
            this.Name = "DeviceConfigure";
            this.Size = new System.Drawing.Size(523, 952);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelAudioAlarm.ResumeLayout(false);
            this.panelAudioAlarm.PerformLayout();
            this.panelRemoteDesktop.ResumeLayout(false);
            this.panelRemoteDesktop.PerformLayout();
            this.panel_quasarenDevice.ResumeLayout(false);
            this.panel_quasarenDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_playbackPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_quasarenPort)).EndInit();
            this.panelUser.ResumeLayout(false);
            this.panelUser.PerformLayout();
            this.panelConnection.ResumeLayout(false);
            this.panelConnection.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panelMotionTimeout.ResumeLayout(false);
            this.panelMotionTimeout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMotionTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_devicePort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WwwPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEventsPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MediaPort)).EndInit();
            this.panel_AddStream.ResumeLayout(false);
            this.panel_AddStream.PerformLayout();
            this.panelNames.ResumeLayout(false);
            this.panelNames.PerformLayout();
            this.panel_general.ResumeLayout(false);
            this.panel_general.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container holding the designer components, such as errorProvider1, that Dispose frees.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Marks port and address fields with error texts; SetValues and IsConfigChanged clear it
        /// first.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        /// <summary>
        /// Fill-docked container; the top-docked panels inside stack from panel_general at the top
        /// down to panelAudioAlarm.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Shown only for QuasarenDevice instances.
        /// </summary>
        private System.Windows.Forms.Panel panelRemoteDesktop;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox nTextBoxRemotePassword;
        private System.Windows.Forms.Label labelRemotePassword;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox nTextBoxRemoteLogin;
        private System.Windows.Forms.Label labelRemoteLogin;
        private System.Windows.Forms.Label labelRemoteDesktop;
        /// <summary>
        /// Shown for any IQuasarenDevice; holds the Quasaren ports and the update button.
        /// </summary>
        private System.Windows.Forms.Panel panel_quasarenDevice;
        /// <summary>
        /// Range 1..65535; a stored port of 0 cannot be loaded into it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_playbackPort;
        private System.Windows.Forms.Label label_PlaybackPort;
        /// <summary>
        /// Range 1..65535, like the playback port box.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_quasarenPort;
        private System.Windows.Forms.Label label_quasarenPort;
        /// <summary>
        /// Visible only for devices whose Type is nvd.
        /// </summary>
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_update;
        private System.Windows.Forms.Label label_QuasarenConnection;
        private System.Windows.Forms.Panel panelUser;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_password;
        private System.Windows.Forms.Label label_Password;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_user;
        private System.Windows.Forms.Label label_user;
        private System.Windows.Forms.Label labelUser;
        /// <summary>
        /// Shown for IDeviceIP devices; holds the address, ports, protocol and event controls.
        /// </summary>
        private System.Windows.Forms.Panel panelConnection;
        /// <summary>
        /// Loaded and saved for every device; visible only when the device supports channel names.
        /// </summary>
        private System.Windows.Forms.CheckBox cbGetNameFromDevice;
        private System.Windows.Forms.CheckBox checkBoxVOD;
        /// <summary>
        /// Copies the selected event method to every ONVIF device.
        /// </summary>
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlCopyEvents;
        private System.Windows.Forms.Label labelRTMPport;
        private System.Windows.Forms.Label labelEventMethod;
        /// <summary>
        /// Holds EventsSubscriptionType values for ONVIF devices.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxEventMethod;
        /// <summary>
        /// Range 0..65535; it sits at the same position as numericUpDown_MediaPort.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_devicePort;
        private System.Windows.Forms.Label label_devicePort;
        private System.Windows.Forms.Label labelUrl;
        /// <summary>
        /// Range 0..65535; used for every IP device's web port.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_WwwPort;
        private System.Windows.Forms.Label labelWwwPort;
        /// <summary>
        /// Range 0..65535; shared by the Dyna, Welrinix, TV and ONVIF events ports.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numEventsPort;
        private System.Windows.Forms.Label labelEvent;
        /// <summary>
        /// Range 0..65535; feeds the RTSP port and the Quasaren RtspPort.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_MediaPort;
        private System.Windows.Forms.Label label_port;
        /// <summary>
        /// Shows the domain when set, otherwise the plain address.
        /// </summary>
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_addresss;
        private System.Windows.Forms.Label label_addres;
        /// <summary>
        /// Bound to a two-item ConnectionType list by SetValues.
        /// </summary>
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox comboBox_protocol;
        private System.Windows.Forms.Label label_connectionType;
        private System.Windows.Forms.Label label_connection;
        /// <summary>
        /// Holds the three stream mode radio buttons; hidden for the device types listed in
        /// SetValues.
        /// </summary>
        private System.Windows.Forms.Panel panel_AddStream;
        private System.Windows.Forms.Label label_streams;
        private System.Windows.Forms.RadioButton radioButton_mainStreamSecondaryStream;
        private System.Windows.Forms.RadioButton radioButton_mainStreamSplitStream;
        private System.Windows.Forms.RadioButton radioButton_mainStream;
        /// <summary>
        /// Holds the name download buttons, Migrate and the auto-update check box.
        /// </summary>
        private System.Windows.Forms.Panel panelNames;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture devName;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture StreamsName;
        private System.Windows.Forms.Panel panel_general;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_name;
        private System.Windows.Forms.Label labelDesc;
        /// <summary>
        /// Hidden by the designer; its state is still loaded from and saved to AllowControl.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_AllowEnabled;
        private System.Windows.Forms.CheckBox checkBox_Enabled;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_description;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_general;
        /// <summary>
        /// Shows the model info, with the server version for IQuasarenDevice devices.
        /// </summary>
        private System.Windows.Forms.Label labelDeviceType;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture Migrate;
        /// <summary>
        /// Loaded and saved for INvr4kCommon devices.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxAutoUpdateStreamState;
        /// <summary>
        /// Flow layout for the option check boxes, so hidden ones leave no gap.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox cbBackAudio;
        private System.Windows.Forms.Panel panelMotionTimeout;
        private System.Windows.Forms.CheckBox checkBoxMotionTimeout;
        /// <summary>
        /// Range 0..65535; shown only while its check box is checked and visible.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudMotionTimeout;
        private System.Windows.Forms.Panel panelAudioAlarm;
        /// <summary>
        /// Holds the titles of the device's possible alarm sounds.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAudioAlarm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelAlarm;
        /// <summary>
        /// Visible only for devices that support setting their time.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxSyncTime;

        #endregion
    }
}
