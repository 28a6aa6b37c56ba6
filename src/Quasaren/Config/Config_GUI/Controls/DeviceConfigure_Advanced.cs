/*
 * Shows advanced settings for the device chosen elsewhere. These include a button that opens the
 * device's web page in Internet Explorer, ONVIF NTP read and write in test mode, a report dialog
 * for connected devices with VCA extras, and four thermal fields for devices with face detection
 * and thermal sensing. SelectObject stores the device and decides which panels and buttons are
 * visible. RefreshDependModes first resets the error box and NTP panel each time. The NTP panel is
 * shown only by HideError, after a successful Get configuration. The ISave members read the
 * thermal text boxes back, validate them, and compare them with the device's thermal parameters or
 * write them to it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;
using Quasaren.Config.Config_GUI.Forms;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Devices;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Enum;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms;
using Quasaren.Net.Onvif.devicemgmt;
using Quasaren.Devices.WELRINIX;
using Version = Quasaren.Common.Static.Version;
using User = Quasaren.Common.Base.Accounts.User;



namespace Quasaren.Config.Config_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    public partial class DeviceConfigure_Advanced : NBaseControl, ISelectedElement, IClose, ISave
    {

        /// <summary>
        /// Set only by SelectObject and null until then; the click handlers and ISave members read
        /// it as if a device has already been selected.
        /// </summary>
        private IDeviceIP deviceIP;
        public IDeviceIP DeviceIP { get { return deviceIP; } private set { deviceIP = value; } }

        public DeviceConfigure_Advanced()
            : base()
        {
            // Must run first, because SetText and RefreshDependModes touch the controls it
            // creates.
            InitializeComponent();
            InitializeDependModes();
            SetText();
        }

        /// <summary>
        /// Replaces designer captions with strings from StaticTexts; the °C unit labels, the
        /// separator and nErrorBox1 keep their designer text.
        /// </summary>
        private void SetText()
        {
			btnOpenConf.Text = StaticTexts.text_OpenConfiguration;
			btnGetConfiguration.Text = StaticTexts.text_GetConfiguration;
			lb_NTPSeverAddress.Text = StaticTexts.text_NTPSeverAddress;
			btnNTPSet.Text = StaticTexts.text_Set;
			txtError.Text = StaticTexts.text_MSGLoadingProblem_camera_settings;
			btnReport.Text = StaticTexts.text_Report;
            lThermalSettings.Text = StaticTexts.text_ThermalSettings;
            ILowTemperatureThreshold.Text = StaticTexts.text_LowTemperatureThreshold;
            lNormalTemperature.Text = StaticTexts.text_NormalTemperature;
            IHighTemperatureThreshold.Text = StaticTexts.text_HighTemperatureThreshold;
        }

        private void InitializeDependModes()
        {
            RefreshDependModes();
        }
        /// <summary>
        /// At construction deviceIP is still null, so only the reset and the hiding branch below
        /// take effect.
        /// </summary>
        private void RefreshDependModes()
        {
            InitialisePanel();
             // In test mode with an ONVIF device, Get configuration and Test are shown and the
             // method returns early, leaving the NTP panel hidden until a successful read.
             if (Version.TestMode)
            {
                OnvifDevice onvifDev = DeviceIP as OnvifDevice;
                if (onvifDev != null)
                {
                    btnGetConfiguration.Visible = true;
                    btnTest.Visible = true;
                    return;
                }
            }
            pNtp.Visible = false;
            btnGetConfiguration.Visible = false;
        }

        void ISelectedElement.SelectObject(object sender, object obj)
        {
            // Any object that is not an IDeviceIP leaves deviceIP null.
            deviceIP = obj as IDeviceIP;

            RefreshDependModes();
            // Report is offered only when the device is connected and implements IVcaExtras.
            if (btnReport != null && deviceIP.IsConnected && deviceIP is IVcaExtras)
                btnReport.Visible = true;
            else
                btnReport.Visible = false;

            // Devices without thermal support hide the whole thermal panel. Otherwise the
            // measuring range fills the low and high threshold boxes, and the normal human range
            // fills the two normal temperature boxes.
            IFaceDetectionWithThermal idf = deviceIP as IFaceDetectionWithThermal;
            if (idf != null)
            {
                   pThermal.Visible  = true;

                  txtLowTemperatureThreshold.Text  = idf.ThermalParamiters.ProperMeasuringRange.From.ToString();
                  txtHighTemperatureThreshold.Text =  idf.ThermalParamiters.ProperMeasuringRange.To.ToString();
                  txtLowNormalTemperature.Text = idf.ThermalParamiters.NormalHumanTemperature.From.ToString();
                  txtHighNormalTemperature.Text = idf.ThermalParamiters.NormalHumanTemperature.To.ToString();
             }
            else
            {
                pThermal.Visible = false;
            }
            // Runs the same visibility reset again after the thermal fields are filled.
            RefreshDependModes();
        }

        bool ISelectedElement.IsDisposedObject
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        private void btnOpenConf_Click(object sender, EventArgs e)
        {
            // On an embedded system, any user not named "root" must log in again. The loop ends on
            // cancel, which aborts, or on a user named "root" in a Base group; any other user gets
            // the dialog again.
            if(Root.IsEmbedded&&Root.BaseQuasarenRoot.UserManager.CurrentLogin.User.Name!="root")
            {
                FormLogIn formLogIn = new FormLogIn();
                formLogIn.Text = StaticTexts.text_PleaseLogInAsAdministrator;
                while (true)
                {
                    if (formLogIn.ShowDialog(this) != DialogResult.OK)
                        return;
                    User user = formLogIn.UserLogin;
                    if (user != null && user.OwnerGroup.GroupType == GroupType.Base && user.Name == "root")
                        break;
                }
            }
            string url = "http://" + deviceIP.Address.GetIP().ToString() + ":" + deviceIP.WWWPort.ToString();
            Process.Start(new ProcessStartInfo
                                            {
                                                FileName = "IExplore.exe",
                                                Arguments = url,
                                                UseShellExecute = true
                                            });
        }

        private void btnGetConfiguration_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing for non-ONVIF devices. A connected device has its NTP server read
                // and the panel shown; a disconnected one shows the error and hides the panel.
                if (DeviceIP is OnvifDevice)
                {
                    if( DeviceIP.IsConnected)
                    {
                        GetNTPConfiguration();
                        HideError();
                    }
                    else
                    {
                        ShowError();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged only in test mode and are otherwise dropped.
                if (Version.TestMode) Root.LogSystemObject.AddLogException("[...]" + ex.Message);
            }
        }

        private void GetNTPConfiguration()
        {
            NTPInformation ntpInformation = ((OnvifDevice)DeviceIP).GetNTP();     
            // Only the first manual NTP entry is used. When it has both a DNS name and an IPv4
            // address, the address is written second and wins. A missing result or manual list
            // clears the box.
            if ((ntpInformation != null)&&(ntpInformation.NTPManual != null))
            {
                if (ntpInformation.NTPManual[0].DNSname != null)
                   txtNTPAddress.Text = ntpInformation.NTPManual[0].DNSname;
                if (ntpInformation.NTPManual[0].IPv4Address != null)
                    txtNTPAddress.Text = ntpInformation.NTPManual[0].IPv4Address;
            }
            else 
            {
                txtNTPAddress.Text = "";
            }
        }

        private void bntNTPSet_Click(object sender, EventArgs e)
        {

            try
            {
                // Sends the text box content to the device as typed, and only when it is a
                // connected ONVIF device.
                if (DeviceIP.IsConnected && (DeviceIP is OnvifDevice))
                    if (DeviceIP.IsConnected)
                    {
                        ((OnvifDevice)DeviceIP).SetNTP(txtNTPAddress.Text);
                    }
            }
            catch (Exception ex)
            {
                if (Version.TestMode) Root.LogSystemObject.AddLogException("[...]" + ex.Message);
            }
        }
        /// <summary>
        /// These three helpers keep the error box and the NTP panel from showing at the same time.
        /// </summary>
        private void InitialisePanel()
        {
            txtError.Visible = false;
            pNtp.Visible = false;
        }
        private void ShowError()
        {
            txtError.Visible = true;
            pNtp.Visible = false;
        }
        private void HideError()
        {
            txtError.Visible = false;
            pNtp.Visible = true;
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            // Opens the report dialog modally, passing the address, login and password as strings.
            System.Windows.Forms.Form repForm = new IPNReportForm(deviceIP.Address.ToString(), deviceIP.Login.ToString(), deviceIP.Password.ToString());
            if (repForm != null) repForm.ShowDialog();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {

        }

        #region ISave Members
        /// <summary>
        /// Devices without thermal support report no change. Input that fails validation counts as
        /// changed, so Save runs and then returns false; valid input equal to the device's values
        /// counts as unchanged.
        /// </summary>
        public bool IsChanged()
        {
            IFaceDetectionWithThermal idf = deviceIP as IFaceDetectionWithThermal;
            if (idf != null)
            {
                ThermalParamitersForFaceDetection ti = new ThermalParamitersForFaceDetection();

                if (ThermalParamitersForFaceDetection.ValidateStringData( txtLowNormalTemperature.Text, txtHighNormalTemperature.Text,
                            txtLowTemperatureThreshold.Text, txtHighTemperatureThreshold.Text,  ref ti))
                {
                    if (idf.ThermalParamiters.ValueEquals(ti)) return false;
                }                

                return true;
            }
            return false;
        }
        /// <summary>
        /// Devices without thermal support have nothing to save and succeed. Invalid input returns
        /// false and leaves the device untouched. Valid input replaces the device's thermal
        /// parameters with the newly built object.
        /// </summary>
        public bool Save()
        {     
            IFaceDetectionWithThermal idf = deviceIP as IFaceDetectionWithThermal;
            if (idf != null)
            {
                ThermalParamitersForFaceDetection ti = new ThermalParamitersForFaceDetection();

                if (ThermalParamitersForFaceDetection.ValidateStringData(txtLowNormalTemperature.Text, txtHighNormalTemperature.Text,
                            txtLowTemperatureThreshold.Text, txtHighTemperatureThreshold.Text, ref ti))
                {
                        idf.ThermalParamiters = ti;
                        return true;
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Nothing is undone; Reset always reports success, and GetInfoChange below always returns
        /// an empty description.
        /// </summary>
        public bool Reset()
        {
            return true;
        }
        public string GetInfoChange()
        {
            return "";
        }

        public TreeNode Node { get; set; }

        #endregion
    }

}
