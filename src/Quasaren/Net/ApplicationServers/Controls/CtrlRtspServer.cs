/*
 * A user control that lets the user start, stop and restart a shared RTSP server and edit its
 * autorun flag and port. On load it takes the server from Root.QuasarenRtspServer, and until then
 * every handler sees a null rtspServer and does nothing. The Start and Stop buttons set the
 * autorun checkbox before saving, so the stored autorun value follows the last of those two
 * buttons pressed. A one-second timer polls the server to refresh the status label and the enabled
 * state of the buttons.
 */
using System;
using System.Windows.Forms;

namespace Quasaren.Net.ApplicationServers.Controls
{
    using Quasaren.Common;
    using Quasaren.Common.Interfaces;
    using Quasaren.Common.Static;
    using Quasaren.Net.QuasarenRtspServer.IxtaRo;
    using Forms = Quasaren.Forms.NBase_GUI;

    public partial class CtrlRtspServer : UserControl, IClose, ISave
    {
        QuasarenRtspServer rtspServer;

        public CtrlRtspServer()
        {
            InitializeComponent();
            ctrlNPicture_RTSPDiagnostic.BackColor = Forms.CalsavexPalette.BasePalette.DimGray;
            label_serverIs_.ForeColor = Forms.CalsavexPalette.BasePalette.Gainsboro;
            ctrlNPicture_RTSPReset.BackColor = Forms.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_RTSPClose.BackColor = Forms.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_RTSPOpen.BackColor = Forms.CalsavexPalette.BasePalette.DimGray;
            BackColor = Forms.CalsavexPalette.BasePalette.Graphite;
            ForeColor = Forms.CalsavexPalette.BasePalette.Gainsboro;
            SetTexts();
        }

        private void SetTexts()
        {
            ctrlNPicture_RTSPOpen.Text = StaticTexts.text_run;
            ctrlNPicture_RTSPClose.Text = StaticTexts.text_stop;
            ctrlNPicture_RTSPReset.Text = StaticTexts.text_restart;
            checkBox_RTSPAutorun.Text = StaticTexts.text_autorun;
            ctrlNPicture_RTSPDiagnostic.Text = StaticTexts.text_diagnostic;
            label_RTSPPort.Text = StaticTexts.text_portRTSP;
        }

        private void CtrlRtspServer_Load(object sender, EventArgs e)
        {
            // The type test fails when the root holds null or another type; the group box is then
            // disabled and rtspServer stays null.
            if (Quasaren.Common.Root.QuasarenRtspServer is QuasarenRtspServer)
            {
                rtspServer = (QuasarenRtspServer)Quasaren.Common.Root.QuasarenRtspServer;
                nGroupBox_rtspServer.Enabled = true;
            }
            else
            {
                nGroupBox_rtspServer.Enabled = false;
            }

            if (rtspServer != null)
            {
                checkBox_RTSPAutorun.Checked = rtspServer.Configure.AutoRun;
                // The stored port must lie within the designer range of 1 to 64000, because
                // NumericUpDown throws on a value outside Minimum and Maximum.
                numericUpDown_RTSPPort.Value = rtspServer.Configure.Port;
            }
        }

        private void ctrlNPicture_RTSPOpen_Click(object sender, EventArgs e)
        {
            // The checkbox is set before Save so the saved configuration records AutoRun as true
            // together with the current port.
            checkBox_RTSPAutorun.Checked = true;
            Save();
            if (rtspServer != null)
            {
                rtspServer.Open();
            }
        }

        private void ctrlNPicture_RTSPClose_Click(object sender, EventArgs e)
        {
            checkBox_RTSPAutorun.Checked = false;
            Save();
            if (rtspServer != null)
            {
                rtspServer.Close();
            }
        }

        private void ctrlNPicture_RTSPReset_Click(object sender, EventArgs e)
        {
            // Save runs first so Configure already holds the edited port and autorun values before
            // the server is closed and reopened.
            Save();
            if (rtspServer != null)
            {
                rtspServer.Close();
                rtspServer.Open();
            }
        }

        /// <summary>
        /// Exactly one of Start and Stop is enabled at a time; Restart is left as it is.
        /// </summary>
        private void SetRTSPButtons(Boolean isOpen)
        {
            ctrlNPicture_RTSPClose.Enabled = isOpen;
            ctrlNPicture_RTSPOpen.Enabled = !isOpen;
        }

        /// <summary>
        /// The server state is read again on every tick, so a start or stop made elsewhere shows
        /// here within about a second.
        /// </summary>
        private void timer_RTSPServer_Tick(object sender, EventArgs e)
        {
            if (rtspServer != null)
            {
                if (rtspServer.IsServerRunning())
                {
                    label_serverIs_.Text = StaticTexts.text_serverIsRunning;
                    label_serverIs_.ForeColor = Forms.CalsavexPalette.BasePalette.Gainsboro;
                    SetRTSPButtons(true);
                }
                else
                {
                    label_serverIs_.Text = StaticTexts.text_serverIsntRunning;
                    label_serverIs_.ForeColor = Forms.CalsavexPalette.BasePalette.extra40;
                    SetRTSPButtons(false);
                }
            }
        }

        private void ctrlNPicture_RTSPDiagnostic_Click(object sender, EventArgs e)
        {
            Quasaren.Common.Root.Windows.ShowRtspDiagnostic();
        }

        /// <summary>
        /// Returns true at the first field that differs from the server's configuration, and false
        /// whenever no server is bound.
        /// </summary>
        public bool IsChanged()
        {
            if (rtspServer != null)
            {
                if (rtspServer.Configure.AutoRun != checkBox_RTSPAutorun.Checked)
                {
                    return true;
                }

                if (rtspServer.Configure.Port != (int)numericUpDown_RTSPPort.Value)
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Copies both control values into Configure before SaveConfig; it returns true even when
        /// no server is bound and nothing is written.
        /// </summary>
        public bool Save()
        {
            if (rtspServer != null)
            {
                rtspServer.Configure.AutoRun = checkBox_RTSPAutorun.Checked;
                rtspServer.Configure.Port = (int)numericUpDown_RTSPPort.Value;

                rtspServer.SaveConfig();
            }
            return true;
        }

        public bool Reset()
        {
            return false;
        }

        /// <summary>
        /// Each read builds a new empty TreeNode, and any assigned value is discarded.
        /// </summary>
        public TreeNode Node { get => new TreeNode(); set { } }

        public string GetInfoChange()
        {
            return "";
        }
    }
}
