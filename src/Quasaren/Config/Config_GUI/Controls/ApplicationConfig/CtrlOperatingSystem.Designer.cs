namespace Quasaren.Config.Config_GUI.Controls.ApplicationConfig
{
    partial class CtrlOperatingSystem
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
            this.txtAddress = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.gb_OperatingSystem = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.lb_Interval = new System.Windows.Forms.Label();
            this.btnSync = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.btnSetPollInterval = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.txtFlag = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.nPollInterval = new Quasaren.Forms.NBase_GUI.Controls.NNumericUpDown();
            this.lb_NTPSeverAddress = new System.Windows.Forms.Label();
            this.btn_Set = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.bntRefresh = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.chkNTP = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.gb_OperatingSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPollInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(23, 51);
            this.txtAddress.MaxLength = 128;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(150, 21);
            this.txtAddress.TabIndex = 12;
            // 
            // gb_OperatingSystem
            // 
            this.gb_OperatingSystem.Controls.Add(this.lb_Interval);
            this.gb_OperatingSystem.Controls.Add(this.btnSync);
            this.gb_OperatingSystem.Controls.Add(this.btnSetPollInterval);
            this.gb_OperatingSystem.Controls.Add(this.txtFlag);
            this.gb_OperatingSystem.Controls.Add(this.nPollInterval);
            this.gb_OperatingSystem.Controls.Add(this.lb_NTPSeverAddress);
            this.gb_OperatingSystem.Controls.Add(this.btn_Set);
            this.gb_OperatingSystem.Controls.Add(this.txtAddress);
            this.gb_OperatingSystem.Controls.Add(this.bntRefresh);
            this.gb_OperatingSystem.Location = new System.Drawing.Point(3, 33);
            this.gb_OperatingSystem.Name = "gb_OperatingSystem";
            this.gb_OperatingSystem.Size = new System.Drawing.Size(315, 155);
            this.gb_OperatingSystem.TabIndex = 14;
            this.gb_OperatingSystem.TabStop = false;
            this.gb_OperatingSystem.Text = "Operating System";
            // 
            // lb_Interval
            // 
            this.lb_Interval.AutoSize = true;
            this.lb_Interval.Location = new System.Drawing.Point(14, 94);
            this.lb_Interval.Name = "lb_Interval";
            this.lb_Interval.Size = new System.Drawing.Size(75, 13);
            this.lb_Interval.TabIndex = 17;
            this.lb_Interval.Text = "Select interval";
            // 
            // btnSync
            // 
            this.btnSync.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnSync.HideText = false;
            this.btnSync.Location = new System.Drawing.Point(199, 127);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(100, 22);
            this.btnSync.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnSync.TabIndex = 15;
            this.btnSync.Text = "Update now";
            this.btnSync.ToolTipString = "";
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnSetPollInterval
            // 
            this.btnSetPollInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btnSetPollInterval.HideText = false;
            this.btnSetPollInterval.Location = new System.Drawing.Point(88, 117);
            this.btnSetPollInterval.Name = "btnSetPollInterval";
            this.btnSetPollInterval.Size = new System.Drawing.Size(74, 22);
            this.btnSetPollInterval.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btnSetPollInterval.TabIndex = 15;
            this.btnSetPollInterval.Text = "Set";
            this.btnSetPollInterval.ToolTipString = "";
            this.btnSetPollInterval.Visible = false;
            this.btnSetPollInterval.Click += new System.EventHandler(this.btnSetPollInterval_Click);
            // 
            // txtFlag
            // 
            this.txtFlag.Enabled = false;
            this.txtFlag.Location = new System.Drawing.Point(179, 50);
            this.txtFlag.MaxLength = 128;
            this.txtFlag.Name = "txtFlag";
            this.txtFlag.Size = new System.Drawing.Size(31, 21);
            this.txtFlag.TabIndex = 14;
            // 
            // nPollInterval
            // 
            this.nPollInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.nPollInterval.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nPollInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.nPollInterval.InterceptArrowKeys = false;
            this.nPollInterval.Location = new System.Drawing.Point(23, 120);
            this.nPollInterval.Maximum = new decimal(new int[] {
            44640,
            0,
            0,
            0});
            this.nPollInterval.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nPollInterval.Name = "nPollInterval";
            this.nPollInterval.PaleteMode = Quasaren.Forms.NBase_GUI.Enum.CalsavexPaleteMode.Default;
            this.nPollInterval.Size = new System.Drawing.Size(59, 17);
            this.nPollInterval.TabIndex = 16;
            this.nPollInterval.Value = new decimal(new int[] {
            10080,
            0,
            0,
            0});
            this.nPollInterval.ValueAsInt = 10080;
            this.nPollInterval.Visible = false;
            // 
            // lb_NTPSeverAddress
            // 
            this.lb_NTPSeverAddress.AutoSize = true;
            this.lb_NTPSeverAddress.Location = new System.Drawing.Point(14, 27);
            this.lb_NTPSeverAddress.Name = "lb_NTPSeverAddress";
            this.lb_NTPSeverAddress.Size = new System.Drawing.Size(99, 13);
            this.lb_NTPSeverAddress.TabIndex = 2;
            this.lb_NTPSeverAddress.Text = "NTP Sever Address";
            // 
            // btn_Set
            // 
            this.btn_Set.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.btn_Set.HideText = false;
            this.btn_Set.Location = new System.Drawing.Point(216, 50);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(74, 22);
            this.btn_Set.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.btn_Set.TabIndex = 13;
            this.btn_Set.Text = "Set";
            this.btn_Set.ToolTipString = "";
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // bntRefresh
            // 
            this.bntRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.bntRefresh.HideText = false;
            this.bntRefresh.Location = new System.Drawing.Point(119, 23);
            this.bntRefresh.Name = "bntRefresh";
            this.bntRefresh.Size = new System.Drawing.Size(74, 22);
            this.bntRefresh.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
            this.bntRefresh.TabIndex = 11;
            this.bntRefresh.Text = "Refresh";
            this.bntRefresh.ToolTipString = "";
            this.bntRefresh.Click += new System.EventHandler(this.btn_Get_Click);
            // 
            // chkNTP
            // 
            this.chkNTP.Location = new System.Drawing.Point(5, 3);
            this.chkNTP.Name = "chkNTP";
            this.chkNTP.Size = new System.Drawing.Size(189, 24);
            this.chkNTP.TabIndex = 15;
            this.chkNTP.Text = "Force NTP server";
            this.chkNTP.UseVisualStyleBackColor = true;
            this.chkNTP.CheckedChanged += new System.EventHandler(this.chkNTP_CheckedChanged);
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lbStatus.Location = new System.Drawing.Point(17, 206);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(45, 13);
            this.lbStatus.TabIndex = 152;
            this.lbStatus.Text = "Status: ";
            // 
            // CtrlOperatingSystem
            // 
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.chkNTP);
            this.Controls.Add(this.gb_OperatingSystem);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.Name = "CtrlOperatingSystem";
            this.Size = new System.Drawing.Size(370, 233);
            this.VisibleChanged += new System.EventHandler(this.CtrlOperatingSystem_VisibleChanged);
            this.gb_OperatingSystem.ResumeLayout(false);
            this.gb_OperatingSystem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPollInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture bntRefresh;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox txtAddress;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btn_Set;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox gb_OperatingSystem;
        private System.Windows.Forms.Label lb_NTPSeverAddress;
        private Quasaren.Forms.NBase_GUI.Controls.NCheckBox chkNTP;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox txtFlag;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnSync;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture btnSetPollInterval;
        private Quasaren.Forms.NBase_GUI.Controls.NNumericUpDown nPollInterval;
        private System.Windows.Forms.Label lb_Interval;
        private System.Windows.Forms.Label lbStatus;
    }
}
