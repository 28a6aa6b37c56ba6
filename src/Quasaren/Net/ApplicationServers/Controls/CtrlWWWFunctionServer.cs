/*
 * Edits the port and autorun settings of the shared server object that Load takes from Root, and
 * starts, stops or restarts that server. A one-second timer polls whether the server is running,
 * then updates the state label and which of Start and Stop is enabled. Each button first asks
 * whether to save unsaved edits, using IsChanged and Save, and then acts on the server. Everything
 * hangs on the server field set in Load: if it stays null, the group box is disabled and every
 * handler, tick and save does nothing.
 */
using System;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Common;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Net.ApplicationServers.Controls {
    using Root = global::Quasaren.Common.Root;
    public partial class CtrlWWWFunctionServer : UserControl, IClose, ISave {
        /// <summary>
        /// Default group box caption, set in the static constructor and copied into the group box
        /// by SetTexts when each instance is built.
        /// </summary>
        public static string text_wwwFunctionServer;

        Quasaren.Net.WWWFunctionServer.WWWFunctionServer wwwFunctionServer = null;
        
        static CtrlWWWFunctionServer() {
            text_wwwFunctionServer = "Picture server";

            Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(CtrlWWWFunctionServer), "");
        }

        public CtrlWWWFunctionServer() {
            this.InitializeComponent();
            
            // These palette colours replace, at run time, the colours the designer code assigned.
            this.ctrlNPicture_WWWFunctionOpen.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_WWWFunctionStop.BackColor = BasePalette.DimGray;
            this.ctrlNPicture_WWWFunctionRestart.BackColor = BasePalette.DimGray;

            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.Gainsboro;

            // Must run after InitializeComponent, because the controls it writes to are created
            // there and would still be null before it.
            this.SetTexts();
        }

        private void SetTexts() {
            this.ctrlNPicture_WWWFunctionOpen.Text = StaticTexts.text_run;
            this.ctrlNPicture_WWWFunctionStop.Text = StaticTexts.text_stop;
            this.ctrlNPicture_WWWFunctionRestart.Text = StaticTexts.text_restart;
            this.checkBox_WWWFunctionAutorun.Text = StaticTexts.text_autorun;
            this.nGroupBox_WWWFunctionServer.Text = CtrlWWWFunctionServer.text_wwwFunctionServer;
            this.label_WWWFunctionPort.Text = StaticTexts.text_portIMG;
        }

        /// <summary>
        /// Start and Stop are kept opposite to each other, while Restart is never touched and stays
        /// enabled.
        /// </summary>
        void SetPlaybackButtons(bool isOpen) {
            this.ctrlNPicture_WWWFunctionStop.Enabled = isOpen;
            this.ctrlNPicture_WWWFunctionOpen.Enabled = !isOpen;
        }

        /// <summary>
        /// Before Load sets the server, ticks change nothing, so the designer's "Server isn't
        /// running" text stays and all buttons remain enabled.
        /// </summary>
        private void timer_WWWFunctionServer_Tick(object sender, EventArgs e) {
            if (this.wwwFunctionServer != null) {
                if (this.wwwFunctionServer.IsServerRunning()) {
                    this.label_wwwFunctionServerState.Text = StaticTexts.text_serverIsRunning;
                    this.label_wwwFunctionServerState.ForeColor = BasePalette.Gainsboro;
                    this.SetPlaybackButtons(true);
                }
                else {
                    this.label_wwwFunctionServerState.Text = StaticTexts.text_serverIsntRunning;
                    this.label_wwwFunctionServerState.ForeColor = BasePalette.extra40;
                    this.SetPlaybackButtons(false);
                }
            }
        }

        private void CtrlWWWFunctionServer_Load(object sender, EventArgs e) {
            // The as cast gives null when Root holds null or an object of another type, which
            // leads to the disabled branch below.
            this.wwwFunctionServer = Root.WWWFunctionServer as Quasaren.Net.WWWFunctionServer.WWWFunctionServer;
            if (this.wwwFunctionServer != null) {
                // A stored port outside the control's 0 to 65535 range makes this assignment throw
                // ArgumentOutOfRangeException.
                this.numericUpDown_WWWFunctionPort.Value = this.wwwFunctionServer.Configure.Port;
                this.checkBox_WWWFunctionAutorun.Checked = this.wwwFunctionServer.Configure.AutoRun;
                this.nGroupBox_WWWFunctionServer.Enabled = true;
            }
            else {
                this.nGroupBox_WWWFunctionServer.Enabled = false;
            }
        }

        private void ctrlNPicture_WWWFunctionOpen_Click(object sender, EventArgs e) {
            // The checkbox is set before IsChanged runs, so if the stored AutoRun was false the
            // user is asked to save. The server is opened whatever they answer.
            this.checkBox_WWWFunctionAutorun.Checked = true;

            if (this.IsChanged() && NMessageBox.ShowF(Quasaren.Common.Static.StaticTexts.text_changedHasBeenMade, Quasaren.Common.Static.StaticTexts.text_CaptionInformation, Quasaren.Forms.NBase_GUI.Forms.NMessageBoxButtons.YesNo) == DialogResult.Yes) {
                this.Save();
            }

            if (this.wwwFunctionServer != null) {
                this.wwwFunctionServer.Open();
            }
        }

        private void ctrlNPicture_WWWFunctionStop_Click(object sender, EventArgs e) {
            // Mirrors Start: clearing the checkbox counts as a change when the stored AutoRun was
            // true, and Close runs even if saving is declined.
            this.checkBox_WWWFunctionAutorun.Checked = false;

            if (this.IsChanged() && NMessageBox.ShowF(Quasaren.Common.Static.StaticTexts.text_changedHasBeenMade, Quasaren.Common.Static.StaticTexts.text_CaptionInformation, Quasaren.Forms.NBase_GUI.Forms.NMessageBoxButtons.YesNo) == DialogResult.Yes) {
                this.Save();
            }

            if (this.wwwFunctionServer != null) {
                this.wwwFunctionServer.Close();
            }
        }

        private void ctrlNPicture_WWWFunctionRestart_Click(object sender, EventArgs e) {
            // Restart leaves the checkbox alone, so only a port edit or an earlier checkbox edit
            // triggers the prompt.
            if (this.IsChanged() && NMessageBox.ShowF(Quasaren.Common.Static.StaticTexts.text_changedHasBeenMade, Quasaren.Common.Static.StaticTexts.text_CaptionInformation, Quasaren.Forms.NBase_GUI.Forms.NMessageBoxButtons.YesNo) == DialogResult.Yes) {
                this.Save();
            }

            if (this.wwwFunctionServer != null) {
                this.wwwFunctionServer.Close();
                this.wwwFunctionServer.Open();
            }
        }

        /// <summary>
        /// Returns true as soon as either field differs from the stored configuration, and false
        /// when there is no server.
        /// </summary>
        public bool IsChanged() {
            if (this.wwwFunctionServer != null) {
                if (this.wwwFunctionServer.Configure.AutoRun != this.checkBox_WWWFunctionAutorun.Checked) {
                    return true;
                }
                if (this.wwwFunctionServer.Configure.Port != (int)this.numericUpDown_WWWFunctionPort.Value) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Copies both fields into the configuration before SaveConfig persists it. It returns
        /// false whether or not anything was saved.
        /// </summary>
        public bool Save() {
            if (this.wwwFunctionServer != null) {
                this.wwwFunctionServer.Configure.AutoRun = this.checkBox_WWWFunctionAutorun.Checked;
                this.wwwFunctionServer.Configure.Port = (int)this.numericUpDown_WWWFunctionPort.Value;
                this.wwwFunctionServer.SaveConfig();
            }

            return false;
        }

        public bool Reset() {
            return false;
        }

        /// <summary>
        /// Each read returns a new empty TreeNode, and any value assigned is discarded.
        /// </summary>
        public TreeNode Node {
            get {
                return new TreeNode();
            }
            set {
            }
        }

        public string GetInfoChange() {
            return "";
        }
    }


}
