namespace Quasaren.Forms.Controls
{
    partial class CtrlPTZ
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPTZ));
            this.label_speed = new System.Windows.Forms.Label();
            this.trackBar_speed = new System.Windows.Forms.TrackBar();
            this.textBox_speed = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.label_cameraName = new System.Windows.Forms.Label();
            this.txtNumber = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
            this.ctrlNPictureExtended_autofocus = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.ctrlNPictureExtendedEnter = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.ctrlNPicture_off = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.ctrlNPicture_on = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.ctrlNPicture_ctrl = new Quasaren.Forms.NBase_GUI.Controls.CtrlNSwitch();
            this.nButton_downRight = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_downLeft = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_upRight = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_upLeft = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_home = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_esc = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_menu = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_right = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_down = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_left = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_up = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_zommMinus = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_zoomPlus = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_focusMinus = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_focusPlus = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_irisMinus = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_irisPlus = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_pattern = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_tour = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_autoScan = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_presetGo = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_presetSet = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_del = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_0 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_9 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_8 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_7 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_6 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_5 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_4 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_3 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_2 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.nButton_1 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.ctrlConfig5000series = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended();
            this.cbPresets = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_speed)).BeginInit();
            this.SuspendLayout();
            // 
            // label_speed
            // 
            this.label_speed.AutoSize = true;
            this.label_speed.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.label_speed.Location = new System.Drawing.Point(11, 29);
            this.label_speed.Name = "label_speed";
            this.label_speed.Size = new System.Drawing.Size(38, 15);
            this.label_speed.TabIndex = 32;
            this.label_speed.Text = "speed";
            // 
            // trackBar_speed
            // 
            this.trackBar_speed.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.trackBar_speed.Location = new System.Drawing.Point(60, 42);
            this.trackBar_speed.Margin = new System.Windows.Forms.Padding(2);
            this.trackBar_speed.Maximum = 64;
            this.trackBar_speed.Name = "trackBar_speed";
            this.trackBar_speed.Size = new System.Drawing.Size(115, 45);
            this.trackBar_speed.TabIndex = 44;
            this.trackBar_speed.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_speed.Value = 30;
            this.trackBar_speed.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // textBox_speed
            // 
            this.textBox_speed.BackColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.textBox_speed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_speed.Location = new System.Drawing.Point(14, 47);
            this.textBox_speed.MaxLength = 128;
            this.textBox_speed.Name = "textBox_speed";
            this.textBox_speed.ReadOnly = true;
            this.textBox_speed.Size = new System.Drawing.Size(28, 23);
            this.textBox_speed.TabIndex = 45;
            this.textBox_speed.Text = "30";
            this.textBox_speed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_cameraName
            // 
            this.label_cameraName.AutoSize = true;
            this.label_cameraName.ForeColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.label_cameraName.Location = new System.Drawing.Point(12, 12);
            this.label_cameraName.Name = "label_cameraName";
            this.label_cameraName.Size = new System.Drawing.Size(48, 15);
            this.label_cameraName.TabIndex = 46;
            this.label_cameraName.Text = "Camera";
            // 
            // txtNumber
            // 
            this.txtNumber.BackColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.txtNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumber.Location = new System.Drawing.Point(110, 558);
            this.txtNumber.MaxLength = 128;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(28, 23);
            this.txtNumber.TabIndex = 27;
            this.txtNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumber.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.txtNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.txtNumber.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // ctrlNPictureExtended_autofocus
            // 
            this.ctrlNPictureExtended_autofocus.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.ctrlNPictureExtended_autofocus.HideText = false;
            this.ctrlNPictureExtended_autofocus.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.ctrlNPictureExtended_autofocus.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.ctrlNPictureExtended_autofocus.ImageOverSet = Resource1.ptz_btn_OFF;
            this.ctrlNPictureExtended_autofocus.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.ctrlNPictureExtended_autofocus.Location = new System.Drawing.Point(97, 502);
            this.ctrlNPictureExtended_autofocus.Name = "ctrlNPictureExtended_autofocus";
            this.ctrlNPictureExtended_autofocus.Size = new System.Drawing.Size(73, 34);
            this.ctrlNPictureExtended_autofocus.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPictureExtended_autofocus.TabIndex = 49;
            this.ctrlNPictureExtended_autofocus.Text = "Autofocus";
            this.ctrlNPictureExtended_autofocus.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.ctrlNPictureExtended_autofocus.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.ctrlNPictureExtended_autofocus.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.ctrlNPictureExtended_autofocus.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ctrlNPictureExtended_autofocus.ToolTipString = "";
            this.ctrlNPictureExtended_autofocus.Click += new System.EventHandler(this.ctrlNPictureExtended_autofocus_Click);
            // 
            // ctrlNPictureExtendedEnter
            // 
            this.ctrlNPictureExtendedEnter.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.ctrlNPictureExtendedEnter.HideText = false;
            this.ctrlNPictureExtendedEnter.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.ctrlNPictureExtendedEnter.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.ctrlNPictureExtendedEnter.ImageOverSet = Resource1.ptz_btn_OFF;
            this.ctrlNPictureExtendedEnter.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.ctrlNPictureExtendedEnter.Location = new System.Drawing.Point(97, 710);
            this.ctrlNPictureExtendedEnter.Name = "ctrlNPictureExtendedEnter";
            this.ctrlNPictureExtendedEnter.Size = new System.Drawing.Size(73, 34);
            this.ctrlNPictureExtendedEnter.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPictureExtendedEnter.TabIndex = 48;
            this.ctrlNPictureExtendedEnter.Text = "Enter";
            this.ctrlNPictureExtendedEnter.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.ctrlNPictureExtendedEnter.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.ctrlNPictureExtendedEnter.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.ctrlNPictureExtendedEnter.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ctrlNPictureExtendedEnter.ToolTipString = "";
            this.ctrlNPictureExtendedEnter.Click += new System.EventHandler(this.ctrlNPictureExtendedEnter_Click);
            // 
            // ctrlNPicture_off
            // 
            this.ctrlNPicture_off.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.ctrlNPicture_off.HideText = false;
            this.ctrlNPicture_off.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.ctrlNPicture_off.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.ctrlNPicture_off.ImageOverSet = Resource1.ptz_btn_OFF;
            this.ctrlNPicture_off.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.ctrlNPicture_off.Location = new System.Drawing.Point(97, 462);
            this.ctrlNPicture_off.Name = "ctrlNPicture_off";
            this.ctrlNPicture_off.Size = new System.Drawing.Size(73, 34);
            this.ctrlNPicture_off.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_off.TabIndex = 43;
            this.ctrlNPicture_off.Text = "Off";
            this.ctrlNPicture_off.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.ctrlNPicture_off.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.ctrlNPicture_off.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.ctrlNPicture_off.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ctrlNPicture_off.ToolTipString = "";
            this.ctrlNPicture_off.Click += new System.EventHandler(this.ctrlNPicture_off_Click);
            // 
            // ctrlNPicture_on
            // 
            this.ctrlNPicture_on.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.ctrlNPicture_on.HideText = false;
            this.ctrlNPicture_on.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.ctrlNPicture_on.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.ctrlNPicture_on.ImageOverSet = Resource1.ptz_btn_OFF;
            this.ctrlNPicture_on.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.ctrlNPicture_on.Location = new System.Drawing.Point(14, 462);
            this.ctrlNPicture_on.Name = "ctrlNPicture_on";
            this.ctrlNPicture_on.Size = new System.Drawing.Size(73, 34);
            this.ctrlNPicture_on.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_on.TabIndex = 42;
            this.ctrlNPicture_on.Text = "On";
            this.ctrlNPicture_on.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.ctrlNPicture_on.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.ctrlNPicture_on.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.ctrlNPicture_on.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ctrlNPicture_on.ToolTipString = "";
            this.ctrlNPicture_on.Click += new System.EventHandler(this.ctrlNPicture_on_Click);
            // 
            // ctrlNPicture_ctrl
            // 
            this.ctrlNPicture_ctrl.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.ctrlNPicture_ctrl.HideText = false;
            this.ctrlNPicture_ctrl.ImageDisabled = Resource1.ptz_btn_bg_UNACTIV;
            this.ctrlNPicture_ctrl.ImageEnabled = Resource1.ptz_btn_OFF;
            this.ctrlNPicture_ctrl.ImageOver = Resource1.ptz_btn_OFF;
            this.ctrlNPicture_ctrl.ImageSelected = Resource1.ptz_btn_bg_ON;
            this.ctrlNPicture_ctrl.Location = new System.Drawing.Point(14, 750);
            this.ctrlNPicture_ctrl.Name = "ctrlNPicture_ctrl";
            this.ctrlNPicture_ctrl.Size = new System.Drawing.Size(73, 34);
            this.ctrlNPicture_ctrl.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNSwitch.ctrlState.Enabled;
            this.ctrlNPicture_ctrl.StatusOnOff = Quasaren.Forms.NBase_GUI.Controls.CtrlNSwitch.switchState.Off;
            this.ctrlNPicture_ctrl.TabIndex = 40;
            this.ctrlNPicture_ctrl.Text = "Control";
            this.ctrlNPicture_ctrl.TextColorDisabled = System.Drawing.Color.FromArgb(85, 85, 85);
            this.ctrlNPicture_ctrl.TextColorEnabled = System.Drawing.Color.FromArgb(200, 200, 200);
            this.ctrlNPicture_ctrl.TextColorOver = System.Drawing.Color.FromArgb(242, 148, 0);
            this.ctrlNPicture_ctrl.TextColorSelected = System.Drawing.Color.White;
            this.ctrlNPicture_ctrl.TextColorSelectedOver = System.Drawing.Color.Black;
            this.ctrlNPicture_ctrl.ToolTipString = "";
            this.ctrlNPicture_ctrl.Click += new System.EventHandler(this.ctrlNPicture_ctrl_Click);
            // 
            // nButton_downRight
            // 
            this.nButton_downRight.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_downRight.HideText = false;
            this.nButton_downRight.ImageDisabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_downRight.ImageDisabledSet")));
            this.nButton_downRight.ImageEnabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_downRight.ImageEnabledSet")));
            this.nButton_downRight.ImageOverSet = ((System.Drawing.Image)(resources.GetObject("nButton_downRight.ImageOverSet")));
            this.nButton_downRight.ImageSelectedSet = ((System.Drawing.Image)(resources.GetObject("nButton_downRight.ImageSelectedSet")));
            this.nButton_downRight.Location = new System.Drawing.Point(122, 194);
            this.nButton_downRight.Name = "nButton_downRight";
            this.nButton_downRight.Size = new System.Drawing.Size(48, 48);
            this.nButton_downRight.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_downRight.TabIndex = 37;
            this.nButton_downRight.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_downRight.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_downRight.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_downRight.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_downRight.ToolTipString = "";
            this.nButton_downRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_downRight_MouseDown);
            this.nButton_downRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_downRight_MouseUp);
            // 
            // nButton_downLeft
            // 
            this.nButton_downLeft.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_downLeft.HideText = false;
            this.nButton_downLeft.ImageDisabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_downLeft.ImageDisabledSet")));
            this.nButton_downLeft.ImageEnabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_downLeft.ImageEnabledSet")));
            this.nButton_downLeft.ImageOverSet = ((System.Drawing.Image)(resources.GetObject("nButton_downLeft.ImageOverSet")));
            this.nButton_downLeft.ImageSelectedSet = ((System.Drawing.Image)(resources.GetObject("nButton_downLeft.ImageSelectedSet")));
            this.nButton_downLeft.Location = new System.Drawing.Point(14, 194);
            this.nButton_downLeft.Name = "nButton_downLeft";
            this.nButton_downLeft.Size = new System.Drawing.Size(48, 48);
            this.nButton_downLeft.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_downLeft.TabIndex = 39;
            this.nButton_downLeft.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_downLeft.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_downLeft.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_downLeft.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_downLeft.ToolTipString = "";
            this.nButton_downLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_downLeft_MouseDown);
            this.nButton_downLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_downLeft_MouseUp);
            // 
            // nButton_upRight
            // 
            this.nButton_upRight.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_upRight.HideText = false;
            this.nButton_upRight.ImageDisabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_upRight.ImageDisabledSet")));
            this.nButton_upRight.ImageEnabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_upRight.ImageEnabledSet")));
            this.nButton_upRight.ImageOverSet = ((System.Drawing.Image)(resources.GetObject("nButton_upRight.ImageOverSet")));
            this.nButton_upRight.ImageSelectedSet = ((System.Drawing.Image)(resources.GetObject("nButton_upRight.ImageSelectedSet")));
            this.nButton_upRight.Location = new System.Drawing.Point(122, 86);
            this.nButton_upRight.Name = "nButton_upRight";
            this.nButton_upRight.Size = new System.Drawing.Size(48, 48);
            this.nButton_upRight.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_upRight.TabIndex = 35;
            this.nButton_upRight.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_upRight.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_upRight.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_upRight.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_upRight.ToolTipString = "";
            this.nButton_upRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_upRight_MouseDown);
            this.nButton_upRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_upRight_MouseUp);
            // 
            // nButton_upLeft
            // 
            this.nButton_upLeft.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_upLeft.HideText = false;
            this.nButton_upLeft.ImageDisabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_upLeft.ImageDisabledSet")));
            this.nButton_upLeft.ImageEnabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_upLeft.ImageEnabledSet")));
            this.nButton_upLeft.ImageOverSet = ((System.Drawing.Image)(resources.GetObject("nButton_upLeft.ImageOverSet")));
            this.nButton_upLeft.ImageSelectedSet = ((System.Drawing.Image)(resources.GetObject("nButton_upLeft.ImageSelectedSet")));
            this.nButton_upLeft.Location = new System.Drawing.Point(14, 86);
            this.nButton_upLeft.Name = "nButton_upLeft";
            this.nButton_upLeft.Size = new System.Drawing.Size(48, 48);
            this.nButton_upLeft.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_upLeft.TabIndex = 34;
            this.nButton_upLeft.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_upLeft.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_upLeft.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_upLeft.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_upLeft.ToolTipString = "";
            this.nButton_upLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_upLeft_MouseDown);
            this.nButton_upLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_upLeft_MouseUp);
            // 
            // nButton_home
            // 
            this.nButton_home.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_home.HideText = false;
            this.nButton_home.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_home.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_home.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_home.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_home.Location = new System.Drawing.Point(14, 502);
            this.nButton_home.Name = "nButton_home";
            this.nButton_home.Size = new System.Drawing.Size(73, 34);
            this.nButton_home.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_home.TabIndex = 30;
            this.nButton_home.Text = "Home";
            this.nButton_home.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_home.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_home.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_home.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_home.ToolTipString = "";
            this.nButton_home.Click += new System.EventHandler(this.nButton_home_Click);
            // 
            // nButton_esc
            // 
            this.nButton_esc.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_esc.HideText = false;
            this.nButton_esc.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_esc.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_esc.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_esc.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_esc.Location = new System.Drawing.Point(97, 670);
            this.nButton_esc.Name = "nButton_esc";
            this.nButton_esc.Size = new System.Drawing.Size(73, 34);
            this.nButton_esc.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_esc.TabIndex = 29;
            this.nButton_esc.Text = "Esc";
            this.nButton_esc.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_esc.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_esc.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_esc.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_esc.ToolTipString = "";
            this.nButton_esc.Click += new System.EventHandler(this.nButton_esc_Click);
            // 
            // nButton_menu
            // 
            this.nButton_menu.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_menu.HideText = false;
            this.nButton_menu.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_menu.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_menu.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_menu.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_menu.Location = new System.Drawing.Point(14, 670);
            this.nButton_menu.Name = "nButton_menu";
            this.nButton_menu.Size = new System.Drawing.Size(73, 34);
            this.nButton_menu.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_menu.TabIndex = 28;
            this.nButton_menu.Text = "Menu";
            this.nButton_menu.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_menu.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_menu.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_menu.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_menu.ToolTipString = "";
            this.nButton_menu.Click += new System.EventHandler(this.nButton_menu_Click);
            // 
            // nButton_right
            // 
            this.nButton_right.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_right.HideText = false;
            this.nButton_right.ImageDisabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_right.ImageDisabledSet")));
            this.nButton_right.ImageEnabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_right.ImageEnabledSet")));
            this.nButton_right.ImageOverSet = ((System.Drawing.Image)(resources.GetObject("nButton_right.ImageOverSet")));
            this.nButton_right.ImageSelectedSet = ((System.Drawing.Image)(resources.GetObject("nButton_right.ImageSelectedSet")));
            this.nButton_right.Location = new System.Drawing.Point(122, 140);
            this.nButton_right.Name = "nButton_right";
            this.nButton_right.Size = new System.Drawing.Size(48, 48);
            this.nButton_right.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_right.TabIndex = 26;
            this.nButton_right.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_right.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_right.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_right.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_right.ToolTipString = "";
            this.nButton_right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_right_MouseDown);
            this.nButton_right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_right_MouseUp);
            // 
            // nButton_down
            // 
            this.nButton_down.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_down.HideText = false;
            this.nButton_down.ImageDisabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_down.ImageDisabledSet")));
            this.nButton_down.ImageEnabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_down.ImageEnabledSet")));
            this.nButton_down.ImageOverSet = ((System.Drawing.Image)(resources.GetObject("nButton_down.ImageOverSet")));
            this.nButton_down.ImageSelectedSet = ((System.Drawing.Image)(resources.GetObject("nButton_down.ImageSelectedSet")));
            this.nButton_down.Location = new System.Drawing.Point(68, 194);
            this.nButton_down.Name = "nButton_down";
            this.nButton_down.Size = new System.Drawing.Size(48, 48);
            this.nButton_down.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_down.TabIndex = 25;
            this.nButton_down.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_down.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_down.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_down.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_down.ToolTipString = "";
            this.nButton_down.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_down_MouseDown);
            this.nButton_down.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_down_MouseUp);
            // 
            // nButton_left
            // 
            this.nButton_left.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_left.HideText = false;
            this.nButton_left.ImageDisabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_left.ImageDisabledSet")));
            this.nButton_left.ImageEnabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_left.ImageEnabledSet")));
            this.nButton_left.ImageOverSet = ((System.Drawing.Image)(resources.GetObject("nButton_left.ImageOverSet")));
            this.nButton_left.ImageSelectedSet = ((System.Drawing.Image)(resources.GetObject("nButton_left.ImageSelectedSet")));
            this.nButton_left.Location = new System.Drawing.Point(14, 140);
            this.nButton_left.Name = "nButton_left";
            this.nButton_left.Size = new System.Drawing.Size(48, 48);
            this.nButton_left.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_left.TabIndex = 24;
            this.nButton_left.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_left.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_left.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_left.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_left.ToolTipString = "";
            this.nButton_left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_left_MouseDown);
            this.nButton_left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_left_MouseUp);
            // 
            // nButton_up
            // 
            this.nButton_up.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_up.HideText = false;
            this.nButton_up.ImageDisabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_up.ImageDisabledSet")));
            this.nButton_up.ImageEnabledSet = ((System.Drawing.Image)(resources.GetObject("nButton_up.ImageEnabledSet")));
            this.nButton_up.ImageOverSet = ((System.Drawing.Image)(resources.GetObject("nButton_up.ImageOverSet")));
            this.nButton_up.ImageSelectedSet = ((System.Drawing.Image)(resources.GetObject("nButton_up.ImageSelectedSet")));
            this.nButton_up.Location = new System.Drawing.Point(68, 86);
            this.nButton_up.Name = "nButton_up";
            this.nButton_up.Size = new System.Drawing.Size(48, 48);
            this.nButton_up.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_up.TabIndex = 23;
            this.nButton_up.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_up.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_up.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_up.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_up.ToolTipString = "";
            this.nButton_up.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_up_MouseDown);
            this.nButton_up.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_up_MouseUp);
            // 
            // nButton_zommMinus
            // 
            this.nButton_zommMinus.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_zommMinus.HideText = false;
            this.nButton_zommMinus.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_zommMinus.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_zommMinus.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_zommMinus.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_zommMinus.Location = new System.Drawing.Point(14, 261);
            this.nButton_zommMinus.Name = "nButton_zommMinus";
            this.nButton_zommMinus.Size = new System.Drawing.Size(73, 34);
            this.nButton_zommMinus.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_zommMinus.TabIndex = 22;
            this.nButton_zommMinus.Text = "Zoom -";
            this.nButton_zommMinus.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_zommMinus.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_zommMinus.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_zommMinus.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_zommMinus.ToolTipString = "";
            this.nButton_zommMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_zommMinus_MouseDown);
            this.nButton_zommMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_zommMinus_MouseUp);
            // 
            // nButton_zoomPlus
            // 
            this.nButton_zoomPlus.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_zoomPlus.HideText = false;
            this.nButton_zoomPlus.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_zoomPlus.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_zoomPlus.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_zoomPlus.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_zoomPlus.Location = new System.Drawing.Point(97, 261);
            this.nButton_zoomPlus.Name = "nButton_zoomPlus";
            this.nButton_zoomPlus.Size = new System.Drawing.Size(73, 34);
            this.nButton_zoomPlus.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_zoomPlus.TabIndex = 21;
            this.nButton_zoomPlus.Text = "Zoom +";
            this.nButton_zoomPlus.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_zoomPlus.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_zoomPlus.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_zoomPlus.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_zoomPlus.ToolTipString = "";
            this.nButton_zoomPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_zoomPlus_MouseDown);
            this.nButton_zoomPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_zoomPlus_MouseUp);
            // 
            // nButton_focusMinus
            // 
            this.nButton_focusMinus.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_focusMinus.HideText = false;
            this.nButton_focusMinus.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_focusMinus.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_focusMinus.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_focusMinus.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_focusMinus.Location = new System.Drawing.Point(14, 301);
            this.nButton_focusMinus.Name = "nButton_focusMinus";
            this.nButton_focusMinus.Size = new System.Drawing.Size(73, 34);
            this.nButton_focusMinus.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_focusMinus.TabIndex = 20;
            this.nButton_focusMinus.Text = "Focus -";
            this.nButton_focusMinus.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_focusMinus.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_focusMinus.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_focusMinus.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_focusMinus.ToolTipString = "";
            this.nButton_focusMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_focusMinus_MouseDown);
            this.nButton_focusMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_focusMinus_MouseUp);
            // 
            // nButton_focusPlus
            // 
            this.nButton_focusPlus.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_focusPlus.HideText = false;
            this.nButton_focusPlus.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_focusPlus.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_focusPlus.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_focusPlus.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_focusPlus.Location = new System.Drawing.Point(97, 301);
            this.nButton_focusPlus.Name = "nButton_focusPlus";
            this.nButton_focusPlus.Size = new System.Drawing.Size(73, 34);
            this.nButton_focusPlus.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_focusPlus.TabIndex = 19;
            this.nButton_focusPlus.Text = "Focus +";
            this.nButton_focusPlus.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_focusPlus.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_focusPlus.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_focusPlus.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_focusPlus.ToolTipString = "";
            this.nButton_focusPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_focusPlus_MouseDown);
            this.nButton_focusPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_focusPlus_MouseUp);
            // 
            // nButton_irisMinus
            // 
            this.nButton_irisMinus.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_irisMinus.HideText = false;
            this.nButton_irisMinus.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_irisMinus.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_irisMinus.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_irisMinus.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_irisMinus.Location = new System.Drawing.Point(14, 341);
            this.nButton_irisMinus.Name = "nButton_irisMinus";
            this.nButton_irisMinus.Size = new System.Drawing.Size(73, 34);
            this.nButton_irisMinus.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_irisMinus.TabIndex = 18;
            this.nButton_irisMinus.Text = "Iris -";
            this.nButton_irisMinus.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_irisMinus.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_irisMinus.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_irisMinus.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_irisMinus.ToolTipString = "";
            this.nButton_irisMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_irisMinus_MouseDown);
            this.nButton_irisMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_irisMinus_MouseUp);
            // 
            // nButton_irisPlus
            // 
            this.nButton_irisPlus.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_irisPlus.HideText = false;
            this.nButton_irisPlus.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_irisPlus.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_irisPlus.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_irisPlus.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_irisPlus.Location = new System.Drawing.Point(97, 341);
            this.nButton_irisPlus.Name = "nButton_irisPlus";
            this.nButton_irisPlus.Size = new System.Drawing.Size(73, 34);
            this.nButton_irisPlus.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_irisPlus.TabIndex = 17;
            this.nButton_irisPlus.Text = "Iris +";
            this.nButton_irisPlus.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_irisPlus.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_irisPlus.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_irisPlus.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_irisPlus.ToolTipString = "";
            this.nButton_irisPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nButton_irisPlus_MouseDown);
            this.nButton_irisPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nButton_irisPlus_MouseUp);
            // 
            // nButton_pattern
            // 
            this.nButton_pattern.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_pattern.HideText = false;
            this.nButton_pattern.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_pattern.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_pattern.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_pattern.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_pattern.Location = new System.Drawing.Point(97, 381);
            this.nButton_pattern.Name = "nButton_pattern";
            this.nButton_pattern.Size = new System.Drawing.Size(73, 34);
            this.nButton_pattern.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_pattern.TabIndex = 16;
            this.nButton_pattern.Text = "Pattern";
            this.nButton_pattern.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_pattern.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_pattern.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_pattern.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_pattern.ToolTipString = "";
            this.nButton_pattern.Click += new System.EventHandler(this.nButton_pattern_Click);
            // 
            // nButton_tour
            // 
            this.nButton_tour.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_tour.HideText = false;
            this.nButton_tour.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_tour.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_tour.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_tour.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_tour.Location = new System.Drawing.Point(14, 422);
            this.nButton_tour.Name = "nButton_tour";
            this.nButton_tour.Size = new System.Drawing.Size(73, 34);
            this.nButton_tour.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_tour.TabIndex = 15;
            this.nButton_tour.Text = "Tour";
            this.nButton_tour.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_tour.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_tour.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_tour.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_tour.ToolTipString = "";
            this.nButton_tour.Click += new System.EventHandler(this.nButton_tour_Click);
            // 
            // nButton_autoScan
            // 
            this.nButton_autoScan.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_autoScan.HideText = false;
            this.nButton_autoScan.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_autoScan.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_autoScan.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_autoScan.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_autoScan.Location = new System.Drawing.Point(97, 422);
            this.nButton_autoScan.Name = "nButton_autoScan";
            this.nButton_autoScan.Size = new System.Drawing.Size(73, 34);
            this.nButton_autoScan.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_autoScan.TabIndex = 14;
            this.nButton_autoScan.Text = "Autoscan";
            this.nButton_autoScan.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_autoScan.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_autoScan.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_autoScan.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_autoScan.ToolTipString = "";
            this.nButton_autoScan.Click += new System.EventHandler(this.nButton_autoScan_Click);
            // 
            // nButton_presetGo
            // 
            this.nButton_presetGo.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_presetGo.HideText = false;
            this.nButton_presetGo.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_presetGo.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_presetGo.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_presetGo.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_presetGo.Location = new System.Drawing.Point(14, 381);
            this.nButton_presetGo.Name = "nButton_presetGo";
            this.nButton_presetGo.Size = new System.Drawing.Size(73, 34);
            this.nButton_presetGo.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_presetGo.TabIndex = 13;
            this.nButton_presetGo.Text = "Preset";
            this.nButton_presetGo.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_presetGo.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_presetGo.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_presetGo.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_presetGo.ToolTipString = "";
            this.nButton_presetGo.Click += new System.EventHandler(this.nButton_presetGo_Click);
            // 
            // nButton_presetSet
            // 
            this.nButton_presetSet.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_presetSet.HideText = false;
            this.nButton_presetSet.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_presetSet.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_presetSet.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_presetSet.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_presetSet.Location = new System.Drawing.Point(14, 710);
            this.nButton_presetSet.Name = "nButton_presetSet";
            this.nButton_presetSet.Size = new System.Drawing.Size(73, 34);
            this.nButton_presetSet.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_presetSet.TabIndex = 12;
            this.nButton_presetSet.Text = "Preset set";
            this.nButton_presetSet.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_presetSet.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_presetSet.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_presetSet.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_presetSet.ToolTipString = "";
            this.nButton_presetSet.Click += new System.EventHandler(this.nButton_presetSet_Click);
            // 
            // nButton_del
            // 
            this.nButton_del.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_del.HideText = false;
            this.nButton_del.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_del.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_del.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_del.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_del.Location = new System.Drawing.Point(142, 558);
            this.nButton_del.Name = "nButton_del";
            this.nButton_del.Size = new System.Drawing.Size(28, 23);
            this.nButton_del.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_del.TabIndex = 11;
            this.nButton_del.Text = "del";
            this.nButton_del.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_del.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_del.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_del.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_del.ToolTipString = "";
            this.nButton_del.Click += new System.EventHandler(this.nButton12_Click);
            // 
            // nButton_0
            // 
            this.nButton_0.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_0.HideText = false;
            this.nButton_0.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_0.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_0.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_0.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_0.Location = new System.Drawing.Point(142, 619);
            this.nButton_0.Name = "nButton_0";
            this.nButton_0.Size = new System.Drawing.Size(28, 29);
            this.nButton_0.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_0.TabIndex = 10;
            this.nButton_0.Text = "0";
            this.nButton_0.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_0.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_0.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_0.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_0.ToolTipString = "";
            this.nButton_0.Click += new System.EventHandler(this.nButton11_Click);
            // 
            // nButton_9
            // 
            this.nButton_9.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_9.HideText = false;
            this.nButton_9.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_9.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_9.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_9.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_9.Location = new System.Drawing.Point(110, 619);
            this.nButton_9.Name = "nButton_9";
            this.nButton_9.Size = new System.Drawing.Size(28, 29);
            this.nButton_9.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_9.TabIndex = 8;
            this.nButton_9.Text = "9";
            this.nButton_9.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_9.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_9.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_9.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_9.ToolTipString = "";
            this.nButton_9.Click += new System.EventHandler(this.nButton9_Click);
            // 
            // nButton_8
            // 
            this.nButton_8.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_8.HideText = false;
            this.nButton_8.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_8.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_8.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_8.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_8.Location = new System.Drawing.Point(78, 619);
            this.nButton_8.Name = "nButton_8";
            this.nButton_8.Size = new System.Drawing.Size(28, 29);
            this.nButton_8.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_8.TabIndex = 7;
            this.nButton_8.Text = "8";
            this.nButton_8.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_8.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_8.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_8.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_8.ToolTipString = "";
            this.nButton_8.Click += new System.EventHandler(this.nButton8_Click);
            // 
            // nButton_7
            // 
            this.nButton_7.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_7.HideText = false;
            this.nButton_7.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_7.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_7.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_7.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_7.Location = new System.Drawing.Point(46, 619);
            this.nButton_7.Name = "nButton_7";
            this.nButton_7.Size = new System.Drawing.Size(28, 29);
            this.nButton_7.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_7.TabIndex = 6;
            this.nButton_7.Text = "7";
            this.nButton_7.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_7.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_7.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_7.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_7.ToolTipString = "";
            this.nButton_7.Click += new System.EventHandler(this.nButton7_Click);
            // 
            // nButton_6
            // 
            this.nButton_6.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_6.HideText = false;
            this.nButton_6.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_6.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_6.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_6.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_6.Location = new System.Drawing.Point(14, 619);
            this.nButton_6.Name = "nButton_6";
            this.nButton_6.Size = new System.Drawing.Size(28, 29);
            this.nButton_6.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_6.TabIndex = 5;
            this.nButton_6.Text = "6";
            this.nButton_6.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_6.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_6.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_6.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_6.ToolTipString = "";
            this.nButton_6.Click += new System.EventHandler(this.nButton6_Click);
            // 
            // nButton_5
            // 
            this.nButton_5.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_5.HideText = false;
            this.nButton_5.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_5.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_5.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_5.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_5.Location = new System.Drawing.Point(142, 584);
            this.nButton_5.Name = "nButton_5";
            this.nButton_5.Size = new System.Drawing.Size(28, 29);
            this.nButton_5.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_5.TabIndex = 4;
            this.nButton_5.Text = "5";
            this.nButton_5.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_5.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_5.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_5.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_5.ToolTipString = "";
            this.nButton_5.Click += new System.EventHandler(this.nButton5_Click);
            // 
            // nButton_4
            // 
            this.nButton_4.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_4.HideText = false;
            this.nButton_4.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_4.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_4.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_4.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_4.Location = new System.Drawing.Point(110, 584);
            this.nButton_4.Name = "nButton_4";
            this.nButton_4.Size = new System.Drawing.Size(28, 29);
            this.nButton_4.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_4.TabIndex = 3;
            this.nButton_4.Text = "4";
            this.nButton_4.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_4.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_4.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_4.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_4.ToolTipString = "";
            this.nButton_4.Click += new System.EventHandler(this.nButton4_Click);
            // 
            // nButton_3
            // 
            this.nButton_3.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_3.HideText = false;
            this.nButton_3.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_3.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_3.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_3.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_3.Location = new System.Drawing.Point(78, 584);
            this.nButton_3.Name = "nButton_3";
            this.nButton_3.Size = new System.Drawing.Size(28, 29);
            this.nButton_3.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_3.TabIndex = 2;
            this.nButton_3.Text = "3";
            this.nButton_3.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_3.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_3.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_3.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_3.ToolTipString = "";
            this.nButton_3.Click += new System.EventHandler(this.nButton3_Click);
            // 
            // nButton_2
            // 
            this.nButton_2.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_2.HideText = false;
            this.nButton_2.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_2.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_2.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_2.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_2.Location = new System.Drawing.Point(46, 584);
            this.nButton_2.Name = "nButton_2";
            this.nButton_2.Size = new System.Drawing.Size(28, 29);
            this.nButton_2.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_2.TabIndex = 1;
            this.nButton_2.Text = "2";
            this.nButton_2.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_2.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_2.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_2.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_2.ToolTipString = "";
            this.nButton_2.Click += new System.EventHandler(this.nButton2_Click);
            // 
            // nButton_1
            // 
            this.nButton_1.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.nButton_1.HideText = false;
            this.nButton_1.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.nButton_1.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.nButton_1.ImageOverSet = Resource1.ptz_btn_OFF;
            this.nButton_1.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.nButton_1.Location = new System.Drawing.Point(14, 584);
            this.nButton_1.Name = "nButton_1";
            this.nButton_1.Size = new System.Drawing.Size(28, 29);
            this.nButton_1.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.nButton_1.TabIndex = 0;
            this.nButton_1.Text = "1";
            this.nButton_1.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.nButton_1.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.nButton_1.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.nButton_1.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.nButton_1.ToolTipString = "";
            this.nButton_1.Click += new System.EventHandler(this.nButton1_Click);
            // 
            // ctrlConfig5000series
            // 
            this.ctrlConfig5000series.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.ctrlConfig5000series.HideText = false;
            this.ctrlConfig5000series.ImageDisabledSet = Resource1.ptz_btn_bg_UNACTIV;
            this.ctrlConfig5000series.ImageEnabledSet = Resource1.ptz_btn_OFF;
            this.ctrlConfig5000series.ImageOverSet = Resource1.ptz_btn_OFF;
            this.ctrlConfig5000series.ImageSelectedSet = Resource1.ptz_btn_bg_ON;
            this.ctrlConfig5000series.Location = new System.Drawing.Point(14, 790);
            this.ctrlConfig5000series.Name = "ctrlConfig5000series";
            this.ctrlConfig5000series.Size = new System.Drawing.Size(156, 34);
            this.ctrlConfig5000series.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlConfig5000series.TabIndex = 50;
            this.ctrlConfig5000series.Text = "Advanced";
            this.ctrlConfig5000series.TextColorDisabledSet = System.Drawing.Color.FromArgb(85, 85, 85);
            this.ctrlConfig5000series.TextColorEnabledSet = System.Drawing.Color.FromArgb(200, 200, 200);
            this.ctrlConfig5000series.TextColorOverSet = System.Drawing.Color.FromArgb(242, 148, 0);
            this.ctrlConfig5000series.TextColorSelectedSet = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ctrlConfig5000series.ToolTipString = "";
            this.ctrlConfig5000series.Click += new System.EventHandler(this.ctrlConfig5000series_Click);
            // 
            // cbPresets
            // 
            this.cbPresets.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.cbPresets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPresets.FormattingEnabled = true;
            this.cbPresets.Location = new System.Drawing.Point(14, 558);
            this.cbPresets.Name = "cbPresets";
            this.cbPresets.Size = new System.Drawing.Size(90, 23);
            this.cbPresets.TabIndex = 51;
            this.cbPresets.SelectedIndexChanged += new System.EventHandler(this.cbPresets_SelectedIndexChanged);
            // 
            // CtrlPTZ
            // 
            this.BackColor = System.Drawing.Color.FromArgb(210, 122, 0);
            this.Controls.Add(this.cbPresets);
            this.Controls.Add(this.ctrlConfig5000series);
            this.Controls.Add(this.ctrlNPictureExtended_autofocus);
            this.Controls.Add(this.ctrlNPictureExtendedEnter);
            this.Controls.Add(this.label_cameraName);
            this.Controls.Add(this.textBox_speed);
            this.Controls.Add(this.ctrlNPicture_off);
            this.Controls.Add(this.ctrlNPicture_on);
            this.Controls.Add(this.ctrlNPicture_ctrl);
            this.Controls.Add(this.nButton_downRight);
            this.Controls.Add(this.nButton_downLeft);
            this.Controls.Add(this.nButton_upRight);
            this.Controls.Add(this.nButton_upLeft);
            this.Controls.Add(this.label_speed);
            this.Controls.Add(this.nButton_home);
            this.Controls.Add(this.nButton_esc);
            this.Controls.Add(this.nButton_menu);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.nButton_right);
            this.Controls.Add(this.nButton_down);
            this.Controls.Add(this.nButton_left);
            this.Controls.Add(this.nButton_up);
            this.Controls.Add(this.nButton_zommMinus);
            this.Controls.Add(this.nButton_zoomPlus);
            this.Controls.Add(this.nButton_focusMinus);
            this.Controls.Add(this.nButton_focusPlus);
            this.Controls.Add(this.nButton_irisMinus);
            this.Controls.Add(this.nButton_irisPlus);
            this.Controls.Add(this.nButton_pattern);
            this.Controls.Add(this.nButton_tour);
            this.Controls.Add(this.nButton_autoScan);
            this.Controls.Add(this.nButton_presetGo);
            this.Controls.Add(this.nButton_presetSet);
            this.Controls.Add(this.nButton_del);
            this.Controls.Add(this.nButton_0);
            this.Controls.Add(this.nButton_9);
            this.Controls.Add(this.nButton_8);
            this.Controls.Add(this.nButton_7);
            this.Controls.Add(this.nButton_6);
            this.Controls.Add(this.nButton_5);
            this.Controls.Add(this.nButton_4);
            this.Controls.Add(this.nButton_3);
            this.Controls.Add(this.nButton_2);
            this.Controls.Add(this.nButton_1);
            this.Controls.Add(this.trackBar_speed);
            this.MinimumSize = new System.Drawing.Size(185, 799);
            this.Name = "CtrlPTZ";
            this.Size = new System.Drawing.Size(185, 842);
            this.Load += new System.EventHandler(this.CtrlPTZ_Enter);
            this.Enter += new System.EventHandler(this.CtrlPTZ_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CtrlPTZ_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_speed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_1;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_2;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_3;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_4;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_5;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_6;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_7;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_8;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_9;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_0;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_del;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_presetSet;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_presetGo;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_autoScan;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_tour;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_pattern;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_irisPlus;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_irisMinus;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_focusPlus;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_focusMinus;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_zoomPlus;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_zommMinus;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_up;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_left;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_down;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_right;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_menu;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_esc;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_home;
        private System.Windows.Forms.Label label_speed;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_upLeft;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_upRight;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_downLeft;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended nButton_downRight;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNSwitch ctrlNPicture_ctrl;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended ctrlNPicture_on;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended ctrlNPicture_off;
        private System.Windows.Forms.TrackBar trackBar_speed;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_speed;
        private System.Windows.Forms.Label label_cameraName;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended ctrlNPictureExtendedEnter;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended ctrlNPictureExtended_autofocus;
        private Quasaren.Forms.NBase_GUI.Controls.NTextBox txtNumber;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPictureExtended ctrlConfig5000series;
        private Quasaren.Forms.NBase_GUI.Controls.NComboBox cbPresets;
    }
}
