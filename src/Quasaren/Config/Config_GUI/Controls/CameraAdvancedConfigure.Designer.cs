namespace Quasaren.Config.Config_GUI.Controls
{
    partial class CameraAdvancedConfigure
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.ctrlNPicture_save = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.labelLoadingSettings = new System.Windows.Forms.Label();
            this.comboBoxCompressionType = new System.Windows.Forms.ComboBox();
            this.labelBitrateValue = new System.Windows.Forms.Label();
            this.labelCompressionType = new System.Windows.Forms.Label();
            this.comboBoxFPS = new System.Windows.Forms.ComboBox();
            this.labelFPS = new System.Windows.Forms.Label();
            this.labelResolution = new System.Windows.Forms.Label();
            this.cbResolution = new System.Windows.Forms.ComboBox();
            this.numericUpDownBitrate = new System.Windows.Forms.NumericUpDown();
            this.labelJPEGQuality = new System.Windows.Forms.Label();
            this.numericUpDownJPGQuality = new System.Windows.Forms.NumericUpDown();
            this.labelCompressionValue = new System.Windows.Forms.Label();
            this.numericUpDownCompressionValue = new System.Windows.Forms.NumericUpDown();
            this.pCameraSettings = new System.Windows.Forms.Panel();
            this.pChangeFreq = new System.Windows.Forms.Panel();
            this.lbFPSNormal = new System.Windows.Forms.Label();
            this.nFPSNormal = new System.Windows.Forms.NumericUpDown();
            this.lbFPSInAlarm = new System.Windows.Forms.Label();
            this.nFPSInAlarm = new System.Windows.Forms.NumericUpDown();
            this.cbChangeFrequencyOn = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            this.ctrlNPictureSetAllCam = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPicture1 = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.numFishWidth = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numFishHeight = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numFishCenterX = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numFishCenterY = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numFishDiameter = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numFishFocal = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbFisheyeGeometry = new System.Windows.Forms.ComboBox();
            this.panelFisheye = new System.Windows.Forms.Panel();
            this.cbFisheyeMount = new System.Windows.Forms.ComboBox();
            this.labelMount = new System.Windows.Forms.Label();
            this.btnResetFisheye = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.numBuffSize = new System.Windows.Forms.NumericUpDown();
            this.labelBuffSize = new System.Windows.Forms.Label();
            this.labelEstimateTime = new System.Windows.Forms.Label();
            this.labelBuffMinMax = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.CheckboxFishEye = new Quasaren.Forms.NBase_GUI.Controls.NCheckBox();
            this.label_streamConfiguration = new System.Windows.Forms.Label();
            this.labelAspectRatio = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.nComboBoxAspectRatio = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.label_PTZ = new System.Windows.Forms.Label();
            this.label_ptz_On = new System.Windows.Forms.Label();
            this.label_ptz_id = new System.Windows.Forms.Label();
            this.label_protocol = new System.Windows.Forms.Label();
            this.numericUpDown_ptz_id = new System.Windows.Forms.NumericUpDown();
            this.label_keySpeed = new System.Windows.Forms.Label();
            this.numericUpDown_ptzKeyboardSpeed = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelPairedCamera = new System.Windows.Forms.Label();
            this.cbPairedCamera = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.comboBox_protocol = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.comboBox_ptzOn = new Quasaren.Forms.NBase_GUI.Controls.NComboBox();
            this.panel_buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBitrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJPGQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCompressionValue)).BeginInit();
            this.pCameraSettings.SuspendLayout();
            this.pChangeFreq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nFPSNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFPSInAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFishWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFishHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFishCenterX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFishCenterY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFishDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFishFocal)).BeginInit();
            this.panelFisheye.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBuffSize)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ptz_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ptzKeyboardSpeed)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_buttons
            // 
            this.panel_buttons.Controls.Add(this.ctrlNPicture_save);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_buttons.Location = new System.Drawing.Point(0, 915);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(328, 23);
            this.panel_buttons.TabIndex = 90000;
            // 
            // ctrlNPicture_save
            // 
            this.ctrlNPicture_save.BackColor = System.Drawing.Color.DimGray;
            this.ctrlNPicture_save.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlNPicture_save.HideText = false;
            this.ctrlNPicture_save.Location = new System.Drawing.Point(254, 0);
            this.ctrlNPicture_save.Name = "ctrlNPicture_save";
            this.ctrlNPicture_save.Size = new System.Drawing.Size(74, 22);
            this.ctrlNPicture_save.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture_save.TabIndex = 8;
            this.ctrlNPicture_save.Text = "Save";
            this.ctrlNPicture_save.ToolTipString = "";
            this.ctrlNPicture_save.Visible = false;
            // 
            // labelLoadingSettings
            // 
            this.labelLoadingSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelLoadingSettings.Location = new System.Drawing.Point(8, 600);
            this.labelLoadingSettings.Name = "labelLoadingSettings";
            this.labelLoadingSettings.Size = new System.Drawing.Size(316, 52);
            this.labelLoadingSettings.TabIndex = 400016;
            this.labelLoadingSettings.Text = "Loading stream settings...";
            this.labelLoadingSettings.Visible = false;
            // 
            // comboBoxCompressionType
            // 
            this.comboBoxCompressionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCompressionType.FormattingEnabled = true;
            this.comboBoxCompressionType.Location = new System.Drawing.Point(141, 150);
            this.comboBoxCompressionType.Name = "comboBoxCompressionType";
            this.comboBoxCompressionType.Size = new System.Drawing.Size(121, 23);
            this.comboBoxCompressionType.TabIndex = 400004;
            this.comboBoxCompressionType.SelectedIndexChanged += new System.EventHandler(this.comboBoxCompressionType_SelectedIndexChanged);
            // 
            // labelBitrateValue
            // 
            this.labelBitrateValue.AutoSize = true;
            this.labelBitrateValue.Location = new System.Drawing.Point(9, 206);
            this.labelBitrateValue.Name = "labelBitrateValue";
            this.labelBitrateValue.Size = new System.Drawing.Size(41, 15);
            this.labelBitrateValue.TabIndex = 400007;
            this.labelBitrateValue.Text = "Bitrate";
            // 
            // labelCompressionType
            // 
            this.labelCompressionType.AutoSize = true;
            this.labelCompressionType.Location = new System.Drawing.Point(9, 158);
            this.labelCompressionType.Name = "labelCompressionType";
            this.labelCompressionType.Size = new System.Drawing.Size(103, 15);
            this.labelCompressionType.TabIndex = 400006;
            this.labelCompressionType.Text = "Compression type";
            // 
            // comboBoxFPS
            // 
            this.comboBoxFPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFPS.FormattingEnabled = true;
            this.comboBoxFPS.Location = new System.Drawing.Point(141, 30);
            this.comboBoxFPS.Name = "comboBoxFPS";
            this.comboBoxFPS.Size = new System.Drawing.Size(121, 23);
            this.comboBoxFPS.TabIndex = 400003;
            // 
            // labelFPS
            // 
            this.labelFPS.AutoSize = true;
            this.labelFPS.Location = new System.Drawing.Point(8, 38);
            this.labelFPS.Name = "labelFPS";
            this.labelFPS.Size = new System.Drawing.Size(26, 15);
            this.labelFPS.TabIndex = 400009;
            this.labelFPS.Text = "FPS";
            // 
            // labelResolution
            // 
            this.labelResolution.AutoSize = true;
            this.labelResolution.Location = new System.Drawing.Point(9, 13);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Size = new System.Drawing.Size(63, 15);
            this.labelResolution.TabIndex = 400008;
            this.labelResolution.Text = "Resolution";
            // 
            // cbResolution
            // 
            this.cbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResolution.FormattingEnabled = true;
            this.cbResolution.Location = new System.Drawing.Point(141, 5);
            this.cbResolution.Name = "cbResolution";
            this.cbResolution.Size = new System.Drawing.Size(121, 23);
            this.cbResolution.TabIndex = 400002;
            this.cbResolution.SelectedIndexChanged += new System.EventHandler(this.comboBoxResolution_SelectedIndexChanged);
            // 
            // numericUpDownBitrate
            // 
            this.numericUpDownBitrate.DecimalPlaces = 1;
            this.numericUpDownBitrate.Location = new System.Drawing.Point(140, 199);
            this.numericUpDownBitrate.Name = "numericUpDownBitrate";
            this.numericUpDownBitrate.Size = new System.Drawing.Size(120, 23);
            this.numericUpDownBitrate.TabIndex = 400010;
            // 
            // labelJPEGQuality
            // 
            this.labelJPEGQuality.AutoSize = true;
            this.labelJPEGQuality.Location = new System.Drawing.Point(9, 230);
            this.labelJPEGQuality.Name = "labelJPEGQuality";
            this.labelJPEGQuality.Size = new System.Drawing.Size(73, 15);
            this.labelJPEGQuality.TabIndex = 400014;
            this.labelJPEGQuality.Text = "JPEG Quality";
            // 
            // numericUpDownJPGQuality
            // 
            this.numericUpDownJPGQuality.DecimalPlaces = 1;
            this.numericUpDownJPGQuality.Location = new System.Drawing.Point(141, 223);
            this.numericUpDownJPGQuality.Name = "numericUpDownJPGQuality";
            this.numericUpDownJPGQuality.Size = new System.Drawing.Size(120, 23);
            this.numericUpDownJPGQuality.TabIndex = 400015;
            // 
            // labelCompressionValue
            // 
            this.labelCompressionValue.AutoSize = true;
            this.labelCompressionValue.Location = new System.Drawing.Point(9, 182);
            this.labelCompressionValue.Name = "labelCompressionValue";
            this.labelCompressionValue.Size = new System.Drawing.Size(108, 15);
            this.labelCompressionValue.TabIndex = 400016;
            this.labelCompressionValue.Text = "Compression value";
            // 
            // numericUpDownCompressionValue
            // 
            this.numericUpDownCompressionValue.Location = new System.Drawing.Point(141, 175);
            this.numericUpDownCompressionValue.Name = "numericUpDownCompressionValue";
            this.numericUpDownCompressionValue.Size = new System.Drawing.Size(120, 23);
            this.numericUpDownCompressionValue.TabIndex = 400017;
            // 
            // pCameraSettings
            // 
            this.pCameraSettings.Controls.Add(this.pChangeFreq);
            this.pCameraSettings.Controls.Add(this.cbChangeFrequencyOn);
            this.pCameraSettings.Controls.Add(this.ctrlNPictureSetAllCam);
            this.pCameraSettings.Controls.Add(this.numericUpDownCompressionValue);
            this.pCameraSettings.Controls.Add(this.labelCompressionValue);
            this.pCameraSettings.Controls.Add(this.numericUpDownJPGQuality);
            this.pCameraSettings.Controls.Add(this.labelJPEGQuality);
            this.pCameraSettings.Controls.Add(this.ctrlNPicture1);
            this.pCameraSettings.Controls.Add(this.numericUpDownBitrate);
            this.pCameraSettings.Controls.Add(this.cbResolution);
            this.pCameraSettings.Controls.Add(this.labelResolution);
            this.pCameraSettings.Controls.Add(this.labelFPS);
            this.pCameraSettings.Controls.Add(this.comboBoxFPS);
            this.pCameraSettings.Controls.Add(this.labelCompressionType);
            this.pCameraSettings.Controls.Add(this.labelBitrateValue);
            this.pCameraSettings.Controls.Add(this.comboBoxCompressionType);
            this.pCameraSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCameraSettings.Location = new System.Drawing.Point(0, 582);
            this.pCameraSettings.Name = "pCameraSettings";
            this.pCameraSettings.Size = new System.Drawing.Size(328, 315);
            this.pCameraSettings.TabIndex = 400011;
            // 
            // pChangeFreq
            // 
            this.pChangeFreq.Controls.Add(this.lbFPSNormal);
            this.pChangeFreq.Controls.Add(this.nFPSNormal);
            this.pChangeFreq.Controls.Add(this.lbFPSInAlarm);
            this.pChangeFreq.Controls.Add(this.nFPSInAlarm);
            this.pChangeFreq.Location = new System.Drawing.Point(34, 81);
            this.pChangeFreq.Name = "pChangeFreq";
            this.pChangeFreq.Size = new System.Drawing.Size(200, 64);
            this.pChangeFreq.TabIndex = 400019;
            this.pChangeFreq.Visible = false;
            // 
            // lbFPSNormal
            // 
            this.lbFPSNormal.AutoSize = true;
            this.lbFPSNormal.Location = new System.Drawing.Point(21, 14);
            this.lbFPSNormal.Name = "lbFPSNormal";
            this.lbFPSNormal.Size = new System.Drawing.Size(47, 15);
            this.lbFPSNormal.TabIndex = 114;
            this.lbFPSNormal.Text = "Normal";
            // 
            // nFPSNormal
            // 
            this.nFPSNormal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.nFPSNormal.Location = new System.Drawing.Point(106, 12);
            this.nFPSNormal.Name = "nFPSNormal";
            this.nFPSNormal.Size = new System.Drawing.Size(60, 23);
            this.nFPSNormal.TabIndex = 112;
            // 
            // lbFPSInAlarm
            // 
            this.lbFPSInAlarm.AutoSize = true;
            this.lbFPSInAlarm.Location = new System.Drawing.Point(21, 39);
            this.lbFPSInAlarm.Name = "lbFPSInAlarm";
            this.lbFPSInAlarm.Size = new System.Drawing.Size(65, 15);
            this.lbFPSInAlarm.TabIndex = 115;
            this.lbFPSInAlarm.Text = "Post-alarm";
            // 
            // nFPSInAlarm
            // 
            this.nFPSInAlarm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.nFPSInAlarm.Location = new System.Drawing.Point(106, 37);
            this.nFPSInAlarm.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nFPSInAlarm.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nFPSInAlarm.Name = "nFPSInAlarm";
            this.nFPSInAlarm.Size = new System.Drawing.Size(60, 23);
            this.nFPSInAlarm.TabIndex = 113;
            this.nFPSInAlarm.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // cbChangeFrequencyOn
            // 
            this.cbChangeFrequencyOn.Location = new System.Drawing.Point(14, 57);
            this.cbChangeFrequencyOn.Name = "cbChangeFrequencyOn";
            this.cbChangeFrequencyOn.Size = new System.Drawing.Size(197, 24);
            this.cbChangeFrequencyOn.TabIndex = 400020;
            this.cbChangeFrequencyOn.Text = "Change Frequency";
            this.cbChangeFrequencyOn.UseVisualStyleBackColor = true;
            this.cbChangeFrequencyOn.CheckedChanged += new System.EventHandler(this.cbChangeFrequencyOn_CheckedChanged);
            // 
            // ctrlNPictureSetAllCam
            // 
            this.ctrlNPictureSetAllCam.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPictureSetAllCam.HideText = false;
            this.ctrlNPictureSetAllCam.Location = new System.Drawing.Point(10, 288);
            this.ctrlNPictureSetAllCam.Name = "ctrlNPictureSetAllCam";
            this.ctrlNPictureSetAllCam.Size = new System.Drawing.Size(250, 22);
            this.ctrlNPictureSetAllCam.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPictureSetAllCam.TabIndex = 400018;
            this.ctrlNPictureSetAllCam.Text = "ctrlNPicture2";
            this.ctrlNPictureSetAllCam.ToolTipString = "";
            this.ctrlNPictureSetAllCam.Click += new System.EventHandler(this.ctrlNPicture2_Click);
            // 
            // ctrlNPicture1
            // 
            this.ctrlNPicture1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.ctrlNPicture1.HideText = false;
            this.ctrlNPicture1.Location = new System.Drawing.Point(11, 260);
            this.ctrlNPicture1.Name = "ctrlNPicture1";
            this.ctrlNPicture1.Size = new System.Drawing.Size(250, 22);
            this.ctrlNPicture1.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPicture1.TabIndex = 400013;
            this.ctrlNPicture1.Text = "Update";
            this.ctrlNPicture1.ToolTipString = "";
            this.ctrlNPicture1.Click += new System.EventHandler(this.ctrlNPicture1_Click);
            // 
            // numFishWidth
            // 
            this.numFishWidth.Location = new System.Drawing.Point(139, 84);
            this.numFishWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFishWidth.Name = "numFishWidth";
            this.numFishWidth.Size = new System.Drawing.Size(78, 23);
            this.numFishWidth.TabIndex = 3;
            this.numFishWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFishWidth.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 15);
            this.label3.TabIndex = 500001;
            this.label3.Text = "Width";
            // 
            // numFishHeight
            // 
            this.numFishHeight.Location = new System.Drawing.Point(139, 110);
            this.numFishHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFishHeight.Name = "numFishHeight";
            this.numFishHeight.Size = new System.Drawing.Size(78, 23);
            this.numFishHeight.TabIndex = 500002;
            this.numFishHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFishHeight.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 15);
            this.label1.TabIndex = 500003;
            this.label1.Text = "Height";
            // 
            // numFishCenterX
            // 
            this.numFishCenterX.Location = new System.Drawing.Point(139, 136);
            this.numFishCenterX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFishCenterX.Name = "numFishCenterX";
            this.numFishCenterX.Size = new System.Drawing.Size(78, 23);
            this.numFishCenterX.TabIndex = 500004;
            this.numFishCenterX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFishCenterX.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 500005;
            this.label2.Text = "Center X";
            // 
            // numFishCenterY
            // 
            this.numFishCenterY.Location = new System.Drawing.Point(139, 162);
            this.numFishCenterY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFishCenterY.Name = "numFishCenterY";
            this.numFishCenterY.Size = new System.Drawing.Size(78, 23);
            this.numFishCenterY.TabIndex = 500006;
            this.numFishCenterY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFishCenterY.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 164);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 15);
            this.label4.TabIndex = 500007;
            this.label4.Text = "Center Y";
            // 
            // numFishDiameter
            // 
            this.numFishDiameter.Location = new System.Drawing.Point(139, 188);
            this.numFishDiameter.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFishDiameter.Name = "numFishDiameter";
            this.numFishDiameter.Size = new System.Drawing.Size(78, 23);
            this.numFishDiameter.TabIndex = 500008;
            this.numFishDiameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFishDiameter.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 190);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 15);
            this.label5.TabIndex = 500009;
            this.label5.Text = "Diameter";
            // 
            // numFishFocal
            // 
            this.numFishFocal.Location = new System.Drawing.Point(139, 214);
            this.numFishFocal.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numFishFocal.Name = "numFishFocal";
            this.numFishFocal.Size = new System.Drawing.Size(78, 23);
            this.numFishFocal.TabIndex = 500010;
            this.numFishFocal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFishFocal.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 216);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 15);
            this.label6.TabIndex = 500011;
            this.label6.Text = "Focal length";
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point);
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(328, 27);
            this.label7.TabIndex = 1000001;
            this.label7.Text = "Fisheye geometry";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 15);
            this.label8.TabIndex = 1000003;
            this.label8.Text = "Projection";
            // 
            // cbFisheyeGeometry
            // 
            this.cbFisheyeGeometry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFisheyeGeometry.FormattingEnabled = true;
            this.cbFisheyeGeometry.Location = new System.Drawing.Point(139, 57);
            this.cbFisheyeGeometry.Name = "cbFisheyeGeometry";
            this.cbFisheyeGeometry.Size = new System.Drawing.Size(121, 23);
            this.cbFisheyeGeometry.TabIndex = 1000002;
            // 
            // panelFisheye
            // 
            this.panelFisheye.Controls.Add(this.cbFisheyeMount);
            this.panelFisheye.Controls.Add(this.labelMount);
            this.panelFisheye.Controls.Add(this.cbFisheyeGeometry);
            this.panelFisheye.Controls.Add(this.label8);
            this.panelFisheye.Controls.Add(this.label7);
            this.panelFisheye.Controls.Add(this.btnResetFisheye);
            this.panelFisheye.Controls.Add(this.label6);
            this.panelFisheye.Controls.Add(this.numFishFocal);
            this.panelFisheye.Controls.Add(this.label5);
            this.panelFisheye.Controls.Add(this.numFishDiameter);
            this.panelFisheye.Controls.Add(this.label4);
            this.panelFisheye.Controls.Add(this.numFishCenterY);
            this.panelFisheye.Controls.Add(this.label2);
            this.panelFisheye.Controls.Add(this.numFishCenterX);
            this.panelFisheye.Controls.Add(this.label1);
            this.panelFisheye.Controls.Add(this.numFishHeight);
            this.panelFisheye.Controls.Add(this.label3);
            this.panelFisheye.Controls.Add(this.numFishWidth);
            this.panelFisheye.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFisheye.Location = new System.Drawing.Point(0, 307);
            this.panelFisheye.Name = "panelFisheye";
            this.panelFisheye.Size = new System.Drawing.Size(328, 275);
            this.panelFisheye.TabIndex = 400017;
            // 
            // cbFisheyeMount
            // 
            this.cbFisheyeMount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFisheyeMount.FormattingEnabled = true;
            this.cbFisheyeMount.Location = new System.Drawing.Point(139, 30);
            this.cbFisheyeMount.Name = "cbFisheyeMount";
            this.cbFisheyeMount.Size = new System.Drawing.Size(121, 23);
            this.cbFisheyeMount.TabIndex = 1000004;
            // 
            // labelMount
            // 
            this.labelMount.AutoSize = true;
            this.labelMount.Location = new System.Drawing.Point(12, 33);
            this.labelMount.Name = "labelMount";
            this.labelMount.Size = new System.Drawing.Size(43, 15);
            this.labelMount.TabIndex = 1000005;
            this.labelMount.Text = "Mount";
            // 
            // btnResetFisheye
            // 
            this.btnResetFisheye.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetFisheye.BackColor = System.Drawing.Color.DimGray;
            this.btnResetFisheye.HideText = false;
            this.btnResetFisheye.Location = new System.Drawing.Point(254, 247);
            this.btnResetFisheye.Name = "btnResetFisheye";
            this.btnResetFisheye.Size = new System.Drawing.Size(74, 22);
            this.btnResetFisheye.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.btnResetFisheye.TabIndex = 500012;
            this.btnResetFisheye.Text = "Default";
            this.btnResetFisheye.ToolTipString = "";
            this.btnResetFisheye.Click += new System.EventHandler(this.btnResetFisheye_Click);
            // 
            // numBuffSize
            // 
            this.numBuffSize.Location = new System.Drawing.Point(141, 13);
            this.numBuffSize.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numBuffSize.Name = "numBuffSize";
            this.numBuffSize.Size = new System.Drawing.Size(78, 23);
            this.numBuffSize.TabIndex = 3;
            this.numBuffSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numBuffSize.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // labelBuffSize
            // 
            this.labelBuffSize.AutoSize = true;
            this.labelBuffSize.Location = new System.Drawing.Point(8, 15);
            this.labelBuffSize.Name = "labelBuffSize";
            this.labelBuffSize.Size = new System.Drawing.Size(61, 15);
            this.labelBuffSize.TabIndex = 500001;
            this.labelBuffSize.Text = "Buffer size";
            // 
            // labelEstimateTime
            // 
            this.labelEstimateTime.AutoSize = true;
            this.labelEstimateTime.Location = new System.Drawing.Point(143, 36);
            this.labelEstimateTime.Name = "labelEstimateTime";
            this.labelEstimateTime.Size = new System.Drawing.Size(78, 15);
            this.labelEstimateTime.TabIndex = 500001;
            this.labelEstimateTime.Text = "~3 [s], 4 [MB]";
            // 
            // labelBuffMinMax
            // 
            this.labelBuffMinMax.Location = new System.Drawing.Point(225, 20);
            this.labelBuffMinMax.Name = "labelBuffMinMax";
            this.labelBuffMinMax.Size = new System.Drawing.Size(100, 29);
            this.labelBuffMinMax.TabIndex = 500002;
            this.labelBuffMinMax.Text = "buffMinMax";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.CheckboxFishEye);
            this.panel4.Controls.Add(this.labelBuffMinMax);
            this.panel4.Controls.Add(this.labelEstimateTime);
            this.panel4.Controls.Add(this.labelBuffSize);
            this.panel4.Controls.Add(this.numBuffSize);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 207);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(328, 100);
            this.panel4.TabIndex = 400001;
            // 
            // CheckboxFishEye
            // 
            this.CheckboxFishEye.Location = new System.Drawing.Point(15, 68);
            this.CheckboxFishEye.Name = "CheckboxFishEye";
            this.CheckboxFishEye.Size = new System.Drawing.Size(161, 18);
            this.CheckboxFishEye.TabIndex = 500003;
            this.CheckboxFishEye.Text = "Fisheye";
            this.CheckboxFishEye.UseVisualStyleBackColor = true;
            this.CheckboxFishEye.CheckedChanged += new System.EventHandler(this.CheckboxFishEye_CheckedChanged);
            // 
            // label_streamConfiguration
            // 
            this.label_streamConfiguration.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_streamConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point);
            this.label_streamConfiguration.Location = new System.Drawing.Point(0, 0);
            this.label_streamConfiguration.Name = "label_streamConfiguration";
            this.label_streamConfiguration.Size = new System.Drawing.Size(328, 13);
            this.label_streamConfiguration.TabIndex = 1000000;
            this.label_streamConfiguration.Text = "Stream configuration";
            // 
            // labelAspectRatio
            // 
            this.labelAspectRatio.Location = new System.Drawing.Point(8, 23);
            this.labelAspectRatio.Name = "labelAspectRatio";
            this.labelAspectRatio.Size = new System.Drawing.Size(117, 18);
            this.labelAspectRatio.TabIndex = 1000002;
            this.labelAspectRatio.Text = "Aspect ratio";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.nComboBoxAspectRatio);
            this.panel2.Controls.Add(this.labelAspectRatio);
            this.panel2.Controls.Add(this.label_streamConfiguration);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 155);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(328, 52);
            this.panel2.TabIndex = 400000;
            // 
            // nComboBoxAspectRatio
            // 
            this.nComboBoxAspectRatio.Location = new System.Drawing.Point(141, 20);
            this.nComboBoxAspectRatio.Name = "nComboBoxAspectRatio";
            this.nComboBoxAspectRatio.Size = new System.Drawing.Size(121, 23);
            this.nComboBoxAspectRatio.TabIndex = 0;
            // 
            // label_PTZ
            // 
            this.label_PTZ.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_PTZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point);
            this.label_PTZ.Location = new System.Drawing.Point(0, 0);
            this.label_PTZ.Name = "label_PTZ";
            this.label_PTZ.Size = new System.Drawing.Size(328, 13);
            this.label_PTZ.TabIndex = 100000;
            this.label_PTZ.Text = "PTZ";
            // 
            // label_ptz_On
            // 
            this.label_ptz_On.AutoSize = true;
            this.label_ptz_On.Location = new System.Drawing.Point(8, 24);
            this.label_ptz_On.Name = "label_ptz_On";
            this.label_ptz_On.Size = new System.Drawing.Size(23, 15);
            this.label_ptz_On.TabIndex = 10000;
            this.label_ptz_On.Text = "On";
            // 
            // label_ptz_id
            // 
            this.label_ptz_id.AutoSize = true;
            this.label_ptz_id.Location = new System.Drawing.Point(8, 108);
            this.label_ptz_id.Name = "label_ptz_id";
            this.label_ptz_id.Size = new System.Drawing.Size(18, 15);
            this.label_ptz_id.TabIndex = 30000;
            this.label_ptz_id.Text = "ID";
            // 
            // label_protocol
            // 
            this.label_protocol.AutoSize = true;
            this.label_protocol.Location = new System.Drawing.Point(8, 134);
            this.label_protocol.Name = "label_protocol";
            this.label_protocol.Size = new System.Drawing.Size(52, 15);
            this.label_protocol.TabIndex = 500000;
            this.label_protocol.Text = "Protocol";
            // 
            // numericUpDown_ptz_id
            // 
            this.numericUpDown_ptz_id.Location = new System.Drawing.Point(141, 103);
            this.numericUpDown_ptz_id.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_ptz_id.Name = "numericUpDown_ptz_id";
            this.numericUpDown_ptz_id.Size = new System.Drawing.Size(121, 23);
            this.numericUpDown_ptz_id.TabIndex = 2;
            this.numericUpDown_ptz_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_ptz_id.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label_keySpeed
            // 
            this.label_keySpeed.AutoSize = true;
            this.label_keySpeed.Location = new System.Drawing.Point(8, 49);
            this.label_keySpeed.Name = "label_keySpeed";
            this.label_keySpeed.Size = new System.Drawing.Size(91, 15);
            this.label_keySpeed.TabIndex = 500001;
            this.label_keySpeed.Text = "Keyboard speed";
            // 
            // numericUpDown_ptzKeyboardSpeed
            // 
            this.numericUpDown_ptzKeyboardSpeed.Location = new System.Drawing.Point(141, 45);
            this.numericUpDown_ptzKeyboardSpeed.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_ptzKeyboardSpeed.Name = "numericUpDown_ptzKeyboardSpeed";
            this.numericUpDown_ptzKeyboardSpeed.Size = new System.Drawing.Size(121, 23);
            this.numericUpDown_ptzKeyboardSpeed.TabIndex = 500002;
            this.numericUpDown_ptzKeyboardSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_ptzKeyboardSpeed.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelPairedCamera);
            this.panel1.Controls.Add(this.cbPairedCamera);
            this.panel1.Controls.Add(this.numericUpDown_ptzKeyboardSpeed);
            this.panel1.Controls.Add(this.label_keySpeed);
            this.panel1.Controls.Add(this.comboBox_protocol);
            this.panel1.Controls.Add(this.numericUpDown_ptz_id);
            this.panel1.Controls.Add(this.label_protocol);
            this.panel1.Controls.Add(this.comboBox_ptzOn);
            this.panel1.Controls.Add(this.label_ptz_id);
            this.panel1.Controls.Add(this.label_ptz_On);
            this.panel1.Controls.Add(this.label_PTZ);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(328, 155);
            this.panel1.TabIndex = 30000;
            // 
            // labelPairedCamera
            // 
            this.labelPairedCamera.AutoSize = true;
            this.labelPairedCamera.Location = new System.Drawing.Point(8, 77);
            this.labelPairedCamera.Name = "labelPairedCamera";
            this.labelPairedCamera.Size = new System.Drawing.Size(82, 15);
            this.labelPairedCamera.TabIndex = 500004;
            this.labelPairedCamera.Text = "Paired camera";
            // 
            // cbPairedCamera
            // 
            this.cbPairedCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPairedCamera.FormattingEnabled = true;
            this.cbPairedCamera.Location = new System.Drawing.Point(141, 74);
            this.cbPairedCamera.Name = "cbPairedCamera";
            this.cbPairedCamera.Size = new System.Drawing.Size(121, 23);
            this.cbPairedCamera.TabIndex = 500003;
            this.cbPairedCamera.SelectedIndexChanged += new System.EventHandler(this.cbPairedCamera_SelectedIndexChanged);
            // 
            // comboBox_protocol
            // 
            this.comboBox_protocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_protocol.FormattingEnabled = true;
            this.comboBox_protocol.Location = new System.Drawing.Point(141, 129);
            this.comboBox_protocol.Name = "comboBox_protocol";
            this.comboBox_protocol.Size = new System.Drawing.Size(121, 23);
            this.comboBox_protocol.TabIndex = 3;
            // 
            // comboBox_ptzOn
            // 
            this.comboBox_ptzOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ptzOn.FormattingEnabled = true;
            this.comboBox_ptzOn.Location = new System.Drawing.Point(141, 16);
            this.comboBox_ptzOn.Name = "comboBox_ptzOn";
            this.comboBox_ptzOn.Size = new System.Drawing.Size(121, 23);
            this.comboBox_ptzOn.TabIndex = 1;
            // 
            // CameraAdvancedConfigure
            // 
            this.Controls.Add(this.pCameraSettings);
            this.Controls.Add(this.panelFisheye);
            this.Controls.Add(this.labelLoadingSettings);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel_buttons);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "CameraAdvancedConfigure";
            this.Size = new System.Drawing.Size(328, 938);
            this.panel_buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBitrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJPGQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCompressionValue)).EndInit();
            this.pCameraSettings.ResumeLayout(false);
            this.pCameraSettings.PerformLayout();
            this.pChangeFreq.ResumeLayout(false);
            this.pChangeFreq.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nFPSNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFPSInAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFishWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFishHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFishCenterX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFishCenterY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFishDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFishFocal)).EndInit();
            this.panelFisheye.ResumeLayout(false);
            this.panelFisheye.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBuffSize)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ptz_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ptzKeyboardSpeed)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
