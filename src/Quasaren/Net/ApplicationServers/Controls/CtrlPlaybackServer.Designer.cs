namespace Quasaren.Net.ApplicationServers.Controls
{
    partial class CtrlPlaybackServer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.nGroupBox_playbackServer = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.label_PLAYBACKPort = new System.Windows.Forms.Label();
            this.ctrlNPicture_PLAYBACKDiagnostic = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.numericUpDown_PLAYBACKPort = new System.Windows.Forms.NumericUpDown();
            this.checkBox_PLAYBACKAutorun = new System.Windows.Forms.CheckBox();
            this.label_playbackRunning = new System.Windows.Forms.Label();
            this.ctrlNPicture_PLAYBACKReset = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_PLAYBACKClose = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_PLAYBACKOpen = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.timer_PLAYBACKServer = new System.Windows.Forms.Timer(this.components);
            this.nGroupBox_playbackServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PLAYBACKPort)).BeginInit();
            this.SuspendLayout();
            // 
            // nGroupBox_playbackServer
            // 
            this.nGroupBox_playbackServer.Controls.Add(this.label_PLAYBACKPort);
            this.nGroupBox_playbackServer.Controls.Add(this.ctrlNPicture_PLAYBACKDiagnostic);
            this.nGroupBox_playbackServer.Controls.Add(this.numericUpDown_PLAYBACKPort);
            this.nGroupBox_playbackServer.Controls.Add(this.checkBox_PLAYBACKAutorun);
            this.nGroupBox_playbackServer.Controls.Add(this.label_playbackRunning);
            this.nGroupBox_playbackServer.Controls.Add(this.ctrlNPicture_PLAYBACKReset);
            this.nGroupBox_playbackServer.Controls.Add(this.ctrlNPicture_PLAYBACKClose);
            this.nGroupBox_playbackServer.Controls.Add(this.ctrlNPicture_PLAYBACKOpen);
            this.nGroupBox_playbackServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.nGroupBox_playbackServer.Location = new System.Drawing.Point(0, 0);
            this.nGroupBox_playbackServer.Name = "nGroupBox_playbackServer";
            this.nGroupBox_playbackServer.Size = new System.Drawing.Size(230, 95);
            this.nGroupBox_playbackServer.TabIndex = 3;
            this.nGroupBox_playbackServer.TabStop = false;
            this.nGroupBox_playbackServer.Text = "Playback";
            // 
            // label_PLAYBACKPort
            // 
            this.label_PLAYBACKPort.AutoSize = true;
            this.label_PLAYBACKPort.Location = new System.Drawing.Point(3, 65);
            this.label_PLAYBACKPort.Name = "label_PLAYBACKPort";
            this.label_PLAYBACKPort.Size = new System.Drawing.Size(59, 13);
            this.label_PLAYBACKPort.TabIndex = 115;
            this.label_PLAYBACKPort.Text = "Port PLAY:";
            // 
            // ctrlNPicture_PLAYBACKDiagnostic
            // 
            this.ctrlNPicture_PLAYBACKDiagnostic.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_PLAYBACKDiagnostic.HideText = false;
            this.ctrlNPicture_PLAYBACKDiagnostic.Location = new System.Drawing.Point(144, 65);
            this.ctrlNPicture_PLAYBACKDiagnostic.Name = "ctrlNPicture_PLAYBACKDiagnostic";
            this.ctrlNPicture_PLAYBACKDiagnostic.Size = new System.Drawing.Size(75, 22);
            this.ctrlNPicture_PLAYBACKDiagnostic.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_PLAYBACKDiagnostic.TabIndex = 114;
            this.ctrlNPicture_PLAYBACKDiagnostic.Text = "Diagnostic";
            this.ctrlNPicture_PLAYBACKDiagnostic.ToolTipString = "";
            this.ctrlNPicture_PLAYBACKDiagnostic.Click += new System.EventHandler(this.ctrlNPicture_PLAYBACKDiagnostic_Click);
            // 
            // numericUpDown_PLAYBACKPort
            // 
            this.numericUpDown_PLAYBACKPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown_PLAYBACKPort.Location = new System.Drawing.Point(87, 65);
            this.numericUpDown_PLAYBACKPort.Maximum = new decimal(new int[] { 64000, 0, 0, 0 });
            this.numericUpDown_PLAYBACKPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_PLAYBACKPort.Name = "numericUpDown_PLAYBACKPort";
            this.numericUpDown_PLAYBACKPort.Size = new System.Drawing.Size(55, 16);
            this.numericUpDown_PLAYBACKPort.TabIndex = 113;
            this.numericUpDown_PLAYBACKPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_PLAYBACKPort.Value = new decimal(new int[] { 557, 0, 0, 0 });
            // 
            // checkBox_PLAYBACKAutorun
            // 
            this.checkBox_PLAYBACKAutorun.AutoSize = true;
            this.checkBox_PLAYBACKAutorun.Location = new System.Drawing.Point(148, 48);
            this.checkBox_PLAYBACKAutorun.Name = "checkBox_PLAYBACKAutorun";
            this.checkBox_PLAYBACKAutorun.Size = new System.Drawing.Size(63, 17);
            this.checkBox_PLAYBACKAutorun.TabIndex = 112;
            this.checkBox_PLAYBACKAutorun.Text = "Autorun";
            this.checkBox_PLAYBACKAutorun.UseVisualStyleBackColor = true;
            this.checkBox_PLAYBACKAutorun.Visible = false;
            // 
            // label_playbackRunning
            // 
            this.label_playbackRunning.AutoSize = true;
            this.label_playbackRunning.Location = new System.Drawing.Point(3, 49);
            this.label_playbackRunning.Name = "label_playbackRunning";
            this.label_playbackRunning.Size = new System.Drawing.Size(89, 13);
            this.label_playbackRunning.TabIndex = 109;
            this.label_playbackRunning.Text = "Server is running.";
            // 
            // ctrlNPicture_PLAYBACKReset
            // 
            this.ctrlNPicture_PLAYBACKReset.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_PLAYBACKReset.HideText = false;
            this.ctrlNPicture_PLAYBACKReset.Location = new System.Drawing.Point(144, 24);
            this.ctrlNPicture_PLAYBACKReset.Name = "ctrlNPicture_PLAYBACKReset";
            this.ctrlNPicture_PLAYBACKReset.Size = new System.Drawing.Size(75, 22);
            this.ctrlNPicture_PLAYBACKReset.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_PLAYBACKReset.TabIndex = 108;
            this.ctrlNPicture_PLAYBACKReset.Text = "Restart";
            this.ctrlNPicture_PLAYBACKReset.ToolTipString = "";
            this.ctrlNPicture_PLAYBACKReset.Click += new System.EventHandler(this.ctrlNPicture_PLAYBACKReset_Click);
            // 
            // ctrlNPicture_PLAYBACKClose
            // 
            this.ctrlNPicture_PLAYBACKClose.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_PLAYBACKClose.HideText = false;
            this.ctrlNPicture_PLAYBACKClose.Location = new System.Drawing.Point(75, 24);
            this.ctrlNPicture_PLAYBACKClose.Name = "ctrlNPicture_PLAYBACKClose";
            this.ctrlNPicture_PLAYBACKClose.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_PLAYBACKClose.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_PLAYBACKClose.TabIndex = 107;
            this.ctrlNPicture_PLAYBACKClose.Text = "Stop";
            this.ctrlNPicture_PLAYBACKClose.ToolTipString = "";
            this.ctrlNPicture_PLAYBACKClose.Click += new System.EventHandler(this.ctrlNPicture_PLAYBACKClose_Click);
            // 
            // ctrlNPicture_PLAYBACKOpen
            // 
            this.ctrlNPicture_PLAYBACKOpen.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_PLAYBACKOpen.HideText = false;
            this.ctrlNPicture_PLAYBACKOpen.Location = new System.Drawing.Point(6, 24);
            this.ctrlNPicture_PLAYBACKOpen.Name = "ctrlNPicture_PLAYBACKOpen";
            this.ctrlNPicture_PLAYBACKOpen.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_PLAYBACKOpen.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_PLAYBACKOpen.TabIndex = 106;
            this.ctrlNPicture_PLAYBACKOpen.Text = "Start";
            this.ctrlNPicture_PLAYBACKOpen.ToolTipString = "";
            this.ctrlNPicture_PLAYBACKOpen.Click += new System.EventHandler(this.ctrlNPicture_PLAYBACKOpen_Click);
            // 
            // timer_PLAYBACKServer
            // 
            this.timer_PLAYBACKServer.Enabled = true;
            this.timer_PLAYBACKServer.Interval = 1000;
            this.timer_PLAYBACKServer.Tick += new System.EventHandler(this.timer_PLAYBACKServer_Tick);
            // 
            // CtrlPlaybackServer
            // 
            this.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.Controls.Add(this.nGroupBox_playbackServer);
            this.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.Name = "CtrlPlaybackServer";
            this.Size = new System.Drawing.Size(230, 100);
            this.Load += new System.EventHandler(this.CtrlPlaybackServer_Load);
            this.nGroupBox_playbackServer.ResumeLayout(false);
            this.nGroupBox_playbackServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PLAYBACKPort)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox_playbackServer;
        private System.Windows.Forms.Label label_PLAYBACKPort;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_PLAYBACKDiagnostic;
        private System.Windows.Forms.NumericUpDown numericUpDown_PLAYBACKPort;
        private System.Windows.Forms.CheckBox checkBox_PLAYBACKAutorun;
        private System.Windows.Forms.Label label_playbackRunning;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_PLAYBACKReset;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_PLAYBACKClose;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_PLAYBACKOpen;
        private System.Windows.Forms.Timer timer_PLAYBACKServer;
    }
}
