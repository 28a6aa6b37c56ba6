using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;
using Xunit;

namespace Quasaren.Tests.Nvr6k
{
    public class TimeConfigTests
    {
        // The recorder's time reply is read for its clock, then sent back as a set-time request
        // (RequestSetTime): the time must go out in the device's own date format, without the
        // reply's status.
        [Fact]
        public void TimeReplyIsReadAndWrittenBackInTheDeviceFormat()
        {
            string reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?><response><status>success</status>"
                + "<types><synchronizeType><enum>manually</enum><enum>NTP</enum></synchronizeType></types>"
                + "<content><timezoneInfo><timeZone>GMT+01</timeZone><daylightSwitch>false</daylightSwitch></timezoneInfo>"
                + "<synchronizeInfo><type type=\"synchronizeType\">NTP</type><ntpServer>ntp.local</ntpServer>"
                + "<currentTime><![CDATA[2024/03/05 14:07:09]]></currentTime></synchronizeInfo>"
                + "<formatInfo><date type=\"dateFormat\">year-month-day</date><time type=\"timeFormat\">24</time></formatInfo>"
                + "</content></response>";

            var response = (TimeResponse)new XmlSerializer(typeof(TimeResponse)).Deserialize(new StringReader(reply));
            Assert.Equal(new DateTime(2024, 3, 5, 14, 7, 9), response.Content.SynchronizeInfo.GetCurrentTime(response.Content.FormatInfo));

            var request = new TimeRequest(response);
            request.Content.SynchronizeInfo.Type.Value = "manually";
            request.Content.SynchronizeInfo.SetCurrentTime(request.Content.FormatInfo, new DateTime(2025, 1, 2, 3, 4, 5));
            var ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);
            var xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml))
                new XmlSerializer(typeof(TimeRequest)).Serialize(writer, request, ns);
            string text = xml.ToString();

            Assert.Contains("<request version=\"1.0\" systemType=\"NVMS-9000\" clientType=\"WEB\">", text);
            Assert.Contains("<type type=\"synchronizeType\">manually</type>", text);
            Assert.Contains("<currentTime><![CDATA[2025/01/02 03:04:05]]></currentTime>", text);
            Assert.DoesNotContain("<status>", text);
        }
    }
}
