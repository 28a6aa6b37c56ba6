namespace Quasaren.FileSystem.NPlayer_GUI
{
    partial class PCalendarForm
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
            this.monthCalendar_1 = new Pabo.Calendar.MonthCalendar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateTimePicker_GoTo = new System.Windows.Forms.DateTimePicker();
            this.okCanceSave1 = new Quasaren.Forms.NBase_GUI.Controls.OKCanceSave();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // monthCalendar_1
            // 
            this.monthCalendar_1.ActiveMonth.Month = 3;
            this.monthCalendar_1.ActiveMonth.Year = 2009;
            this.monthCalendar_1.BorderColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.monthCalendar_1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.monthCalendar_1.Culture = new System.Globalization.CultureInfo("en-GB");
            this.monthCalendar_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthCalendar_1.Footer.BackColor1 = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.monthCalendar_1.Footer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.monthCalendar_1.Header.BackColor1 = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.monthCalendar_1.Header.BackColor2 = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.monthCalendar_1.Header.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.monthCalendar_1.Header.TextColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GraySelect;
            this.monthCalendar_1.Header.YearSelectors = true;
            this.monthCalendar_1.ImageList = null;
            this.monthCalendar_1.Location = new System.Drawing.Point(0, 0);
            this.monthCalendar_1.MaxDate = new System.DateTime(2019, 3, 26, 8, 5, 30, 845);
            this.monthCalendar_1.MinDate = new System.DateTime(1999, 3, 26, 8, 5, 30, 845);
            this.monthCalendar_1.Month.BackgroundImage = null;
            this.monthCalendar_1.Month.Colors.BackColor1 = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            this.monthCalendar_1.Month.Colors.Days.Date = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.monthCalendar_1.Month.Colors.Focus.BackColor = System.Drawing.Color.FromArgb(211, 213, 224);
            this.monthCalendar_1.Month.Colors.Focus.Border = System.Drawing.Color.FromArgb(197, 198, 214);
            this.monthCalendar_1.Month.Colors.Selected.BackColor = System.Drawing.Color.FromArgb(197, 198, 214);
            this.monthCalendar_1.Month.Colors.Selected.Border = System.Drawing.Color.FromArgb(95, 97, 135);
            this.monthCalendar_1.Month.Colors.Weekend.Date = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.monthCalendar_1.Month.DateFont = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.monthCalendar_1.Month.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.monthCalendar_1.Month.Transparency.Background = 254;
            this.monthCalendar_1.Month.Transparency.Text = 255;
            this.monthCalendar_1.Name = "monthCalendar_1";
            this.monthCalendar_1.ShowFocus = false;
            this.monthCalendar_1.ShowFooter = false;
            this.monthCalendar_1.ShowToday = false;
            this.monthCalendar_1.Size = new System.Drawing.Size(218, 151);
            this.monthCalendar_1.TabIndex = 5;
            this.monthCalendar_1.Weekdays.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.monthCalendar_1.Weekdays.TextColor = System.Drawing.Color.FromArgb(177, 179, 200);
            this.monthCalendar_1.Weeknumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.monthCalendar_1.Weeknumbers.TextColor = System.Drawing.Color.FromArgb(177, 179, 200);
            this.monthCalendar_1.DayDoubleClick += new Pabo.Calendar.DayClickEventHandler(this.monthCalendar_1_DayDoubleClick);
            this.monthCalendar_1.DaySelected += new Pabo.Calendar.DaySelectedEventHandler(this.monthCalendar_1_DaySelected);
            this.monthCalendar_1.DoubleClick += new System.EventHandler(this.monthCalendar_1_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dateTimePicker_GoTo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 151);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(218, 26);
            this.panel1.TabIndex = 7;
            // 
            // dateTimePicker_GoTo
            // 
            this.dateTimePicker_GoTo.CalendarForeColor = System.Drawing.Color.Red;
            this.dateTimePicker_GoTo.CalendarMonthBackground = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.dateTimePicker_GoTo.CustomFormat = "HH:mm:ss";
            this.dateTimePicker_GoTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_GoTo.Location = new System.Drawing.Point(3, 3);
            this.dateTimePicker_GoTo.Name = "dateTimePicker_GoTo";
            this.dateTimePicker_GoTo.ShowUpDown = true;
            this.dateTimePicker_GoTo.Size = new System.Drawing.Size(72, 20);
            this.dateTimePicker_GoTo.TabIndex = 29;
            this.dateTimePicker_GoTo.Value = new System.DateTime(2009, 5, 6, 0, 0, 0, 0);
            // 
            // okCanceSave1
            // 
            this.okCanceSave1.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            this.okCanceSave1.CancelStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.okCanceSave1.CancelVisable = true;
            this.okCanceSave1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCanceSave1.Location = new System.Drawing.Point(0, 177);
            this.okCanceSave1.MinimumSize = new System.Drawing.Size(216, 28);
            this.okCanceSave1.Name = "okCanceSave1";
            this.okCanceSave1.OkStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.okCanceSave1.OkVisable = true;
            this.okCanceSave1.SaveStatus = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Enabled;
            this.okCanceSave1.SaveVisable = false;
            this.okCanceSave1.ShowLineOnTheTop = false;
            this.okCanceSave1.Size = new System.Drawing.Size(218, 28);
            this.okCanceSave1.TabIndex = 6;
            this.okCanceSave1.OkClick += new System.EventHandler(this.okCanceSave1_OkClick);
            this.okCanceSave1.CancelClick += new System.EventHandler(this.okCanceSave1_CancelClick);
            // 
            // PCalendarForm
            // 
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            this.ClientSize = new System.Drawing.Size(218, 205);
            this.Controls.Add(this.monthCalendar_1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.okCanceSave1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PCalendarForm";
            this.Load += new System.EventHandler(this.PCalendarForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Pabo.Calendar.MonthCalendar monthCalendar_1;
        private Quasaren.Forms.NBase_GUI.Controls.OKCanceSave okCanceSave1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dateTimePicker_GoTo;
    }
}
