using System.IO;
using System.Xml.Serialization;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Net.Onvif.events;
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
    
        /// <summary>
        /// The pull-point path (OnvifDevice pulls messages): a NotificationMessage as the camera sends
        /// it, read into the WS-N holder, is written back by NotifyToString and parsed like a Notify.
        /// </summary>
        [Fact]
        public void PulledMessageGoesThroughNotifyToStringToTheParser()
        {
            string message =
                "<wsnt:NotificationMessage xmlns:wsnt=\"http://docs.oasis-open.org/wsn/b-2\" xmlns:tt=\"http://www.onvif.org/ver10/schema\">" +
                "<wsnt:SubscriptionReference/>" +
                "<wsnt:Topic Dialect=\"http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet\">tns1:Device/Trigger/DigitalInput</wsnt:Topic>" +
                "<wsnt:ProducerReference/>" +
                "<wsnt:Message><tt:Message UtcTime=\"2026-12-13T10:00:00Z\" PropertyOperation=\"Changed\">" +
                "<tt:Source><tt:SimpleItem Name=\"InputToken\" Value=\"DI_0\"/></tt:Source>" +
                "<tt:Data><tt:SimpleItem Name=\"LogicalState\" Value=\"true\"/></tt:Data>" +
                "</tt:Message></wsnt:Message></wsnt:NotificationMessage>";
            var serializer = new XmlSerializer(typeof(NotificationMessageHolderType),
                new XmlRootAttribute("NotificationMessage") { Namespace = "http://docs.oasis-open.org/wsn/b-2" });
            var pulled = (NotificationMessageHolderType)serializer.Deserialize(new StringReader(message));

            OnvifEventXml input = Assert.Single(OnvifEventXml.XmlParser(OnvifEventXml.NotifyToString(pulled)));

            Assert.Equal("Device/Trigger/DigitalInput", input.Topic);
            Assert.Equal("Changed", input.OperationProperty);
            Assert.True(input.SourceContainsPartFit("InputToken", "DI_0"));
            Assert.Equal("true", input.DataValue("LogicalState"));
        }

        /// <summary>
        /// A Notify whose NotificationMessage carries no Topic (the topic is optional in WS-N): the
        /// event reads as having no items instead of throwing when it is looked at.
        /// </summary>
        [Fact]
        public void MessageWithoutTopicHasNoItems()
        {
            string body =
                "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:wsnt=\"http://docs.oasis-open.org/wsn/b-2\" xmlns:tt=\"http://www.onvif.org/ver10/schema\">" +
                "<s:Body><wsnt:Notify><wsnt:NotificationMessage>" +
                "<wsnt:Message><tt:Message UtcTime=\"2026-12-13T10:00:00Z\" PropertyOperation=\"Changed\">" +
                "<tt:Data><tt:SimpleItem Name=\"State\" Value=\"true\"/></tt:Data>" +
                "</tt:Message></wsnt:Message>" +
                "</wsnt:NotificationMessage></wsnt:Notify></s:Body></s:Envelope>";

            OnvifEventXml message = Assert.Single(OnvifEventXml.XmlParser(body));

            Assert.Null(message.DataValue("State"));
            Assert.Equal("[] (->)", message.ToString());
        }
    }
}
