namespace Quasaren.InputOutputModule.InputOutput_GUI.Forms
{
    partial class SchedulesEditor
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox_scheduleDays = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.scheduleBarControl7 = new Quasaren.TorteDor.Controls.ScheduleBarControl();
            this.label_sun = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.scheduleBarControl6 = new Quasaren.TorteDor.Controls.ScheduleBarControl();
            this.label_sat = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.scheduleBarControl5 = new Quasaren.TorteDor.Controls.ScheduleBarControl();
            this.label_fri = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.scheduleBarControl4 = new Quasaren.TorteDor.Controls.ScheduleBarControl();
            this.label_thu = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.scheduleBarControl3 = new Quasaren.TorteDor.Controls.ScheduleBarControl();
            this.label_wed = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.scheduleBarControl2 = new Quasaren.TorteDor.Controls.ScheduleBarControl();
            this.label_tue = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.scheduleBarControl1 = new Quasaren.TorteDor.Controls.ScheduleBarControl();
            this.label_mon = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.scheduleLabelBar1 = new Quasaren.TorteDor.Controls.ScheduleLabelBar();
            this.scheduleLabelBar2 = new Quasaren.TorteDor.Controls.ScheduleLabelBar();
            this.label_setAll = new System.Windows.Forms.Label();
            this.groupBox_holidaySchedule = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.scheduleBarControl8 = new Quasaren.TorteDor.Controls.ScheduleBarControl();
            this.label_holiday = new System.Windows.Forms.Label();
            this.listBoxSchedules = new System.Windows.Forms.ListBox();
            this.ctrlNPictureAddSchedule = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureRemove = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.textBoxSheduleName = new System.Windows.Forms.TextBox();
            this.ctrlNPictureSave = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureCancel = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelName = new System.Windows.Forms.Label();
            this.labelNameExist = new System.Windows.Forms.Label();
            this.listBoxSpecialDays = new System.Windows.Forms.ListBox();
            this.ctrlNPictureRemoveSpecialDays = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.ctrlNPictureAddSpecialDay = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelSpecialDayList = new System.Windows.Forms.Label();
            this.groupBox_scheduleDays.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_holidaySchedule.SuspendLayout();
            this.panel10.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_scheduleDays
            // 
            this.groupBox_scheduleDays.Controls.Add(this.panel8);
            this.groupBox_scheduleDays.Controls.Add(this.panel7);
            this.groupBox_scheduleDays.Controls.Add(this.panel6);
            this.groupBox_scheduleDays.Controls.Add(this.panel5);
            this.groupBox_scheduleDays.Controls.Add(this.panel4);
            this.groupBox_scheduleDays.Controls.Add(this.panel3);
            this.groupBox_scheduleDays.Controls.Add(this.panel2);
            this.groupBox_scheduleDays.Controls.Add(this.panel1);
            this.groupBox_scheduleDays.Location = new System.Drawing.Point(164, 40);
            this.groupBox_scheduleDays.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox_scheduleDays.Name = "groupBox_scheduleDays";
            this.groupBox_scheduleDays.Size = new System.Drawing.Size(617, 239);
            this.groupBox_scheduleDays.TabIndex = 102;
            this.groupBox_scheduleDays.TabStop = false;
            this.groupBox_scheduleDays.Text = "Ordinary days";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.scheduleBarControl7);
            this.panel8.Controls.Add(this.label_sun);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 210);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(611, 26);
            this.panel8.TabIndex = 100;
            // 
            // scheduleBarControl7
            // 
            this.scheduleBarControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleBarControl7.Id = -1;
            this.scheduleBarControl7.Location = new System.Drawing.Point(35, 0);
            this.scheduleBarControl7.Name = "scheduleBarControl7";
            this.scheduleBarControl7.SD = null;
            this.scheduleBarControl7.Size = new System.Drawing.Size(576, 26);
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
            this.label_sun.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_sun_MouseClick);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.scheduleBarControl6);
            this.panel7.Controls.Add(this.label_sat);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 184);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(611, 26);
            this.panel7.TabIndex = 100;
            // 
            // scheduleBarControl6
            // 
            this.scheduleBarControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleBarControl6.Id = -1;
            this.scheduleBarControl6.Location = new System.Drawing.Point(35, 0);
            this.scheduleBarControl6.Name = "scheduleBarControl6";
            this.scheduleBarControl6.SD = null;
            this.scheduleBarControl6.Size = new System.Drawing.Size(576, 26);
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
            this.label_sat.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_sat_MouseClick);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.scheduleBarControl5);
            this.panel6.Controls.Add(this.label_fri);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 158);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(611, 26);
            this.panel6.TabIndex = 100;
            // 
            // scheduleBarControl5
            // 
            this.scheduleBarControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleBarControl5.Id = -1;
            this.scheduleBarControl5.Location = new System.Drawing.Point(35, 0);
            this.scheduleBarControl5.Name = "scheduleBarControl5";
            this.scheduleBarControl5.SD = null;
            this.scheduleBarControl5.Size = new System.Drawing.Size(576, 26);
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
            this.label_fri.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_fri_MouseClick);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.scheduleBarControl4);
            this.panel5.Controls.Add(this.label_thu);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 132);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(611, 26);
            this.panel5.TabIndex = 100;
            // 
            // scheduleBarControl4
            // 
            this.scheduleBarControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleBarControl4.Id = -1;
            this.scheduleBarControl4.Location = new System.Drawing.Point(35, 0);
            this.scheduleBarControl4.Name = "scheduleBarControl4";
            this.scheduleBarControl4.SD = null;
            this.scheduleBarControl4.Size = new System.Drawing.Size(576, 26);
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
            this.label_thu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_thu_MouseClick);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.scheduleBarControl3);
            this.panel4.Controls.Add(this.label_wed);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 106);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(611, 26);
            this.panel4.TabIndex = 100;
            // 
            // scheduleBarControl3
            // 
            this.scheduleBarControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleBarControl3.Id = -1;
            this.scheduleBarControl3.Location = new System.Drawing.Point(35, 0);
            this.scheduleBarControl3.Name = "scheduleBarControl3";
            this.scheduleBarControl3.SD = null;
            this.scheduleBarControl3.Size = new System.Drawing.Size(576, 26);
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
            this.label_wed.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_wed_MouseClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.scheduleBarControl2);
            this.panel3.Controls.Add(this.label_tue);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 80);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(611, 26);
            this.panel3.TabIndex = 100;
            // 
            // scheduleBarControl2
            // 
            this.scheduleBarControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleBarControl2.Id = -1;
            this.scheduleBarControl2.Location = new System.Drawing.Point(35, 0);
            this.scheduleBarControl2.Name = "scheduleBarControl2";
            this.scheduleBarControl2.SD = null;
            this.scheduleBarControl2.Size = new System.Drawing.Size(576, 26);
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
            this.label_tue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_tue_MouseClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.scheduleBarControl1);
            this.panel2.Controls.Add(this.label_mon);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 54);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(611, 26);
            this.panel2.TabIndex = 100;
            // 
            // scheduleBarControl1
            // 
            this.scheduleBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleBarControl1.Id = -1;
            this.scheduleBarControl1.Location = new System.Drawing.Point(35, 0);
            this.scheduleBarControl1.Name = "scheduleBarControl1";
            this.scheduleBarControl1.SD = null;
            this.scheduleBarControl1.Size = new System.Drawing.Size(576, 26);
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
            this.label_mon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_mon_MouseClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.scheduleLabelBar1);
            this.panel1.Controls.Add(this.scheduleLabelBar2);
            this.panel1.Controls.Add(this.label_setAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(611, 38);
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
            this.scheduleLabelBar1.Size = new System.Drawing.Size(576, 21);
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
            this.scheduleLabelBar2.Size = new System.Drawing.Size(576, 17);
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
            this.label_setAll.Click += new System.EventHandler(this.label_setAll_Click);
            this.label_setAll.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_setAll_MouseClick);
            // 
            // groupBox_holidaySchedule
            // 
            this.groupBox_holidaySchedule.Controls.Add(this.panel10);
            this.groupBox_holidaySchedule.Location = new System.Drawing.Point(164, 301);
            this.groupBox_holidaySchedule.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox_holidaySchedule.Name = "groupBox_holidaySchedule";
            this.groupBox_holidaySchedule.Size = new System.Drawing.Size(617, 61);
            this.groupBox_holidaySchedule.TabIndex = 103;
            this.groupBox_holidaySchedule.TabStop = false;
            this.groupBox_holidaySchedule.Text = "Special days";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.scheduleBarControl8);
            this.panel10.Controls.Add(this.label_holiday);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(3, 16);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(611, 26);
            this.panel10.TabIndex = 101;
            // 
            // scheduleBarControl8
            // 
            this.scheduleBarControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleBarControl8.Id = -1;
            this.scheduleBarControl8.Location = new System.Drawing.Point(35, 0);
            this.scheduleBarControl8.Name = "scheduleBarControl8";
            this.scheduleBarControl8.SD = null;
            this.scheduleBarControl8.Size = new System.Drawing.Size(576, 26);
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
            this.label_holiday.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_holiday_MouseClick);
            // 
            // listBoxSchedules
            // 
            this.listBoxSchedules.FormattingEnabled = true;
            this.listBoxSchedules.Location = new System.Drawing.Point(2, 5);
            this.listBoxSchedules.Name = "listBoxSchedules";
            this.listBoxSchedules.Size = new System.Drawing.Size(156, 329);
            this.listBoxSchedules.TabIndex = 104;
            this.listBoxSchedules.SelectedIndexChanged += new System.EventHandler(this.listBoxSchedules_SelectedIndexChanged);
            // 
            // ctrlNPictureAddSchedule
            // 
            this.ctrlNPictureAddSchedule.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureAddSchedule.HideText = false;
            this.ctrlNPictureAddSchedule.Location = new System.Drawing.Point(2, 340);
            this.ctrlNPictureAddSchedule.Name = "ctrlNPictureAddSchedule";
            this.ctrlNPictureAddSchedule.Size = new System.Drawing.Size(78, 22);
            this.ctrlNPictureAddSchedule.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPictureAddSchedule.TabIndex = 105;
            this.ctrlNPictureAddSchedule.Text = "Create new";
            this.ctrlNPictureAddSchedule.ToolTipString = "";
            this.ctrlNPictureAddSchedule.Click += new System.EventHandler(this.ctrlNPictureAddSchedule_Click);
            // 
            // ctrlNPictureRemove
            // 
            this.ctrlNPictureRemove.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureRemove.HideText = false;
            this.ctrlNPictureRemove.Location = new System.Drawing.Point(85, 340);
            this.ctrlNPictureRemove.Name = "ctrlNPictureRemove";
            this.ctrlNPictureRemove.Size = new System.Drawing.Size(73, 22);
            this.ctrlNPictureRemove.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPictureRemove.TabIndex = 106;
            this.ctrlNPictureRemove.Text = "Remove";
            this.ctrlNPictureRemove.ToolTipString = "";
            this.ctrlNPictureRemove.Click += new System.EventHandler(this.ctrlNPictureRemSchedule_Click);
            // 
            // textBoxSheduleName
            // 
            this.textBoxSheduleName.Location = new System.Drawing.Point(35, 10);
            this.textBoxSheduleName.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.textBoxSheduleName.Name = "textBoxSheduleName";
            this.textBoxSheduleName.Size = new System.Drawing.Size(156, 20);
            this.textBoxSheduleName.TabIndex = 107;
            this.textBoxSheduleName.TextChanged += new System.EventHandler(this.textBoxSheduleName_TextChanged);
            // 
            // ctrlNPictureSave
            // 
            this.ctrlNPictureSave.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureSave.HideText = false;
            this.ctrlNPictureSave.Location = new System.Drawing.Point(819, 3);
            this.ctrlNPictureSave.Name = "ctrlNPictureSave";
            this.ctrlNPictureSave.Size = new System.Drawing.Size(107, 22);
            this.ctrlNPictureSave.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPictureSave.TabIndex = 108;
            this.ctrlNPictureSave.Text = "Save";
            this.ctrlNPictureSave.ToolTipString = "";
            this.ctrlNPictureSave.Click += new System.EventHandler(this.ctrlNPictureSave_Click);
            // 
            // ctrlNPictureCancel
            // 
            this.ctrlNPictureCancel.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureCancel.HideText = false;
            this.ctrlNPictureCancel.Location = new System.Drawing.Point(705, 3);
            this.ctrlNPictureCancel.Name = "ctrlNPictureCancel";
            this.ctrlNPictureCancel.Size = new System.Drawing.Size(108, 22);
            this.ctrlNPictureCancel.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPictureCancel.TabIndex = 109;
            this.ctrlNPictureCancel.Text = "Cancel";
            this.ctrlNPictureCancel.ToolTipString = "";
            this.ctrlNPictureCancel.Click += new System.EventHandler(this.ctrlNPictureCancel_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.labelName);
            this.flowLayoutPanel1.Controls.Add(this.textBoxSheduleName);
            this.flowLayoutPanel1.Controls.Add(this.labelNameExist);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(164, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(617, 32);
            this.flowLayoutPanel1.TabIndex = 110;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(0, 15);
            this.labelName.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 13);
            this.labelName.TabIndex = 108;
            this.labelName.Text = "Name";
            // 
            // labelNameExist
            // 
            this.labelNameExist.AutoSize = true;
            this.labelNameExist.Location = new System.Drawing.Point(194, 15);
            this.labelNameExist.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
            this.labelNameExist.Name = "labelNameExist";
            this.labelNameExist.Size = new System.Drawing.Size(99, 13);
            this.labelNameExist.TabIndex = 109;
            this.labelNameExist.Text = "Name already exist!";
            // 
            // listBoxSpecialDays
            // 
            this.listBoxSpecialDays.FormattingEnabled = true;
            this.listBoxSpecialDays.Location = new System.Drawing.Point(784, 44);
            this.listBoxSpecialDays.Name = "listBoxSpecialDays";
            this.listBoxSpecialDays.Size = new System.Drawing.Size(141, 290);
            this.listBoxSpecialDays.TabIndex = 111;
            this.listBoxSpecialDays.SelectedIndexChanged += new System.EventHandler(this.listBoxSpecialDays_SelectedIndexChanged);
            // 
            // ctrlNPictureRemoveSpecialDays
            // 
            this.ctrlNPictureRemoveSpecialDays.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureRemoveSpecialDays.HideText = false;
            this.ctrlNPictureRemoveSpecialDays.Location = new System.Drawing.Point(859, 340);
            this.ctrlNPictureRemoveSpecialDays.Name = "ctrlNPictureRemoveSpecialDays";
            this.ctrlNPictureRemoveSpecialDays.Size = new System.Drawing.Size(66, 22);
            this.ctrlNPictureRemoveSpecialDays.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPictureRemoveSpecialDays.TabIndex = 113;
            this.ctrlNPictureRemoveSpecialDays.Text = "Remove";
            this.ctrlNPictureRemoveSpecialDays.ToolTipString = "";
            this.ctrlNPictureRemoveSpecialDays.Click += new System.EventHandler(this.ctrlNPictureRemSpecialDays_Click);
            // 
            // ctrlNPictureAddSpecialDay
            // 
            this.ctrlNPictureAddSpecialDay.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.ctrlNPictureAddSpecialDay.HideText = false;
            this.ctrlNPictureAddSpecialDay.Location = new System.Drawing.Point(784, 340);
            this.ctrlNPictureAddSpecialDay.Name = "ctrlNPictureAddSpecialDay";
            this.ctrlNPictureAddSpecialDay.Size = new System.Drawing.Size(69, 22);
            this.ctrlNPictureAddSpecialDay.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.ctrlNPictureAddSpecialDay.TabIndex = 112;
            this.ctrlNPictureAddSpecialDay.Text = "Add";
            this.ctrlNPictureAddSpecialDay.ToolTipString = "";
            this.ctrlNPictureAddSpecialDay.Click += new System.EventHandler(this.ctrlNPictureAddSpecialDay_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.ctrlNPictureSave);
            this.flowLayoutPanel2.Controls.Add(this.ctrlNPictureCancel);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 382);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(929, 27);
            this.flowLayoutPanel2.TabIndex = 114;
            // 
            // labelSpecialDayList
            // 
            this.labelSpecialDayList.AutoSize = true;
            this.labelSpecialDayList.Location = new System.Drawing.Point(781, 22);
            this.labelSpecialDayList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.labelSpecialDayList.Name = "labelSpecialDayList";
            this.labelSpecialDayList.Size = new System.Drawing.Size(77, 13);
            this.labelSpecialDayList.TabIndex = 115;
            this.labelSpecialDayList.Text = "Special day list";
            // 
            // SchedulesEditor
            // 
            this.ClientSize = new System.Drawing.Size(929, 409);
            this.Controls.Add(this.labelSpecialDayList);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.ctrlNPictureRemoveSpecialDays);
            this.Controls.Add(this.ctrlNPictureAddSpecialDay);
            this.Controls.Add(this.listBoxSpecialDays);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.ctrlNPictureRemove);
            this.Controls.Add(this.ctrlNPictureAddSchedule);
            this.Controls.Add(this.listBoxSchedules);
            this.Controls.Add(this.groupBox_holidaySchedule);
            this.Controls.Add(this.groupBox_scheduleDays);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SchedulesEditor";
            this.Text = "Shedule editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SchedulesEditor_FormClosing);
            this.groupBox_scheduleDays.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox_holidaySchedule.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_scheduleDays;
        private System.Windows.Forms.Panel panel8;
        private Quasaren.TorteDor.Controls.ScheduleBarControl scheduleBarControl7;
        private System.Windows.Forms.Label label_sun;
        private System.Windows.Forms.Panel panel7;
        private Quasaren.TorteDor.Controls.ScheduleBarControl scheduleBarControl6;
        private System.Windows.Forms.Label label_sat;
        private System.Windows.Forms.Panel panel6;
        private Quasaren.TorteDor.Controls.ScheduleBarControl scheduleBarControl5;
        private System.Windows.Forms.Label label_fri;
        private System.Windows.Forms.Panel panel5;
        private Quasaren.TorteDor.Controls.ScheduleBarControl scheduleBarControl4;
        private System.Windows.Forms.Label label_thu;
        private System.Windows.Forms.Panel panel4;
        private Quasaren.TorteDor.Controls.ScheduleBarControl scheduleBarControl3;
        private System.Windows.Forms.Label label_wed;
        private System.Windows.Forms.Panel panel3;
        private Quasaren.TorteDor.Controls.ScheduleBarControl scheduleBarControl2;
        private System.Windows.Forms.Label label_tue;
        private System.Windows.Forms.Panel panel2;
        private Quasaren.TorteDor.Controls.ScheduleBarControl scheduleBarControl1;
        private System.Windows.Forms.Label label_mon;
        private System.Windows.Forms.Panel panel1;
        private Quasaren.TorteDor.Controls.ScheduleLabelBar scheduleLabelBar1;
        private Quasaren.TorteDor.Controls.ScheduleLabelBar scheduleLabelBar2;
        private System.Windows.Forms.Label label_setAll;
        private Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_holidaySchedule;
        private System.Windows.Forms.Panel panel10;
        private Quasaren.TorteDor.Controls.ScheduleBarControl scheduleBarControl8;
        private System.Windows.Forms.Label label_holiday;
        private System.Windows.Forms.ListBox listBoxSchedules;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureAddSchedule;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureRemove;
        private System.Windows.Forms.TextBox textBoxSheduleName;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureSave;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureCancel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.ListBox listBoxSpecialDays;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureRemoveSpecialDays;
        private Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPictureAddSpecialDay;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label labelSpecialDayList;
        private System.Windows.Forms.Label labelNameExist;
    }
}
