using System.IO;
using System.Text;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Messages;
using Quasaren.Common.Devices.CameraApi.TV.Cgi.LongPolling.Subscriptions;
using Xunit;

namespace Quasaren.Tests.TV
{
    public class LongPollingMessageTests
    {
        static string Http(string startLine, string body) =>
            startLine + "\r\nContent-Type: application/xml\r\nContent-Length: " + body.Length + "\r\n\r\n" + body;

        // The subscribe reply and a pushed alarm arrive in one read: the first call gives the reply,
        // the rest stays in the buffer and the second call gives the alarm without reading again.
        [Fact]
        public void ReplyAndPushedAlarmInOneReadAreParsedInTurn()
        {
            string reply = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><config version=\"1.0\" xmlns=\"http://www.ipc.com/ver10\">"
                + "<serverAddress type=\"string\">http://127.0.0.1:8080/sub/1</serverAddress></config>";
            string alarm = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><config version=\"1.0\" xmlns=\"http://www.ipc.com/ver10\">"
                + "<smartType type=\"openAlramObj\">SENSOR</smartType><alarmStatusInfo>"
                + "<alarmIn type=\"list\" count=\"1\"><item id=\"1\">true</item></alarmIn>"
                + "<unknownAlarm type=\"boolean\">true</unknownAlarm><motionAlarm type=\"boolean\">true</motionAlarm>"
                + "</alarmStatusInfo></config>";
            string wire = Http("HTTP/1.1 200 OK", reply) + Http("POST /SendAlarmStatus HTTP/1.1", alarm);

            using (var reader = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(wire))))
            {
                string buffer = "";
                var first = new HttpMessage();
                Assert.True(first.FromStream(reader, ref buffer));
                Assert.True(first.IsHttpOK);
                Assert.Null(first.Message);
                Assert.Equal("http://127.0.0.1:8080/sub/1", BaseSubscribeResponse.FromXml(first.GetContent()).ServerAddress.Value);

                var second = new HttpMessage();
                Assert.True(second.FromStream(reader, ref buffer));
                Assert.False(second.IsHttpResponse);
                var status = Assert.IsType<AlarmStatusMessage>(second.Message);
                Assert.Equal(SmartType.SENSOR, status.SmartType);
                Assert.True(status.AlarmsStatus.MotionAlarm);
                Assert.Equal(1, status.AlarmsStatus.AlarmIn[0].Id);
                Assert.True(status.AlarmsStatus.AlarmIn[0].Value);
                Assert.Equal("", buffer);
            }
        }
    }
}
