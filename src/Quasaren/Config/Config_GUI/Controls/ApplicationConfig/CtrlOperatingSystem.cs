/*
 * Lets the user force the Windows time service onto a chosen NTP server, edit the server address
 * and poll interval, and start a time sync. GetNtpData reads the values from the registry when the
 * control is built, when Refresh is clicked, when visibility changes and when the checkbox
 * changes. ApplyAddressConfiguration and btnSetPollInterval_Click write them back. Service
 * restarts and syncs run on background tasks, and their text results come back through SetStatus,
 * which moves to the UI thread and clears the label after a delay. Save does the registry writes,
 * the setup file and the service setup in that order.
 */
using Seldelor.Utilities;
using Quasaren.Common;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Enum;
using Quasaren.Common.Interfaces;
using System;
using System.Threading.Tasks;
using QuasarenUtilities.WindowsOS;
using Quasaren.Config.Config_GUI.Properties;

namespace Quasaren.Config.Config_GUI.Controls.ApplicationConfig
{
    using Root = global::Quasaren.Common.Root;
    // Static.X means Quasaren.Common.Static here, not the Static class.
    using Static = global::Quasaren.Common.Static;
    using CalsavexPalette = global::Quasaren.Forms.NBase_GUI.CalsavexPalette;
    public partial class CtrlOperatingSystem : Quasaren.Forms.NBase_GUI.Controls.NBaseControl, IClose, ISave
    {
        public CtrlOperatingSystem()
        {
            this.InitializeComponent();

            // The visibility of the group box and the status label depends on this checkbox, so it
            // is set from the saved setting before the branch below.
            chkNTP.Checked = Root.IsW32TimeService;
            btn_Set.Visible = false;
            btnSetPollInterval.Visible = false;
            
            if (chkNTP.Checked)
            {
                gb_OperatingSystem.Visible = true;
                GetNtpData();
                gb_OperatingSystem.Update();
            }
            else
            {
                gb_OperatingSystem.Visible = false;
            }
            // The status label shows only when forcing is on and the program runs in test mode.
            lbStatus.Visible = chkNTP.Checked && Static.Version.TestMode;

            nPollInterval.BackColor = CalsavexPalette.BasePalette.GrayLight;
            SetText();
            SetStatus("", 3000);
        }

        private void SetText()
        {
            gb_OperatingSystem.Text = Static.StaticTexts.text_register;
            lb_NTPSeverAddress.Text = Static.StaticTexts.text_NTPSeverAddress;
            lb_Interval.Text = $"{Static.StaticTexts.text_Select_interval} [{Static.StaticTexts.text_minutes}]";
            chkNTP.Text = Static.StaticTexts.text_ForceNTPServer;
            bntRefresh.Text = Static.StaticTexts.text_refresh;
            btn_Set.Text = Static.StaticTexts.text_Set;
            btnSetPollInterval.Text = Static.StaticTexts.text_Set;
            btnSync.Text = Static.StaticTexts.text_UpdateNow;
        }

        /// <summary>
        /// Each registry read is caught and logged on its own, so a failed address read still lets
        /// the poll interval load.
        /// </summary>
        private void GetNtpData()
        {
            try
            {
                string tmp = RegistryManager.Get_NtpServerAddress();
                // The stored value has the form "address,flag". With fewer than two parts the text
                // boxes keep their current contents, and any parts after the second are ignored.
                string[] arTmp = tmp.Split(',');
         
                if (arTmp.Length >= 2)
                {
                    txtAddress.Text = arTmp[0];
                    txtFlag.Text = arTmp[1];
                }
            }
            catch (Exception ex)
            {
                Root.LogSystemObject.AddLogException("[NTP Get]" + ex.Message);
            }

            try
            {
                nPollInterval.Visible = true;
                // The registry holds seconds and the control shows minutes, so 604800 seconds
                // becomes 10080. Integer division drops any remainder, and a non-numeric value
                // makes Convert throw, which is logged.
                nPollInterval.Value = Convert.ToInt32(RegistryManager.Get_NtpServerSpecialPollInterval()) / 60;
            }
            catch (Exception ex)
            {
                Root.LogSystemObject.AddLogException("[NTP PollInterval]" + ex.Message);
            }
        }

        private void btn_Get_Click(object sender, EventArgs e)
        {
            this.GetNtpData();
        }

        /// <summary>
        /// This runs both when the control is shown and when it is hidden, and reloads the fields
        /// from the registry each time.
        /// </summary>
        private void CtrlOperatingSystem_VisibleChanged(object sender, EventArgs e)
        {
            this.GetNtpData();
        }

        /// <summary>
        /// The address is written synchronously, but the service restart and sync go on in the
        /// background after the handler returns.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            ApplyAddressConfiguration();
            RestartAndSyncTime();
        }

        private void ApplyAddressConfiguration()
        {
            try
            {
                SetStatus("", 3000);

                // Only the address comes from the user. The flag part is always this fixed value,
                // not the contents of txtFlag.
                string value = $"{txtAddress.Text},0x9";
                RegistryManager.Set_NtpServerAddress(value);
            }
            catch (Exception ex)
            {
                Root.LogSystemObject.AddLogException("[NTP Set]" + ex.Message);
            }
        }

        /// <summary>
        /// The service setup runs off the UI thread, and a sync follows only if the time service
        /// reports running afterwards.
        /// </summary>
        private async void ApplyNtpServerConfiguration()
        {
            bool result = await Task.Run(() =>
            {
                Configuration.NTPAutomation.InitializeNtpServer(Root.IsW32TimeService);
                return OsProcess.IsRunningTime32Service() ? true : false;
            });

            if (result)
                SyncTime();
        }

        /// <summary>
        /// Restarts the time service off the UI thread and syncs only if the service is running
        /// afterwards.
        /// </summary>
        private async void RestartAndSyncTime()
        {
            bool result = await Task.Run(() =>
            {
                OsProcess.RestartTime32Service();
                return OsProcess.IsRunningTime32Service() ? true : false;
            });

            if (result)
                SyncTime();
        }

        /// <summary>
        /// The string that the sync process returns is shown as the status for 3000 milliseconds.
        /// </summary>
        private async void SyncTime()
        {
            string result = await Task.Factory.StartNew(() =>
            {
                return OsProcess.SyncDateTimeProcess();
            });

            SetStatus(result, 3000);
        }

        public void SetStatus(bool IsOK)
        {
            string st = IsOK ? "OK" : "Error";
            SetStatus(st, 3000);
        }

        /// <summary>
        /// Empty text clears the label and returns at once. Any other text stays for
        /// visibilityDuration milliseconds and is then cleared. Both paths re-enable btnSync, which
        /// btnSync_Click disabled.
        /// </summary>
        public async void SetStatus(string statusText, int visibilityDuration = 3000)
        {
            // Use BeginInvoke to update the UI on the main thread without blocking the calling thread
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() =>
                {
                    SetStatus(statusText, visibilityDuration);
                }));
                return;
            }

            // Set the status text
            lbStatus.Text = statusText;
            btnSync.Enabled = true;

            if (!string.IsNullOrEmpty(statusText))
            {
                // Asynchronously wait for the visibility duration
                await Task.Delay(visibilityDuration);

                // Hide the Status Text after the visibility duration
                lbStatus.Text = "";
                btnSync.Enabled = true;
            }
        }

        private void chkNTP_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Clears any pending status before the group is shown or hidden. Exceptions in
                // this handler are swallowed.
                SetStatus("", 3000);
                gb_OperatingSystem.Visible = chkNTP.Checked;
                lbStatus.Visible = chkNTP.Checked && Static.Version.TestMode;
                gb_OperatingSystem.Update();

                GetNtpData();
            }
            catch
            {
            }
        }

        private void btnSetPollInterval_Click(object sender, EventArgs e)
        {
            try
            {
                // Minutes from the control are stored as seconds, so 60 minutes becomes 3600.
                RegistryManager.Set_NtpServerSpecialPollInterval(nPollInterval.ValueAsInt * 60);
            }
            catch (Exception ex)
            {
                Root.LogSystemObject.AddLogException("[NTP Set PollInterval]" + ex.Message);
            }
        }

        private void btnSync_Click(object sender, EventArgs e)
        { 
            // Unsaved edits are saved first so the sync uses the current settings. The button
            // stays disabled until SetStatus re-enables it.
            if (IsChanged())
                this.Save();

            btnSync.Enabled = false;
            SyncTime(); 
        }

        #region ISave Members

        /// <summary>
        /// Reports a change when the registry address string, the poll interval in minutes or the
        /// forced-service flag differs from the controls. The address is compared using txtFlag,
        /// which GetNtpData filled from the registry.
        /// </summary>
        public bool IsChanged()
        {
            if (RegistryManager.Get_NtpServerAddress() != $"{txtAddress.Text},{txtFlag.Text}")
                return true;         

            if (nPollInterval.Value != (Convert.ToInt32(RegistryManager.Get_NtpServerSpecialPollInterval()) / 60))
                return true;

            return Root.Setup.IsW32TimeServiceOn == chkNTP.Checked ? false : true;
        }
        /// <summary>
        /// Only the checkbox is restored. The text fields keep their values until they are
        /// reloaded.
        /// </summary>
        public bool Reset()
        {
            chkNTP.Checked = Root.Setup.IsW32TimeServiceOn;
            return true;
        }

        #endregion

        #region IClose Members

        public System.Windows.Forms.TreeNode Node
        {
            get
            {
                return null;
            }

            set
            {
            }
        }

        public string GetInfoChange()
        {
            return "";
        }

        /// <summary>
        /// Service setup starts only after the setup file saves successfully, and it runs in the
        /// background. The return value therefore reflects only the file save, and registry write
        /// failures are logged rather than returned.
        /// </summary>
        public bool Save()
        {
            ApplyAddressConfiguration();
            btnSetPollInterval_Click(null, null);

            Root.Setup.IsW32TimeServiceOn = chkNTP.Checked;
            bool ret = Root.Setup.SaveToFile();

            if (ret)
                ApplyNtpServerConfiguration();

            return ret;
        }

        #endregion
    }
}
