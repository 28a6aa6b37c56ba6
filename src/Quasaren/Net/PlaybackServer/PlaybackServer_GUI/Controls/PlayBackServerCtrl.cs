/*
 * Lets the user start, stop and configure the shared playback server held in Root.PlayBackServer,
 * and shows whether that server is running. Both the constructor and Load look the server up and
 * keep it in one field. If it is not a PiServer, the field stays null and each handler below
 * leaves the server alone. Load copies the stored autorun flag and port into the form, and Save
 * writes them back. Each Start, Stop and Restart click saves before acting, and a one-second timer
 * polls the server to update the status text and buttons.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.Windows.Forms;
using Static = Quasaren.Common.Static;
using PiServer = Quasaren.Net.PlaybackServer.PlaybackServer_Engine.PlaybackServer;

namespace Quasaren.Net.PlaybackServer.PlaybackServer_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;
    public partial class PlayBackServerCtrl : UserControl, IClose, ISave
    {
        /// <summary>
        /// Null when Root.PlayBackServer is not a PiServer; every use below is guarded by a null
        /// check.
        /// </summary>
        private PiServer server;

        public PlayBackServerCtrl()
        {
            InitializeComponent();

            ctrlNPicture_diagnostic.BackColor = BasePalette.DimGray;
            ctrlNPicture_reset.BackColor = BasePalette.DimGray;
            ctrlNPicture_close.BackColor = BasePalette.DimGray;
            ctrlNPicture_Open.BackColor = BasePalette.DimGray;

            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.GraySelect;

            // Here only the left panel is disabled when there is no server; Load later disables
            // the whole control for the same case.
            if (Root.PlayBackServer is PiServer)
            {
                server =(PiServer) Root.PlayBackServer;
                panel1.Enabled = true;
            }
            else
            {
                panel1.Enabled = false;
            }

            SetTexts();
        }

        private void SetTexts()
        {
            checkBox_autorun.Text = Static.StaticTexts.text_autorun;
            label_Configuration.Text = Static.StaticTexts.text_configuration;
        }

        /// <summary>
        /// Keeps exactly one of Start and Stop enabled: Stop while the server runs, Start while it
        /// does not.
        /// </summary>
        private void SetButtons(bool isOpen)
        {
            ctrlNPicture_close.Enabled = isOpen;
            ctrlNPicture_Open.Enabled = !isOpen;
        }

        /// <summary>
        /// Fires every 1000 ms from the designer timer. With no server it leaves labels and buttons
        /// untouched, and with a server the buttons can trail a Start or Stop click by up to a
        /// second.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (server != null)
            {
                if (server.IsServerRunning())
                {
                    label_serverIs_.Text = Static.StaticTexts.text_serverIsRunning;
                    label_serverIs_.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);

                    SetButtons(true);
                }
                else
                {
                    label_serverIs_.Text = Static.StaticTexts.text_serverIsntRunning;
                    label_serverIs_.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);

                    SetButtons(false);
                }
            }
        }

        private void PlayBackServerCtrl_Load(object sender, EventArgs e)
        {
            if (Root.PlayBackServer is PiServer)
            {
                server = (PiServer)Root.PlayBackServer;
                this.Enabled = true;
            }
            else
            {
                this.Enabled = false;
            }

            if (server != null)
            {
                checkBox_autorun.Checked = server.Configure.AutoRun;
                // The NumericUpDown accepts only 1 to 64000, so a stored port outside that range
                // makes this assignment throw ArgumentOutOfRangeException.
                numericUpDown_Port.Value =server.Configure.Port;
            }
        }

        #region ДОЛЖНО БЫТЬ

        #region ISave IClose

        public bool IsChanged()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Copies the form values into server.Configure and returns the result of SaveConfig;
        /// returns false when there is no server.
        /// </summary>
        public bool Save()
        {
            if (server != null)
            {
                server.Configure.AutoRun = checkBox_autorun.Checked;
                server.Configure.Port =(int)numericUpDown_Port.Value;

                return server.SaveConfig();
            }
            else
                return false;
        }

        /// <summary>
        /// Calls Open on the server if there is one, and returns true in every case.
        /// </summary>
        public bool Reset()
        {
            if (server != null)
            {
                server.Open();
            }

            return true;
        }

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

        #endregion ISave IClose

        #endregion ДОЛЖНО БЫТЬ

        /// <summary>
        /// Saves first so the server opens with the port and autorun values now shown. The result
        /// of Save is not checked, so Open runs even when saving fails.
        /// </summary>
        private void ctrlNPicture_Open_Click(object sender, EventArgs e)
        {
            Save();

            if (server != null)
            {
                server.Open();
            }
        }

        private void ctrlNPicture_close_Click(object sender, EventArgs e)
        {
            Save();

            if (server != null)
            {
                server.Close();
            }
        }

        /// <summary>
        /// Follows the same sequence as the Start handler: save, then Open.
        /// </summary>
        private void ctrlNPicture_reset_Click(object sender, EventArgs e)
        {
            Save();

            if (server != null)
            {
                server.Open();
            }
        }

        private void ctrlNPicture_diagnostic_Click(object sender, EventArgs e)
        {
            Root.Windows.ShowPlaybackServerDiagnostic();
        }
    }
}
