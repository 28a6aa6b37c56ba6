/*
 * Edits and drives the HTTP server held in Root.HttpServer from a small WinForms panel. On Load
 * the port box and autorun check box are filled from the server, or the whole group is disabled
 * when there is none. The Start, Stop and Restart buttons first write those editors back through
 * Save and then call the server. A one-second timer polls the server's status to set the state
 * label and decide which of Start and Stop can be clicked. IsChanged and Save let a host compare
 * and persist the editors without going through the buttons.
 */
using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Quasaren.Net.ApplicationServers.Controls
{
    using Root = global::Quasaren.Common.Root;
    public class CtrlHttpServer : UserControl, IClose, ISave
    {
        private IContainer components;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox_wwwServer;
        private CheckBox checkBox_WWWAutorun;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_WWWOpen;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_WWWStop;
        private Label label_WWWPort;
        private Label label_serverState;
        private NumericUpDown numericUpDown_WWWPort;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_WWWRestart;
        private System.Windows.Forms.Timer timer_WWWServer;
        /// <summary>
        /// Starts true and is set to true again by each Save call that finds a server.
        /// </summary>
        private bool configurationSaved = true;

        /// <summary>
        /// The palette and localized texts set here replace the colors and captions from
        /// InitializeComponent, so those must be changed here.
        /// </summary>
        public CtrlHttpServer()
        {
            InitializeComponent();

            ctrlNPicture_WWWOpen.BackColor = BasePalette.DimGray;
            ctrlNPicture_WWWStop.BackColor = BasePalette.DimGray;
            ctrlNPicture_WWWRestart.BackColor = BasePalette.DimGray;
            BackColor = BasePalette.Graphite;
            ForeColor = BasePalette.Gainsboro;
            SetTexts();
        }

        /// <summary>
        /// The state label is not set here; it keeps its designer text until the first timer tick
        /// writes a localized state.
        /// </summary>
        private void SetTexts()
        {
            ctrlNPicture_WWWOpen.Text = StaticTexts.text_run;
            ctrlNPicture_WWWStop.Text = StaticTexts.text_stop;
            ctrlNPicture_WWWRestart.Text = StaticTexts.text_restart;
            checkBox_WWWAutorun.Text = StaticTexts.text_autorun;
            label_WWWPort.Text = StaticTexts.text_portWWW;
        }

        /// <summary>
        /// With no server, the whole group is disabled, so the Start, Stop and Restart handlers
        /// cannot be reached and need no null check of their own.
        /// </summary>
        private void CtrlHttpServer_Load(object sender, EventArgs e)
        {
            if (Root.HttpServer != null)
            {
                // NumericUpDown throws if the value lies outside the 0 to 65535 range set in
                // InitializeComponent, so a stored port beyond it would stop Load at this line.
                numericUpDown_WWWPort.Value = Root.HttpServer.GetPort();
                checkBox_WWWAutorun.Checked = Root.HttpServer.Autorun;
                nGroupBox_wwwServer.Enabled = true;
            }
            else
            {
                nGroupBox_wwwServer.Enabled = false;
            }
        }

        /// <summary>
        /// Autorun is checked and saved before starting, so the server starts with the port
        /// currently in the box and comes back after the next launch.
        /// </summary>
        private void ctrlNPicture_WWWOpen_Click(object sender, EventArgs e)
        {
            checkBox_WWWAutorun.Checked = true;
            Save();
            Root.HttpServer.Start();
        }

        /// <summary>
        /// Autorun is cleared and saved before stopping, so the server stays off after the next
        /// launch.
        /// </summary>
        private void ctrlNPicture_WWWStop_Click(object sender, EventArgs e)
        {
            checkBox_WWWAutorun.Checked = false;
            Save();
            Root.HttpServer.Stop();
        }

        /// <summary>
        /// Saving first is what applies a changed port: the stop and start that follow pick up the
        /// saved configuration. Autorun keeps its current value.
        /// </summary>
        private void ctrlNPicture_WWWRestart_Click(object sender, EventArgs e)
        {
            Save();
            Root.HttpServer.Stop();
            Root.HttpServer.Start();
        }

        /// <summary>
        /// Runs every 1000 ms on the UI thread and only mirrors the server's state, so button
        /// states can lag a click by up to a second.
        /// </summary>
        private void timer_WWWServer_Tick(object sender, EventArgs e)
        {
            if (Root.HttpServer != null)
            {
                ServerState httpServerSt = ServerState.ServerStatusReady;
                // The Ready value above is replaced at once, so only the value from
                // GetServerStatus decides the branch.
                httpServerSt = Root.HttpServer.GetServerStatus();

                switch (httpServerSt)
                {
                    case ServerState.ServerStatusRunning:
                        label_serverState.ForeColor = BasePalette.Gainsboro;
                        label_serverState.Text = StaticTexts.text_serverIsRunning;
                        // Start is disabled while the server is running and Stop while it is not,
                        // so each click meets the state seen at the last tick.
                        ctrlNPicture_WWWOpen.Enabled = false;
                        ctrlNPicture_WWWStop.Enabled = true;
                        break;

                    case ServerState.ServerStatusNotRunning:
                        label_serverState.ForeColor = BasePalette.extra40;
                        label_serverState.Text = StaticTexts.text_serverIsntRunning;
                        ctrlNPicture_WWWOpen.Enabled = true;
                        ctrlNPicture_WWWStop.Enabled = false;
                        break;

                    // While the state is Ready, both buttons are disabled, so neither start nor
                    // stop can overlap a pending transition.
                    case ServerState.ServerStatusReady:
                        label_serverState.ForeColor = BasePalette.extra40;
                        label_serverState.Text = StaticTexts.text_serverStateUnknown;
                        ctrlNPicture_WWWOpen.Enabled = false;
                        ctrlNPicture_WWWStop.Enabled = false;
                        break;

                    // An unknown state updates the label but leaves the buttons as the previous
                    // tick set them.
                    default:
                        label_serverState.ForeColor = BasePalette.extra40;
                        label_serverState.Text = StaticTexts.text_serverStateUnknown;
                        break;
                }
            }
        }

        /// <summary>
        /// Compares the saved settings with the editor values and returns true on the first
        /// difference, either the port or autorun.
        /// </summary>
        public bool IsChanged()
        {
            if (Root.HttpServer == null)
                return false;
            // The box has no decimal places, so the cast is exact. With 560 saved and 8080 typed,
            // 560 != 8080 and the method returns true before autorun is compared.
            if (Root.HttpServer.GetPort() != (int)numericUpDown_WWWPort.Value)
                return true;
            if (Root.HttpServer.Autorun != checkBox_WWWAutorun.Checked)
                return true;
            return false;
        }

        /// <summary>
        /// Returns true even when there is no server and nothing was written.
        /// </summary>
        public bool Save()
        {
            if (Root.HttpServer != null)
            {
                // Both values are set on the server object before SaveConfiguration, so a single
                // write persists the pair.
                Root.HttpServer.Autorun = checkBox_WWWAutorun.Checked;
                Root.HttpServer.SetPort((int)numericUpDown_WWWPort.Value);
                Root.HttpServer.SaveConfiguration();
                configurationSaved = true;
            }
            return true;
        }

        /// <summary>
        /// Reports that nothing was reset, and the editors keep whatever values the user entered.
        /// </summary>
        public bool Reset()
        {
            return false;
        }
        /// <summary>
        /// Each get returns a new empty node, and set discards its value.
        /// </summary>
        public TreeNode Node
        {
            get { return new TreeNode(); }
            set { }
        }

        /// <summary>
        /// No change description is produced, even when IsChanged returns true.
        /// </summary>
        public string GetInfoChange()
        {
            return "";
        }
        /// <summary>
        /// The timer was created with components as its container, so disposing components also
        /// disposes the timer and ends the status polling.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The autorun check box is hidden, so autorun changes only
        /// through Start and Stop. The port box accepts 0 to 65535 and shows 560 until Load reads
        /// the server's port. The timer is enabled here with a 1000 ms interval rather than in
        /// Load. Button colors and captions set here are replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nGroupBox_wwwServer = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.checkBox_WWWAutorun = new System.Windows.Forms.CheckBox();
            this.ctrlNPicture_WWWOpen = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_WWWStop = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_WWWPort = new System.Windows.Forms.Label();
            this.label_serverState = new System.Windows.Forms.Label();
            this.numericUpDown_WWWPort = new System.Windows.Forms.NumericUpDown();
            this.ctrlNPicture_WWWRestart = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.components = new System.ComponentModel.Container();
            this.timer_WWWServer = new System.Windows.Forms.Timer(this.components);
            this.nGroupBox_wwwServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WWWPort)).BeginInit();
            this.SuspendLayout();
            // 
            // nGroupBox_wwwServer
            // 
            this.nGroupBox_wwwServer.Controls.Add(this.checkBox_WWWAutorun);
            this.nGroupBox_wwwServer.Controls.Add(this.ctrlNPicture_WWWOpen);
            this.nGroupBox_wwwServer.Controls.Add(this.ctrlNPicture_WWWStop);
            this.nGroupBox_wwwServer.Controls.Add(this.label_WWWPort);
            this.nGroupBox_wwwServer.Controls.Add(this.label_serverState);
            this.nGroupBox_wwwServer.Controls.Add(this.numericUpDown_WWWPort);
            this.nGroupBox_wwwServer.Controls.Add(this.ctrlNPicture_WWWRestart);
            this.nGroupBox_wwwServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.nGroupBox_wwwServer.Location = new System.Drawing.Point(0, 0);
            this.nGroupBox_wwwServer.Name = "nGroupBox_wwwServer";
            this.nGroupBox_wwwServer.Size = new System.Drawing.Size(230, 95);
            this.nGroupBox_wwwServer.TabIndex = 1;
            this.nGroupBox_wwwServer.TabStop = false;
            this.nGroupBox_wwwServer.Text = "WWW";
            // 
            // checkBox_WWWAutorun
            // 
            this.checkBox_WWWAutorun.AutoSize = true;
            this.checkBox_WWWAutorun.Location = new System.Drawing.Point(148, 67);
            this.checkBox_WWWAutorun.Name = "checkBox_WWWAutorun";
            this.checkBox_WWWAutorun.Size = new System.Drawing.Size(63, 17);
            this.checkBox_WWWAutorun.TabIndex = 124;
            this.checkBox_WWWAutorun.Text = "Autorun";
            this.checkBox_WWWAutorun.UseVisualStyleBackColor = true;
            this.checkBox_WWWAutorun.Visible = false;
            // 
            // ctrlNPicture_WWWOpen
            // 
            this.ctrlNPicture_WWWOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_WWWOpen.HideText = false;
            this.ctrlNPicture_WWWOpen.Location = new System.Drawing.Point(6, 24);
            this.ctrlNPicture_WWWOpen.Name = "ctrlNPicture_WWWOpen";
            this.ctrlNPicture_WWWOpen.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_WWWOpen.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.ctrlNormal;
            this.ctrlNPicture_WWWOpen.TabIndex = 114;
            this.ctrlNPicture_WWWOpen.Text = "Start";
            this.ctrlNPicture_WWWOpen.ToolTipString = "";
            this.ctrlNPicture_WWWOpen.Click += new System.EventHandler(this.ctrlNPicture_WWWOpen_Click);
            // 
            // ctrlNPicture_WWWStop
            // 
            this.ctrlNPicture_WWWStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_WWWStop.HideText = false;
            this.ctrlNPicture_WWWStop.Location = new System.Drawing.Point(75, 24);
            this.ctrlNPicture_WWWStop.Name = "ctrlNPicture_WWWStop";
            this.ctrlNPicture_WWWStop.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_WWWStop.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.ctrlNormal;
            this.ctrlNPicture_WWWStop.TabIndex = 115;
            this.ctrlNPicture_WWWStop.Text = "Stop";
            this.ctrlNPicture_WWWStop.ToolTipString = "";
            this.ctrlNPicture_WWWStop.Click += new System.EventHandler(this.ctrlNPicture_WWWStop_Click);
            // 
            // label_WWWPort
            // 
            this.label_WWWPort.AutoSize = true;
            this.label_WWWPort.Location = new System.Drawing.Point(3, 71);
            this.label_WWWPort.Name = "label_WWWPort";
            this.label_WWWPort.Size = new System.Drawing.Size(65, 13);
            this.label_WWWPort.TabIndex = 113;
            this.label_WWWPort.Text = "Port WWW:";
            // 
            // label_serverState
            // 
            this.label_serverState.AutoSize = true;
            this.label_serverState.Location = new System.Drawing.Point(3, 49);
            this.label_serverState.Name = "label_serverState";
            this.label_serverState.Size = new System.Drawing.Size(97, 13);
            this.label_serverState.TabIndex = 119;
            this.label_serverState.Text = "Server isn\'t running";
            // 
            // numericUpDown_WWWPort
            // 
            this.numericUpDown_WWWPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown_WWWPort.Location = new System.Drawing.Point(74, 68);
            this.numericUpDown_WWWPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_WWWPort.Name = "numericUpDown_WWWPort";
            this.numericUpDown_WWWPort.Size = new System.Drawing.Size(55, 16);
            this.numericUpDown_WWWPort.TabIndex = 118;
            this.numericUpDown_WWWPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_WWWPort.Value = new decimal(new int[] {
            560,
            0,
            0,
            0});
            // 
            // ctrlNPicture_WWWRestart
            // 
            this.ctrlNPicture_WWWRestart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_WWWRestart.HideText = false;
            this.ctrlNPicture_WWWRestart.Location = new System.Drawing.Point(144, 24);
            this.ctrlNPicture_WWWRestart.Name = "ctrlNPicture_WWWRestart";
            this.ctrlNPicture_WWWRestart.Size = new System.Drawing.Size(75, 22);
            this.ctrlNPicture_WWWRestart.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.ctrlNormal;
            this.ctrlNPicture_WWWRestart.TabIndex = 116;
            this.ctrlNPicture_WWWRestart.Text = "Restart";
            this.ctrlNPicture_WWWRestart.ToolTipString = "";
            this.ctrlNPicture_WWWRestart.Click += new System.EventHandler(this.ctrlNPicture_WWWRestart_Click);
            // 
            // timer_WWWServer
            // 
            this.timer_WWWServer.Enabled = true;
            this.timer_WWWServer.Interval = 1000;
            this.timer_WWWServer.Tick += new System.EventHandler(this.timer_WWWServer_Tick);
            // 
            // CtrlHttpServer
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.nGroupBox_wwwServer);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Name = "CtrlHttpServer";
            this.Size = new System.Drawing.Size(230, 100);
            this.Load += new System.EventHandler(this.CtrlHttpServer_Load);
            this.nGroupBox_wwwServer.ResumeLayout(false);
            this.nGroupBox_wwwServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WWWPort)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
