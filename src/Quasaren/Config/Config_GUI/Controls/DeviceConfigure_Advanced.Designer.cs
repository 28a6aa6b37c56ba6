namespace Quasaren.Config.Config_GUI.Controls
{

    partial class DeviceConfigure_Advanced
    {
        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// Clean up any resources being used.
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
            this.txtNTPAddress = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.pTop = new System.Windows.Forms.Panel();
            this.btnOpenConf = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.txtError = new Quasaren.Forms.NBase_GUI.Controls.NErrorBox();
            this.btnGetConfiguration = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.lb_NTPSeverAddress = new System.Windows.Forms.Label();
            this.btnNTPSet = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.btnReport = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.btnTest = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.pNtp = new System.Windows.Forms.Panel();
            this.pThermal = new System.Windows.Forms.Panel();
            this.IHighTemperatureThreshold = new System.Windows.Forms.Label();
            this.lNormalTemperatureSeparator = new System.Windows.Forms.Label();
            this.lHighNormalTemperatureUnit = new System.Windows.Forms.Label();
            this.lLowTemperatureThresholdUnit = new System.Windows.Forms.Label();
            this.lHighTemperatureThresholdUnit = new System.Windows.Forms.Label();
            this.nErrorBox1 = new Quasaren.Forms.NBase_GUI.Controls.NErrorBox();
            this.lLowNormalTemperatureUnit = new System.Windows.Forms.Label();
            this.lNormalTemperature = new System.Windows.Forms.Label();
            this.txtHighNormalTemperature = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.txtLowNormalTemperature = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.ILowTemperatureThreshold = new System.Windows.Forms.Label();
            this.txtHighTemperatureThreshold = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.lThermalSettings = new System.Windows.Forms.Label();
            this.txtLowTemperatureThreshold = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.pBottom = new System.Windows.Forms.Panel();
            this.pTop.SuspendLayout();
            this.pNtp.SuspendLayout();
            this.pThermal.SuspendLayout();
            this.pBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNTPAddress
            // 
            this.txtNTPAddress.Location = new System.Drawing.Point(21, 47);
            this.txtNTPAddress.MaxLength = 128;
            this.txtNTPAddress.Name = "txtNTPAddress";
            this.txtNTPAddress.Size = new System.Drawing.Size(100, 21);
            this.txtNTPAddress.TabIndex = 3;
            // 
            // pTop
            // 
            this.pTop.Controls.Add(this.btnOpenConf);
            this.pTop.Controls.Add(this.txtError);
            this.pTop.Controls.Add(this.btnGetConfiguration);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(542, 180);
            this.pTop.TabIndex = 12;
            // 
            // btnOpenConf
            // 
            this.btnOpenConf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnOpenConf.HideText = false;
            this.btnOpenConf.Location = new System.Drawing.Point(20, 20);
            this.btnOpenConf.Name = "btnOpenConf";
            this.btnOpenConf.Size = new System.Drawing.Size(140, 22);
            this.btnOpenConf.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnOpenConf.TabIndex = 0;
            this.btnOpenConf.Text = "Open configuration";
            this.btnOpenConf.ToolTipString = "";
            this.btnOpenConf.Click += new System.EventHandler(this.btnOpenConf_Click);
            // 
            // txtError
            // 
            this.txtError.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.txtError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.txtError.Location = new System.Drawing.Point(20, 100);
            this.txtError.Multiline = true;
            this.txtError.Name = "txtError";
            this.txtError.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Dark;
            this.txtError.Size = new System.Drawing.Size(309, 64);
            this.txtError.TabIndex = 9;
            this.txtError.Text = "Problem";
            this.txtError.Visible = false;
            // 
            // btnGetConfiguration
            // 
            this.btnGetConfiguration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnGetConfiguration.HideText = false;
            this.btnGetConfiguration.Location = new System.Drawing.Point(20, 60);
            this.btnGetConfiguration.Name = "btnGetConfiguration";
            this.btnGetConfiguration.Size = new System.Drawing.Size(140, 22);
            this.btnGetConfiguration.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnGetConfiguration.TabIndex = 4;
            this.btnGetConfiguration.Text = "Get configuration";
            this.btnGetConfiguration.ToolTipString = "";
            this.btnGetConfiguration.Visible = false;
            this.btnGetConfiguration.Click += new System.EventHandler(this.btnGetConfiguration_Click);
            // 
            // lb_NTPSeverAddress
            // 
            this.lb_NTPSeverAddress.AutoSize = true;
            this.lb_NTPSeverAddress.ForeColor = System.Drawing.Color.Gainsboro;
            this.lb_NTPSeverAddress.Location = new System.Drawing.Point(15, 18);
            this.lb_NTPSeverAddress.Name = "lb_NTPSeverAddress";
            this.lb_NTPSeverAddress.Size = new System.Drawing.Size(99, 13);
            this.lb_NTPSeverAddress.TabIndex = 7;
            this.lb_NTPSeverAddress.Text = "NTP Sever Address";
            // 
            // btnNTPSet
            // 
            this.btnNTPSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnNTPSet.HideText = false;
            this.btnNTPSet.Location = new System.Drawing.Point(157, 47);
            this.btnNTPSet.Name = "btnNTPSet";
            this.btnNTPSet.Size = new System.Drawing.Size(56, 22);
            this.btnNTPSet.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnNTPSet.TabIndex = 5;
            this.btnNTPSet.Text = "Set";
            this.btnNTPSet.ToolTipString = "";
            this.btnNTPSet.Click += new System.EventHandler(this.bntNTPSet_Click);
            // 
            // btnReport
            // 
            this.btnReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnReport.HideText = false;
            this.btnReport.Location = new System.Drawing.Point(21, 6);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(56, 22);
            this.btnReport.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnReport.TabIndex = 10;
            this.btnReport.Text = "Report";
            this.btnReport.ToolTipString = "";
            this.btnReport.Visible = false;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnTest
            // 
            this.btnTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnTest.HideText = false;
            this.btnTest.Location = new System.Drawing.Point(21, 52);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(56, 22);
            this.btnTest.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnTest.TabIndex = 12;
            this.btnTest.Text = "Test";
            this.btnTest.ToolTipString = "";
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // pNtp
            // 
            this.pNtp.Controls.Add(this.lb_NTPSeverAddress);
            this.pNtp.Controls.Add(this.btnNTPSet);
            this.pNtp.Controls.Add(this.txtNTPAddress);
            this.pNtp.Dock = System.Windows.Forms.DockStyle.Top;
            this.pNtp.Location = new System.Drawing.Point(0, 180);
            this.pNtp.Name = "pNtp";
            this.pNtp.Size = new System.Drawing.Size(542, 100);
            this.pNtp.TabIndex = 11;
            this.pNtp.Visible = false;
            // 
            // pThermal
            // 
            this.pThermal.Controls.Add(this.IHighTemperatureThreshold);
            this.pThermal.Controls.Add(this.lNormalTemperatureSeparator);
            this.pThermal.Controls.Add(this.lHighNormalTemperatureUnit);
            this.pThermal.Controls.Add(this.lLowTemperatureThresholdUnit);
            this.pThermal.Controls.Add(this.lHighTemperatureThresholdUnit);
            this.pThermal.Controls.Add(this.nErrorBox1);
            this.pThermal.Controls.Add(this.lLowNormalTemperatureUnit);
            this.pThermal.Controls.Add(this.lNormalTemperature);
            this.pThermal.Controls.Add(this.txtHighNormalTemperature);
            this.pThermal.Controls.Add(this.txtLowNormalTemperature);
            this.pThermal.Controls.Add(this.ILowTemperatureThreshold);
            this.pThermal.Controls.Add(this.txtHighTemperatureThreshold);
            this.pThermal.Controls.Add(this.lThermalSettings);
            this.pThermal.Controls.Add(this.txtLowTemperatureThreshold);
            this.pThermal.Dock = System.Windows.Forms.DockStyle.Top;
            this.pThermal.Location = new System.Drawing.Point(0, 280);
            this.pThermal.Name = "pThermal";
            this.pThermal.Size = new System.Drawing.Size(542, 220);
            this.pThermal.TabIndex = 14;
            // 
            // IHighTemperatureThreshold
            // 
            this.IHighTemperatureThreshold.AutoSize = true;
            this.IHighTemperatureThreshold.ForeColor = System.Drawing.Color.Gainsboro;
            this.IHighTemperatureThreshold.Location = new System.Drawing.Point(15, 127);
            this.IHighTemperatureThreshold.Name = "IHighTemperatureThreshold";
            this.IHighTemperatureThreshold.Size = new System.Drawing.Size(146, 13);
            this.IHighTemperatureThreshold.TabIndex = 21;
            this.IHighTemperatureThreshold.Text = "High Temperature Threshold ";
            // 
            // lNormalTemperatureSeparator
            // 
            this.lNormalTemperatureSeparator.AutoSize = true;
            this.lNormalTemperatureSeparator.ForeColor = System.Drawing.Color.Gainsboro;
            this.lNormalTemperatureSeparator.Location = new System.Drawing.Point(254, 92);
            this.lNormalTemperatureSeparator.Name = "lNormalTemperatureSeparator";
            this.lNormalTemperatureSeparator.Size = new System.Drawing.Size(11, 13);
            this.lNormalTemperatureSeparator.TabIndex = 20;
            this.lNormalTemperatureSeparator.Text = "-";
            // 
            // lHighNormalTemperatureUnit
            // 
            this.lHighNormalTemperatureUnit.AutoSize = true;
            this.lHighNormalTemperatureUnit.ForeColor = System.Drawing.Color.Gainsboro;
            this.lHighNormalTemperatureUnit.Location = new System.Drawing.Point(333, 92);
            this.lHighNormalTemperatureUnit.Name = "lHighNormalTemperatureUnit";
            this.lHighNormalTemperatureUnit.Size = new System.Drawing.Size(19, 13);
            this.lHighNormalTemperatureUnit.TabIndex = 19;
            this.lHighNormalTemperatureUnit.Text = "°C";
            // 
            // lLowTemperatureThresholdUnit
            // 
            this.lLowTemperatureThresholdUnit.AutoSize = true;
            this.lLowTemperatureThresholdUnit.ForeColor = System.Drawing.Color.Gainsboro;
            this.lLowTemperatureThresholdUnit.Location = new System.Drawing.Point(230, 56);
            this.lLowTemperatureThresholdUnit.Name = "lLowTemperatureThresholdUnit";
            this.lLowTemperatureThresholdUnit.Size = new System.Drawing.Size(19, 13);
            this.lLowTemperatureThresholdUnit.TabIndex = 18;
            this.lLowTemperatureThresholdUnit.Text = "°C";
            // 
            // lHighTemperatureThresholdUnit
            // 
            this.lHighTemperatureThresholdUnit.AutoSize = true;
            this.lHighTemperatureThresholdUnit.ForeColor = System.Drawing.Color.Gainsboro;
            this.lHighTemperatureThresholdUnit.Location = new System.Drawing.Point(230, 127);
            this.lHighTemperatureThresholdUnit.Name = "lHighTemperatureThresholdUnit";
            this.lHighTemperatureThresholdUnit.Size = new System.Drawing.Size(19, 13);
            this.lHighTemperatureThresholdUnit.TabIndex = 17;
            this.lHighTemperatureThresholdUnit.Text = "°C";
            // 
            // nErrorBox1
            // 
            this.nErrorBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.nErrorBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nErrorBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.nErrorBox1.Location = new System.Drawing.Point(18, 165);
            this.nErrorBox1.Multiline = true;
            this.nErrorBox1.Name = "nErrorBox1";
            this.nErrorBox1.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Dark;
            this.nErrorBox1.Size = new System.Drawing.Size(505, 36);
            this.nErrorBox1.TabIndex = 16;
            this.nErrorBox1.Text = "Problem";
            this.nErrorBox1.Visible = false;
            // 
            // lLowNormalTemperatureUnit
            // 
            this.lLowNormalTemperatureUnit.AutoSize = true;
            this.lLowNormalTemperatureUnit.ForeColor = System.Drawing.Color.Gainsboro;
            this.lLowNormalTemperatureUnit.Location = new System.Drawing.Point(230, 92);
            this.lLowNormalTemperatureUnit.Name = "lLowNormalTemperatureUnit";
            this.lLowNormalTemperatureUnit.Size = new System.Drawing.Size(19, 13);
            this.lLowNormalTemperatureUnit.TabIndex = 14;
            this.lLowNormalTemperatureUnit.Text = "°C";
            // 
            // lNormalTemperature
            // 
            this.lNormalTemperature.AutoSize = true;
            this.lNormalTemperature.ForeColor = System.Drawing.Color.Gainsboro;
            this.lNormalTemperature.Location = new System.Drawing.Point(15, 92);
            this.lNormalTemperature.Name = "lNormalTemperature";
            this.lNormalTemperature.Size = new System.Drawing.Size(105, 13);
            this.lNormalTemperature.TabIndex = 13;
            this.lNormalTemperature.Text = "Normal Temperature";
            // 
            // txtHighNormalTemperature
            // 
            this.txtHighNormalTemperature.Location = new System.Drawing.Point(281, 89);
            this.txtHighNormalTemperature.MaxLength = 128;
            this.txtHighNormalTemperature.Name = "txtHighNormalTemperature";
            this.txtHighNormalTemperature.Size = new System.Drawing.Size(50, 21);
            this.txtHighNormalTemperature.TabIndex = 12;
            // 
            // txtLowNormalTemperature
            // 
            this.txtLowNormalTemperature.Location = new System.Drawing.Point(178, 89);
            this.txtLowNormalTemperature.MaxLength = 128;
            this.txtLowNormalTemperature.Name = "txtLowNormalTemperature";
            this.txtLowNormalTemperature.Size = new System.Drawing.Size(50, 21);
            this.txtLowNormalTemperature.TabIndex = 11;
            // 
            // ILowTemperatureThreshold
            // 
            this.ILowTemperatureThreshold.AutoSize = true;
            this.ILowTemperatureThreshold.ForeColor = System.Drawing.Color.Gainsboro;
            this.ILowTemperatureThreshold.Location = new System.Drawing.Point(15, 56);
            this.ILowTemperatureThreshold.Name = "ILowTemperatureThreshold";
            this.ILowTemperatureThreshold.Size = new System.Drawing.Size(141, 13);
            this.ILowTemperatureThreshold.TabIndex = 10;
            this.ILowTemperatureThreshold.Text = "Low Temperature Threshold";
            // 
            // txtHighTemperatureThreshold
            // 
            this.txtHighTemperatureThreshold.Location = new System.Drawing.Point(178, 124);
            this.txtHighTemperatureThreshold.MaxLength = 128;
            this.txtHighTemperatureThreshold.Name = "txtHighTemperatureThreshold";
            this.txtHighTemperatureThreshold.Size = new System.Drawing.Size(50, 21);
            this.txtHighTemperatureThreshold.TabIndex = 9;
            // 
            // lThermalSettings
            // 
            this.lThermalSettings.AutoSize = true;
            this.lThermalSettings.ForeColor = System.Drawing.Color.Gainsboro;
            this.lThermalSettings.Location = new System.Drawing.Point(9, 17);
            this.lThermalSettings.Name = "lThermalSettings";
            this.lThermalSettings.Size = new System.Drawing.Size(87, 13);
            this.lThermalSettings.TabIndex = 8;
            this.lThermalSettings.Text = "Thermal Settings";
            // 
            // txtLowTemperatureThreshold
            // 
            this.txtLowTemperatureThreshold.Location = new System.Drawing.Point(178, 53);
            this.txtLowTemperatureThreshold.MaxLength = 128;
            this.txtLowTemperatureThreshold.Name = "txtLowTemperatureThreshold";
            this.txtLowTemperatureThreshold.Size = new System.Drawing.Size(50, 21);
            this.txtLowTemperatureThreshold.TabIndex = 4;
            // 
            // pBottom
            // 
            this.pBottom.Controls.Add(this.btnTest);
            this.pBottom.Controls.Add(this.btnReport);
            this.pBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBottom.Location = new System.Drawing.Point(0, 500);
            this.pBottom.Name = "pBottom";
            this.pBottom.Size = new System.Drawing.Size(542, 100);
            this.pBottom.TabIndex = 15;
            this.pBottom.Visible = false;
            // 
            // DeviceConfigure_Advanced
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Controls.Add(this.pBottom);
            this.Controls.Add(this.pThermal);
            this.Controls.Add(this.pNtp);
            this.Controls.Add(this.pTop);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.Name = "DeviceConfigure_Advanced";
            this.Size = new System.Drawing.Size(542, 761);
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            this.pNtp.ResumeLayout(false);
            this.pNtp.PerformLayout();
            this.pThermal.ResumeLayout(false);
            this.pThermal.PerformLayout();
            this.pBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnOpenConf;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox txtNTPAddress;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnGetConfiguration;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnNTPSet;
        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.Label lb_NTPSeverAddress;
        private Quasaren.Forms.NBase_GUI.Controls.NErrorBox txtError;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnReport;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnTest;
        private System.Windows.Forms.Panel pNtp;
        private System.Windows.Forms.Panel pThermal;
        private System.Windows.Forms.Panel pBottom;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox txtLowTemperatureThreshold;
        private System.Windows.Forms.Label lThermalSettings;
        private System.Windows.Forms.Label lNormalTemperature;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox txtHighNormalTemperature;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox txtLowNormalTemperature;
        private System.Windows.Forms.Label ILowTemperatureThreshold;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox txtHighTemperatureThreshold;
        private System.Windows.Forms.Label lLowNormalTemperatureUnit;
        private Quasaren.Forms.NBase_GUI.Controls.NErrorBox nErrorBox1;
        private System.Windows.Forms.Label lNormalTemperatureSeparator;
        private System.Windows.Forms.Label lHighNormalTemperatureUnit;
        private System.Windows.Forms.Label lLowTemperatureThresholdUnit;
        private System.Windows.Forms.Label lHighTemperatureThresholdUnit;
        private System.Windows.Forms.Label IHighTemperatureThreshold;
    }
}
