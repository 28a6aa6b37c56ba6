/*
 * A panel for a playback server: it starts, stops and restarts the server and edits the server's
 * port and autorun setting. On Load it takes Root.PlayBackServer only when it is the
 * PlaybackServer engine type, and disables the whole group box otherwise. The Start, Stop and
 * Restart buttons copy the on-screen values into the server's Configure and call SaveConfig before
 * acting on the server. A one-second timer polls IsServerRunning to refresh the status label and
 * decide which of Start and Stop is enabled.
 */
using Quasaren.Common;
using Quasaren.Common.Base.Net;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Globalizator;
using Quasaren.Net.PlaybackServer.PlaybackServer_Engine;
using Quasaren.Net.Server;
using System;
using System.Windows.Forms;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Net.ApplicationServers.Controls
{
    using Root = global::Quasaren.Common.Root;
    public partial class CtrlPlaybackServer : UserControl, Quasaren.Common.Interfaces.IClose,
         Quasaren.Common.Interfaces.ISave
    {
        public static string text_playbackServer = "Playback";
        static CtrlPlaybackServer()
        {
            // Runs once, before any instance exists, so the translated static strings are already
            // in place when the constructor calls SetTexts.
            Globalizator.Globalizator.TranslateStaticStrings(typeof(CtrlPlaybackServer), "");
        }

        /// <summary>
        /// Stays null until Load finds a matching server, and every handler checks for null, so
        /// without one the buttons and timer do nothing.
        /// </summary>
        private Quasaren.Net.PlaybackServer.PlaybackServer_Engine.PlaybackServer playbackServer;


        public CtrlPlaybackServer()
        {
            InitializeComponent();
            this.ctrlNPicture_PLAYBACKDiagnostic.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_PLAYBACKReset.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_PLAYBACKClose.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.ctrlNPicture_PLAYBACKOpen.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
            // Replaces the designer's fixed captions with the shared static texts.
            SetTexts();
        }

        private void SetTexts()
        {
            checkBox_PLAYBACKAutorun.Text = Quasaren.Common.Static.StaticTexts.text_autorun;
            ctrlNPicture_PLAYBACKOpen.Text = Quasaren.Common.Static.StaticTexts.text_run;
            ctrlNPicture_PLAYBACKClose.Text = Quasaren.Common.Static.StaticTexts.text_stop;
            ctrlNPicture_PLAYBACKReset.Text = Quasaren.Common.Static.StaticTexts.text_restart;
            ctrlNPicture_PLAYBACKDiagnostic.Text = Quasaren.Common.Static.StaticTexts.text_diagnostic;
            nGroupBox_playbackServer.Text = text_playbackServer;
            label_PLAYBACKPort.Text = Quasaren.Common.Static.StaticTexts.text_portPLAY;
        }

        private void CtrlPlaybackServer_Load(object sender, EventArgs e)
        {
            // A null or differently typed Root.PlayBackServer leaves playbackServer null and the
            // group disabled.
            if (Root.PlayBackServer is Quasaren.Net.PlaybackServer.PlaybackServer_Engine.PlaybackServer)
            {
                playbackServer = (Quasaren.Net.PlaybackServer.PlaybackServer_Engine.PlaybackServer)Root.PlayBackServer;
                nGroupBox_playbackServer.Enabled = true;
            }
            else
            {
                nGroupBox_playbackServer.Enabled = false;
            }
            if (playbackServer != null)
            {
                checkBox_PLAYBACKAutorun.Checked = playbackServer.Configure.AutoRun;
                // The NumericUpDown accepts only 1 to 64000 and throws if the stored port is
                // outside that range; the default shown is 557.
                numericUpDown_PLAYBACKPort.Value = playbackServer.Configure.Port;
            }
        }

        private void ctrlNPicture_PLAYBACKOpen_Click(object sender, EventArgs e)
        {
            // Autorun is set to true before Save, so the saved config records that the server
            // should run; Stop does the opposite. Save comes first so Configure already holds the
            // edited port when Open is called.
            checkBox_PLAYBACKAutorun.Checked = true;
            Save();
            if (playbackServer != null)
                playbackServer.Open();
        }

        private void ctrlNPicture_PLAYBACKClose_Click(object sender, EventArgs e)
        {
            checkBox_PLAYBACKAutorun.Checked = false;
            Save();
            if (playbackServer != null)
                playbackServer.Close();
        }

        private void ctrlNPicture_PLAYBACKReset_Click(object sender, EventArgs e)
        {
            // Restart saves the current UI values but leaves the autorun box as it is.
            Save();
            if (playbackServer != null)
            {
                playbackServer.Close();
                playbackServer.Open();
            }
        }

        private void ctrlNPicture_PLAYBACKDiagnostic_Click(object sender, EventArgs e)
        {
            Root.Windows.ShowPlaybackServerDiagnostic();
        }

        /// <summary>
        /// Exactly one of Start and Stop is enabled at any time.
        /// </summary>
        private void SetPlaybackButtons(bool isOpen)
        {
            ctrlNPicture_PLAYBACKClose.Enabled = isOpen;
            ctrlNPicture_PLAYBACKOpen.Enabled = !isOpen;
        }

        private void timer_PLAYBACKServer_Tick(object sender, EventArgs e)
        {
            // Without a server the label keeps its designer text and both buttons stay enabled.
            if (playbackServer != null)
            {
                if (playbackServer.IsServerRunning())
                {
                    label_playbackRunning.Text = Quasaren.Common.Static.StaticTexts.text_serverIsRunning;
                    label_playbackRunning.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
                    SetPlaybackButtons(true);
                }
                else
                {
                    label_playbackRunning.Text = Quasaren.Common.Static.StaticTexts.text_serverIsntRunning;
                    label_playbackRunning.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra40;
                    SetPlaybackButtons(false);
                }
            }
        }

        #region Interface

        public bool IsChanged()
        {
            if (playbackServer != null)
            {
                if (playbackServer.Configure.AutoRun != checkBox_PLAYBACKAutorun.Checked)
                    return true;
                // The decimal value is truncated to int; the 1 to 64000 range always fits.
                if (playbackServer.Configure.Port != (int)numericUpDown_PLAYBACKPort.Value)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Writes both settings into Configure and persists them with SaveConfig; the result is
        /// always false, whether or not anything was written.
        /// </summary>
        public bool Save()
        {
            if (this.playbackServer != null)
            {
                playbackServer.Configure.AutoRun = checkBox_PLAYBACKAutorun.Checked;
                playbackServer.Configure.Port = (int)numericUpDown_PLAYBACKPort.Value;
                playbackServer.SaveConfig();
            }

            return false;
        }
        public bool Reset()
        {
            return false;
        }

        public TreeNode Node
        {
            get
            {
                // Each read returns a new empty TreeNode, and assigned values are discarded.
                return new TreeNode();
            }
            set
            {
            }
        }

        public string GetInfoChange()
        {
            return "";
        }
        #endregion
    }
}
