namespace Quasaren.Net.ApplicationServers.Controls
{
    partial class CtrlRtspServer
    {
        /// <summary> 
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">hodnota true, když by se měl spravovaný prostředek odstranit; jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný pomocí Návrháře komponent

        /// <summary> 
        /// Metoda vyžadovaná pro podporu Návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            nGroupBox_rtspServer = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            label_RTSPPort = new System.Windows.Forms.Label();
            ctrlNPicture_RTSPDiagnostic = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            numericUpDown_RTSPPort = new System.Windows.Forms.NumericUpDown();
            checkBox_RTSPAutorun = new System.Windows.Forms.CheckBox();
            label_serverIs_ = new System.Windows.Forms.Label();
            ctrlNPicture_RTSPReset = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            ctrlNPicture_RTSPClose = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            ctrlNPicture_RTSPOpen = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            timer_RTSPServer = new System.Windows.Forms.Timer(components);
            nGroupBox_rtspServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_RTSPPort).BeginInit();
            SuspendLayout();
            // 
            // nGroupBox_rtspServer
            // 
            nGroupBox_rtspServer.Controls.Add(label_RTSPPort);
            nGroupBox_rtspServer.Controls.Add(ctrlNPicture_RTSPDiagnostic);
            nGroupBox_rtspServer.Controls.Add(numericUpDown_RTSPPort);
            nGroupBox_rtspServer.Controls.Add(checkBox_RTSPAutorun);
            nGroupBox_rtspServer.Controls.Add(label_serverIs_);
            nGroupBox_rtspServer.Controls.Add(ctrlNPicture_RTSPReset);
            nGroupBox_rtspServer.Controls.Add(ctrlNPicture_RTSPClose);
            nGroupBox_rtspServer.Controls.Add(ctrlNPicture_RTSPOpen);
            nGroupBox_rtspServer.Dock = System.Windows.Forms.DockStyle.Top;
            nGroupBox_rtspServer.Location = new System.Drawing.Point(0, 0);
            nGroupBox_rtspServer.Name = "nGroupBox_rtspServer";
            nGroupBox_rtspServer.Size = new System.Drawing.Size(230, 95);
            nGroupBox_rtspServer.TabIndex = 2;
            nGroupBox_rtspServer.TabStop = false;
            nGroupBox_rtspServer.Text = "Rtsp";
            // 
            // label_RTSPPort
            // 
            label_RTSPPort.AutoSize = true;
            label_RTSPPort.Location = new System.Drawing.Point(3, 65);
            label_RTSPPort.Name = "label_RTSPPort";
            label_RTSPPort.Size = new System.Drawing.Size(61, 13);
            label_RTSPPort.TabIndex = 115;
            label_RTSPPort.Text = "Port RTSP:";
            // 
            // ctrlNPicture_RTSPDiagnostic
            // 
            ctrlNPicture_RTSPDiagnostic.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ctrlNPicture_RTSPDiagnostic.HideText = false;
            ctrlNPicture_RTSPDiagnostic.Location = new System.Drawing.Point(144, 65);
            ctrlNPicture_RTSPDiagnostic.Name = "ctrlNPicture_RTSPDiagnostic";
            ctrlNPicture_RTSPDiagnostic.Size = new System.Drawing.Size(75, 22);
            ctrlNPicture_RTSPDiagnostic.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Disable;
            ctrlNPicture_RTSPDiagnostic.TabIndex = 114;
            ctrlNPicture_RTSPDiagnostic.Text = "Diagnostic";
            ctrlNPicture_RTSPDiagnostic.ToolTipString = "";
            ctrlNPicture_RTSPDiagnostic.Click += ctrlNPicture_RTSPDiagnostic_Click;
            // 
            // numericUpDown_RTSPPort
            // 
            numericUpDown_RTSPPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            numericUpDown_RTSPPort.Location = new System.Drawing.Point(87, 65);
            numericUpDown_RTSPPort.Maximum = new decimal(new int[] { 64000, 0, 0, 0 });
            numericUpDown_RTSPPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDown_RTSPPort.Name = "numericUpDown_RTSPPort";
            numericUpDown_RTSPPort.Size = new System.Drawing.Size(55, 16);
            numericUpDown_RTSPPort.TabIndex = 113;
            numericUpDown_RTSPPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numericUpDown_RTSPPort.Value = new decimal(new int[] { 554, 0, 0, 0 });
            // 
            // checkBox_RTSPAutorun
            // 
            checkBox_RTSPAutorun.AutoSize = true;
            checkBox_RTSPAutorun.Location = new System.Drawing.Point(148, 45);
            checkBox_RTSPAutorun.Name = "checkBox_RTSPAutorun";
            checkBox_RTSPAutorun.Size = new System.Drawing.Size(63, 17);
            checkBox_RTSPAutorun.TabIndex = 112;
            checkBox_RTSPAutorun.Text = "Autorun";
            checkBox_RTSPAutorun.UseVisualStyleBackColor = true;
            checkBox_RTSPAutorun.Visible = false;
            // 
            // label_serverIs_
            // 
            label_serverIs_.AutoSize = true;
            label_serverIs_.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            label_serverIs_.Location = new System.Drawing.Point(3, 49);
            label_serverIs_.Name = "label_serverIs_";
            label_serverIs_.Size = new System.Drawing.Size(100, 13);
            label_serverIs_.TabIndex = 109;
            label_serverIs_.Text = "Server isn't running.";
            // 
            // ctrlNPicture_RTSPReset
            // 
            ctrlNPicture_RTSPReset.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ctrlNPicture_RTSPReset.HideText = false;
            ctrlNPicture_RTSPReset.Location = new System.Drawing.Point(144, 24);
            ctrlNPicture_RTSPReset.Name = "ctrlNPicture_RTSPReset";
            ctrlNPicture_RTSPReset.Size = new System.Drawing.Size(75, 22);
            ctrlNPicture_RTSPReset.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Disable;
            ctrlNPicture_RTSPReset.TabIndex = 108;
            ctrlNPicture_RTSPReset.Text = "Restart";
            ctrlNPicture_RTSPReset.ToolTipString = "";
            ctrlNPicture_RTSPReset.Click += ctrlNPicture_RTSPReset_Click;
            // 
            // ctrlNPicture_RTSPClose
            // 
            ctrlNPicture_RTSPClose.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ctrlNPicture_RTSPClose.HideText = false;
            ctrlNPicture_RTSPClose.Location = new System.Drawing.Point(75, 24);
            ctrlNPicture_RTSPClose.Name = "ctrlNPicture_RTSPClose";
            ctrlNPicture_RTSPClose.Size = new System.Drawing.Size(65, 22);
            ctrlNPicture_RTSPClose.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Disable;
            ctrlNPicture_RTSPClose.TabIndex = 107;
            ctrlNPicture_RTSPClose.Text = "Stop";
            ctrlNPicture_RTSPClose.ToolTipString = "";
            ctrlNPicture_RTSPClose.Click += ctrlNPicture_RTSPClose_Click;
            // 
            // ctrlNPicture_RTSPOpen
            // 
            ctrlNPicture_RTSPOpen.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            ctrlNPicture_RTSPOpen.HideText = false;
            ctrlNPicture_RTSPOpen.Location = new System.Drawing.Point(6, 24);
            ctrlNPicture_RTSPOpen.Name = "ctrlNPicture_RTSPOpen";
            ctrlNPicture_RTSPOpen.Size = new System.Drawing.Size(65, 22);
            ctrlNPicture_RTSPOpen.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Disable;
            ctrlNPicture_RTSPOpen.TabIndex = 106;
            ctrlNPicture_RTSPOpen.Text = "Start";
            ctrlNPicture_RTSPOpen.ToolTipString = "";
            ctrlNPicture_RTSPOpen.Click += ctrlNPicture_RTSPOpen_Click;
            // 
            // timer_RTSPServer
            // 
            timer_RTSPServer.Enabled = true;
            timer_RTSPServer.Interval = 1000;
            timer_RTSPServer.Tick += timer_RTSPServer_Tick;
            // 
            // CtrlRtspServer
            // 
            BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            Controls.Add(nGroupBox_rtspServer);
            ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            Name = "CtrlRtspServer";
            Size = new System.Drawing.Size(230, 100);
            Load += CtrlRtspServer_Load;
            nGroupBox_rtspServer.ResumeLayout(false);
            nGroupBox_rtspServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_RTSPPort).EndInit();
            ResumeLayout(false);
        }
        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox_rtspServer;
        private System.Windows.Forms.Label label_RTSPPort;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_RTSPDiagnostic;
        private System.Windows.Forms.NumericUpDown numericUpDown_RTSPPort;
        private System.Windows.Forms.CheckBox checkBox_RTSPAutorun;
        private System.Windows.Forms.Label label_serverIs_;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_RTSPReset;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_RTSPClose;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_RTSPOpen;
        private System.Windows.Forms.Timer timer_RTSPServer;
    }
}
