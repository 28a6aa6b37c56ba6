using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Quasaren.Common.Base;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Tests.Net;
using Xunit;

namespace Quasaren.Tests.OnvifDevice
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// An ONVIF camera on 127.0.0.1 (device, media and event services over SOAP 1.2, WS-Security login),
    /// which the generic ONVIF device connects to with its default login.
    /// </summary>
    [Collection("Root")]
    public class OnvifDeviceTests
    {
        private const string Tds = "http://www.onvif.org/ver10/device/wsdl";
        private const string Trt = "http://www.onvif.org/ver10/media/wsdl";
        private const string Tev = "http://www.onvif.org/ver10/events/wsdl";
        private const string Wsnt = "http://docs.oasis-open.org/wsn/b-2";

        private static string Answer(string operation, string body, string url)
        {
            switch (operation)
            {
                case "GetSystemDateAndTime":
                    return "<tds:GetSystemDateAndTimeResponse><tds:SystemDateAndTime><tt:DateTimeType>Manual</tt:DateTimeType>" +
                        "<tt:DaylightSavings>false</tt:DaylightSavings><tt:UTCDateTime><tt:Time><tt:Hour>10</tt:Hour><tt:Minute>0</tt:Minute>" +
                        "<tt:Second>0</tt:Second></tt:Time><tt:Date><tt:Year>2026</tt:Year><tt:Month>12</tt:Month><tt:Day>13</tt:Day></tt:Date>" +
                        "</tt:UTCDateTime></tds:SystemDateAndTime></tds:GetSystemDateAndTimeResponse>";
                case "GetDeviceInformation":
                    return "<tds:GetDeviceInformationResponse><tds:Manufacturer>Loopback</tds:Manufacturer><tds:Model>LB-1</tds:Model>" +
                        "<tds:FirmwareVersion>1.0</tds:FirmwareVersion><tds:SerialNumber>42</tds:SerialNumber><tds:HardwareId>HW</tds:HardwareId>" +
                        "</tds:GetDeviceInformationResponse>";
                case "GetCapabilities":
                    return "<tds:GetCapabilitiesResponse><tds:Capabilities><tt:Device><tt:XAddr>" + url + "/onvif/device_service</tt:XAddr>" +
                        "<tt:IO><tt:InputConnectors>1</tt:InputConnectors><tt:RelayOutputs>1</tt:RelayOutputs></tt:IO></tt:Device>" +
                        "<tt:Media><tt:XAddr>" + url + "/onvif/media_service</tt:XAddr></tt:Media></tds:Capabilities></tds:GetCapabilitiesResponse>";
                case "GetProfiles":
                    return "<trt:GetProfilesResponse>" + Profile("main") + Profile("sub") + "</trt:GetProfilesResponse>";
                case "GetVideoSources":
                    return "<trt:GetVideoSourcesResponse><trt:VideoSources token=\"source\"><tt:Framerate>25</tt:Framerate>" +
                        "<tt:Resolution><tt:Width>1920</tt:Width><tt:Height>1080</tt:Height></tt:Resolution></trt:VideoSources></trt:GetVideoSourcesResponse>";
                case "GetStreamUri":
                    string profile = Regex.Match(body, "ProfileToken>([^<]+)<").Groups[1].Value;
                    return "<trt:GetStreamUriResponse><trt:MediaUri><tt:Uri>rtsp://127.0.0.1:8554/" + profile + "</tt:Uri>" +
                        "<tt:InvalidAfterConnect>false</tt:InvalidAfterConnect><tt:InvalidAfterReboot>false</tt:InvalidAfterReboot>" +
                        "<tt:Timeout>PT0S</tt:Timeout></trt:MediaUri></trt:GetStreamUriResponse>";
                case "CreatePullPointSubscription":
                    return "<tev:CreatePullPointSubscriptionResponse><tev:SubscriptionReference><wsa:Address>" + url + "/onvif/pullpoint</wsa:Address>" +
                        "</tev:SubscriptionReference><wsnt:CurrentTime>2026-12-13T10:00:00Z</wsnt:CurrentTime>" +
                        "<wsnt:TerminationTime>2026-12-13T10:10:00Z</wsnt:TerminationTime></tev:CreatePullPointSubscriptionResponse>";
                case "PullMessages":
                    return "<tev:PullMessagesResponse><tev:CurrentTime>2026-12-13T10:00:01Z</tev:CurrentTime>" +
                        "<tev:TerminationTime>2026-12-13T10:10:00Z</tev:TerminationTime><wsnt:NotificationMessage>" +
                        "<wsnt:Topic Dialect=\"http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet\">tns1:VideoSource/MotionAlarm</wsnt:Topic>" +
                        "<wsnt:Message><tt:Message UtcTime=\"2026-12-13T10:00:01Z\" PropertyOperation=\"Changed\"><tt:Source>" +
                        "<tt:SimpleItem Name=\"Source\" Value=\"source\"/></tt:Source><tt:Data><tt:SimpleItem Name=\"State\" Value=\"true\"/>" +
                        "</tt:Data></tt:Message></wsnt:Message></wsnt:NotificationMessage></tev:PullMessagesResponse>";
                case "Renew":
                    return "<wsnt:RenewResponse><wsnt:TerminationTime>2026-12-13T10:12:00Z</wsnt:TerminationTime>" +
                        "<wsnt:CurrentTime>2026-12-13T10:00:02Z</wsnt:CurrentTime></wsnt:RenewResponse>";
                default:
                    return null;
            }
        }

        private static string Profile(string token) =>
            "<trt:Profiles token=\"" + token + "\" fixed=\"true\"><tt:Name>" + token + "</tt:Name>" +
            "<tt:VideoSourceConfiguration token=\"config\"><tt:Name>Gate</tt:Name><tt:UseCount>2</tt:UseCount>" +
            "<tt:SourceToken>source</tt:SourceToken><tt:Bounds x=\"0\" y=\"0\" width=\"1920\" height=\"1080\"/></tt:VideoSourceConfiguration></trt:Profiles>";

        /// <summary>
        /// WS-Security UsernameToken with a password digest: Base64(SHA-1(nonce + created + password)).
        /// </summary>
        private static bool LoggedIn(XDocument envelope, string user, string password)
        {
            XElement token = envelope.Descendants().FirstOrDefault(e => e.Name.LocalName == "UsernameToken");
            if (token == null)
                return false;
            string Value(string name) => token.Elements().First(e => e.Name.LocalName == name).Value;
            byte[] digested = Convert.FromBase64String(Value("Nonce")).Concat(Encoding.UTF8.GetBytes(Value("Created") + password)).ToArray();
            using (SHA1 sha1 = SHA1.Create())
                return Value("Username") == user && Value("Password") == Convert.ToBase64String(sha1.ComputeHash(digested));
        }

        private static LoopbackDevice Camera() => new LoopbackDevice(context =>
        {
            string request = new StreamReader(context.Request.InputStream).ReadToEnd();
            XDocument envelope = XDocument.Parse(request);
            XElement body = envelope.Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();
            // Like a camera, it tells its clock to anyone and answers the rest only to its user.
            string answer = body.Name.LocalName == "GetSystemDateAndTime" || LoggedIn(envelope, "root", "pass")
                ? Answer(body.Name.LocalName, request, "http://" + context.Request.Url.Authority) : null;
            context.Response.ContentType = "application/soap+xml; charset=utf-8";
            if (answer == null)
            {
                context.Response.StatusCode = 500;
                answer = "<s:Fault><s:Code><s:Value>s:Receiver</s:Value></s:Code><s:Reason><s:Text xml:lang=\"en\">Optional Action Not Implemented</s:Text></s:Reason></s:Fault>";
            }
            LoopbackDevice.Write(context, "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:tds=\"" + Tds +
                "\" xmlns:trt=\"" + Trt + "\" xmlns:tev=\"" + Tev + "\" xmlns:wsnt=\"" + Wsnt + "\" xmlns:wsa=\"http://www.w3.org/2005/08/addressing\"" +
                " xmlns:tns1=\"http://www.onvif.org/ver10/topics\" xmlns:tt=\"http://www.onvif.org/ver10/schema\"><s:Body>" + answer + "</s:Body></s:Envelope>");
        });

        /// <summary>
        /// Connects a new generic ONVIF device to the camera, runs check on it and disconnects it. The
        /// device is made as the configuration makes one before it is listed: with no program root
        /// (another test's root, with its login, would look the new device up in its list).
        /// </summary>
        private static void Connected(Action<GenericOnvifDevice> check)
        {
            using (LoopbackDevice camera = Camera())
            {
                var oldRoot = Root.BaseQuasarenRoot;
                Root.BaseQuasarenRoot = null;
                var device = new GenericOnvifDevice
                {
                    Address = new AddressIP("127.0.0.1"),
                    WWWPort = (int)camera.Port
                };
                try
                {
                    device.Connect();
                    check(device);
                }
                finally
                {
                    device.Disconnect();
                    Root.BaseQuasarenRoot = oldRoot;
                }
            }
        }

        [Fact]
        public void ConnectingConfiguresTheStreamsTheCameraOffers()
        {
            Connected(device =>
            {
                // The clock, model, capabilities, profiles and stream URIs give one main and one
                // secondary stream for the camera's one video source.
                Assert.Equal(2, device.Cameras.Count);
                var main = (OnvifCamera)device.Cameras[0];
                var sub = (OnvifCamera)device.Cameras[1];
                Assert.Equal(new[] { "main", "sub" }, main.AvailablePaths);
                Assert.Equal("main", main.Path);
                Assert.Equal("sub", sub.Path);
                Assert.Equal(8554, device.RtspPort);
            });
        }

        [Fact]
        public void AMotionAlarmPulledFromTheCameraSetsTheDeviceInMotion()
        {
            Connected(device =>
            {
                for (int i = 0; i < 100 && !device.IsMotionContinous; i++)
                    Thread.Sleep(100);
                Assert.True(device.IsMotionContinous);
            });
        }
    }
}
