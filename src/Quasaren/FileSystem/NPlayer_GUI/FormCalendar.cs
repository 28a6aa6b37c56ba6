/*
 * Shows a borderless dark dialog with a month calendar above an OK/Cancel strip. A caller sets the
 * allowed range, the bold dates and the selected date through the ICalendarForm methods, shows the
 * form, and then reads the first selected day. OK and Cancel record the matching DialogResult and
 * close the form.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Common.Base;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

#endregion

namespace Quasaren.FileSystem.NPlayer_GUI
{
    public class FormCalendar : Form, ICalendarForm
    {
        private OKCanceSave okCanceSave1;
        private MonthCalendar calendar;
        private IContainer components = null;

        public FormCalendar()
        {
            InitializeComponent();

            okCanceSave1.BackColor = BasePalette.Transparent;

            this.BackColor = BasePalette.Graphite;
        }

        private void okCanceSave1_OkClick(object sender, EventArgs e)
        {
            // DialogResult is set before Close so that a ShowDialog caller can tell OK from
            // Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void okCanceSave1_CancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// A null or empty list clears all bold dates, including the designer's sample dates. A
        /// null entry leaves DateTime.MinValue at its index.
        /// </summary>
        public void AddDates(List<DateTimeAndCount> dates)
        {
            if (dates != null && dates.Count > 0)
            {
                var boldedDates = new DateTime[dates.Count];
                for (var i = 0; i < dates.Count; i++)
                    if (dates[i] != null)
                        boldedDates[i] = dates[i].Stamp;

                // The assignment replaces the whole bold set rather than adding to it. The annual
                // and monthly bold dates set in InitializeComponent stay as they are.
                calendar.BoldedDates = boldedDates;
            }
            else
                calendar.BoldedDates = null;
        }

        /// <summary>
        /// Only the first day is returned when a range is selected.
        /// </summary>
        public DateTime GetSelectDate()
        {
            return calendar.SelectionStart;
        }

        /// <summary>
        /// MonthCalendar rejects a MaxDate below the current MinDate, so the call order matters
        /// when the range moves.
        /// </summary>
        public void SetMaxDate(DateTime stamp)
        {
            calendar.MaxDate = stamp;
        }

        public void SetMinDate(DateTime stamp)
        {
            calendar.MinDate = stamp;
        }

        /// <summary>
        /// SetDate throws when the date lies outside MinDate..MaxDate.
        /// </summary>
        public void SetSelectStamp(DateTime stamp)
        {
            calendar.SetDate(stamp);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button strip sits at x = -64 with a width of 216 on a 157-wide client area, so it
        /// spans -64 to 152 and is clipped on the left.
        /// </summary>
        private void InitializeComponent()
        {
            okCanceSave1 = new OKCanceSave();
            calendar = new MonthCalendar();
            SuspendLayout();
            // 
            // okCanceSave1
            // 
            okCanceSave1.BackColor = BasePalette.Transparent;
            okCanceSave1.CancelStatus = CtrlNPicture.ctrlState.Normal;
            okCanceSave1.CancelVisable = true;
            okCanceSave1.Location = new Point(-64, 163);
            okCanceSave1.MinimumSize = new Size(216, 28);
            okCanceSave1.Name = "okCanceSave1";
            okCanceSave1.OkStatus = CtrlNPicture.ctrlState.Normal;
            okCanceSave1.OkVisable = true;
            okCanceSave1.SaveStatus = CtrlNPicture.ctrlState.Normal;
            okCanceSave1.SaveVisable = false;
            okCanceSave1.ShowLineOnTheTop = false;
            okCanceSave1.Size = new Size(216, 28);
            okCanceSave1.TabIndex = 7;
            okCanceSave1.CancelClick += new EventHandler(okCanceSave1_CancelClick);
            okCanceSave1.OkClick += new EventHandler(okCanceSave1_OkClick);
            // 
            // calendar
            // 
            calendar.AnnuallyBoldedDates = new DateTime[] { new DateTime(0L) };
            calendar.BackColor = SystemColors.Window;
            calendar.BoldedDates = new DateTime[]
            {
                new DateTime(2011, 1, 14, 0, 0, 0, 0),
                new DateTime(2011, 1, 28, 0, 0, 0, 0)
            };
            calendar.Dock = DockStyle.Top;
            calendar.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            calendar.ForeColor = Color.FromArgb(255, 128, 0);
            calendar.Location = new Point(0, 0);
            calendar.MonthlyBoldedDates = new DateTime[]
            {
                new DateTime(0L),
                new DateTime(2011, 1, 17, 0, 0, 0, 0),
                new DateTime(2011, 1, 24, 0, 0, 0, 0)
            };
            calendar.Name = "calendar";
            calendar.SelectionRange = new SelectionRange(new DateTime(2011, 1, 5, 0, 0, 0, 0), new DateTime(2011, 1, 11, 0, 0, 0, 0));
            calendar.ShowTodayCircle = false;
            calendar.TabIndex = 8;
            calendar.TitleBackColor = Color.FromArgb(255, 128, 0);
            calendar.TitleForeColor = Color.FromArgb(255, 128, 0);
            // 
            // FormCalendar
            // 
            BackColor = BasePalette.Graphite;
            ClientSize = new Size(157, 192);
            Controls.Add(calendar);
            Controls.Add(okCanceSave1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormCalendar";
            Text = "FormCalendar";
            ResumeLayout(false);
        }
    }
}
