/*
 * Asks which days of a month have recordings, sending a YEAR, MONTH and DAY that identify the
 * month by its last day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Quasaren.Common.Base.Time;


namespace Quasaren.Devices.Nvr5k.Messages
{
    public class RequestPlaybackRecordDays : MessageRequest
    {
        public DateTime TimeMonth { get; set; }

        public RequestPlaybackRecordDays() : base(HeaderType.PlaybackRecordDays) {}

        protected override List<XElement> GetContent()
        {
            var xml = base.GetContent();

            var atr = new List<XAttribute>();
            // If ClipToMonth returns the first day of the month, adding one month and then going
            // back one day gives the last day; for February of a leap year, DAY is 29.
            var time = Date.ClipToMonth(TimeMonth);
            time = time.AddMonths(1);
            var lastDay = time.AddDays(-1);
            atr.Add(new XAttribute("YEAR", lastDay.Year));
            atr.Add(new XAttribute("MONTH", lastDay.Month));
            atr.Add(new XAttribute("DAY", lastDay.Day));

            var param = new XElement("PARAMETERS", atr.ToArray());
            xml.Add(param);
            return xml;
        }
    }
}
