/*
 * A user control that edits FTP connection settings on a private FTPFactory working copy and
 * leaves the shared FTPFactory.Instance alone until Save. Each text box and the port spinner write
 * their value into the copy as it changes, and the login, password, host and path handlers also
 * re-evaluate whether the Test button is enabled. Test runs the copy's Test on a pool thread and
 * shows the resulting text in a message box. Reset loads the shared settings into the copy and the
 * boxes, and the constructor does not do this, so the boxes stay empty until Reset is called.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Globalizator;
using Quasaren.Net.FTPClient_Engine;
using static Quasaren.Vss.Configuration;
using Quasaren.Vss.Enums;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Net.FTPClient_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    public partial class CtrlFTPClientConfig : UserControl, IClose, ISave
    {
        /// <summary>
        /// Working copy bound to the controls; it is only written to the shared settings by Save.
        /// </summary>
        private FTPFactory ftpSettingsCopy = new FTPFactory();

        public static string text_userSettings = "User settings"; // User settings Name of Group box
        public static string text_remoteHostSettings = "Host settings";  //Host settings 

        /// <summary>
        /// Runs once, before the first instance is created, so the translation call sees the static
        /// texts before SetTexts reads them.
        /// </summary>
        static CtrlFTPClientConfig()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(CtrlFTPClientConfig), "");
        }

        /// <summary>
        /// Always returns the static FTPFactory.Instance, not the working copy.
        /// </summary>
        public FTPFactory FtpSettings
        {
            get { return FTPFactory.Instance; }
        }

        public CtrlFTPClientConfig(bool _readSettings)
        {
            InitializeComponent();
            ctrlNPicture_Test.BackColor = CalsavexPalette.BasePalette.DimGray;
            BackColor = CalsavexPalette.BasePalette.Graphite;
            ForeColor = CalsavexPalette.BasePalette.Gainsboro;
            // The boxes are still empty at this point, so the Test button starts disabled.
            ctrlNPicture_Test.Enabled = CheckIfEnableTestButton();

            SetTexts();
        }

        private void SetValues()
        {
            // Each assignment fires that control's change handler, which writes the same value
            // back into the copy and updates the Test button.
            textBox_host.Text = ftpSettingsCopy.RemoteHost;
            textBox_login.Text = ftpSettingsCopy.RemoteUser;
            textBox_passwd.Text = ftpSettingsCopy.RemotePass;
            textBox_path.Text = ftpSettingsCopy.RootFolder;
            // NumericUpDown throws if the value is outside 0..65535, so a stored port out of that
            // range fails here.
            numericUpDown_port.Value = ftpSettingsCopy.RemotePort;
        }

        private void SetTexts()
        {
            nGroupBox_host.Text = text_remoteHostSettings;
            nGroupBox_user.Text = text_userSettings;
            label_login.Text = StaticTexts.text_login;
            label_password.Text = StaticTexts.text_password;
            label_host.Text = StaticTexts.text_server;
            label_port.Text = StaticTexts.text_port;
            label_path.Text = StaticTexts.text_path;
        }

        private void textBox_login_TextChanged(object sender, EventArgs e)
        {
            ftpSettingsCopy.RemoteUser = textBox_login.Text;
            if (CheckIfEnableTestButton())
            {
                EnableDisableElement(ctrlNPicture_Test, true);
            }
            else
            { EnableDisableElement(ctrlNPicture_Test, false); }
        }

        private void textBox_passwd_TextChanged(object sender, EventArgs e)
        {
            ftpSettingsCopy.RemotePass = textBox_passwd.Text;
            if (CheckIfEnableTestButton())
            {
                EnableDisableElement(ctrlNPicture_Test, true);
            }
            else
            { EnableDisableElement(ctrlNPicture_Test, false); }
        }

        private void textBox_host_TextChanged(object sender, EventArgs e)
        {
            ftpSettingsCopy.RemoteHost = textBox_host.Text;
            if (CheckIfEnableTestButton())
            {
                EnableDisableElement(ctrlNPicture_Test, true);
            }
            else
            { EnableDisableElement(ctrlNPicture_Test, false); }

        }

        /// <summary>
        /// The port handler does not touch the Test button; the decimal is cast straight to int,
        /// which is lossless within 0..65535.
        /// </summary>
        private void numericUpDown_port_ValueChanged(object sender, EventArgs e)
        {
            ftpSettingsCopy.RemotePort = (int)numericUpDown_port.Value;
        }

        private delegate void delShowInfo(string text);

        /// <summary>
        /// Once the value is at or past a bound, keys the SKeys filter does not accept are dropped
        /// and the value is pinned to that bound. For example, typing a digit at 65535 is
        /// suppressed and the value stays 65535.
        /// </summary>
        private void numericUpDown_port_KeyDown(object sender, KeyEventArgs e)
        {
            if (numericUpDown_port.Value >= numericUpDown_port.Maximum)
            {
                if (!SKeys.DeletingAndNavigationKeyFilter(e.KeyCode))
                { e.SuppressKeyPress = true; }
                numericUpDown_port.Value = numericUpDown_port.Maximum;
            }
            if (numericUpDown_port.Value < numericUpDown_port.Minimum)
            {
                if (!SKeys.DeletingAndNavigationKeyFilter(e.KeyCode))
                { e.SuppressKeyPress = true; }
                numericUpDown_port.Value = numericUpDown_port.Minimum;
            }
        }

        private void textBox_path_TextChanged(object sender, EventArgs e)
        {
            ftpSettingsCopy.RootFolder = textBox_path.Text;
            if (CheckIfEnableTestButton())
            {
                EnableDisableElement(ctrlNPicture_Test, true);
            }
            else
            { EnableDisableElement(ctrlNPicture_Test, false); }
        }

        private async void ctrlNPicture_Test_Click(object sender, EventArgs e)
        {
            // Path and host are copied once more, so the test uses exactly what the boxes show.
            ftpSettingsCopy.RootFolder = textBox_path.Text;
            ftpSettingsCopy.RemoteHost = textBox_host.Text;

            Cursor = Cursors.WaitCursor;
            // Re-enabled in ShowInfo once the answer arrives, so only one test runs at a time.
            ctrlNPicture_Test.Enabled = false;

            // Test runs on a pool thread, and so does ContinueWith, so GotFTPAns must marshal back
            // to the UI thread. Any exception Test raised is shown as its message inside the
            // continuation.
            await System.Threading.Tasks.Task.Run(() => ftpSettingsCopy.Test()).ContinueWith((s) => { GotFTPAns(s.IsFaulted ? s.Exception.GetBaseException().Message : s.Result); });

        }

        private delegate string delTest();
        private void ShowInfo(string text)
        {
            Cursor = Cursors.Default;
            ctrlNPicture_Test.Enabled = true;
            NMessageBox.ShowF(Root.WindowMain, text, StaticTexts.text_ftpConnectionTest);
        }
        /// <summary>
        /// Called from the continuation's thread; Invoke blocks that thread until ShowInfo has run
        /// on the UI thread.
        /// </summary>
        private void GotFTPAns(string text)
        {
            if (InvokeRequired)
            {
                Invoke(new delShowInfo(ShowInfo), new object[] { text });
            }
            else
            {
                ShowInfo(text);
            }
        }

        /// <summary>
        /// Separate ending "/" or "\" from root pach if exists
        /// </summary>
        /// <param name="path"> path to check</param>
        /// <returns>Chacked path</returns>
        private string CheckRootPath(string path)
        {
            // Strips at most one trailing separator, with backslash checked first: "pub/" gives
            // "pub", "x//" gives "x/" and "data\" gives "data". A lone "/" is kept because its
            // index is 0, which is not greater than 0. Null becomes "".
            if (path != null)
            {
                int temp = path.LastIndexOf(@"\");
                if (temp > 0)
                {
                    if (temp == path.Length - 1)
                    {
                        return path.Substring(0, temp);
                    }
                }
                temp = path.LastIndexOf(@"/");
                if (temp > 0)
                {
                    if (temp == path.Length - 1)
                    {
                        return path.Substring(0, temp);
                    }
                }
                return path;

            }
            return "";
        }

        #region ISave Members

        public bool IsChanged()
        {
            // Trims the copy itself before comparing, so a trailing separator alone does not count
            // as a change.
            ftpSettingsCopy.RootFolder = CheckRootPath(ftpSettingsCopy.RootFolder);
            return !FtpSettings.Equals(ftpSettingsCopy);
        }

        public bool Save()
        {
            ftpSettingsCopy.RootFolder = CheckRootPath(ftpSettingsCopy.RootFolder);
            // The copy goes into the shared instance before storage, so the stored object carries
            // the edits.
            ftpSettingsCopy.CopyTo(FtpSettings);
            // Saved under the key "FTPClientSettings". The method returns true unconditionally.
            Storage.Save("FTPClientSettings", FtpSettings);
            Root.LogSystemObject.AddLogApplication(StaticTexts.text_FTPSettingsChanged, Priority.PlaceInfo, LogType.FTPSettingsChanged, Root.BaseQuasarenRoot.CurrentLogin);
            return true;
        }

        public bool Reset()
        {
            // Overwrites any unsaved edits in the copy, then pushes the values into the controls.
            FtpSettings.CopyTo(ftpSettingsCopy);
            SetValues();
            return true;
        }

        #endregion

        #region IClose Members

        public System.Windows.Forms.TreeNode Node
        {

            // Each get returns a fresh, empty node, and values set here are discarded.
            get { return new TreeNode(); }
            set { }
        }

        public string GetInfoChange()
        {
            return "";
        }

        #endregion

        /// <summary>
        /// Returns false when the login box, the password label or the host box is empty or only
        /// whitespace.
        /// </summary>
        private bool CheckIfEnableTestButton()
        {

            if (string.IsNullOrWhiteSpace(textBox_login.Text))
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(label_password.Text))
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(textBox_host.Text))
            {
                return false;
            }
            return true;

        }
        private void EnableDisableElement(Control _ctrl, bool _enable)
        {
            ctrlNPicture_Test.Enabled = _enable;
        }

    }
}
