/*
 * Borderless popup holding a month calendar and a time picker, for choosing a day and time among a
 * set of marked days. AddDates marks each day and records the earliest and latest, which Load
 * applies as the calendar's bounds. SetMinDate, SetMaxDate and SetSelectStamp are called before
 * the form is shown. DaySelected stores the clicked day, and OK or a day double-click raises
 * ApplyDate, after which GetSelectDate joins that day with the picker's time. The form closes on
 * OK, Cancel, a day double-click or losing activation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using Quasaren.Common.Base;
using System.Drawing;

namespace Quasaren.FileSystem.NPlayer_GUI
{
    public partial class PCalendarForm : Form, ICalendarForm
    {
        public event EventHandler ApplyDate;


        /// <summary>
        /// These start inverted so the first added date sets both; they stay inverted when no dates
        /// are added, which Load checks.
        /// </summary>
        private DateTime minDate = DateTime.MaxValue;
        private DateTime maxDate = DateTime.MinValue;
        /// <summary>
        /// Last day reported by DaySelected; it supplies the date part of GetSelectDate.
        /// </summary>
        private DateTime selectedInCalendar = DateTime.MinValue;


        public PCalendarForm()
        {
            InitializeComponent();

            // Runtime colours repeat the designer's, taken from BasePalette when the form is
            // built.
            monthCalendar_1.BorderColor = BasePalette.Graphite;
            monthCalendar_1.Footer.BackColor1 = BasePalette.Gainsboro;
            monthCalendar_1.Header.BackColor1 = BasePalette.Graphite;
            monthCalendar_1.Header.BackColor2 = BasePalette.Graphite;
            monthCalendar_1.Header.TextColor = BasePalette.GraySelect;
            monthCalendar_1.Month.Colors.BackColor1 = BasePalette.Gainsboro;
            monthCalendar_1.Month.Colors.Days.Date = BasePalette.Graphite;
            monthCalendar_1.Header.TextColor = BasePalette.GraySelect;
            monthCalendar_1.Month.Colors.BackColor1 = BasePalette.Gainsboro;
            monthCalendar_1.Month.Colors.Days.Date = BasePalette.Graphite;
            monthCalendar_1.Month.Colors.Weekend.Date = BasePalette.Graphite;
            dateTimePicker_GoTo.CalendarMonthBackground = BasePalette.Graphite;

            okCanceSave1.BackColor = BasePalette.Transparent;
            this.BackColor = BasePalette.Graphite;

            // The calendar's culture follows the language prefix; unknown prefixes fall back to
            // en-GB.
            switch (Globalizator.Save.LangPrefix)
            {
                case "en":
                    monthCalendar_1.Culture = new System.Globalization.CultureInfo("en-GB");
                    break;
                case "pl":
                    monthCalendar_1.Culture = new System.Globalization.CultureInfo("pl-PL");
                    break;
                case "ru":
                    monthCalendar_1.Culture = new System.Globalization.CultureInfo("ru-RU");
                    break;
                case "de":
                    monthCalendar_1.Culture = new System.Globalization.CultureInfo("de-DE");
                    break;
                default:
                    monthCalendar_1.Culture = new System.Globalization.CultureInfo("en-GB");
                    break;
            }

            monthCalendar_1.Refresh();
        }


        public void AddDates(List<DateTimeAndCount> dates)
        {
            foreach (DateTimeAndCount d in dates)
            {
                Pabo.Calendar.DateItem di = new Pabo.Calendar.DateItem();
                // Each stamp becomes a bold, dark-orange item whose Date and Range are both the
                // stamp.
                monthCalendar_1.Dates.Add(di);

                di.BackColor1 = System.Drawing.Color.DarkOrange;
                di.BackColor2 = System.Drawing.Color.DarkOrange;
                di.BackgroundImage = null;
                di.BoldedDate = true;
                di.Date = d.Stamp;
                di.DateColor = System.Drawing.Color.White;
                di.Enabled = true;
                di.GradientMode = Pabo.Calendar.mcGradientMode.None;
                di.Image = null;
                di.ImageListIndex = -1;
                di.Pattern = Pabo.Calendar.mcDayInfoRecurrence.None;
                di.Range = d.Stamp;
                di.Tag = null;
                di.Text = "";
                di.TextColor = System.Drawing.Color.Black;
                di.Weekend = false;

                // Tracks the earliest and latest stamps for Load.
                if (di.Date < minDate)
                {
                    minDate = di.Date;
                }
                if (di.Date > maxDate)
                {
                    maxDate = di.Date;
                }
            }
            // Repaints so the newly marked days appear.
            monthCalendar_1.Invalidate();
            monthCalendar_1.Refresh();
        }


        private void okCanceSave1_OkClick(object sender, EventArgs e)
        {
            // The result is set and ApplyDate is raised before Close, so handlers that detach on
            // FormClosed still receive it.
            this.DialogResult = DialogResult.OK;
            OnApplyDate();
            this.Close();
        }

        private void okCanceSave1_CancelClick(object sender, EventArgs e)
        {
            this.Close();
        }


        public void SetMinDate(DateTime stamp)
        {
            monthCalendar_1.MinDate = stamp;
        }


        public void SetMaxDate(DateTime stamp)
        {
            monthCalendar_1.MaxDate = stamp;
        }

        public void SetSelectStamp(DateTime stamp)
        {
            try
            {
                // Clamps the stamp into the calendar's range, so a stamp after MaxDate selects
                // MaxDate. Any exception from the selection or the picker is swallowed, leaving
                // whatever was already set.
                if (stamp > monthCalendar_1.MaxDate)
                    stamp = monthCalendar_1.MaxDate;
                else if (stamp < monthCalendar_1.MinDate)
                    stamp = monthCalendar_1.MinDate;

                monthCalendar_1.SelectDate(stamp);

                // The picker keeps the time part, which GetSelectDate later reads.
                dateTimePicker_GoTo.Value = stamp;
            }
            catch
            {
            }
        }


        public DateTime GetSelectDate()
        {
            // Joins the day from selectedInCalendar with the picker's hours, minutes and seconds;
            // fractions of a second are dropped.
            return new DateTime(selectedInCalendar.Year, selectedInCalendar.Month, selectedInCalendar.Day, dateTimePicker_GoTo.Value.Hour, dateTimePicker_GoTo.Value.Minute, dateTimePicker_GoTo.Value.Second);
        }


        private void monthCalendar_1_DaySelected(object sender, Pabo.Calendar.DaySelectedEventArgs e)
        {
            if (monthCalendar_1.SelectedDates.Count > 0)
            {
                // Only the first selected date counts; every other marked item loses its
                // background image.
                selectedInCalendar = monthCalendar_1.SelectedDates[0];
                for (int i = 0; i < monthCalendar_1.Dates.Count; i++)
                {
                    Pabo.Calendar.DateItem di = monthCalendar_1.Dates[i];
                    if (di.Date != selectedInCalendar)
                    {
                        di.BackgroundImage = null;
                    }
                }
            }
        }


        private void monthCalendar_1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void monthCalendar_1_DayDoubleClick(object sender, Pabo.Calendar.DayClickEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            OnApplyDate();
            this.Close();
        }

        private void PCalendarForm_Load(object sender, EventArgs e)
        {
            // Applies the gathered range only when at least one date was added. Load is raised on
            // the first Show, after the caller's SetMinDate and SetMaxDate, so this replaces their
            // bounds with the raw earliest and latest stamps.
            if (minDate <= maxDate)
            {
                monthCalendar_1.MinDate = minDate;
                monthCalendar_1.MaxDate = maxDate;
            }
            // Reselects the day held by the picker, which SetSelectStamp has set.
            monthCalendar_1.SelectDate(dateTimePicker_GoTo.Value);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            // Closes as soon as another window is activated, so the form acts as a popup; closing
            // also raises FormClosed.
            base.OnDeactivate(e);
            this.Close();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        private void OnApplyDate()
        {
            if (ApplyDate != null)
                ApplyDate(this, new EventArgs());
        }
    }
}
