namespace Quasaren.TorteDor.Controls
{
	partial class ScheduleBarContainer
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
			this.panel_control_buttons = new System.Windows.Forms.Panel();
			this.ctrlNPicture_copy2all = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.ctrlNPicture_import_to_all = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.ctrlNPicture_apply = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.ctrlNPicture_cancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.label_scheduleCameraLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.ctrlNPicture_import_schedule = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.label5 = new System.Windows.Forms.Label();
			this.ctrlNPicture_export_schedule = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.groupBox_holidaySchedule = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
			this.panel_holiday_addView = new System.Windows.Forms.Panel();
			this.panel_frameRecordingFreq = new System.Windows.Forms.Panel();
			this.nFrameRecordingFreq = new System.Windows.Forms.NumericUpDown();
			this.label_frameRecordingFreq = new System.Windows.Forms.Label();
			this.panel_showHolidays = new System.Windows.Forms.Panel();
			this.dataGridView_addedHolidays = new Quasaren.Forms.NBase_GUI.Controls.NDataGridView();
			this.colHollidayId = new Quasaren.Forms.NBase_GUI.Controls.DataGrid.NDataGridViewTextBoxColumn();
			this.colHolidayDate = new Quasaren.Forms.NBase_GUI.Controls.DataGrid.NDataGridViewTextBoxColumn();
			this.label_addedHolidays = new System.Windows.Forms.Label();
			this.ctrlNPicture_removeSingleHoliday = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.checkBox_annually_repeated = new System.Windows.Forms.CheckBox();
			this.ctrlNPicture_createHoliday = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.ctrlNPicture_removeHolidays = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.panel_holiday_states = new System.Windows.Forms.Panel();
			this.pictureBox_legend_continius_event_sp = new System.Windows.Forms.PictureBox();
			this.label_continius_event_sp = new System.Windows.Forms.Label();
			this.radioButton_continius_event_sp = new System.Windows.Forms.RadioButton();
			this.label_special_onlyFullFrame = new System.Windows.Forms.Label();
			this.label_special_all = new System.Windows.Forms.Label();
			this.pictureBox_special_onlyFullFrame = new System.Windows.Forms.PictureBox();
			this.pictureBox_special_all = new System.Windows.Forms.PictureBox();
			this.pictureBox_legend_amd_special_slow = new System.Windows.Forms.PictureBox();
			this.pictureBox_legend_alarm_special_slow = new System.Windows.Forms.PictureBox();
			this.pictureBox_legend_motion_detect_special_slow = new System.Windows.Forms.PictureBox();
			this.pictureBox_legend_record_special_slow = new System.Windows.Forms.PictureBox();
			this.radioButton_record_special_slow = new System.Windows.Forms.RadioButton();
			this.label_motion_detect_special_slow = new System.Windows.Forms.Label();
			this.radioButton_motion_detect_special_slow = new System.Windows.Forms.RadioButton();
			this.label_alarm_special_slow = new System.Windows.Forms.Label();
			this.radioButton_alarm_special_slow = new System.Windows.Forms.RadioButton();
			this.label_amd_special_slow = new System.Windows.Forms.Label();
			this.radioButton_amd_special_slow = new System.Windows.Forms.RadioButton();
			this.label_record_special_slow = new System.Windows.Forms.Label();
			this.ctrlNPicture_reset_holiday = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.label_empty_special = new System.Windows.Forms.Label();
			this.label_amd_special = new System.Windows.Forms.Label();
			this.label_alarm_special = new System.Windows.Forms.Label();
			this.label_motion_detect_special = new System.Windows.Forms.Label();
			this.pictureBox_legend_empty_special = new System.Windows.Forms.PictureBox();
			this.pictureBox_legend_amd_special = new System.Windows.Forms.PictureBox();
			this.pictureBox_legend_alarm_special = new System.Windows.Forms.PictureBox();
			this.pictureBox_legend_motion_detect_special = new System.Windows.Forms.PictureBox();
			this.radioButton_empty_special = new System.Windows.Forms.RadioButton();
			this.radioButton_amd_special = new System.Windows.Forms.RadioButton();
			this.radioButton_alarm_special = new System.Windows.Forms.RadioButton();
			this.radioButton_motion_detect_special = new System.Windows.Forms.RadioButton();
			this.label_record_special = new System.Windows.Forms.Label();
			this.pictureBox_legend_record_special = new System.Windows.Forms.PictureBox();
			this.radioButton_record_special = new System.Windows.Forms.RadioButton();
			this.panel10 = new System.Windows.Forms.Panel();
			this.scheduleBarControl8 = new ScheduleBarControl();
			this.label_holiday = new System.Windows.Forms.Label();
			this.groupBox_scheduleDays = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
			this.panel_schedule_states = new System.Windows.Forms.Panel();
			this.pictureBox_normal_fullFrame = new System.Windows.Forms.PictureBox();
			this.pictureBox_normal_all = new System.Windows.Forms.PictureBox();
			this.label_normal_onlyFullFrame = new System.Windows.Forms.Label();
			this.label_normal_all = new System.Windows.Forms.Label();
			this.pictureBox_legend_continius_event = new System.Windows.Forms.PictureBox();
			this.pictureBox_legend_amd_normal_slow = new System.Windows.Forms.PictureBox();
			this.pictureBox_legend_alarm_normal_slow = new System.Windows.Forms.PictureBox();
			this.pictureBox_legend_motion_detect_normal_slow = new System.Windows.Forms.PictureBox();
			this.pictureBox_legend_record_normal_slow = new System.Windows.Forms.PictureBox();
			this.label_continius_event = new System.Windows.Forms.Label();
			this.label_amd_normal_slow = new System.Windows.Forms.Label();
			this.radioButton_continius_event = new System.Windows.Forms.RadioButton();
			this.radioButton_record_normal_slow = new System.Windows.Forms.RadioButton();
			this.radioButton_amd_normal_slow = new System.Windows.Forms.RadioButton();
			this.radioButton_motion_detect_normal_slow = new System.Windows.Forms.RadioButton();
			this.label_alarm_normal_slow = new System.Windows.Forms.Label();
			this.label_record_normal_slow = new System.Windows.Forms.Label();
			this.radioButton_alarm_normal_slow = new System.Windows.Forms.RadioButton();
			this.label_motion_detect_normal_slow = new System.Windows.Forms.Label();
			this.label_empty_normal = new System.Windows.Forms.Label();
			this.radioButton_empty_normal = new System.Windows.Forms.RadioButton();
			this.label_amd_normal = new System.Windows.Forms.Label();
			this.radioButton_amd_normal = new System.Windows.Forms.RadioButton();
			this.pictureBox_legend_record_normal = new System.Windows.Forms.PictureBox();
			this.label_alarm_normal = new System.Windows.Forms.Label();
			this.pictureBox_legend_motion_detect_normal = new System.Windows.Forms.PictureBox();
			this.radioButton_alarm_normal = new System.Windows.Forms.RadioButton();
			this.pictureBox_legend_alarm_normal = new System.Windows.Forms.PictureBox();
			this.label_motion_detect_normal = new System.Windows.Forms.Label();
			this.pictureBox_legend_amd_normal = new System.Windows.Forms.PictureBox();
			this.label_record_normal = new System.Windows.Forms.Label();
			this.ctrlNPicture_reset = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			this.radioButton_motion_detect_normal = new System.Windows.Forms.RadioButton();
			this.pictureBox_legend_empty_normal = new System.Windows.Forms.PictureBox();
			this.radioButton_record_normal = new System.Windows.Forms.RadioButton();
			this.panel8 = new System.Windows.Forms.Panel();
			this.scheduleBarControl7 = new ScheduleBarControl();
			this.label_sun = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.scheduleBarControl6 = new ScheduleBarControl();
			this.label_sat = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.scheduleBarControl5 = new ScheduleBarControl();
			this.label_fri = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.scheduleBarControl4 = new ScheduleBarControl();
			this.label_thu = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.scheduleBarControl3 = new ScheduleBarControl();
			this.label_wed = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.scheduleBarControl2 = new ScheduleBarControl();
			this.label_tue = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.scheduleBarControl1 = new ScheduleBarControl();
			this.label_mon = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.scheduleLabelBar1 = new ScheduleLabelBar();
			this.scheduleLabelBar2 = new ScheduleLabelBar();
			this.label_setAll = new System.Windows.Forms.Label();
			this.nDataGridViewTextBoxColumn1 = new Quasaren.Forms.NBase_GUI.Controls.DataGrid.NDataGridViewTextBoxColumn();
			this.nDataGridViewTextBoxColumn2 = new Quasaren.Forms.NBase_GUI.Controls.DataGrid.NDataGridViewTextBoxColumn();
			this.panel_control_buttons.SuspendLayout();
			this.groupBox_holidaySchedule.SuspendLayout();
			this.panel_holiday_addView.SuspendLayout();
			this.panel_frameRecordingFreq.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nFrameRecordingFreq)).BeginInit();
			this.panel_showHolidays.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_addedHolidays)).BeginInit();
			this.panel_holiday_states.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_continius_event_sp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_special_onlyFullFrame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_special_all)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_amd_special_slow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_alarm_special_slow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_motion_detect_special_slow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_record_special_slow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_empty_special)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_amd_special)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_alarm_special)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_motion_detect_special)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_record_special)).BeginInit();
			this.panel10.SuspendLayout();
			this.groupBox_scheduleDays.SuspendLayout();
			this.panel_schedule_states.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_normal_fullFrame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_normal_all)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_continius_event)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_amd_normal_slow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_alarm_normal_slow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_motion_detect_normal_slow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_record_normal_slow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_record_normal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_motion_detect_normal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_alarm_normal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_amd_normal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_empty_normal)).BeginInit();
			this.panel8.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_control_buttons
			// 
			this.panel_control_buttons.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.panel_control_buttons.Controls.Add(this.ctrlNPicture_copy2all);
			this.panel_control_buttons.Controls.Add(this.ctrlNPicture_import_to_all);
			this.panel_control_buttons.Controls.Add(this.ctrlNPicture_apply);
			this.panel_control_buttons.Controls.Add(this.ctrlNPicture_cancel);
			this.panel_control_buttons.Controls.Add(this.label_scheduleCameraLabel);
			this.panel_control_buttons.Controls.Add(this.label2);
			this.panel_control_buttons.Controls.Add(this.label4);
			this.panel_control_buttons.Controls.Add(this.ctrlNPicture_import_schedule);
			this.panel_control_buttons.Controls.Add(this.label5);
			this.panel_control_buttons.Controls.Add(this.ctrlNPicture_export_schedule);
			this.panel_control_buttons.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_control_buttons.ForeColor = System.Drawing.Color.Gainsboro;
			this.panel_control_buttons.Location = new System.Drawing.Point(0, 683);
			this.panel_control_buttons.Name = "panel_control_buttons";
			this.panel_control_buttons.Padding = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.panel_control_buttons.Size = new System.Drawing.Size(1000, 31);
			this.panel_control_buttons.TabIndex = 103;
			// 
			// ctrlNPicture_copy2all
			// 
			this.ctrlNPicture_copy2all.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPicture_copy2all.Dock = System.Windows.Forms.DockStyle.Right;
			this.ctrlNPicture_copy2all.HideText = false;
			this.ctrlNPicture_copy2all.Location = new System.Drawing.Point(692, 3);
			this.ctrlNPicture_copy2all.Name = "ctrlNPicture_copy2all";
			this.ctrlNPicture_copy2all.Size = new System.Drawing.Size(137, 22);
			this.ctrlNPicture_copy2all.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			this.ctrlNPicture_copy2all.TabIndex = 15;
			this.ctrlNPicture_copy2all.Text = "Copy to all";
			this.ctrlNPicture_copy2all.ToolTipString = "";
			this.ctrlNPicture_copy2all.Visible = false;
			this.ctrlNPicture_copy2all.Click += new System.EventHandler(this.ctrlNPicture_copy2all_Click);
			// 
			// ctrlNPicture_import_to_all
			// 
			this.ctrlNPicture_import_to_all.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPicture_import_to_all.Dock = System.Windows.Forms.DockStyle.Left;
			this.ctrlNPicture_import_to_all.HideText = false;
			this.ctrlNPicture_import_to_all.Location = new System.Drawing.Point(173, 3);
			this.ctrlNPicture_import_to_all.Name = "ctrlNPicture_import_to_all";
			this.ctrlNPicture_import_to_all.Size = new System.Drawing.Size(125, 22);
			this.ctrlNPicture_import_to_all.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			this.ctrlNPicture_import_to_all.TabIndex = 12;
			this.ctrlNPicture_import_to_all.Text = "Import to all";
			this.ctrlNPicture_import_to_all.ToolTipString = "";
			this.ctrlNPicture_import_to_all.Visible = false;
			this.ctrlNPicture_import_to_all.Click += new System.EventHandler(this.ctrlNPicture_import_to_all_Click);
			// 
			// ctrlNPicture_apply
			// 
			this.ctrlNPicture_apply.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPicture_apply.Dock = System.Windows.Forms.DockStyle.Right;
			this.ctrlNPicture_apply.HideText = false;
			this.ctrlNPicture_apply.Location = new System.Drawing.Point(829, 3);
			this.ctrlNPicture_apply.Name = "ctrlNPicture_apply";
			this.ctrlNPicture_apply.Size = new System.Drawing.Size(75, 22);
			this.ctrlNPicture_apply.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			this.ctrlNPicture_apply.TabIndex = 11;
			this.ctrlNPicture_apply.Text = "Apply";
			this.ctrlNPicture_apply.ToolTipString = "";
			this.ctrlNPicture_apply.Visible = false;
			this.ctrlNPicture_apply.Click += new System.EventHandler(this.ctrlNPicture_apply_Click);
			// 
			// ctrlNPicture_cancel
			// 
			this.ctrlNPicture_cancel.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPicture_cancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.ctrlNPicture_cancel.HideText = false;
			this.ctrlNPicture_cancel.Location = new System.Drawing.Point(904, 3);
			this.ctrlNPicture_cancel.Name = "ctrlNPicture_cancel";
			this.ctrlNPicture_cancel.Size = new System.Drawing.Size(75, 22);
			this.ctrlNPicture_cancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			this.ctrlNPicture_cancel.TabIndex = 10;
			this.ctrlNPicture_cancel.Text = "Cancel";
			this.ctrlNPicture_cancel.ToolTipString = "";
			this.ctrlNPicture_cancel.Visible = false;
			this.ctrlNPicture_cancel.Click += new System.EventHandler(this.ctrlNPicture_cancel_Click);
			// 
			// label_scheduleCameraLabel
			// 
			this.label_scheduleCameraLabel.AutoSize = true;
			this.label_scheduleCameraLabel.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.label_scheduleCameraLabel.ForeColor = System.Drawing.Color.Gainsboro;
			this.label_scheduleCameraLabel.Location = new System.Drawing.Point(349, 6);
			this.label_scheduleCameraLabel.Name = "label_scheduleCameraLabel";
			this.label_scheduleCameraLabel.Size = new System.Drawing.Size(74, 13);
			this.label_scheduleCameraLabel.TabIndex = 9;
			this.label_scheduleCameraLabel.Text = "Schedule for: ";
			// 
			// label2
			// 
			this.label2.Dock = System.Windows.Forms.DockStyle.Right;
			this.label2.Location = new System.Drawing.Point(979, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(18, 25);
			this.label2.TabIndex = 7;
			// 
			// label4
			// 
			this.label4.Dock = System.Windows.Forms.DockStyle.Left;
			this.label4.Location = new System.Drawing.Point(166, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(7, 25);
			this.label4.TabIndex = 13;
			// 
			// ctrlNPicture_import_schedule
			// 
			this.ctrlNPicture_import_schedule.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPicture_import_schedule.Dock = System.Windows.Forms.DockStyle.Left;
			this.ctrlNPicture_import_schedule.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ctrlNPicture_import_schedule.HideText = false;
			this.ctrlNPicture_import_schedule.Location = new System.Drawing.Point(91, 3);
			this.ctrlNPicture_import_schedule.Name = "ctrlNPicture_import_schedule";
			this.ctrlNPicture_import_schedule.Size = new System.Drawing.Size(75, 22);
			this.ctrlNPicture_import_schedule.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			this.ctrlNPicture_import_schedule.TabIndex = 2;
			this.ctrlNPicture_import_schedule.Text = "Import";
			this.ctrlNPicture_import_schedule.ToolTipString = "";
			this.ctrlNPicture_import_schedule.Click += new System.EventHandler(this.ctrlNPicture_import_schedule_Click);
			// 
			// label5
			// 
			this.label5.Dock = System.Windows.Forms.DockStyle.Left;
			this.label5.Location = new System.Drawing.Point(84, 3);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(7, 25);
			this.label5.TabIndex = 14;
			// 
			// ctrlNPicture_export_schedule
			// 
			this.ctrlNPicture_export_schedule.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPicture_export_schedule.Cursor = System.Windows.Forms.Cursors.Default;
			this.ctrlNPicture_export_schedule.Dock = System.Windows.Forms.DockStyle.Left;
			this.ctrlNPicture_export_schedule.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ctrlNPicture_export_schedule.HideText = false;
			this.ctrlNPicture_export_schedule.Location = new System.Drawing.Point(9, 3);
			this.ctrlNPicture_export_schedule.Name = "ctrlNPicture_export_schedule";
			this.ctrlNPicture_export_schedule.Size = new System.Drawing.Size(75, 22);
			this.ctrlNPicture_export_schedule.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			this.ctrlNPicture_export_schedule.TabIndex = 3;
			this.ctrlNPicture_export_schedule.Text = "Export";
			this.ctrlNPicture_export_schedule.ToolTipString = "";
			this.ctrlNPicture_export_schedule.Click += new System.EventHandler(this.ctrlNPicture_export_schedule_Click);
			// 
			// groupBox_holidaySchedule
			// 
			this.groupBox_holidaySchedule.Controls.Add(this.panel_holiday_addView);
			this.groupBox_holidaySchedule.Controls.Add(this.panel_holiday_states);
			this.groupBox_holidaySchedule.Controls.Add(this.panel10);
			this.groupBox_holidaySchedule.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox_holidaySchedule.Location = new System.Drawing.Point(0, 315);
			this.groupBox_holidaySchedule.Margin = new System.Windows.Forms.Padding(0);
			this.groupBox_holidaySchedule.Name = "groupBox_holidaySchedule";
			this.groupBox_holidaySchedule.Size = new System.Drawing.Size(1000, 368);
			this.groupBox_holidaySchedule.TabIndex = 102;
			this.groupBox_holidaySchedule.TabStop = false;
			this.groupBox_holidaySchedule.Text = "Special days";
			// 
			// panel_holiday_addView
			// 
			this.panel_holiday_addView.Controls.Add(this.panel_frameRecordingFreq);
			this.panel_holiday_addView.Controls.Add(this.panel_showHolidays);
			this.panel_holiday_addView.Controls.Add(this.ctrlNPicture_removeSingleHoliday);
			this.panel_holiday_addView.Controls.Add(this.checkBox_annually_repeated);
			this.panel_holiday_addView.Controls.Add(this.ctrlNPicture_createHoliday);
			this.panel_holiday_addView.Controls.Add(this.ctrlNPicture_removeHolidays);
			this.panel_holiday_addView.Controls.Add(this.monthCalendar1);
			this.panel_holiday_addView.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_holiday_addView.Location = new System.Drawing.Point(3, 115);
			this.panel_holiday_addView.Name = "panel_holiday_addView";
			this.panel_holiday_addView.Size = new System.Drawing.Size(994, 243);
			this.panel_holiday_addView.TabIndex = 112;
			// 
			// panel_frameRecordingFreq
			// 
			this.panel_frameRecordingFreq.Controls.Add(this.nFrameRecordingFreq);
			this.panel_frameRecordingFreq.Controls.Add(this.label_frameRecordingFreq);
			this.panel_frameRecordingFreq.Location = new System.Drawing.Point(473, 9);
			this.panel_frameRecordingFreq.Name = "panel_frameRecordingFreq";
			this.panel_frameRecordingFreq.Size = new System.Drawing.Size(207, 148);
			this.panel_frameRecordingFreq.TabIndex = 112;
			// 
			// nFrameRecordingFreq
			// 
			this.nFrameRecordingFreq.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.nFrameRecordingFreq.Location = new System.Drawing.Point(28, 23);
			this.nFrameRecordingFreq.Name = "nFrameRecordingFreq";
			this.nFrameRecordingFreq.Size = new System.Drawing.Size(60, 21);
			this.nFrameRecordingFreq.TabIndex = 117;
			this.nFrameRecordingFreq.ValueChanged += new System.EventHandler(this.nFrameRecordingFreq_ValueChanged);
			// 
			// label_frameRecordingFreq
			// 
			this.label_frameRecordingFreq.AutoSize = true;
			this.label_frameRecordingFreq.Dock = System.Windows.Forms.DockStyle.Top;
			this.label_frameRecordingFreq.Location = new System.Drawing.Point(0, 0);
			this.label_frameRecordingFreq.Name = "label_frameRecordingFreq";
			this.label_frameRecordingFreq.Size = new System.Drawing.Size(190, 13);
			this.label_frameRecordingFreq.TabIndex = 111;
			this.label_frameRecordingFreq.Text = "Minimum period of writing base frames";
			// 
			// panel_showHolidays
			// 
			this.panel_showHolidays.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_showHolidays.Controls.Add(this.dataGridView_addedHolidays);
			this.panel_showHolidays.Controls.Add(this.label_addedHolidays);
			this.panel_showHolidays.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.panel_showHolidays.Location = new System.Drawing.Point(6, 11);
			this.panel_showHolidays.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.panel_showHolidays.Name = "panel_showHolidays";
			this.panel_showHolidays.Size = new System.Drawing.Size(180, 180);
			this.panel_showHolidays.TabIndex = 25;
			// 
			// dataGridView_addedHolidays
			// 
			this.dataGridView_addedHolidays.AllowUserToAddRows = false;
			this.dataGridView_addedHolidays.AllowUserToDeleteRows = false;
			this.dataGridView_addedHolidays.AllowUserToOrderColumns = true;
			this.dataGridView_addedHolidays.AllowUserToResizeColumns = false;
			this.dataGridView_addedHolidays.AllowUserToResizeRows = false;
			this.dataGridView_addedHolidays.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView_addedHolidays.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridView_addedHolidays.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.dataGridView_addedHolidays.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dataGridView_addedHolidays.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_addedHolidays.ColumnHeadersVisible = false;
			this.dataGridView_addedHolidays.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colHollidayId,
			this.colHolidayDate});
			this.dataGridView_addedHolidays.Dock = System.Windows.Forms.DockStyle.Top;
			this.dataGridView_addedHolidays.GridColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.dataGridView_addedHolidays.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.dataGridView_addedHolidays.Location = new System.Drawing.Point(0, 23);
			this.dataGridView_addedHolidays.MultiSelect = false;
			this.dataGridView_addedHolidays.Name = "dataGridView_addedHolidays";
			this.dataGridView_addedHolidays.ReadOnly = true;
			this.dataGridView_addedHolidays.RowHeadersVisible = false;
			this.dataGridView_addedHolidays.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView_addedHolidays.ShowCellErrors = false;
			this.dataGridView_addedHolidays.ShowRowErrors = false;
			this.dataGridView_addedHolidays.Size = new System.Drawing.Size(176, 152);
			this.dataGridView_addedHolidays.TabIndex = 0;
			this.dataGridView_addedHolidays.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_addedHolidays_CellClick);
			this.dataGridView_addedHolidays.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_addedHolidays_CellEnter);
			this.dataGridView_addedHolidays.SelectionChanged += new System.EventHandler(this.dataGridView_addedHolidays_SelectionChanged);
			// 
			// colHollidayId
			// 
			this.colHollidayId.FillWeight = 50.76142F;
			this.colHollidayId.HeaderText = "Id";
			this.colHollidayId.Name = "colHollidayId";
			this.colHollidayId.ReadOnly = true;
			// 
			// colHolidayDate
			// 
			this.colHolidayDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colHolidayDate.FillWeight = 149.2386F;
			this.colHolidayDate.HeaderText = "Date";
			this.colHolidayDate.Name = "colHolidayDate";
			this.colHolidayDate.ReadOnly = true;
			// 
			// label_addedHolidays
			// 
			this.label_addedHolidays.Dock = System.Windows.Forms.DockStyle.Top;
			this.label_addedHolidays.ForeColor = System.Drawing.Color.Gainsboro;
			this.label_addedHolidays.Location = new System.Drawing.Point(0, 0);
			this.label_addedHolidays.Name = "label_addedHolidays";
			this.label_addedHolidays.Size = new System.Drawing.Size(176, 23);
			this.label_addedHolidays.TabIndex = 1;
			this.label_addedHolidays.Text = "Added holidays";
			this.label_addedHolidays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ctrlNPicture_removeSingleHoliday
			// 
			this.ctrlNPicture_removeSingleHoliday.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPicture_removeSingleHoliday.HideText = false;
			this.ctrlNPicture_removeSingleHoliday.Location = new System.Drawing.Point(6, 213);
			this.ctrlNPicture_removeSingleHoliday.Name = "ctrlNPicture_removeSingleHoliday";
			this.ctrlNPicture_removeSingleHoliday.Size = new System.Drawing.Size(85, 22);
			this.ctrlNPicture_removeSingleHoliday.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			this.ctrlNPicture_removeSingleHoliday.TabIndex = 108;
			this.ctrlNPicture_removeSingleHoliday.Text = "Delete";
			this.ctrlNPicture_removeSingleHoliday.ToolTipString = "";
			this.ctrlNPicture_removeSingleHoliday.Click += new System.EventHandler(this.ctrlNPicture_removeSingleHoliday_Click);
			// 
			// checkBox_annually_repeated
			// 
			this.checkBox_annually_repeated.AutoSize = true;
			this.checkBox_annually_repeated.Location = new System.Drawing.Point(196, 185);
			this.checkBox_annually_repeated.Name = "checkBox_annually_repeated";
			this.checkBox_annually_repeated.Size = new System.Drawing.Size(114, 17);
			this.checkBox_annually_repeated.TabIndex = 110;
			this.checkBox_annually_repeated.Text = "Annually repeated";
			this.checkBox_annually_repeated.UseVisualStyleBackColor = true;
			// 
			// ctrlNPicture_createHoliday
			// 
			this.ctrlNPicture_createHoliday.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPicture_createHoliday.HideText = false;
			this.ctrlNPicture_createHoliday.Location = new System.Drawing.Point(195, 213);
			this.ctrlNPicture_createHoliday.Name = "ctrlNPicture_createHoliday";
			this.ctrlNPicture_createHoliday.Size = new System.Drawing.Size(85, 22);
			this.ctrlNPicture_createHoliday.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			this.ctrlNPicture_createHoliday.TabIndex = 107;
			this.ctrlNPicture_createHoliday.Text = "Create";
			this.ctrlNPicture_createHoliday.ToolTipString = "";
			this.ctrlNPicture_createHoliday.Click += new System.EventHandler(this.ctrlNPicture_createHoliday_Click);
			// 
			// ctrlNPicture_removeHolidays
			// 
			this.ctrlNPicture_removeHolidays.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPicture_removeHolidays.HideText = false;
			this.ctrlNPicture_removeHolidays.Location = new System.Drawing.Point(101, 213);
			this.ctrlNPicture_removeHolidays.Name = "ctrlNPicture_removeHolidays";
			this.ctrlNPicture_removeHolidays.Size = new System.Drawing.Size(85, 22);
			this.ctrlNPicture_removeHolidays.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			this.ctrlNPicture_removeHolidays.TabIndex = 105;
			this.ctrlNPicture_removeHolidays.Text = "Delete all";
			this.ctrlNPicture_removeHolidays.ToolTipString = "";
			this.ctrlNPicture_removeHolidays.Click += new System.EventHandler(this.ctrlNPicture_removeHolidays_Click);
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.monthCalendar1.Location = new System.Drawing.Point(196, 11);
			this.monthCalendar1.MaxSelectionCount = 1;
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.TabIndex = 109;
			// 
			// panel_holiday_states
			// 
			this.panel_holiday_states.Controls.Add(this.pictureBox_legend_continius_event_sp);
			this.panel_holiday_states.Controls.Add(this.label_continius_event_sp);
			this.panel_holiday_states.Controls.Add(this.radioButton_continius_event_sp);
			this.panel_holiday_states.Controls.Add(this.label_special_onlyFullFrame);
			this.panel_holiday_states.Controls.Add(this.label_special_all);
			this.panel_holiday_states.Controls.Add(this.pictureBox_special_onlyFullFrame);
			this.panel_holiday_states.Controls.Add(this.pictureBox_special_all);
			this.panel_holiday_states.Controls.Add(this.pictureBox_legend_amd_special_slow);
			this.panel_holiday_states.Controls.Add(this.pictureBox_legend_alarm_special_slow);
			this.panel_holiday_states.Controls.Add(this.pictureBox_legend_motion_detect_special_slow);
			this.panel_holiday_states.Controls.Add(this.pictureBox_legend_record_special_slow);
			this.panel_holiday_states.Controls.Add(this.radioButton_record_special_slow);
			this.panel_holiday_states.Controls.Add(this.label_motion_detect_special_slow);
			this.panel_holiday_states.Controls.Add(this.radioButton_motion_detect_special_slow);
			this.panel_holiday_states.Controls.Add(this.label_alarm_special_slow);
			this.panel_holiday_states.Controls.Add(this.radioButton_alarm_special_slow);
			this.panel_holiday_states.Controls.Add(this.label_amd_special_slow);
			this.panel_holiday_states.Controls.Add(this.radioButton_amd_special_slow);
			this.panel_holiday_states.Controls.Add(this.label_record_special_slow);
			this.panel_holiday_states.Controls.Add(this.ctrlNPicture_reset_holiday);
			this.panel_holiday_states.Controls.Add(this.label_empty_special);
			this.panel_holiday_states.Controls.Add(this.label_amd_special);
			this.panel_holiday_states.Controls.Add(this.label_alarm_special);
			this.panel_holiday_states.Controls.Add(this.label_motion_detect_special);
			this.panel_holiday_states.Controls.Add(this.pictureBox_legend_empty_special);
			this.panel_holiday_states.Controls.Add(this.pictureBox_legend_amd_special);
			this.panel_holiday_states.Controls.Add(this.pictureBox_legend_alarm_special);
			this.panel_holiday_states.Controls.Add(this.pictureBox_legend_motion_detect_special);
			this.panel_holiday_states.Controls.Add(this.radioButton_empty_special);
			this.panel_holiday_states.Controls.Add(this.radioButton_amd_special);
			this.panel_holiday_states.Controls.Add(this.radioButton_alarm_special);
			this.panel_holiday_states.Controls.Add(this.radioButton_motion_detect_special);
			this.panel_holiday_states.Controls.Add(this.label_record_special);
			this.panel_holiday_states.Controls.Add(this.pictureBox_legend_record_special);
			this.panel_holiday_states.Controls.Add(this.radioButton_record_special);
			this.panel_holiday_states.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_holiday_states.Location = new System.Drawing.Point(3, 43);
			this.panel_holiday_states.Margin = new System.Windows.Forms.Padding(0);
			this.panel_holiday_states.Name = "panel_holiday_states";
			this.panel_holiday_states.Size = new System.Drawing.Size(994, 72);
			this.panel_holiday_states.TabIndex = 111;
			// 
			// pictureBox_legend_continius_event_sp
			// 
			this.pictureBox_legend_continius_event_sp.Location = new System.Drawing.Point(781, 41);
			this.pictureBox_legend_continius_event_sp.Name = "pictureBox_legend_continius_event_sp";
			this.pictureBox_legend_continius_event_sp.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_continius_event_sp.TabIndex = 124;
			this.pictureBox_legend_continius_event_sp.TabStop = false;
			this.pictureBox_legend_continius_event_sp.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_legend_continius_event_Paint);
			// 
			// label_continius_event_sp
			// 
			this.label_continius_event_sp.AutoSize = true;
			this.label_continius_event_sp.Location = new System.Drawing.Point(799, 45);
			this.label_continius_event_sp.Name = "label_continius_event_sp";
			this.label_continius_event_sp.Size = new System.Drawing.Size(107, 13);
			this.label_continius_event_sp.TabIndex = 123;
			this.label_continius_event_sp.Text = "Continuous on event";
			// 
			// radioButton_continius_event_sp
			// 
			this.radioButton_continius_event_sp.AutoSize = true;
			this.radioButton_continius_event_sp.Location = new System.Drawing.Point(761, 45);
			this.radioButton_continius_event_sp.Name = "radioButton_continius_event_sp";
			this.radioButton_continius_event_sp.Size = new System.Drawing.Size(14, 13);
			this.radioButton_continius_event_sp.TabIndex = 122;
			this.radioButton_continius_event_sp.TabStop = true;
			this.radioButton_continius_event_sp.UseVisualStyleBackColor = true;
			this.radioButton_continius_event_sp.CheckedChanged += new System.EventHandler(this.radioButton_continius_event_sp_CheckedChanged);
			// 
			// label_special_onlyFullFrame
			// 
			this.label_special_onlyFullFrame.AutoSize = true;
			this.label_special_onlyFullFrame.Location = new System.Drawing.Point(24, 45);
			this.label_special_onlyFullFrame.Name = "label_special_onlyFullFrame";
			this.label_special_onlyFullFrame.Size = new System.Drawing.Size(117, 13);
			this.label_special_onlyFullFrame.TabIndex = 121;
			this.label_special_onlyFullFrame.Text = "Record only full frames";
			// 
			// label_special_all
			// 
			this.label_special_all.AutoSize = true;
			this.label_special_all.Location = new System.Drawing.Point(28, 13);
			this.label_special_all.Name = "label_special_all";
			this.label_special_all.Size = new System.Drawing.Size(54, 13);
			this.label_special_all.TabIndex = 120;
			this.label_special_all.Text = "Record all";
			// 
			// pictureBox_special_onlyFullFrame
			// 
			this.pictureBox_special_onlyFullFrame.Location = new System.Drawing.Point(6, 39);
			this.pictureBox_special_onlyFullFrame.Name = "pictureBox_special_onlyFullFrame";
			this.pictureBox_special_onlyFullFrame.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_special_onlyFullFrame.TabIndex = 119;
			this.pictureBox_special_onlyFullFrame.TabStop = false;
			this.pictureBox_special_onlyFullFrame.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_special_onlyFullFrame_Paint);
			// 
			// pictureBox_special_all
			// 
			this.pictureBox_special_all.BackColor = System.Drawing.Color.Black;
			this.pictureBox_special_all.Location = new System.Drawing.Point(6, 8);
			this.pictureBox_special_all.Name = "pictureBox_special_all";
			this.pictureBox_special_all.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_special_all.TabIndex = 118;
			this.pictureBox_special_all.TabStop = false;
			// 
			// pictureBox_legend_amd_special_slow
			// 
			this.pictureBox_legend_amd_special_slow.Location = new System.Drawing.Point(647, 39);
			this.pictureBox_legend_amd_special_slow.Name = "pictureBox_legend_amd_special_slow";
			this.pictureBox_legend_amd_special_slow.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_amd_special_slow.TabIndex = 19;
			this.pictureBox_legend_amd_special_slow.TabStop = false;
			this.pictureBox_legend_amd_special_slow.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_legend_amd_special_slow_Paint);
			// 
			// pictureBox_legend_alarm_special_slow
			// 
			this.pictureBox_legend_alarm_special_slow.Location = new System.Drawing.Point(507, 39);
			this.pictureBox_legend_alarm_special_slow.Name = "pictureBox_legend_alarm_special_slow";
			this.pictureBox_legend_alarm_special_slow.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_alarm_special_slow.TabIndex = 18;
			this.pictureBox_legend_alarm_special_slow.TabStop = false;
			this.pictureBox_legend_alarm_special_slow.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_legend_alarm_special_slow_Paint);
			// 
			// pictureBox_legend_motion_detect_special_slow
			// 
			this.pictureBox_legend_motion_detect_special_slow.Location = new System.Drawing.Point(341, 39);
			this.pictureBox_legend_motion_detect_special_slow.Name = "pictureBox_legend_motion_detect_special_slow";
			this.pictureBox_legend_motion_detect_special_slow.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_motion_detect_special_slow.TabIndex = 17;
			this.pictureBox_legend_motion_detect_special_slow.TabStop = false;
			this.pictureBox_legend_motion_detect_special_slow.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_legend_motion_detect_special_slow_Paint);
			// 
			// pictureBox_legend_record_special_slow
			// 
			this.pictureBox_legend_record_special_slow.Location = new System.Drawing.Point(201, 39);
			this.pictureBox_legend_record_special_slow.Name = "pictureBox_legend_record_special_slow";
			this.pictureBox_legend_record_special_slow.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_record_special_slow.TabIndex = 16;
			this.pictureBox_legend_record_special_slow.TabStop = false;
			this.pictureBox_legend_record_special_slow.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_legend_record_special_slow_Paint);
			// 
			// radioButton_record_special_slow
			// 
			this.radioButton_record_special_slow.AutoSize = true;
			this.radioButton_record_special_slow.Location = new System.Drawing.Point(181, 45);
			this.radioButton_record_special_slow.Name = "radioButton_record_special_slow";
			this.radioButton_record_special_slow.Size = new System.Drawing.Size(14, 13);
			this.radioButton_record_special_slow.TabIndex = 0;
			this.radioButton_record_special_slow.TabStop = true;
			this.radioButton_record_special_slow.UseVisualStyleBackColor = true;
			this.radioButton_record_special_slow.CheckedChanged += new System.EventHandler(this.radioButton_record_special_slow_CheckedChanged);
			// 
			// label_motion_detect_special_slow
			// 
			this.label_motion_detect_special_slow.AutoSize = true;
			this.label_motion_detect_special_slow.Location = new System.Drawing.Point(362, 45);
			this.label_motion_detect_special_slow.Name = "label_motion_detect_special_slow";
			this.label_motion_detect_special_slow.Size = new System.Drawing.Size(87, 13);
			this.label_motion_detect_special_slow.TabIndex = 11;
			this.label_motion_detect_special_slow.Text = "Motion detection";
			// 
			// radioButton_motion_detect_special_slow
			// 
			this.radioButton_motion_detect_special_slow.AutoSize = true;
			this.radioButton_motion_detect_special_slow.Location = new System.Drawing.Point(321, 45);
			this.radioButton_motion_detect_special_slow.Name = "radioButton_motion_detect_special_slow";
			this.radioButton_motion_detect_special_slow.Size = new System.Drawing.Size(14, 13);
			this.radioButton_motion_detect_special_slow.TabIndex = 3;
			this.radioButton_motion_detect_special_slow.TabStop = true;
			this.radioButton_motion_detect_special_slow.UseVisualStyleBackColor = true;
			this.radioButton_motion_detect_special_slow.CheckedChanged += new System.EventHandler(this.radioButton_motion_detect_special_slow_CheckedChanged);
			// 
			// label_alarm_special_slow
			// 
			this.label_alarm_special_slow.AutoSize = true;
			this.label_alarm_special_slow.Location = new System.Drawing.Point(530, 45);
			this.label_alarm_special_slow.Name = "label_alarm_special_slow";
			this.label_alarm_special_slow.Size = new System.Drawing.Size(61, 13);
			this.label_alarm_special_slow.TabIndex = 12;
			this.label_alarm_special_slow.Text = "Alarm input";
			// 
			// radioButton_alarm_special_slow
			// 
			this.radioButton_alarm_special_slow.AutoSize = true;
			this.radioButton_alarm_special_slow.Location = new System.Drawing.Point(487, 45);
			this.radioButton_alarm_special_slow.Name = "radioButton_alarm_special_slow";
			this.radioButton_alarm_special_slow.Size = new System.Drawing.Size(14, 13);
			this.radioButton_alarm_special_slow.TabIndex = 4;
			this.radioButton_alarm_special_slow.TabStop = true;
			this.radioButton_alarm_special_slow.UseVisualStyleBackColor = true;
			this.radioButton_alarm_special_slow.CheckedChanged += new System.EventHandler(this.radioButton_alarm_special_slow_CheckedChanged);
			// 
			// label_amd_special_slow
			// 
			this.label_amd_special_slow.AutoSize = true;
			this.label_amd_special_slow.Location = new System.Drawing.Point(665, 45);
			this.label_amd_special_slow.Name = "label_amd_special_slow";
			this.label_amd_special_slow.Size = new System.Drawing.Size(61, 13);
			this.label_amd_special_slow.TabIndex = 13;
			this.label_amd_special_slow.Text = "M.D. or A.I";
			// 
			// radioButton_amd_special_slow
			// 
			this.radioButton_amd_special_slow.AutoSize = true;
			this.radioButton_amd_special_slow.Location = new System.Drawing.Point(626, 45);
			this.radioButton_amd_special_slow.Name = "radioButton_amd_special_slow";
			this.radioButton_amd_special_slow.Size = new System.Drawing.Size(14, 13);
			this.radioButton_amd_special_slow.TabIndex = 5;
			this.radioButton_amd_special_slow.TabStop = true;
			this.radioButton_amd_special_slow.UseVisualStyleBackColor = true;
			this.radioButton_amd_special_slow.CheckedChanged += new System.EventHandler(this.radioButton_amd_special_slow_CheckedChanged);
			// 
			// label_record_special_slow
			// 
			this.label_record_special_slow.AutoSize = true;
			this.label_record_special_slow.Location = new System.Drawing.Point(219, 45);
			this.label_record_special_slow.Name = "label_record_special_slow";
			this.label_record_special_slow.Size = new System.Drawing.Size(61, 13);
			this.label_record_special_slow.TabIndex = 2;
			this.label_record_special_slow.Text = "Continuous";
			// 
			// ctrlNPicture_reset_holiday
			// 
			this.ctrlNPicture_reset_holiday.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPicture_reset_holiday.HideText = false;
			this.ctrlNPicture_reset_holiday.Location = new System.Drawing.Point(874, 11);
			this.ctrlNPicture_reset_holiday.Name = "ctrlNPicture_reset_holiday";
			this.ctrlNPicture_reset_holiday.Size = new System.Drawing.Size(89, 22);
			this.ctrlNPicture_reset_holiday.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			this.ctrlNPicture_reset_holiday.TabIndex = 15;
			this.ctrlNPicture_reset_holiday.Text = "Reset";
			this.ctrlNPicture_reset_holiday.ToolTipString = "";
			this.ctrlNPicture_reset_holiday.Click += new System.EventHandler(this.ctrlNPicture_reset_holiday_Click);
			// 
			// label_empty_special
			// 
			this.label_empty_special.AutoSize = true;
			this.label_empty_special.Location = new System.Drawing.Point(802, 13);
			this.label_empty_special.Name = "label_empty_special";
			this.label_empty_special.Size = new System.Drawing.Size(37, 13);
			this.label_empty_special.TabIndex = 14;
			this.label_empty_special.Text = "Empty";
			// 
			// label_amd_special
			// 
			this.label_amd_special.AutoSize = true;
			this.label_amd_special.Location = new System.Drawing.Point(665, 13);
			this.label_amd_special.Name = "label_amd_special";
			this.label_amd_special.Size = new System.Drawing.Size(61, 13);
			this.label_amd_special.TabIndex = 13;
			this.label_amd_special.Text = "M.D. or A.I";
			// 
			// label_alarm_special
			// 
			this.label_alarm_special.AutoSize = true;
			this.label_alarm_special.Location = new System.Drawing.Point(530, 13);
			this.label_alarm_special.Name = "label_alarm_special";
			this.label_alarm_special.Size = new System.Drawing.Size(61, 13);
			this.label_alarm_special.TabIndex = 12;
			this.label_alarm_special.Text = "Alarm input";
			// 
			// label_motion_detect_special
			// 
			this.label_motion_detect_special.AutoSize = true;
			this.label_motion_detect_special.Location = new System.Drawing.Point(362, 13);
			this.label_motion_detect_special.Name = "label_motion_detect_special";
			this.label_motion_detect_special.Size = new System.Drawing.Size(87, 13);
			this.label_motion_detect_special.TabIndex = 11;
			this.label_motion_detect_special.Text = "Motion detection";
			// 
			// pictureBox_legend_empty_special
			// 
			this.pictureBox_legend_empty_special.Location = new System.Drawing.Point(781, 8);
			this.pictureBox_legend_empty_special.Name = "pictureBox_legend_empty_special";
			this.pictureBox_legend_empty_special.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_empty_special.TabIndex = 10;
			this.pictureBox_legend_empty_special.TabStop = false;
			// 
			// pictureBox_legend_amd_special
			// 
			this.pictureBox_legend_amd_special.Location = new System.Drawing.Point(646, 8);
			this.pictureBox_legend_amd_special.Name = "pictureBox_legend_amd_special";
			this.pictureBox_legend_amd_special.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_amd_special.TabIndex = 9;
			this.pictureBox_legend_amd_special.TabStop = false;
			// 
			// pictureBox_legend_alarm_special
			// 
			this.pictureBox_legend_alarm_special.Location = new System.Drawing.Point(507, 8);
			this.pictureBox_legend_alarm_special.Name = "pictureBox_legend_alarm_special";
			this.pictureBox_legend_alarm_special.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_alarm_special.TabIndex = 8;
			this.pictureBox_legend_alarm_special.TabStop = false;
			// 
			// pictureBox_legend_motion_detect_special
			// 
			this.pictureBox_legend_motion_detect_special.Location = new System.Drawing.Point(341, 8);
			this.pictureBox_legend_motion_detect_special.Name = "pictureBox_legend_motion_detect_special";
			this.pictureBox_legend_motion_detect_special.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_motion_detect_special.TabIndex = 7;
			this.pictureBox_legend_motion_detect_special.TabStop = false;
			// 
			// radioButton_empty_special
			// 
			this.radioButton_empty_special.AutoSize = true;
			this.radioButton_empty_special.Location = new System.Drawing.Point(761, 13);
			this.radioButton_empty_special.Name = "radioButton_empty_special";
			this.radioButton_empty_special.Size = new System.Drawing.Size(14, 13);
			this.radioButton_empty_special.TabIndex = 6;
			this.radioButton_empty_special.TabStop = true;
			this.radioButton_empty_special.UseVisualStyleBackColor = true;
			this.radioButton_empty_special.CheckedChanged += new System.EventHandler(this.radioButton_empty_special_CheckedChanged);
			// 
			// radioButton_amd_special
			// 
			this.radioButton_amd_special.AutoSize = true;
			this.radioButton_amd_special.Location = new System.Drawing.Point(626, 13);
			this.radioButton_amd_special.Name = "radioButton_amd_special";
			this.radioButton_amd_special.Size = new System.Drawing.Size(14, 13);
			this.radioButton_amd_special.TabIndex = 5;
			this.radioButton_amd_special.TabStop = true;
			this.radioButton_amd_special.UseVisualStyleBackColor = true;
			this.radioButton_amd_special.CheckedChanged += new System.EventHandler(this.radioButton_amd_special_CheckedChanged);
			// 
			// radioButton_alarm_special
			// 
			this.radioButton_alarm_special.AutoSize = true;
			this.radioButton_alarm_special.Location = new System.Drawing.Point(487, 13);
			this.radioButton_alarm_special.Name = "radioButton_alarm_special";
			this.radioButton_alarm_special.Size = new System.Drawing.Size(14, 13);
			this.radioButton_alarm_special.TabIndex = 4;
			this.radioButton_alarm_special.TabStop = true;
			this.radioButton_alarm_special.UseVisualStyleBackColor = true;
			this.radioButton_alarm_special.CheckedChanged += new System.EventHandler(this.radioButton_alarm_special_CheckedChanged);
			// 
			// radioButton_motion_detect_special
			// 
			this.radioButton_motion_detect_special.AutoSize = true;
			this.radioButton_motion_detect_special.Location = new System.Drawing.Point(321, 12);
			this.radioButton_motion_detect_special.Name = "radioButton_motion_detect_special";
			this.radioButton_motion_detect_special.Size = new System.Drawing.Size(14, 13);
			this.radioButton_motion_detect_special.TabIndex = 3;
			this.radioButton_motion_detect_special.TabStop = true;
			this.radioButton_motion_detect_special.UseVisualStyleBackColor = true;
			this.radioButton_motion_detect_special.CheckedChanged += new System.EventHandler(this.radioButton_motion_detect_special_CheckedChanged);
			// 
			// label_record_special
			// 
			this.label_record_special.AutoSize = true;
			this.label_record_special.Location = new System.Drawing.Point(219, 13);
			this.label_record_special.Name = "label_record_special";
			this.label_record_special.Size = new System.Drawing.Size(61, 13);
			this.label_record_special.TabIndex = 2;
			this.label_record_special.Text = "Continuous";
			// 
			// pictureBox_legend_record_special
			// 
			this.pictureBox_legend_record_special.Location = new System.Drawing.Point(201, 8);
			this.pictureBox_legend_record_special.Name = "pictureBox_legend_record_special";
			this.pictureBox_legend_record_special.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_record_special.TabIndex = 1;
			this.pictureBox_legend_record_special.TabStop = false;
			// 
			// radioButton_record_special
			// 
			this.radioButton_record_special.AutoSize = true;
			this.radioButton_record_special.Location = new System.Drawing.Point(181, 12);
			this.radioButton_record_special.Name = "radioButton_record_special";
			this.radioButton_record_special.Size = new System.Drawing.Size(14, 13);
			this.radioButton_record_special.TabIndex = 0;
			this.radioButton_record_special.TabStop = true;
			this.radioButton_record_special.UseVisualStyleBackColor = true;
			this.radioButton_record_special.CheckedChanged += new System.EventHandler(this.radioButton_record_special_CheckedChanged);
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.scheduleBarControl8);
			this.panel10.Controls.Add(this.label_holiday);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel10.Location = new System.Drawing.Point(3, 17);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(994, 26);
			this.panel10.TabIndex = 101;
			// 
			// scheduleBarControl8
			// 
			this.scheduleBarControl8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scheduleBarControl8.Id = -1;
			this.scheduleBarControl8.Location = new System.Drawing.Point(35, 0);
			this.scheduleBarControl8.Name = "scheduleBarControl8";
			this.scheduleBarControl8.SD = null;
			this.scheduleBarControl8.Size = new System.Drawing.Size(959, 26);
			this.scheduleBarControl8.TabIndex = 1;
			// 
			// label_holiday
			// 
			this.label_holiday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_holiday.Dock = System.Windows.Forms.DockStyle.Left;
			this.label_holiday.Location = new System.Drawing.Point(0, 0);
			this.label_holiday.Name = "label_holiday";
			this.label_holiday.Size = new System.Drawing.Size(35, 26);
			this.label_holiday.TabIndex = 0;
			this.label_holiday.Text = "Hol";
			this.label_holiday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label_holiday.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_holiday_MouseDown);
			// 
			// groupBox_scheduleDays
			// 
			this.groupBox_scheduleDays.Controls.Add(this.panel_schedule_states);
			this.groupBox_scheduleDays.Controls.Add(this.panel8);
			this.groupBox_scheduleDays.Controls.Add(this.panel7);
			this.groupBox_scheduleDays.Controls.Add(this.panel6);
			this.groupBox_scheduleDays.Controls.Add(this.panel5);
			this.groupBox_scheduleDays.Controls.Add(this.panel4);
			this.groupBox_scheduleDays.Controls.Add(this.panel3);
			this.groupBox_scheduleDays.Controls.Add(this.panel2);
			this.groupBox_scheduleDays.Controls.Add(this.panel1);
			this.groupBox_scheduleDays.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox_scheduleDays.Location = new System.Drawing.Point(0, 3);
			this.groupBox_scheduleDays.Margin = new System.Windows.Forms.Padding(0);
			this.groupBox_scheduleDays.Name = "groupBox_scheduleDays";
			this.groupBox_scheduleDays.Size = new System.Drawing.Size(1000, 312);
			this.groupBox_scheduleDays.TabIndex = 101;
			this.groupBox_scheduleDays.TabStop = false;
			this.groupBox_scheduleDays.Text = "Ordinary days";
			// 
			// panel_schedule_states
			// 
			this.panel_schedule_states.Controls.Add(this.pictureBox_normal_fullFrame);
			this.panel_schedule_states.Controls.Add(this.pictureBox_normal_all);
			this.panel_schedule_states.Controls.Add(this.label_normal_onlyFullFrame);
			this.panel_schedule_states.Controls.Add(this.label_normal_all);
			this.panel_schedule_states.Controls.Add(this.pictureBox_legend_continius_event);
			this.panel_schedule_states.Controls.Add(this.pictureBox_legend_amd_normal_slow);
			this.panel_schedule_states.Controls.Add(this.pictureBox_legend_alarm_normal_slow);
			this.panel_schedule_states.Controls.Add(this.pictureBox_legend_motion_detect_normal_slow);
			this.panel_schedule_states.Controls.Add(this.pictureBox_legend_record_normal_slow);
			this.panel_schedule_states.Controls.Add(this.label_continius_event);
			this.panel_schedule_states.Controls.Add(this.label_amd_normal_slow);
			this.panel_schedule_states.Controls.Add(this.radioButton_continius_event);
			this.panel_schedule_states.Controls.Add(this.radioButton_record_normal_slow);
			this.panel_schedule_states.Controls.Add(this.radioButton_amd_normal_slow);
			this.panel_schedule_states.Controls.Add(this.radioButton_motion_detect_normal_slow);
			this.panel_schedule_states.Controls.Add(this.label_alarm_normal_slow);
			this.panel_schedule_states.Controls.Add(this.label_record_normal_slow);
			this.panel_schedule_states.Controls.Add(this.radioButton_alarm_normal_slow);
			this.panel_schedule_states.Controls.Add(this.label_motion_detect_normal_slow);
			this.panel_schedule_states.Controls.Add(this.label_empty_normal);
			this.panel_schedule_states.Controls.Add(this.radioButton_empty_normal);
			this.panel_schedule_states.Controls.Add(this.label_amd_normal);
			this.panel_schedule_states.Controls.Add(this.radioButton_amd_normal);
			this.panel_schedule_states.Controls.Add(this.pictureBox_legend_record_normal);
			this.panel_schedule_states.Controls.Add(this.label_alarm_normal);
			this.panel_schedule_states.Controls.Add(this.pictureBox_legend_motion_detect_normal);
			this.panel_schedule_states.Controls.Add(this.radioButton_alarm_normal);
			this.panel_schedule_states.Controls.Add(this.pictureBox_legend_alarm_normal);
			this.panel_schedule_states.Controls.Add(this.label_motion_detect_normal);
			this.panel_schedule_states.Controls.Add(this.pictureBox_legend_amd_normal);
			this.panel_schedule_states.Controls.Add(this.label_record_normal);
			this.panel_schedule_states.Controls.Add(this.ctrlNPicture_reset);
			this.panel_schedule_states.Controls.Add(this.radioButton_motion_detect_normal);
			this.panel_schedule_states.Controls.Add(this.pictureBox_legend_empty_normal);
			this.panel_schedule_states.Controls.Add(this.radioButton_record_normal);
			this.panel_schedule_states.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_schedule_states.Location = new System.Drawing.Point(3, 237);
			this.panel_schedule_states.Margin = new System.Windows.Forms.Padding(0);
			this.panel_schedule_states.Name = "panel_schedule_states";
			this.panel_schedule_states.Size = new System.Drawing.Size(994, 69);
			this.panel_schedule_states.TabIndex = 107;
			// 
			// pictureBox_normal_fullFrame
			// 
			this.pictureBox_normal_fullFrame.Location = new System.Drawing.Point(6, 41);
			this.pictureBox_normal_fullFrame.Name = "pictureBox_normal_fullFrame";
			this.pictureBox_normal_fullFrame.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_normal_fullFrame.TabIndex = 118;
			this.pictureBox_normal_fullFrame.TabStop = false;
			this.pictureBox_normal_fullFrame.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_normal_fullFrame_Paint);
			// 
			// pictureBox_normal_all
			// 
			this.pictureBox_normal_all.BackColor = System.Drawing.Color.Black;
			this.pictureBox_normal_all.Location = new System.Drawing.Point(6, 11);
			this.pictureBox_normal_all.Name = "pictureBox_normal_all";
			this.pictureBox_normal_all.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_normal_all.TabIndex = 117;
			this.pictureBox_normal_all.TabStop = false;
			// 
			// label_normal_onlyFullFrame
			// 
			this.label_normal_onlyFullFrame.AutoSize = true;
			this.label_normal_onlyFullFrame.Location = new System.Drawing.Point(24, 44);
			this.label_normal_onlyFullFrame.Name = "label_normal_onlyFullFrame";
			this.label_normal_onlyFullFrame.Size = new System.Drawing.Size(117, 13);
			this.label_normal_onlyFullFrame.TabIndex = 116;
			this.label_normal_onlyFullFrame.Text = "Record only full frames";
			// 
			// label_normal_all
			// 
			this.label_normal_all.AutoSize = true;
			this.label_normal_all.Location = new System.Drawing.Point(24, 16);
			this.label_normal_all.Name = "label_normal_all";
			this.label_normal_all.Size = new System.Drawing.Size(54, 13);
			this.label_normal_all.TabIndex = 115;
			this.label_normal_all.Text = "Record all";
			// 
			// pictureBox_legend_continius_event
			// 
			this.pictureBox_legend_continius_event.Location = new System.Drawing.Point(781, 40);
			this.pictureBox_legend_continius_event.Name = "pictureBox_legend_continius_event";
			this.pictureBox_legend_continius_event.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_continius_event.TabIndex = 114;
			this.pictureBox_legend_continius_event.TabStop = false;
			this.pictureBox_legend_continius_event.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_legend_continius_event_Paint);
			// 
			// pictureBox_legend_amd_normal_slow
			// 
			this.pictureBox_legend_amd_normal_slow.Location = new System.Drawing.Point(646, 40);
			this.pictureBox_legend_amd_normal_slow.Name = "pictureBox_legend_amd_normal_slow";
			this.pictureBox_legend_amd_normal_slow.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_amd_normal_slow.TabIndex = 114;
			this.pictureBox_legend_amd_normal_slow.TabStop = false;
			this.pictureBox_legend_amd_normal_slow.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_legend_amd_normal_slow_Paint);
			// 
			// pictureBox_legend_alarm_normal_slow
			// 
			this.pictureBox_legend_alarm_normal_slow.Location = new System.Drawing.Point(507, 40);
			this.pictureBox_legend_alarm_normal_slow.Name = "pictureBox_legend_alarm_normal_slow";
			this.pictureBox_legend_alarm_normal_slow.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_alarm_normal_slow.TabIndex = 113;
			this.pictureBox_legend_alarm_normal_slow.TabStop = false;
			this.pictureBox_legend_alarm_normal_slow.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_legend_alarm_normal_slow_Paint);
			// 
			// pictureBox_legend_motion_detect_normal_slow
			// 
			this.pictureBox_legend_motion_detect_normal_slow.Location = new System.Drawing.Point(341, 40);
			this.pictureBox_legend_motion_detect_normal_slow.Name = "pictureBox_legend_motion_detect_normal_slow";
			this.pictureBox_legend_motion_detect_normal_slow.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_motion_detect_normal_slow.TabIndex = 112;
			this.pictureBox_legend_motion_detect_normal_slow.TabStop = false;
			this.pictureBox_legend_motion_detect_normal_slow.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_legend_motion_detect_normal_slow_Paint);
			// 
			// pictureBox_legend_record_normal_slow
			// 
			this.pictureBox_legend_record_normal_slow.Location = new System.Drawing.Point(201, 41);
			this.pictureBox_legend_record_normal_slow.Name = "pictureBox_legend_record_normal_slow";
			this.pictureBox_legend_record_normal_slow.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_record_normal_slow.TabIndex = 111;
			this.pictureBox_legend_record_normal_slow.TabStop = false;
			this.pictureBox_legend_record_normal_slow.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_legend_record_normal_slow_Paint);
			// 
			// label_continius_event
			// 
			this.label_continius_event.AutoSize = true;
			this.label_continius_event.Location = new System.Drawing.Point(799, 44);
			this.label_continius_event.Name = "label_continius_event";
			this.label_continius_event.Size = new System.Drawing.Size(107, 13);
			this.label_continius_event.TabIndex = 108;
			this.label_continius_event.Text = "Continuous on event";
			// 
			// label_amd_normal_slow
			// 
			this.label_amd_normal_slow.AutoSize = true;
			this.label_amd_normal_slow.Location = new System.Drawing.Point(664, 44);
			this.label_amd_normal_slow.Name = "label_amd_normal_slow";
			this.label_amd_normal_slow.Size = new System.Drawing.Size(57, 13);
			this.label_amd_normal_slow.TabIndex = 108;
			this.label_amd_normal_slow.Text = "M.D or A.I";
			// 
			// radioButton_continius_event
			// 
			this.radioButton_continius_event.AutoSize = true;
			this.radioButton_continius_event.Location = new System.Drawing.Point(761, 44);
			this.radioButton_continius_event.Name = "radioButton_continius_event";
			this.radioButton_continius_event.Size = new System.Drawing.Size(14, 13);
			this.radioButton_continius_event.TabIndex = 107;
			this.radioButton_continius_event.TabStop = true;
			this.radioButton_continius_event.UseVisualStyleBackColor = true;
			this.radioButton_continius_event.CheckedChanged += new System.EventHandler(this.radioButton_continius_event_CheckedChanged);
			// 
			// radioButton_record_normal_slow
			// 
			this.radioButton_record_normal_slow.AutoSize = true;
			this.radioButton_record_normal_slow.Location = new System.Drawing.Point(181, 44);
			this.radioButton_record_normal_slow.Name = "radioButton_record_normal_slow";
			this.radioButton_record_normal_slow.Size = new System.Drawing.Size(14, 13);
			this.radioButton_record_normal_slow.TabIndex = 101;
			this.radioButton_record_normal_slow.TabStop = true;
			this.radioButton_record_normal_slow.UseVisualStyleBackColor = true;
			this.radioButton_record_normal_slow.CheckedChanged += new System.EventHandler(this.radioButton_record_normal_slow_CheckedChanged);
			// 
			// radioButton_amd_normal_slow
			// 
			this.radioButton_amd_normal_slow.AutoSize = true;
			this.radioButton_amd_normal_slow.Location = new System.Drawing.Point(626, 44);
			this.radioButton_amd_normal_slow.Name = "radioButton_amd_normal_slow";
			this.radioButton_amd_normal_slow.Size = new System.Drawing.Size(14, 13);
			this.radioButton_amd_normal_slow.TabIndex = 107;
			this.radioButton_amd_normal_slow.TabStop = true;
			this.radioButton_amd_normal_slow.UseVisualStyleBackColor = true;
			this.radioButton_amd_normal_slow.CheckedChanged += new System.EventHandler(this.radioButton_amd_normal_slow_CheckedChanged);
			// 
			// radioButton_motion_detect_normal_slow
			// 
			this.radioButton_motion_detect_normal_slow.AutoSize = true;
			this.radioButton_motion_detect_normal_slow.Location = new System.Drawing.Point(321, 44);
			this.radioButton_motion_detect_normal_slow.Name = "radioButton_motion_detect_normal_slow";
			this.radioButton_motion_detect_normal_slow.Size = new System.Drawing.Size(14, 13);
			this.radioButton_motion_detect_normal_slow.TabIndex = 102;
			this.radioButton_motion_detect_normal_slow.TabStop = true;
			this.radioButton_motion_detect_normal_slow.UseVisualStyleBackColor = true;
			this.radioButton_motion_detect_normal_slow.CheckedChanged += new System.EventHandler(this.radioButton_motion_detect_normal_slow_CheckedChanged);
			// 
			// label_alarm_normal_slow
			// 
			this.label_alarm_normal_slow.AutoSize = true;
			this.label_alarm_normal_slow.Location = new System.Drawing.Point(526, 44);
			this.label_alarm_normal_slow.Name = "label_alarm_normal_slow";
			this.label_alarm_normal_slow.Size = new System.Drawing.Size(61, 13);
			this.label_alarm_normal_slow.TabIndex = 106;
			this.label_alarm_normal_slow.Text = "Alarm input";
			// 
			// label_record_normal_slow
			// 
			this.label_record_normal_slow.AutoSize = true;
			this.label_record_normal_slow.Location = new System.Drawing.Point(219, 44);
			this.label_record_normal_slow.Name = "label_record_normal_slow";
			this.label_record_normal_slow.Size = new System.Drawing.Size(61, 13);
			this.label_record_normal_slow.TabIndex = 103;
			this.label_record_normal_slow.Text = "Continuous";
			// 
			// radioButton_alarm_normal_slow
			// 
			this.radioButton_alarm_normal_slow.AutoSize = true;
			this.radioButton_alarm_normal_slow.Location = new System.Drawing.Point(487, 44);
			this.radioButton_alarm_normal_slow.Name = "radioButton_alarm_normal_slow";
			this.radioButton_alarm_normal_slow.Size = new System.Drawing.Size(14, 13);
			this.radioButton_alarm_normal_slow.TabIndex = 105;
			this.radioButton_alarm_normal_slow.TabStop = true;
			this.radioButton_alarm_normal_slow.UseVisualStyleBackColor = true;
			this.radioButton_alarm_normal_slow.CheckedChanged += new System.EventHandler(this.radioButton_alarm_normal_slow_CheckedChanged);
			// 
			// label_motion_detect_normal_slow
			// 
			this.label_motion_detect_normal_slow.AutoSize = true;
			this.label_motion_detect_normal_slow.Location = new System.Drawing.Point(359, 44);
			this.label_motion_detect_normal_slow.Name = "label_motion_detect_normal_slow";
			this.label_motion_detect_normal_slow.Size = new System.Drawing.Size(87, 13);
			this.label_motion_detect_normal_slow.TabIndex = 104;
			this.label_motion_detect_normal_slow.Text = "Motion detection";
			// 
			// label_empty_normal
			// 
			this.label_empty_normal.AutoSize = true;
			this.label_empty_normal.Location = new System.Drawing.Point(799, 16);
			this.label_empty_normal.Name = "label_empty_normal";
			this.label_empty_normal.Size = new System.Drawing.Size(37, 13);
			this.label_empty_normal.TabIndex = 110;
			this.label_empty_normal.Text = "Empty";
			// 
			// radioButton_empty_normal
			// 
			this.radioButton_empty_normal.AutoSize = true;
			this.radioButton_empty_normal.Location = new System.Drawing.Point(761, 16);
			this.radioButton_empty_normal.Name = "radioButton_empty_normal";
			this.radioButton_empty_normal.Size = new System.Drawing.Size(14, 13);
			this.radioButton_empty_normal.TabIndex = 109;
			this.radioButton_empty_normal.TabStop = true;
			this.radioButton_empty_normal.UseVisualStyleBackColor = true;
			this.radioButton_empty_normal.CheckedChanged += new System.EventHandler(this.radioButton_empty_normal_CheckedChanged);
			// 
			// label_amd_normal
			// 
			this.label_amd_normal.AutoSize = true;
			this.label_amd_normal.Location = new System.Drawing.Point(664, 16);
			this.label_amd_normal.Name = "label_amd_normal";
			this.label_amd_normal.Size = new System.Drawing.Size(57, 13);
			this.label_amd_normal.TabIndex = 108;
			this.label_amd_normal.Text = "M.D or A.I";
			// 
			// radioButton_amd_normal
			// 
			this.radioButton_amd_normal.AutoSize = true;
			this.radioButton_amd_normal.Location = new System.Drawing.Point(626, 16);
			this.radioButton_amd_normal.Name = "radioButton_amd_normal";
			this.radioButton_amd_normal.Size = new System.Drawing.Size(14, 13);
			this.radioButton_amd_normal.TabIndex = 107;
			this.radioButton_amd_normal.TabStop = true;
			this.radioButton_amd_normal.UseVisualStyleBackColor = true;
			this.radioButton_amd_normal.CheckedChanged += new System.EventHandler(this.radioButton_amd_normal_CheckedChanged);
			// 
			// pictureBox_legend_record_normal
			// 
			this.pictureBox_legend_record_normal.Location = new System.Drawing.Point(201, 11);
			this.pictureBox_legend_record_normal.Name = "pictureBox_legend_record_normal";
			this.pictureBox_legend_record_normal.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_record_normal.TabIndex = 5;
			this.pictureBox_legend_record_normal.TabStop = false;
			// 
			// label_alarm_normal
			// 
			this.label_alarm_normal.AutoSize = true;
			this.label_alarm_normal.Location = new System.Drawing.Point(526, 16);
			this.label_alarm_normal.Name = "label_alarm_normal";
			this.label_alarm_normal.Size = new System.Drawing.Size(61, 13);
			this.label_alarm_normal.TabIndex = 106;
			this.label_alarm_normal.Text = "Alarm input";
			// 
			// pictureBox_legend_motion_detect_normal
			// 
			this.pictureBox_legend_motion_detect_normal.Location = new System.Drawing.Point(341, 11);
			this.pictureBox_legend_motion_detect_normal.Name = "pictureBox_legend_motion_detect_normal";
			this.pictureBox_legend_motion_detect_normal.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_motion_detect_normal.TabIndex = 6;
			this.pictureBox_legend_motion_detect_normal.TabStop = false;
			// 
			// radioButton_alarm_normal
			// 
			this.radioButton_alarm_normal.AutoSize = true;
			this.radioButton_alarm_normal.Location = new System.Drawing.Point(487, 16);
			this.radioButton_alarm_normal.Name = "radioButton_alarm_normal";
			this.radioButton_alarm_normal.Size = new System.Drawing.Size(14, 13);
			this.radioButton_alarm_normal.TabIndex = 105;
			this.radioButton_alarm_normal.TabStop = true;
			this.radioButton_alarm_normal.UseVisualStyleBackColor = true;
			this.radioButton_alarm_normal.CheckedChanged += new System.EventHandler(this.radioButton_alarm_normal_CheckedChanged);
			// 
			// pictureBox_legend_alarm_normal
			// 
			this.pictureBox_legend_alarm_normal.Location = new System.Drawing.Point(507, 11);
			this.pictureBox_legend_alarm_normal.Name = "pictureBox_legend_alarm_normal";
			this.pictureBox_legend_alarm_normal.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_alarm_normal.TabIndex = 7;
			this.pictureBox_legend_alarm_normal.TabStop = false;
			// 
			// label_motion_detect_normal
			// 
			this.label_motion_detect_normal.AutoSize = true;
			this.label_motion_detect_normal.Location = new System.Drawing.Point(359, 16);
			this.label_motion_detect_normal.Name = "label_motion_detect_normal";
			this.label_motion_detect_normal.Size = new System.Drawing.Size(87, 13);
			this.label_motion_detect_normal.TabIndex = 104;
			this.label_motion_detect_normal.Text = "Motion detection";
			// 
			// pictureBox_legend_amd_normal
			// 
			this.pictureBox_legend_amd_normal.Location = new System.Drawing.Point(646, 11);
			this.pictureBox_legend_amd_normal.Name = "pictureBox_legend_amd_normal";
			this.pictureBox_legend_amd_normal.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_amd_normal.TabIndex = 8;
			this.pictureBox_legend_amd_normal.TabStop = false;
			// 
			// label_record_normal
			// 
			this.label_record_normal.AutoSize = true;
			this.label_record_normal.Location = new System.Drawing.Point(219, 16);
			this.label_record_normal.Name = "label_record_normal";
			this.label_record_normal.Size = new System.Drawing.Size(61, 13);
			this.label_record_normal.TabIndex = 103;
			this.label_record_normal.Text = "Continuous";
			// 
			// ctrlNPicture_reset
			// 
			this.ctrlNPicture_reset.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
			this.ctrlNPicture_reset.ForeColor = System.Drawing.Color.OrangeRed;
			this.ctrlNPicture_reset.HideText = false;
			this.ctrlNPicture_reset.Location = new System.Drawing.Point(874, 11);
			this.ctrlNPicture_reset.Name = "ctrlNPicture_reset";
			this.ctrlNPicture_reset.Size = new System.Drawing.Size(89, 22);
			this.ctrlNPicture_reset.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			this.ctrlNPicture_reset.TabIndex = 9;
			this.ctrlNPicture_reset.Text = "Reset";
			this.ctrlNPicture_reset.ToolTipString = "";
			this.ctrlNPicture_reset.Click += new System.EventHandler(this.ctrlNPicture_reset_Click);
			// 
			// radioButton_motion_detect_normal
			// 
			this.radioButton_motion_detect_normal.AutoSize = true;
			this.radioButton_motion_detect_normal.Location = new System.Drawing.Point(321, 16);
			this.radioButton_motion_detect_normal.Name = "radioButton_motion_detect_normal";
			this.radioButton_motion_detect_normal.Size = new System.Drawing.Size(14, 13);
			this.radioButton_motion_detect_normal.TabIndex = 102;
			this.radioButton_motion_detect_normal.TabStop = true;
			this.radioButton_motion_detect_normal.UseVisualStyleBackColor = true;
			this.radioButton_motion_detect_normal.CheckedChanged += new System.EventHandler(this.radioButton_motion_detect_normal_CheckedChanged);
			// 
			// pictureBox_legend_empty_normal
			// 
			this.pictureBox_legend_empty_normal.Location = new System.Drawing.Point(781, 11);
			this.pictureBox_legend_empty_normal.Name = "pictureBox_legend_empty_normal";
			this.pictureBox_legend_empty_normal.Size = new System.Drawing.Size(12, 23);
			this.pictureBox_legend_empty_normal.TabIndex = 9;
			this.pictureBox_legend_empty_normal.TabStop = false;
			// 
			// radioButton_record_normal
			// 
			this.radioButton_record_normal.AutoSize = true;
			this.radioButton_record_normal.Location = new System.Drawing.Point(181, 16);
			this.radioButton_record_normal.Name = "radioButton_record_normal";
			this.radioButton_record_normal.Size = new System.Drawing.Size(14, 13);
			this.radioButton_record_normal.TabIndex = 101;
			this.radioButton_record_normal.TabStop = true;
			this.radioButton_record_normal.UseVisualStyleBackColor = true;
			this.radioButton_record_normal.CheckedChanged += new System.EventHandler(this.radioButton_record_normal_CheckedChanged);
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.scheduleBarControl7);
			this.panel8.Controls.Add(this.label_sun);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel8.Location = new System.Drawing.Point(3, 211);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(994, 26);
			this.panel8.TabIndex = 100;
			// 
			// scheduleBarControl7
			// 
			this.scheduleBarControl7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scheduleBarControl7.Id = -1;
			this.scheduleBarControl7.Location = new System.Drawing.Point(35, 0);
			this.scheduleBarControl7.Name = "scheduleBarControl7";
			this.scheduleBarControl7.SD = null;
			this.scheduleBarControl7.Size = new System.Drawing.Size(959, 26);
			this.scheduleBarControl7.TabIndex = 1;
			// 
			// label_sun
			// 
			this.label_sun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_sun.Dock = System.Windows.Forms.DockStyle.Left;
			this.label_sun.Location = new System.Drawing.Point(0, 0);
			this.label_sun.Name = "label_sun";
			this.label_sun.Size = new System.Drawing.Size(35, 26);
			this.label_sun.TabIndex = 0;
			this.label_sun.Text = "Sun";
			this.label_sun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label_sun.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_sun_MouseDown);
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.scheduleBarControl6);
			this.panel7.Controls.Add(this.label_sat);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(3, 185);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(994, 26);
			this.panel7.TabIndex = 100;
			// 
			// scheduleBarControl6
			// 
			this.scheduleBarControl6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scheduleBarControl6.Id = -1;
			this.scheduleBarControl6.Location = new System.Drawing.Point(35, 0);
			this.scheduleBarControl6.Name = "scheduleBarControl6";
			this.scheduleBarControl6.SD = null;
			this.scheduleBarControl6.Size = new System.Drawing.Size(959, 26);
			this.scheduleBarControl6.TabIndex = 1;
			// 
			// label_sat
			// 
			this.label_sat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_sat.Dock = System.Windows.Forms.DockStyle.Left;
			this.label_sat.Location = new System.Drawing.Point(0, 0);
			this.label_sat.Name = "label_sat";
			this.label_sat.Size = new System.Drawing.Size(35, 26);
			this.label_sat.TabIndex = 0;
			this.label_sat.Text = "Sat";
			this.label_sat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label_sat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_sat_MouseDown);
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.scheduleBarControl5);
			this.panel6.Controls.Add(this.label_fri);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(3, 159);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(994, 26);
			this.panel6.TabIndex = 100;
			// 
			// scheduleBarControl5
			// 
			this.scheduleBarControl5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scheduleBarControl5.Id = -1;
			this.scheduleBarControl5.Location = new System.Drawing.Point(35, 0);
			this.scheduleBarControl5.Name = "scheduleBarControl5";
			this.scheduleBarControl5.SD = null;
			this.scheduleBarControl5.Size = new System.Drawing.Size(959, 26);
			this.scheduleBarControl5.TabIndex = 1;
			// 
			// label_fri
			// 
			this.label_fri.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_fri.Dock = System.Windows.Forms.DockStyle.Left;
			this.label_fri.Location = new System.Drawing.Point(0, 0);
			this.label_fri.Name = "label_fri";
			this.label_fri.Size = new System.Drawing.Size(35, 26);
			this.label_fri.TabIndex = 0;
			this.label_fri.Text = "Fri";
			this.label_fri.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label_fri.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_fri_MouseDown);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.scheduleBarControl4);
			this.panel5.Controls.Add(this.label_thu);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(3, 133);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(994, 26);
			this.panel5.TabIndex = 100;
			// 
			// scheduleBarControl4
			// 
			this.scheduleBarControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scheduleBarControl4.Id = -1;
			this.scheduleBarControl4.Location = new System.Drawing.Point(35, 0);
			this.scheduleBarControl4.Name = "scheduleBarControl4";
			this.scheduleBarControl4.SD = null;
			this.scheduleBarControl4.Size = new System.Drawing.Size(959, 26);
			this.scheduleBarControl4.TabIndex = 1;
			// 
			// label_thu
			// 
			this.label_thu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_thu.Dock = System.Windows.Forms.DockStyle.Left;
			this.label_thu.Location = new System.Drawing.Point(0, 0);
			this.label_thu.Name = "label_thu";
			this.label_thu.Size = new System.Drawing.Size(35, 26);
			this.label_thu.TabIndex = 0;
			this.label_thu.Text = "Thu";
			this.label_thu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label_thu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_thu_MouseDown);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.scheduleBarControl3);
			this.panel4.Controls.Add(this.label_wed);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(3, 107);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(994, 26);
			this.panel4.TabIndex = 100;
			// 
			// scheduleBarControl3
			// 
			this.scheduleBarControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scheduleBarControl3.Id = -1;
			this.scheduleBarControl3.Location = new System.Drawing.Point(35, 0);
			this.scheduleBarControl3.Name = "scheduleBarControl3";
			this.scheduleBarControl3.SD = null;
			this.scheduleBarControl3.Size = new System.Drawing.Size(959, 26);
			this.scheduleBarControl3.TabIndex = 1;
			// 
			// label_wed
			// 
			this.label_wed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_wed.Dock = System.Windows.Forms.DockStyle.Left;
			this.label_wed.Location = new System.Drawing.Point(0, 0);
			this.label_wed.Name = "label_wed";
			this.label_wed.Size = new System.Drawing.Size(35, 26);
			this.label_wed.TabIndex = 0;
			this.label_wed.Text = "Wed";
			this.label_wed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label_wed.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_wed_MouseDown);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.scheduleBarControl2);
			this.panel3.Controls.Add(this.label_tue);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(3, 81);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(994, 26);
			this.panel3.TabIndex = 100;
			// 
			// scheduleBarControl2
			// 
			this.scheduleBarControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scheduleBarControl2.Id = -1;
			this.scheduleBarControl2.Location = new System.Drawing.Point(35, 0);
			this.scheduleBarControl2.Name = "scheduleBarControl2";
			this.scheduleBarControl2.SD = null;
			this.scheduleBarControl2.Size = new System.Drawing.Size(959, 26);
			this.scheduleBarControl2.TabIndex = 1;
			// 
			// label_tue
			// 
			this.label_tue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_tue.Dock = System.Windows.Forms.DockStyle.Left;
			this.label_tue.Location = new System.Drawing.Point(0, 0);
			this.label_tue.Name = "label_tue";
			this.label_tue.Size = new System.Drawing.Size(35, 26);
			this.label_tue.TabIndex = 0;
			this.label_tue.Text = "Tue";
			this.label_tue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label_tue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_tue_MouseDown);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.scheduleBarControl1);
			this.panel2.Controls.Add(this.label_mon);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 55);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(994, 26);
			this.panel2.TabIndex = 100;
			// 
			// scheduleBarControl1
			// 
			this.scheduleBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scheduleBarControl1.Id = -1;
			this.scheduleBarControl1.Location = new System.Drawing.Point(35, 0);
			this.scheduleBarControl1.Name = "scheduleBarControl1";
			this.scheduleBarControl1.SD = null;
			this.scheduleBarControl1.Size = new System.Drawing.Size(959, 26);
			this.scheduleBarControl1.TabIndex = 1;
			// 
			// label_mon
			// 
			this.label_mon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_mon.Dock = System.Windows.Forms.DockStyle.Left;
			this.label_mon.Location = new System.Drawing.Point(0, 0);
			this.label_mon.Name = "label_mon";
			this.label_mon.Size = new System.Drawing.Size(35, 26);
			this.label_mon.TabIndex = 0;
			this.label_mon.Text = "Mon";
			this.label_mon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label_mon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_mon_MouseDown);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.scheduleLabelBar1);
			this.panel1.Controls.Add(this.scheduleLabelBar2);
			this.panel1.Controls.Add(this.label_setAll);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(3, 17);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(994, 38);
			this.panel1.TabIndex = 100;
			// 
			// scheduleLabelBar1
			// 
			this.scheduleLabelBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scheduleLabelBar1.ElementCount = 96;
			this.scheduleLabelBar1.IsRightBorder = true;
			this.scheduleLabelBar1.IsText = false;
			this.scheduleLabelBar1.Location = new System.Drawing.Point(35, 17);
			this.scheduleLabelBar1.Name = "scheduleLabelBar1";
			this.scheduleLabelBar1.Size = new System.Drawing.Size(959, 21);
			this.scheduleLabelBar1.TabIndex = 2;
			// 
			// scheduleLabelBar2
			// 
			this.scheduleLabelBar2.Dock = System.Windows.Forms.DockStyle.Top;
			this.scheduleLabelBar2.ElementCount = 96;
			this.scheduleLabelBar2.IsRightBorder = false;
			this.scheduleLabelBar2.IsText = true;
			this.scheduleLabelBar2.Location = new System.Drawing.Point(35, 0);
			this.scheduleLabelBar2.Name = "scheduleLabelBar2";
			this.scheduleLabelBar2.Size = new System.Drawing.Size(959, 17);
			this.scheduleLabelBar2.TabIndex = 3;
			// 
			// label_setAll
			// 
			this.label_setAll.BackColor = System.Drawing.Color.Black;
			this.label_setAll.Dock = System.Windows.Forms.DockStyle.Left;
			this.label_setAll.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_setAll.Location = new System.Drawing.Point(0, 0);
			this.label_setAll.Name = "label_setAll";
			this.label_setAll.Size = new System.Drawing.Size(35, 38);
			this.label_setAll.TabIndex = 1;
			this.label_setAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_setAll_MouseDown);
			// 
			// nDataGridViewTextBoxColumn1
			// 
			this.nDataGridViewTextBoxColumn1.FillWeight = 50.76142F;
			this.nDataGridViewTextBoxColumn1.HeaderText = "Id";
			this.nDataGridViewTextBoxColumn1.Name = "nDataGridViewTextBoxColumn1";
			this.nDataGridViewTextBoxColumn1.ReadOnly = true;
			this.nDataGridViewTextBoxColumn1.Width = 44;
			// 
			// nDataGridViewTextBoxColumn2
			// 
			this.nDataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.nDataGridViewTextBoxColumn2.FillWeight = 149.2386F;
			this.nDataGridViewTextBoxColumn2.HeaderText = "Date";
			this.nDataGridViewTextBoxColumn2.Name = "nDataGridViewTextBoxColumn2";
			this.nDataGridViewTextBoxColumn2.ReadOnly = true;
			// 
			// ScheduleBarContainer
			// 
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
			this.Controls.Add(this.panel_control_buttons);
			this.Controls.Add(this.groupBox_holidaySchedule);
			this.Controls.Add(this.groupBox_scheduleDays);
			this.Enabled = false;
			this.ForeColor = System.Drawing.Color.Gainsboro;
			this.MinimumSize = new System.Drawing.Size(1000, 541);
			this.Name = "ScheduleBarContainer";
			this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.Size = new System.Drawing.Size(1000, 714);
			this.panel_control_buttons.ResumeLayout(false);
			this.panel_control_buttons.PerformLayout();
			this.groupBox_holidaySchedule.ResumeLayout(false);
			this.panel_holiday_addView.ResumeLayout(false);
			this.panel_holiday_addView.PerformLayout();
			this.panel_frameRecordingFreq.ResumeLayout(false);
			this.panel_frameRecordingFreq.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nFrameRecordingFreq)).EndInit();
			this.panel_showHolidays.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_addedHolidays)).EndInit();
			this.panel_holiday_states.ResumeLayout(false);
			this.panel_holiday_states.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_continius_event_sp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_special_onlyFullFrame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_special_all)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_amd_special_slow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_alarm_special_slow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_motion_detect_special_slow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_record_special_slow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_empty_special)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_amd_special)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_alarm_special)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_motion_detect_special)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_record_special)).EndInit();
			this.panel10.ResumeLayout(false);
			this.groupBox_scheduleDays.ResumeLayout(false);
			this.panel_schedule_states.ResumeLayout(false);
			this.panel_schedule_states.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_normal_fullFrame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_normal_all)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_continius_event)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_amd_normal_slow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_alarm_normal_slow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_motion_detect_normal_slow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_record_normal_slow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_record_normal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_motion_detect_normal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_alarm_normal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_amd_normal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_legend_empty_normal)).EndInit();
			this.panel8.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private ScheduleBarControl scheduleBarControl1;
		private System.Windows.Forms.Label label_mon;
		private System.Windows.Forms.Panel panel3;
		private ScheduleBarControl scheduleBarControl2;
		private System.Windows.Forms.Label label_tue;
		private System.Windows.Forms.Panel panel4;
		private ScheduleBarControl scheduleBarControl3;
		private System.Windows.Forms.Label label_wed;
		private System.Windows.Forms.Panel panel5;
		private ScheduleBarControl scheduleBarControl4;
		private System.Windows.Forms.Label label_thu;
		private System.Windows.Forms.Panel panel6;
		private ScheduleBarControl scheduleBarControl5;
		private System.Windows.Forms.Label label_fri;
		private System.Windows.Forms.Panel panel7;
		private ScheduleBarControl scheduleBarControl6;
		private System.Windows.Forms.Label label_sat;
		private System.Windows.Forms.Panel panel8;
		private ScheduleBarControl scheduleBarControl7;
		private System.Windows.Forms.Label label_sun;
		private System.Windows.Forms.Label label_setAll;
		private ScheduleLabelBar scheduleLabelBar1;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_reset;
		private System.Windows.Forms.PictureBox pictureBox_legend_motion_detect_normal;
		private System.Windows.Forms.PictureBox pictureBox_legend_record_normal;
		private System.Windows.Forms.PictureBox pictureBox_legend_empty_normal;
		private System.Windows.Forms.PictureBox pictureBox_legend_amd_normal;
		private System.Windows.Forms.PictureBox pictureBox_legend_alarm_normal;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Label label_holiday;
		private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_holidaySchedule;
		private ScheduleBarControl scheduleBarControl8;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_removeHolidays;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_createHoliday;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_removeSingleHoliday;
		private ScheduleLabelBar scheduleLabelBar2;
		private System.Windows.Forms.Panel panel_showHolidays;
		private Quasaren.Forms.NBase_GUI.Controls.NDataGridView dataGridView_addedHolidays;
		private System.Windows.Forms.Label label_addedHolidays;
		private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_scheduleDays;
		private System.Windows.Forms.Panel panel_control_buttons;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_apply;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_cancel;
		private System.Windows.Forms.Label label_scheduleCameraLabel;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_import_schedule;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_export_schedule;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton radioButton_record_normal;
		private System.Windows.Forms.Label label_record_normal;
		private System.Windows.Forms.RadioButton radioButton_motion_detect_normal;
		private System.Windows.Forms.Label label_motion_detect_normal;
		private System.Windows.Forms.Panel panel_schedule_states;
		private System.Windows.Forms.RadioButton radioButton_empty_normal;
		private System.Windows.Forms.Label label_amd_normal;
		private System.Windows.Forms.RadioButton radioButton_amd_normal;
		private System.Windows.Forms.Label label_alarm_normal;
		private System.Windows.Forms.RadioButton radioButton_alarm_normal;
		private System.Windows.Forms.Label label_empty_normal;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_import_to_all;
		private System.Windows.Forms.CheckBox checkBox_annually_repeated;
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.Panel panel_holiday_states;
		private System.Windows.Forms.RadioButton radioButton_record_special;
		private System.Windows.Forms.Label label_record_special;
		private System.Windows.Forms.PictureBox pictureBox_legend_record_special;
		private System.Windows.Forms.Label label_empty_special;
		private System.Windows.Forms.Label label_amd_special;
		private System.Windows.Forms.Label label_alarm_special;
		private System.Windows.Forms.Label label_motion_detect_special;
		private System.Windows.Forms.PictureBox pictureBox_legend_empty_special;
		private System.Windows.Forms.PictureBox pictureBox_legend_amd_special;
		private System.Windows.Forms.PictureBox pictureBox_legend_alarm_special;
		private System.Windows.Forms.PictureBox pictureBox_legend_motion_detect_special;
		private System.Windows.Forms.RadioButton radioButton_empty_special;
		private System.Windows.Forms.RadioButton radioButton_amd_special;
		private System.Windows.Forms.RadioButton radioButton_alarm_special;
		private System.Windows.Forms.RadioButton radioButton_motion_detect_special;
		private System.Windows.Forms.Panel panel_holiday_addView;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_reset_holiday;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_copy2all;
		private System.Windows.Forms.Label label_amd_special_slow;
		private System.Windows.Forms.Label label_alarm_special_slow;
		private System.Windows.Forms.Label label_motion_detect_special_slow;
		private System.Windows.Forms.RadioButton radioButton_amd_special_slow;
		private System.Windows.Forms.RadioButton radioButton_alarm_special_slow;
		private System.Windows.Forms.RadioButton radioButton_motion_detect_special_slow;
		private System.Windows.Forms.Label label_record_special_slow;
		private System.Windows.Forms.RadioButton radioButton_record_special_slow;
		private System.Windows.Forms.Label label_amd_normal_slow;
		private System.Windows.Forms.RadioButton radioButton_amd_normal_slow;
		private System.Windows.Forms.Label label_alarm_normal_slow;
		private System.Windows.Forms.RadioButton radioButton_alarm_normal_slow;
		private System.Windows.Forms.Label label_motion_detect_normal_slow;
		private System.Windows.Forms.Label label_record_normal_slow;
		private System.Windows.Forms.RadioButton radioButton_motion_detect_normal_slow;
		private System.Windows.Forms.RadioButton radioButton_record_normal_slow;
		private System.Windows.Forms.PictureBox pictureBox_legend_amd_special_slow;
		private System.Windows.Forms.PictureBox pictureBox_legend_alarm_special_slow;
		private System.Windows.Forms.PictureBox pictureBox_legend_motion_detect_special_slow;
		private System.Windows.Forms.PictureBox pictureBox_legend_record_special_slow;
		private System.Windows.Forms.PictureBox pictureBox_legend_amd_normal_slow;
		private System.Windows.Forms.PictureBox pictureBox_legend_alarm_normal_slow;
		private System.Windows.Forms.PictureBox pictureBox_legend_motion_detect_normal_slow;
		private System.Windows.Forms.PictureBox pictureBox_legend_record_normal_slow;
		private System.Windows.Forms.PictureBox pictureBox_special_onlyFullFrame;
		private System.Windows.Forms.PictureBox pictureBox_special_all;
		private System.Windows.Forms.PictureBox pictureBox_normal_fullFrame;
		private System.Windows.Forms.PictureBox pictureBox_normal_all;
		private System.Windows.Forms.Label label_normal_onlyFullFrame;
		private System.Windows.Forms.Label label_normal_all;
		private System.Windows.Forms.Label label_special_onlyFullFrame;
		private System.Windows.Forms.Label label_special_all;
		private System.Windows.Forms.Panel panel_frameRecordingFreq;
		private System.Windows.Forms.Label label_frameRecordingFreq;
		private System.Windows.Forms.PictureBox pictureBox_legend_continius_event_sp;
		private System.Windows.Forms.Label label_continius_event_sp;
		private System.Windows.Forms.RadioButton radioButton_continius_event_sp;
		private System.Windows.Forms.PictureBox pictureBox_legend_continius_event;
		private System.Windows.Forms.Label label_continius_event;
		private System.Windows.Forms.RadioButton radioButton_continius_event;
		private Quasaren.Forms.NBase_GUI.Controls.DataGrid.NDataGridViewTextBoxColumn colHollidayId;
		private Quasaren.Forms.NBase_GUI.Controls.DataGrid.NDataGridViewTextBoxColumn colHolidayDate;
		private System.Windows.Forms.NumericUpDown nFrameRecordingFreq;
		private Quasaren.Forms.NBase_GUI.Controls.DataGrid.NDataGridViewTextBoxColumn nDataGridViewTextBoxColumn1;
		private Quasaren.Forms.NBase_GUI.Controls.DataGrid.NDataGridViewTextBoxColumn nDataGridViewTextBoxColumn2;
	}
}
