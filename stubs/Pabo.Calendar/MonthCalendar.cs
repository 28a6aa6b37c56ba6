// Stands in for Pabo.Calendar, the third-party month-calendar control (MonthCalendar with its
// DateItem highlights), which is not in the tree and no package serves. The player's calendar
// (PCalendarForm) shows it: days that hold recordings are highlighted, the picked day is read
// back, a double click applies it. Here a WinForms MonthCalendar does the work: highlighted days are
// its bolded dates and the selection is its selection. The look-only settings (header, footer,
// colours, fonts) are kept as plain values, with only the members the code sets.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Pabo.Calendar
{
    public enum mcGradientMode { None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal }

    public enum mcDayInfoRecurrence { None, Daily, Weekly, Monthly, Yearly }

    public class DayEventArgs : EventArgs
    {
        public DayEventArgs(DateTime date) { Date = date; }
        public DateTime Date { get; }
    }

    public class DayRenderEventArgs : DayEventArgs
    {
        public DayRenderEventArgs(DateTime date) : base(date) { }
    }

    public class DayClickEventArgs : DayEventArgs
    {
        public DayClickEventArgs(DateTime date, MouseButtons button) : base(date) { Button = button; }
        public MouseButtons Button { get; }
    }

    public class DaySelectedEventArgs : EventArgs
    {
        public DaySelectedEventArgs(DateTime[] days) { Days = days; }
        public DateTime[] Days { get; }
    }

    public delegate void DayClickEventHandler(object sender, DayClickEventArgs e);
    public delegate void DaySelectedEventHandler(object sender, DaySelectedEventArgs e);

    /// <summary>A highlighted day.</summary>
    public class DateItem
    {
        public Color BackColor1 { get; set; }
        public Color BackColor2 { get; set; }
        public Image BackgroundImage { get; set; }
        public bool BoldedDate { get; set; }
        public DateTime Date { get; set; }
        public Color DateColor { get; set; }
        public bool Enabled { get; set; } = true;
        public mcGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public int ImageListIndex { get; set; } = -1;
        public mcDayInfoRecurrence Pattern { get; set; }
        public DateTime Range { get; set; }
        public object Tag { get; set; }
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public bool Weekend { get; set; }
    }

    /// <summary>The highlighted days; the calendar shows them once it is refreshed.</summary>
    public class DateItemCollection
    {
        private readonly List<DateItem> items = new List<DateItem>();
        public void Add(DateItem item) { items.Add(item); }
        public int Count { get { return items.Count; } }
        public DateItem this[int index] { get { return items[index]; } }
        internal IEnumerable<DateItem> Items { get { return items; } }
    }

    public class ActiveMonth
    {
        public int Month { get; set; }
        public int Year { get; set; }
    }

    public class Footer
    {
        public Color BackColor1 { get; set; }
        public Font Font { get; set; }
    }

    public class Header
    {
        public Color BackColor1 { get; set; }
        public Color BackColor2 { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public bool YearSelectors { get; set; }
    }

    public class DayColors
    {
        public Color Date { get; set; }
    }

    public class BoxColors
    {
        public Color BackColor { get; set; }
        public Color Border { get; set; }
    }

    public class MonthColors
    {
        public Color BackColor1 { get; set; }
        public DayColors Days { get; } = new DayColors();
        public DayColors Weekend { get; } = new DayColors();
        public BoxColors Focus { get; } = new BoxColors();
        public BoxColors Selected { get; } = new BoxColors();
    }

    public class Transparency
    {
        public int Background { get; set; }
        public int Text { get; set; }
    }

    public class Month
    {
        public Image BackgroundImage { get; set; }
        public MonthColors Colors { get; } = new MonthColors();
        public Font DateFont { get; set; }
        public Font TextFont { get; set; }
        public Transparency Transparency { get; } = new Transparency();
    }

    public class TextSettings
    {
        public Font Font { get; set; }
        public Color TextColor { get; set; }
    }

    public class SelectedDatesCollection
    {
        private readonly MonthCalendar owner;
        internal SelectedDatesCollection(MonthCalendar owner) { this.owner = owner; }
        public int Count { get { return owner.HasSelection ? 1 : 0; } }
        public DateTime this[int index] { get { return owner.SelectionStart; } }
    }

    public class MonthCalendar : Control
    {
        private readonly System.Windows.Forms.MonthCalendar calendar = new System.Windows.Forms.MonthCalendar();
        private DateTime minDate = DateTimePicker.MinimumDateTime;
        private DateTime maxDate = DateTimePicker.MaximumDateTime;

        public event DayClickEventHandler DayDoubleClick;
        public event DaySelectedEventHandler DaySelected;

        public MonthCalendar()
        {
            Dates = new DateItemCollection();
            SelectedDates = new SelectedDatesCollection(this);
            calendar.Dock = DockStyle.Fill;
            calendar.MaxSelectionCount = 1;
            calendar.DateSelected += (s, e) => SelectDate(e.Start);
            calendar.DoubleClick += (s, e) => DayDoubleClick?.Invoke(this, new DayClickEventArgs(SelectionStart, MouseButtons.Left));
            Controls.Add(calendar);
        }

        public ActiveMonth ActiveMonth { get; } = new ActiveMonth();
        public Color BorderColor { get; set; }
        public ButtonBorderStyle BorderStyle { get; set; }
        public CultureInfo Culture { get; set; }
        public Footer Footer { get; } = new Footer();
        public Header Header { get; } = new Header();
        public ImageList ImageList { get; set; }
        public Month Month { get; } = new Month();
        public bool ShowFocus { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowToday { get; set; }
        public TextSettings Weekdays { get; } = new TextSettings();
        public TextSettings Weeknumbers { get; } = new TextSettings();

        public DateItemCollection Dates { get; }
        public SelectedDatesCollection SelectedDates { get; }

        internal bool HasSelection { get; private set; }
        internal DateTime SelectionStart { get { return calendar.SelectionStart.Date; } }

        public DateTime MinDate
        {
            get { return minDate; }
            set { minDate = value; ApplyRange(); }
        }

        public DateTime MaxDate
        {
            get { return maxDate; }
            set { maxDate = value; ApplyRange(); }
        }

        /// <summary>Selects the day (time of day dropped) and raises DaySelected.</summary>
        public void SelectDate(DateTime date)
        {
            calendar.SetDate(date.Date);
            HasSelection = true;
            DaySelected?.Invoke(this, new DaySelectedEventArgs(new[] { date.Date }));
        }

        public override void Refresh()
        {
            List<DateTime> bolded = new List<DateTime>();
            foreach (DateItem item in Dates.Items)
                if (item.BoldedDate || item.BackColor1 != Color.Empty)
                    for (DateTime d = item.Date.Date; d <= item.Range.Date || d == item.Date.Date; d = d.AddDays(1))
                        bolded.Add(d);
            calendar.BoldedDates = bolded.ToArray();
            base.Refresh();
        }

        // The range is applied only while it holds (min before max); the inner calendar is opened
        // wide first, so any new range can be set without passing through an invalid one.
        private void ApplyRange()
        {
            if (minDate > maxDate)
                return;
            calendar.MinDate = DateTimePicker.MinimumDateTime;
            calendar.MaxDate = maxDate < DateTimePicker.MaximumDateTime ? maxDate : DateTimePicker.MaximumDateTime;
            calendar.MinDate = minDate > DateTimePicker.MinimumDateTime ? minDate : DateTimePicker.MinimumDateTime;
        }
    }
}
