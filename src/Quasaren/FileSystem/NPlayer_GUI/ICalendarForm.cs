/*
 * Declares what a calendar form must offer: adding dated counts, limiting the date range, and
 * setting or reading the selection.
 */
using Quasaren.Common.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Forms;

namespace Quasaren.FileSystem.NPlayer_GUI
{
    interface ICalendarForm
    {
        void AddDates(List<DateTimeAndCount> dates);
        DateTime GetSelectDate();
        void SetMaxDate(DateTime stamp);
        void SetMinDate(DateTime stamp);
        void SetSelectStamp(DateTime stamp);
    }
}
