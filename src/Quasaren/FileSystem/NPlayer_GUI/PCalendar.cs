/*
 * Shows a date in a picture button and, on click, opens a PCalendarForm popup over a list of
 * available days. Reset and AddDates fill that list, and GetMinDate and GetMaxDate turn it into
 * the popup's bounds. Each popup gets the list, the bounds and the current stamp. Its ApplyDate is
 * relayed as SelectDate until it closes, and OpenCalendar fires before each popup opens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Common.Base;
using System.Drawing;


namespace Quasaren.FileSystem.NPlayer_GUI
{
    public partial class PCalendar : UserControl
    {
        private DateTime stamp = DateTime.Now;
        /// <summary>
        /// Available days; this list object is also the lock for every access below.
        /// </summary>
        private List<DateTimeAndCount> avaiableDays;


        /// <summary>
        /// Key for SelectDate in the Events list, and the lock around adding, removing and raising
        /// it; the OpenCalendar key works the same way.
        /// </summary>
        object handlerSelectDate = new object();
        public delegate void DelegateSelectDate(object sender, DateTime stamp);

        object handlerOpenCalendar = new object();

        public PCalendar()
        {
            InitializeComponent();
            btnCalendar.BackColor = BasePalette.DimGray;
            // Shows the date only; the Stamp setter switches to a format with time and hundredths
            // of a second.
            btnCalendar.Text = stamp.ToString("yyyy-MM-dd");

            avaiableDays = new List<DateTimeAndCount>();
        }

        public DateTime Stamp
        {
            get { return stamp; }
            set
            {
                stamp = value;
                btnCalendar.Text = stamp.ToString("yyyy-MM-dd HH:mm:ss.ff");
            }
        }


        public List<DateTimeAndCount> AvaiableDays
        {
            get { return avaiableDays; }
            set { avaiableDays = value; }
        }


        public DateTime GetMinDate()
        {
            lock (avaiableDays)
            {
                DateTime min = DateTime.MaxValue;
                foreach (DateTimeAndCount dt in avaiableDays)
                {
                    if (min > dt.Stamp)
                        min = dt.Stamp;
                }
                // Empty list: MinValue is returned, so the popup gets no lower limit.
                if (min == DateTime.MaxValue)
                    return DateTime.MinValue;
                return min;
            }
        }


        public DateTime GetMaxDate()
        {
            lock (avaiableDays)
            {
                DateTime max = DateTime.MinValue;
                foreach (DateTimeAndCount dt in avaiableDays)
                {
                    if (max < dt.Stamp)
                        max = dt.Stamp;
                }
                // Empty list: MaxValue is returned, so the popup gets no upper limit.
                if (max == DateTime.MinValue)
                    return DateTime.MaxValue;
                // Widens the latest stamp to the end of its day: 14:00 on day D becomes midnight
                // of D, then midnight of D+1, then 23:59:59 on D, so later times that day stay in
                // range.
                DateTime m = new DateTime(max.Year, max.Month, max.Day);
                m = m.AddDays(1);
                max = m.AddSeconds(-1);
                return max;
            }
        }

        public void Reset()
        {
            lock (avaiableDays)
            {
                avaiableDays.Clear();
            }
        }


        /// <summary>
        /// Appends without checking for duplicates; call Reset first to replace the list.
        /// </summary>
        public void AddDates(List<DateTimeAndCount> dates)
        {
            lock (avaiableDays)
            {
                foreach (DateTimeAndCount d in dates)
                {
                    avaiableDays.Add(d);
                }
            }
        }


        private void label1_Click(object sender, EventArgs e)
        {
        }


        public event DelegateSelectDate SelectDate
        {
            add { lock (handlerSelectDate) { Events.AddHandler(handlerSelectDate, value); } }
            remove { lock (handlerSelectDate) { Events.RemoveHandler(handlerSelectDate, value); } }
        }


        private void onSelectDate(object sender, DateTime stamp)
        {
            lock (handlerSelectDate)
            {
                DelegateSelectDate selectDate = Events[handlerSelectDate] as DelegateSelectDate;
                if (selectDate != null)
                {
                    selectDate(sender, stamp);
                }
            }
        }


        public event EventHandler OpenCalendar
        {
            add { lock (handlerOpenCalendar) { Events.AddHandler(handlerOpenCalendar, value); } }
            remove { lock (handlerOpenCalendar) { Events.RemoveHandler(handlerOpenCalendar, value); } }
        }


        private void OnOpenCalendar(EventArgs e)
        {
            lock (handlerOpenCalendar)
            {
                EventHandler eh = Events[handlerOpenCalendar] as EventHandler;
                if (eh != null)
                    eh(this, e);
            }
        }


        public void SetLabel(DateTime time)
        {
        }


        /// <summary>
        /// Each click builds a new popup; OpenCalendar fires first.
        /// </summary>
        private void ctrlNPicture1_Click(object sender, EventArgs e)
        {
            OnOpenCalendar(new EventArgs());


            ICalendarForm calendarForm = new PCalendarForm();
            Form form = (Form)calendarForm;
            // Dates are added before Show, and the popup's Load, raised by Show, uses their range.
            calendarForm.AddDates(avaiableDays);

            calendarForm.SetMinDate(GetMinDate());
            calendarForm.SetMaxDate(GetMaxDate());

            form.StartPosition = FormStartPosition.Manual;

            // Top-left corner at the mouse pointer, 100 pixels higher.
            form.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y - 100);


            calendarForm.SetSelectStamp(stamp);


            ((PCalendarForm)form).ApplyDate += new EventHandler(PCalendar_ApplyDate);

            // Removes the ApplyDate subscription on close; a new delegate for the same target and
            // method compares equal to the one added.
            form.FormClosed += new FormClosedEventHandler(form_FormClosed);

            // Modeless and owned by this control's window; the popup closes itself when it loses
            // activation.
            form.Show(this);
        }

        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((PCalendarForm)sender).ApplyDate -= new EventHandler(PCalendar_ApplyDate);
        }


        void PCalendar_ApplyDate(object sender, EventArgs e)
        {
            // The sender is the popup; its combined day and time are forwarded as SelectDate with
            // this control as sender.
            ICalendarForm ctrl = sender as ICalendarForm;

            onSelectDate(this, ctrl.GetSelectDate());
        }

    }
}
