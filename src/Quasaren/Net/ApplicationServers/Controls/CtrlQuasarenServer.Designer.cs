namespace Quasaren.Net.ApplicationServers.Controls
{
    partial class CtrlQuasarenServer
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
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.nGroupBox_quasarenServer = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.nContextMenu1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu();
            this.nToolStripMenuItemDefaultName = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.ctrlNPicture_RTSPDiagnostic = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.textBoxName = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_QuasarenConnectionCount = new System.Windows.Forms.Label();
            this.label_QuasarenConnectionCount_Value = new System.Windows.Forms.Label();
            this.ctrlNPicture_QUASARENReset = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_QUASARENClose = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_QUASARENOpen = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_QUASARENPort = new System.Windows.Forms.Label();
            this.numericUpDown_QUASARENPort = new System.Windows.Forms.NumericUpDown();
            this.checkBoxDiscovery = new System.Windows.Forms.CheckBox();
            this.checkBox_QUASARENAutorun = new System.Windows.Forms.CheckBox();
            this.label_serverIs_ = new System.Windows.Forms.Label();
            this.timer_quasarenServer = new System.Windows.Forms.Timer(this.components);
            this.nGroupBox_quasarenServer.SuspendLayout();
            this.nContextMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QUASARENPort)).BeginInit();
            this.SuspendLayout();
            // 
            // nGroupBox_quasarenServer
            // 
            this.nGroupBox_quasarenServer.ContextMenuStrip = this.nContextMenu1;
            this.nGroupBox_quasarenServer.Controls.Add(this.ctrlNPicture_RTSPDiagnostic);
            this.nGroupBox_quasarenServer.Controls.Add(this.textBoxName);
            this.nGroupBox_quasarenServer.Controls.Add(this.label_QuasarenConnectionCount);
            this.nGroupBox_quasarenServer.Controls.Add(this.label_QuasarenConnectionCount_Value);
            this.nGroupBox_quasarenServer.Controls.Add(this.ctrlNPicture_QUASARENReset);
            this.nGroupBox_quasarenServer.Controls.Add(this.ctrlNPicture_QUASARENClose);
            this.nGroupBox_quasarenServer.Controls.Add(this.ctrlNPicture_QUASARENOpen);
            this.nGroupBox_quasarenServer.Controls.Add(this.label_QUASARENPort);
            this.nGroupBox_quasarenServer.Controls.Add(this.numericUpDown_QUASARENPort);
            this.nGroupBox_quasarenServer.Controls.Add(this.checkBoxDiscovery);
            this.nGroupBox_quasarenServer.Controls.Add(this.checkBox_QUASARENAutorun);
            this.nGroupBox_quasarenServer.Controls.Add(this.label_serverIs_);
            this.nGroupBox_quasarenServer.Dock = System.Windows.Forms.DockStyle.Top;
            this.nGroupBox_quasarenServer.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.nGroupBox_quasarenServer.Location = new System.Drawing.Point(0, 0);
            this.nGroupBox_quasarenServer.Name = "nGroupBox_quasarenServer";
            this.nGroupBox_quasarenServer.Size = new System.Drawing.Size(230, 146);
            this.nGroupBox_quasarenServer.TabIndex = 4;
            this.nGroupBox_quasarenServer.TabStop = false;
            this.nGroupBox_quasarenServer.Text = "Quasaren";
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nToolStripMenuItemDefaultName});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(146, 26);
            // 
            // nToolStripMenuItemDefaultName
            // 
            this.nToolStripMenuItemDefaultName.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItemDefaultName.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItemDefaultName.BorderAngle = 110F;
            this.nToolStripMenuItemDefaultName.Name = "nToolStripMenuItemDefaultName";
            this.nToolStripMenuItemDefaultName.OffAngle = 110F;
            this.nToolStripMenuItemDefaultName.OffAngleFont = 90F;
            this.nToolStripMenuItemDefaultName.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItemDefaultName.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItemDefaultName.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItemDefaultName.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItemDefaultName.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemDefaultName.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItemDefaultName.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemDefaultName.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nToolStripMenuItemDefaultName.OnAngle = 110F;
            this.nToolStripMenuItemDefaultName.OnAngleFont = 90F;
            this.nToolStripMenuItemDefaultName.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemDefaultName.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItemDefaultName.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            this.nToolStripMenuItemDefaultName.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItemDefaultName.SF = stringFormat1;
            this.nToolStripMenuItemDefaultName.Size = new System.Drawing.Size(145, 22);
            this.nToolStripMenuItemDefaultName.StaryImagePositionX = 5;
            this.nToolStripMenuItemDefaultName.StaryShutCatPositionX = 120;
            this.nToolStripMenuItemDefaultName.StaryTextPositionX = 25;
            this.nToolStripMenuItemDefaultName.Text = "Default name";
            this.nToolStripMenuItemDefaultName.TextOff = "Default name";
            this.nToolStripMenuItemDefaultName.TextOn = "Default name";
            // 
            // ctrlNPicture_RTSPDiagnostic
            // 
            this.ctrlNPicture_RTSPDiagnostic.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_RTSPDiagnostic.HideText = false;
            this.ctrlNPicture_RTSPDiagnostic.Location = new System.Drawing.Point(144, 109);
            this.ctrlNPicture_RTSPDiagnostic.Name = "ctrlNPicture_RTSPDiagnostic";
            this.ctrlNPicture_RTSPDiagnostic.Size = new System.Drawing.Size(75, 22);
            this.ctrlNPicture_RTSPDiagnostic.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_RTSPDiagnostic.TabIndex = 144;
            this.ctrlNPicture_RTSPDiagnostic.Text = "Diagnostic";
            this.ctrlNPicture_RTSPDiagnostic.ToolTipString = "";
            this.ctrlNPicture_RTSPDiagnostic.Click += new System.EventHandler(this.ctrlNPicture_RTSPDiagnostic_Click);
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(6, 42);
            this.textBoxName.MaxLength = 128;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(213, 20);
            this.textBoxName.TabIndex = 143;
            // 
            // label_QuasarenConnectionCount
            // 
            this.label_QuasarenConnectionCount.AutoSize = true;
            this.label_QuasarenConnectionCount.Location = new System.Drawing.Point(3, 126);
            this.label_QuasarenConnectionCount.Name = "label_QuasarenConnectionCount";
            this.label_QuasarenConnectionCount.Size = new System.Drawing.Size(94, 13);
            this.label_QuasarenConnectionCount.TabIndex = 141;
            this.label_QuasarenConnectionCount.Text = "Connection count:";
            // 
            // label_QuasarenConnectionCount_Value
            // 
            this.label_QuasarenConnectionCount_Value.AutoSize = true;
            this.label_QuasarenConnectionCount_Value.Location = new System.Drawing.Point(106, 126);
            this.label_QuasarenConnectionCount_Value.Name = "label_QuasarenConnectionCount_Value";
            this.label_QuasarenConnectionCount_Value.Size = new System.Drawing.Size(13, 13);
            this.label_QuasarenConnectionCount_Value.TabIndex = 142;
            this.label_QuasarenConnectionCount_Value.Text = "0";
            // 
            // ctrlNPicture_QUASARENReset
            // 
            this.ctrlNPicture_QUASARENReset.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_QUASARENReset.HideText = false;
            this.ctrlNPicture_QUASARENReset.Location = new System.Drawing.Point(144, 68);
            this.ctrlNPicture_QUASARENReset.Name = "ctrlNPicture_QUASARENReset";
            this.ctrlNPicture_QUASARENReset.Size = new System.Drawing.Size(75, 22);
            this.ctrlNPicture_QUASARENReset.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_QUASARENReset.TabIndex = 140;
            this.ctrlNPicture_QUASARENReset.Text = "Restart";
            this.ctrlNPicture_QUASARENReset.ToolTipString = "";
            this.ctrlNPicture_QUASARENReset.Click += new System.EventHandler(this.ctrlNPicture_QUASARENReset_Click);
            // 
            // ctrlNPicture_QUASARENClose
            // 
            this.ctrlNPicture_QUASARENClose.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_QUASARENClose.HideText = false;
            this.ctrlNPicture_QUASARENClose.Location = new System.Drawing.Point(75, 68);
            this.ctrlNPicture_QUASARENClose.Name = "ctrlNPicture_QUASARENClose";
            this.ctrlNPicture_QUASARENClose.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_QUASARENClose.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_QUASARENClose.TabIndex = 139;
            this.ctrlNPicture_QUASARENClose.Text = "Stop";
            this.ctrlNPicture_QUASARENClose.ToolTipString = "";
            this.ctrlNPicture_QUASARENClose.Click += new System.EventHandler(this.ctrlNPicture_QUASARENClose_Click);
            // 
            // ctrlNPicture_QUASARENOpen
            // 
            this.ctrlNPicture_QUASARENOpen.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPicture_QUASARENOpen.HideText = false;
            this.ctrlNPicture_QUASARENOpen.Location = new System.Drawing.Point(6, 68);
            this.ctrlNPicture_QUASARENOpen.Name = "ctrlNPicture_QUASARENOpen";
            this.ctrlNPicture_QUASARENOpen.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_QUASARENOpen.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.ctrlNPicture_QUASARENOpen.TabIndex = 138;
            this.ctrlNPicture_QUASARENOpen.Text = "Start";
            this.ctrlNPicture_QUASARENOpen.ToolTipString = "";
            this.ctrlNPicture_QUASARENOpen.Click += new System.EventHandler(this.ctrlNPicture_QUASARENOpen_Click);
            // 
            // label_QUASARENPort
            // 
            this.label_QUASARENPort.AutoSize = true;
            this.label_QUASARENPort.Location = new System.Drawing.Point(3, 109);
            this.label_QUASARENPort.Name = "label_QUASARENPort";
            this.label_QUASARENPort.Size = new System.Drawing.Size(56, 13);
            this.label_QUASARENPort.TabIndex = 137;
            this.label_QUASARENPort.Text = "Port QUASAREN:";
            // 
            // numericUpDown_QUASARENPort
            // 
            this.numericUpDown_QUASARENPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown_QUASARENPort.Location = new System.Drawing.Point(85, 109);
            this.numericUpDown_QUASARENPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_QUASARENPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_QUASARENPort.Name = "numericUpDown_QUASARENPort";
            this.numericUpDown_QUASARENPort.Size = new System.Drawing.Size(55, 16);
            this.numericUpDown_QUASARENPort.TabIndex = 136;
            this.numericUpDown_QUASARENPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_QUASARENPort.Value = new decimal(new int[] {
            555,
            0,
            0,
            0});
            // 
            // checkBoxDiscovery
            // 
            this.checkBoxDiscovery.AutoSize = true;
            this.checkBoxDiscovery.Location = new System.Drawing.Point(6, 19);
            this.checkBoxDiscovery.Name = "checkBoxDiscovery";
            this.checkBoxDiscovery.Size = new System.Drawing.Size(110, 17);
            this.checkBoxDiscovery.TabIndex = 135;
            this.checkBoxDiscovery.Text = "Discovery service";
            this.checkBoxDiscovery.UseVisualStyleBackColor = true;
            // 
            // checkBox_QUASARENAutorun
            // 
            this.checkBox_QUASARENAutorun.AutoSize = true;
            this.checkBox_QUASARENAutorun.Location = new System.Drawing.Point(148, 92);
            this.checkBox_QUASARENAutorun.Name = "checkBox_QUASARENAutorun";
            this.checkBox_QUASARENAutorun.Size = new System.Drawing.Size(63, 17);
            this.checkBox_QUASARENAutorun.TabIndex = 135;
            this.checkBox_QUASARENAutorun.Text = "Autorun";
            this.checkBox_QUASARENAutorun.UseVisualStyleBackColor = true;
            this.checkBox_QUASARENAutorun.Visible = false;
            // 
            // label_serverIs_
            // 
            this.label_serverIs_.AutoSize = true;
            this.label_serverIs_.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.label_serverIs_.Location = new System.Drawing.Point(3, 93);
            this.label_serverIs_.Name = "label_serverIs_";
            this.label_serverIs_.Size = new System.Drawing.Size(100, 13);
            this.label_serverIs_.TabIndex = 132;
            this.label_serverIs_.Text = "Server isn't running.";
            // 
            // timer_quasarenServer
            // 
            this.timer_quasarenServer.Enabled = true;
            this.timer_quasarenServer.Interval = 1000;
            this.timer_quasarenServer.Tick += new System.EventHandler(this.timer_quasarenServer_Tick);
            // 
            // CtrlQuasarenServer
            // 
            this.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.Controls.Add(this.nGroupBox_quasarenServer);
            this.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.Name = "CtrlQuasarenServer";
            this.Size = new System.Drawing.Size(230, 145);
            this.Load += new System.EventHandler(this.CtrlQuasarenServer_Load);
            this.nGroupBox_quasarenServer.ResumeLayout(false);
            this.nGroupBox_quasarenServer.PerformLayout();
            this.nContextMenu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_QUASARENPort)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox_quasarenServer;
        private System.Windows.Forms.Label label_QuasarenConnectionCount;
        private System.Windows.Forms.Label label_QuasarenConnectionCount_Value;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_QUASARENReset;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_QUASARENClose;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_QUASARENOpen;
        private System.Windows.Forms.Label label_QUASARENPort;
        private System.Windows.Forms.NumericUpDown numericUpDown_QUASARENPort;
        private System.Windows.Forms.CheckBox checkBox_QUASARENAutorun;
        private System.Windows.Forms.Label label_serverIs_;
        private System.Windows.Forms.Timer timer_quasarenServer;
        private System.Windows.Forms.CheckBox checkBoxDiscovery;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBoxName;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_RTSPDiagnostic;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu nContextMenu1;
        private Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem nToolStripMenuItemDefaultName;
    }
}
