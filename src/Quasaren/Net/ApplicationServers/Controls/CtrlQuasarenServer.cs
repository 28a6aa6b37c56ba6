/*
 * Binds a shared server object's settings to the panel's controls and starts, stops or restarts
 * that server. Load takes the server from Root only if it is the concrete engine type and copies
 * its autorun, port, discovery and name settings into the controls. Save writes them back,
 * persists the config and opens or closes the discovery service to match. The Start and Stop
 * handlers set the autorun box and call Save before acting on the server. A designer timer,
 * enabled at 1000 ms, polls the running state to refresh the status label, the buttons and the
 * connection count.
 */
using System.Windows.Forms;
using Quasaren.Common.Base.Net;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Net.QuasarenServer.QuasarenServer_Engine;
using Quasaren.Net.QuasarenServer.QuasarenServer_Engine.Configure;

namespace Quasaren.Net.ApplicationServers.Controls
{
    public partial class CtrlQuasarenServer : UserControl, IClose, ISave
    {
        /// <summary>
        /// Stays null until Load finds a concrete server, and every handler and ISave method checks
        /// it before use.
        /// </summary>
        private QuasarenServer.QuasarenServer_Engine.QuasarenServer? quasarenServer;

        public CtrlQuasarenServer()
        {
            InitializeComponent();

            // These palette colours must come after InitializeComponent, or the designer's fixed
            // colours would overwrite them.
            nGroupBox_quasarenServer.ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            ctrlNPicture_QUASARENReset.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_QUASARENClose.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_QUASARENOpen.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            label_serverIs_.ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.BackColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.nToolStripMenuItemDefaultName.Click += new System.EventHandler(nToolStripMenuItemDefaultName_Click);

            // Replaces the designer's placeholder captions with the StaticTexts strings.
            this.SetTexts();
            // The value label stays hidden because the timer writes the count into the caption
            // label itself.
            this.label_QuasarenConnectionCount_Value.Visible = false;
        }
        private void SetTexts()
        {
            this.ctrlNPicture_QUASARENOpen.Text = StaticTexts.text_run;
            this.ctrlNPicture_QUASARENClose.Text = StaticTexts.text_stop;
            this.ctrlNPicture_QUASARENReset.Text = StaticTexts.text_restart;
            this.checkBox_QUASARENAutorun.Text = StaticTexts.text_autorun;
            label_QuasarenConnectionCount.Text = StaticTexts.text_connectionCount;
            label_QUASARENPort.Text = StaticTexts.text_portQUASAREN;
            this.checkBoxDiscovery.Text = StaticTexts.text_discoveryService;
            this.ctrlNPicture_RTSPDiagnostic.Text = StaticTexts.text_diagnostic;
            this.nToolStripMenuItemDefaultName.Text = StaticTexts.text_DefaultName;
        }
        private void CtrlQuasarenServer_Load(object sender, EventArgs e)
        {
            // Only this concrete server type can be configured here. Any other object, or null,
            // leaves the group box disabled and quasarenServer null, and every handler then does
            // nothing.
            if (global::Quasaren.Common.Root.QuasarenServer is QuasarenServer.QuasarenServer_Engine.QuasarenServer)
            {
                this.quasarenServer = (QuasarenServer.QuasarenServer_Engine.QuasarenServer)global::Quasaren.Common.Root.QuasarenServer;
                nGroupBox_quasarenServer.Enabled = true;
            }
            else
            {
                nGroupBox_quasarenServer.Enabled = false;
            }

            if (this.quasarenServer != null)
            {
                // The discovery box shows the opposite of DisableDiscovery, and Save and IsChanged
                // invert it back the same way.
                this.checkBox_QUASARENAutorun.Checked = this.quasarenServer.Configure.AutoRun;
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside 1..65535,
                // so a stored port of 0 would make Load throw here.
                this.numericUpDown_QUASARENPort.Value = this.quasarenServer.Configure.Port;
                this.checkBoxDiscovery.Checked = !this.quasarenServer.Configure.DisableDiscovery;
                this.textBoxName.Text = this.quasarenServer.Configure.ToString();
            }
        }

        #region button event

        private void ctrlNPicture_QUASARENOpen_Click(object sender, EventArgs e)
        {
            // Setting the box before Save makes the saved AutoRun true; Save still runs and
            // returns true when no server is held.
            this.checkBox_QUASARENAutorun.Checked = true;
            this.Save();
            if (this.quasarenServer != null)
            {
                this.quasarenServer.Open();
            }
        }
        private void ctrlNPicture_QUASARENClose_Click(object sender, EventArgs e)
        {
            // Stopping also clears autorun, so the saved config then has AutoRun false.
            this.checkBox_QUASARENAutorun.Checked = false;
            this.Save();
            if (this.quasarenServer != null)
            {
                this.quasarenServer.Close();
            }
        }

        /// <summary>
        /// Leaves autorun unchanged, saves the edited settings, then calls Close and Open in that
        /// order.
        /// </summary>
        private void ctrlNPicture_QUASARENReset_Click(object sender, EventArgs e)
        {
            this.Save();
            if (this.quasarenServer != null)
            {
                this.quasarenServer.Close();
                this.quasarenServer.Open();
            }
        }
        #endregion

        /// <summary>
        /// Start and Stop are always enabled opposite to each other; Restart is never touched here.
        /// </summary>
        private void SetQUASARENServerButtons(bool isOpen)
        {
            this.ctrlNPicture_QUASARENClose.Enabled = isOpen;
            this.ctrlNPicture_QUASARENOpen.Enabled = !isOpen;
        }

        #region timer
        /// <summary>
        /// The Windows Forms timer ticks on the UI thread, so the controls can be set directly;
        /// with no server the labels keep their designer text.
        /// </summary>
        private void timer_quasarenServer_Tick(object sender, EventArgs e)
        {
            if (this.quasarenServer != null)
            {
                if (this.quasarenServer.IsServerRunning())
                {
                    this.label_serverIs_.Text = StaticTexts.text_serverIsRunning;
                    this.label_serverIs_.ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
                    this.SetQUASARENServerButtons(true);
                }
                else
                {
                    this.label_serverIs_.Text = StaticTexts.text_serverIsntRunning;
                    this.label_serverIs_.ForeColor = global::Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra40;
                    this.SetQUASARENServerButtons(false);
                }

                // Formats as the caption, a space, then the count, for example a count of 3 gives
                // the caption followed by " 3".
                this.label_QuasarenConnectionCount.Text = string.Format("{0} {1}", StaticTexts.text_connectionCount, this.quasarenServer.GetAcctuallyConnectionCount());
            }
        }
        #endregion

        #region IClose
        #region ISave
        /// <summary>
        /// Returns true at the first differing field, checked in the order autorun, port,
        /// discovery, name; returns false when there is no server.
        /// </summary>
        public bool IsChanged()
        {
            if (this.quasarenServer != null)
            {
                if (quasarenServer.Configure.AutoRun != this.checkBox_QUASARENAutorun.Checked)
                {
                    return true;
                }
                // The decimal value is cast to int, which drops any fraction.
                if (quasarenServer.Configure.Port != (int)this.numericUpDown_QUASARENPort.Value)
                {
                    return true;
                }
                if (quasarenServer.Configure.DisableDiscovery != !this.checkBoxDiscovery.Checked)
                {
                    return true;
                }
                // The name is compared with Configure.ToString(), the same value Load put in the
                // box.
                if (this.quasarenServer.Configure.ToString() != this.textBoxName.Text)
                {
                    return true;
                }
            }
            return false;
        }
        public bool Save()
        {
            if (this.quasarenServer != null)
            {
                this.quasarenServer.Configure.AutoRun = this.checkBox_QUASARENAutorun.Checked;
                this.quasarenServer.Configure.Port = (int)this.numericUpDown_QUASARENPort.Value;
                this.quasarenServer.Configure.DisableDiscovery = !this.checkBoxDiscovery.Checked;
                this.quasarenServer.Configure.Name = this.textBoxName.Text;
                this.quasarenServer.SaveConfig();

                // Equality here means the service is in the wrong state: DisableDiscovery true
                // while open leads to Close, and false while closed leads to Open.
                if (this.quasarenServer.Configure.DisableDiscovery == this.quasarenServer.DiscoveryService.IsOpen)
                {
                    if (this.quasarenServer.Configure.DisableDiscovery)
                    {
                        this.quasarenServer.DiscoveryService.Close();
                    }
                    else
                    {
                        this.quasarenServer.DiscoveryService.Open();
                    }
                }
            }

            // Returns true whether or not a server was present.
            return true;
        }
        /// <summary>
        /// Reset does not revert the controls and always reports false.
        /// </summary>
        public bool Reset()
        {
            return false;
        }
        #endregion ISave
        #region IOwn
        public System.Windows.Forms.TreeNode Node
        {
            // Each get returns a new empty TreeNode, and the setter discards its value.
            get { return new System.Windows.Forms.TreeNode(); }
            set { }
        }
        public string GetInfoChange()
        {
            return "";
        }
        #endregion IOwn
        #endregion IClose

        private void ctrlNPicture_RTSPDiagnostic_Click(object sender, EventArgs e)
        {
            global::Quasaren.Common.Root.Windows.ShowQuasarenServerDiagnostic();
        }

        private void nToolStripMenuItemDefaultName_Click(object sender, EventArgs e)
        {
            // Only fills the text box; the name is stored on the next Save.
            this.textBoxName.Text = QuasarenServerConfigure.DefaultName;
        }
    }
}
