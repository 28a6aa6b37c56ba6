using Quasaren.Devices.OnvifDevice;
using Xunit;

namespace Quasaren.Tests.Onvif
{
    public class OnvifEventXmlTests
    {
        /// <summary>
        /// A Notify a camera posts to the base-notification listener (OnvifDevice) carrying a motion
        /// alarm: each NotificationMessage becomes one event with its topic and simple items.
        /// </summary>
        [Fact]
        public void NotifyFromTheCameraGivesTopicSourceAndData()
        {
            string body =
                "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:wsnt=\"http://docs.oasis-open.org/wsn/b-2\" xmlns:tt=\"http://www.onvif.org/ver10/schema\" xmlns:tns1=\"http://www.onvif.org/ver10/topics\">" +
                "<s:Body><wsnt:Notify><wsnt:NotificationMessage>" +
                "<wsnt:Topic Dialect=\"http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet\">tns1:VideoSource/MotionAlarm</wsnt:Topic>" +
                "<wsnt:Message><tt:Message UtcTime=\"2026-12-13T10:00:00Z\" PropertyOperation=\"Changed\">" +
                "<tt:Source><tt:SimpleItem Name=\"Source\" Value=\"VideoSource_1\"/></tt:Source>" +
                "<tt:Data><tt:SimpleItem Name=\"State\" Value=\"true\"/></tt:Data>" +
                "</tt:Message></wsnt:Message>" +
                "</wsnt:NotificationMessage></wsnt:Notify></s:Body></s:Envelope>";

            OnvifEventXml[] events = OnvifEventXml.XmlParser(body);

            OnvifEventXml motion = Assert.Single(events);
            Assert.Equal("VideoSource/MotionAlarm", motion.Topic);
            Assert.Equal("Changed", motion.OperationProperty);
            Assert.True(motion.SourceContainsPartFit("Source", "VideoSource"));
            Assert.Equal("true", motion.DataValue("State"));
        }
    }
}
