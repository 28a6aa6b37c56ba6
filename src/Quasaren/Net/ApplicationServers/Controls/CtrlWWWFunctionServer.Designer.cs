namespace Quasaren.Net.ApplicationServers.Controls
{
    partial class CtrlWWWFunctionServer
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
        /// Metoda vyžadovaná pro podporu návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBox_WWWFunctionAutorun = new System.Windows.Forms.CheckBox();
            this.nGroupBox_WWWFunctionServer = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.numericUpDown_WWWFunctionPort = new System.Windows.Forms.NumericUpDown();
            this.ctrlNPicture_WWWFunctionOpen = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture_WWWFunctionStop = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.label_WWWFunctionPort = new System.Windows.Forms.Label();
            this.label_wwwFunctionServerState = new System.Windows.Forms.Label();
            this.ctrlNPicture_WWWFunctionRestart = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.timer_WWWFunctionServer = new System.Windows.Forms.Timer(this.components);
            this.nGroupBox_WWWFunctionServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WWWFunctionPort)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_WWWFunctionAutorun
            // 
            this.checkBox_WWWFunctionAutorun.AutoSize = true;
            this.checkBox_WWWFunctionAutorun.Location = new System.Drawing.Point(148, 64);
            this.checkBox_WWWFunctionAutorun.Name = "checkBox_WWWFunctionAutorun";
            this.checkBox_WWWFunctionAutorun.Size = new System.Drawing.Size(63, 17);
            this.checkBox_WWWFunctionAutorun.TabIndex = 124;
            this.checkBox_WWWFunctionAutorun.Text = "Autorun";
            this.checkBox_WWWFunctionAutorun.UseVisualStyleBackColor = true;
            this.checkBox_WWWFunctionAutorun.Visible = false;
            // 
            // nGroupBox_WWWFunctionServer
            // 
            this.nGroupBox_WWWFunctionServer.Controls.Add(this.numericUpDown_WWWFunctionPort);
            this.nGroupBox_WWWFunctionServer.Controls.Add(this.checkBox_WWWFunctionAutorun);
            this.nGroupBox_WWWFunctionServer.Controls.Add(this.ctrlNPicture_WWWFunctionOpen);
            this.nGroupBox_WWWFunctionServer.Controls.Add(this.ctrlNPicture_WWWFunctionStop);
            this.nGroupBox_WWWFunctionServer.Controls.Add(this.label_WWWFunctionPort);
            this.nGroupBox_WWWFunctionServer.Controls.Add(this.label_wwwFunctionServerState);
            this.nGroupBox_WWWFunctionServer.Controls.Add(this.ctrlNPicture_WWWFunctionRestart);
            this.nGroupBox_WWWFunctionServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nGroupBox_WWWFunctionServer.Location = new System.Drawing.Point(0, 0);
            this.nGroupBox_WWWFunctionServer.Name = "nGroupBox_WWWFunctionServer";
            this.nGroupBox_WWWFunctionServer.Size = new System.Drawing.Size(230, 95);
            this.nGroupBox_WWWFunctionServer.TabIndex = 2;
            this.nGroupBox_WWWFunctionServer.TabStop = false;
            this.nGroupBox_WWWFunctionServer.Text = "Picture server";
            // 
            // numericUpDown_WWWFunctionPort
            // 
            this.numericUpDown_WWWFunctionPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown_WWWFunctionPort.Location = new System.Drawing.Point(77, 66);
            this.numericUpDown_WWWFunctionPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_WWWFunctionPort.Name = "numericUpDown_WWWFunctionPort";
            this.numericUpDown_WWWFunctionPort.Size = new System.Drawing.Size(55, 16);
            this.numericUpDown_WWWFunctionPort.TabIndex = 118;
            this.numericUpDown_WWWFunctionPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_WWWFunctionPort.Value = new decimal(new int[] {
            556,
            0,
            0,
            0});
            // 
            // ctrlNPicture_WWWFunctionOpen
            // 
            this.ctrlNPicture_WWWFunctionOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_WWWFunctionOpen.HideText = false;
            this.ctrlNPicture_WWWFunctionOpen.Location = new System.Drawing.Point(6, 24);
            this.ctrlNPicture_WWWFunctionOpen.Name = "ctrlNPicture_WWWFunctionOpen";
            this.ctrlNPicture_WWWFunctionOpen.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_WWWFunctionOpen.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_WWWFunctionOpen.TabIndex = 114;
            this.ctrlNPicture_WWWFunctionOpen.Text = "Start";
            this.ctrlNPicture_WWWFunctionOpen.ToolTipString = "";
            this.ctrlNPicture_WWWFunctionOpen.Click += new System.EventHandler(this.ctrlNPicture_WWWFunctionOpen_Click);
            // 
            // ctrlNPicture_WWWFunctionStop
            // 
            this.ctrlNPicture_WWWFunctionStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_WWWFunctionStop.HideText = false;
            this.ctrlNPicture_WWWFunctionStop.Location = new System.Drawing.Point(75, 24);
            this.ctrlNPicture_WWWFunctionStop.Name = "ctrlNPicture_WWWFunctionStop";
            this.ctrlNPicture_WWWFunctionStop.Size = new System.Drawing.Size(65, 22);
            this.ctrlNPicture_WWWFunctionStop.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_WWWFunctionStop.TabIndex = 115;
            this.ctrlNPicture_WWWFunctionStop.Text = "Stop";
            this.ctrlNPicture_WWWFunctionStop.ToolTipString = "";
            this.ctrlNPicture_WWWFunctionStop.Click += new System.EventHandler(this.ctrlNPicture_WWWFunctionStop_Click);
            // 
            // label_WWWFunctionPort
            // 
            this.label_WWWFunctionPort.AutoSize = true;
            this.label_WWWFunctionPort.Location = new System.Drawing.Point(3, 65);
            this.label_WWWFunctionPort.Name = "label_WWWFunctionPort";
            this.label_WWWFunctionPort.Size = new System.Drawing.Size(49, 13);
            this.label_WWWFunctionPort.TabIndex = 113;
            this.label_WWWFunctionPort.Text = "Port PIC:";
            // 
            // label_wwwFunctionServerState
            // 
            this.label_wwwFunctionServerState.AutoSize = true;
            this.label_wwwFunctionServerState.Location = new System.Drawing.Point(3, 49);
            this.label_wwwFunctionServerState.Name = "label_wwwFunctionServerState";
            this.label_wwwFunctionServerState.Size = new System.Drawing.Size(97, 13);
            this.label_wwwFunctionServerState.TabIndex = 119;
            this.label_wwwFunctionServerState.Text = "Server isn\'t running";
            // 
            // ctrlNPicture_WWWFunctionRestart
            // 
            this.ctrlNPicture_WWWFunctionRestart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture_WWWFunctionRestart.HideText = false;
            this.ctrlNPicture_WWWFunctionRestart.Location = new System.Drawing.Point(144, 24);
            this.ctrlNPicture_WWWFunctionRestart.Name = "ctrlNPicture_WWWFunctionRestart";
            this.ctrlNPicture_WWWFunctionRestart.Size = new System.Drawing.Size(75, 22);
            this.ctrlNPicture_WWWFunctionRestart.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_WWWFunctionRestart.TabIndex = 116;
            this.ctrlNPicture_WWWFunctionRestart.Text = "Restart";
            this.ctrlNPicture_WWWFunctionRestart.ToolTipString = "";
            this.ctrlNPicture_WWWFunctionRestart.Click += new System.EventHandler(this.ctrlNPicture_WWWFunctionRestart_Click);
            // 
            // timer_WWWFunctionServer
            // 
            this.timer_WWWFunctionServer.Enabled = true;
            this.timer_WWWFunctionServer.Interval = 1000;
            this.timer_WWWFunctionServer.Tick += new System.EventHandler(this.timer_WWWFunctionServer_Tick);
            // 
            // CtrlWWWFunctionServer
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.nGroupBox_WWWFunctionServer);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Name = "CtrlWWWFunctionServer";
            this.Size = new System.Drawing.Size(230, 100);
            this.Load += new System.EventHandler(this.CtrlWWWFunctionServer_Load);
            this.nGroupBox_WWWFunctionServer.ResumeLayout(false);
            this.nGroupBox_WWWFunctionServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WWWFunctionPort)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.CheckBox checkBox_WWWFunctionAutorun;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox nGroupBox_WWWFunctionServer;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_WWWFunctionOpen;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_WWWFunctionStop;
        private System.Windows.Forms.Label label_WWWFunctionPort;
        private System.Windows.Forms.Label label_wwwFunctionServerState;
        private System.Windows.Forms.NumericUpDown numericUpDown_WWWFunctionPort;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_WWWFunctionRestart;
        private System.Windows.Forms.Timer timer_WWWFunctionServer;


    }
}
