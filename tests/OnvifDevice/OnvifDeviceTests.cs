using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Devices.CameraApi.Welrinix;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Static;
using Quasaren.Common.VssCommon.VideoEvents.Data;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Devices.Welnolio.IPN;
using Quasaren.Devices.WELRINIX;
using Quasaren.LogSystem.LogSystem_Engine;
using Quasaren.Root;
using Quasaren.Tests.Net;
using Quasaren.Vss.Enums;
using Seldelor.Utilities.Ranges;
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

        private const string MotionAlarm = "<wsnt:Topic Dialect=\"http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet\">tns1:VideoSource/MotionAlarm</wsnt:Topic>" +
            "<wsnt:Message><tt:Message UtcTime=\"2026-12-13T10:00:01Z\" PropertyOperation=\"Changed\"><tt:Source>" +
            "<tt:SimpleItem Name=\"Source\" Value=\"source\"/></tt:Source><tt:Data><tt:SimpleItem Name=\"State\" Value=\"true\"/>" +
            "</tt:Data></tt:Message></wsnt:Message>";

        private static string Answer(string operation, string body, string url, string pulled)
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
                        "<tev:TerminationTime>2026-12-13T10:10:00Z</tev:TerminationTime><wsnt:NotificationMessage>" + pulled +
                        "</wsnt:NotificationMessage></tev:PullMessagesResponse>";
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

        private static LoopbackDevice Camera(string pulled, IDictionary<string, string> answers = null, ICollection<string> asked = null) => new LoopbackDevice(context =>
        {
            string request = new StreamReader(context.Request.InputStream).ReadToEnd();
            XDocument envelope = XDocument.Parse(request);
            XElement body = envelope.Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();
            asked?.Add(body.Name.LocalName);
            // Like a camera, it tells its clock to anyone and answers the rest only to its user.
            string answer = body.Name.LocalName == "GetSystemDateAndTime" || LoggedIn(envelope, "root", "pass")
                ? Answer(body.Name.LocalName, request, "http://" + context.Request.Url.Authority, pulled) : null;
            if (answer != null && answers != null && answers.ContainsKey(body.Name.LocalName))
                answer = answers[body.Name.LocalName];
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
        /// Connects a new ONVIF device of class T to the camera whose pulled messages are pulled, runs
        /// check on it and disconnects it. The device is made as the configuration makes one before it
        /// is listed: under the program root given, by default none (another test's root, with its
        /// login, would look the new device up in its list); set readies it before it connects, and
        /// asked collects the operations the camera is asked for.
        /// </summary>
        private static void Connected<T>(string pulled, Action<T> check, SQuasarenRoot root = null, Action<T> set = null, IDictionary<string, string> answers = null, ICollection<string> asked = null) where T : global::Quasaren.Devices.OnvifDevice.OnvifDevice, new()
        {
            using (LoopbackDevice camera = Camera(pulled, answers, asked))
            {
                var oldRoot = Root.BaseQuasarenRoot;
                Root.BaseQuasarenRoot = root;
                var device = new T
                {
                    Address = new AddressIP("127.0.0.1"),
                    WWWPort = (int)camera.Port
                };
                try
                {
                    set?.Invoke(device);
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
            Connected<GenericOnvifDevice>(MotionAlarm, device =>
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

        // An audio-only profile has no video source configuration; the video profiles still give
        // the camera's streams.
        [Fact]
        public void AnAudioOnlyProfileLeavesTheVideoStreamsConfigured()
        {
            string audio = "<trt:Profiles token=\"audio\" fixed=\"true\"><tt:Name>audio</tt:Name></trt:Profiles>";
            Connected<GenericOnvifDevice>(MotionAlarm, device =>
            {
                Assert.Equal(2, device.Cameras.Count);
                Assert.Equal("main", ((OnvifCamera)device.Cameras[0]).Path);
                Assert.Equal("sub", ((OnvifCamera)device.Cameras[1]).Path);
            }, answers: new Dictionary<string, string> { ["GetProfiles"] = "<trt:GetProfilesResponse>" + audio + Profile("main") + Profile("sub") + "</trt:GetProfilesResponse>" });
        }

        // A video source that no profile uses has no stream; the source that has them still gives
        // the camera's streams.
        [Fact]
        public void AVideoSourceWithoutProfilesLeavesTheOtherSourceConfigured()
        {
            string sources = "<trt:GetVideoSourcesResponse>" +
                "<trt:VideoSources token=\"spare\"><tt:Framerate>25</tt:Framerate><tt:Resolution><tt:Width>1920</tt:Width><tt:Height>1080</tt:Height></tt:Resolution></trt:VideoSources>" +
                "<trt:VideoSources token=\"source\"><tt:Framerate>25</tt:Framerate><tt:Resolution><tt:Width>1920</tt:Width><tt:Height>1080</tt:Height></tt:Resolution></trt:VideoSources>" +
                "</trt:GetVideoSourcesResponse>";
            Connected<GenericOnvifDevice>(MotionAlarm, device =>
            {
                Assert.Equal(2, device.Cameras.Count);
                Assert.Equal("main", ((OnvifCamera)device.Cameras[0]).Path);
                Assert.Equal("sub", ((OnvifCamera)device.Cameras[1]).Path);
            }, answers: new Dictionary<string, string> { ["GetVideoSources"] = sources });
        }

        // An IPN camera that refuses the login is not asked for its MAC, which only a connected
        // camera gives.
        [Fact]
        public void AnIpnCameraThatRefusesTheLoginIsNotAskedForItsMac()
        {
            var asked = new List<string>();
            Connected<IPN3402HD_6311IR>(MotionAlarm, device =>
            {
                Assert.False(device.IsConnected);
                Assert.DoesNotContain("GetNetworkInterfaces", asked);
            }, set: device => device.Password = "wrong", asked: asked);
        }

        [Fact]
        public void AMotionAlarmPulledFromTheCameraSetsTheDeviceInMotion()
        {
            Connected<GenericOnvifDevice>(MotionAlarm, device =>
            {
                for (int i = 0; i < 100 && !device.IsMotionContinous; i++)
                    Thread.Sleep(100);
                Assert.True(device.IsMotionContinous);
            });
        }

        /// <summary>
        /// The thermal face camera's face event: its temperature and its face image (base64 JPEG).
        /// </summary>
        private static string FaceEvent(double temperature)
        {
            using (var image = new Bitmap(16, 16))
            using (var jpeg = new MemoryStream())
            {
                image.Save(jpeg, ImageFormat.Jpeg);
                return "<wsnt:Topic Dialect=\"http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet\">tns1:RuleEngine/AllGoalDetect</wsnt:Topic>" +
                    "<wsnt:Message><tt:Message UtcTime=\"2026-12-13T10:00:01Z\"><tt:Data>" +
                    "<tt:SimpleItem Name=\"Temperature\" Value=\"" + temperature.ToString(CultureInfo.InvariantCulture) + "\"/>" +
                    "<tt:SimpleItem Name=\"ImageData\" Value=\"" + Convert.ToBase64String(jpeg.ToArray()) + "\"/></tt:Data></tt:Message></wsnt:Message>";
            }
        }

        // Under the program's root, with no login, for its log engine. The thresholds are set as the
        // device page (DeviceConfigure_Advanced) saves them: a measuring range of 34 to 39 (the
        // default goes to 40) around a normal range of 36 to 37.5.
        [Theory]
        [InlineData(39.5, FaceTemperatureRanges.OverHighestLimit)]
        [InlineData(36.5, FaceTemperatureRanges.NormalHumanTemperatureRange)]
        public void AFaceEventOfTheThermalFaceCameraSavesItsSnapshotTurnsItsAnalyticOnAndIsLogged(double temperature, FaceTemperatureRanges range)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // As in LogSystemTests: the day's database is copied from the tree's template.
            Directory.CreateDirectory(Paths.LogDirectory);
            string day = LogDB.PathToFileDB(DateTime.Now);
            if (!File.Exists(day))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../src/Quasaren/LogSystem/LogSystem_Engine/DataBase/logsdb.fdb"), day);
            string snapshots = Path.Combine(Paths.LogDirectory, "EventsImage");
            string[] before = Directory.Exists(snapshots) ? Directory.GetFiles(snapshots) : new string[0];
            var filter = new LogFilter(true) { DateTimeStart = DateTime.Now.AddSeconds(-1), Priorities = new List<Priority> { Priority.AlarmSignificant } };
            filter.SetVisibilityForAll(true);
            var cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            root.CurrentLogin = null;
            try
            {
                Connected<NVIP_2H_8912M_TS>(FaceEvent(temperature), device =>
                {
                    Analytics[] analytics = device.Cameras[0].Analytics;
                    int face = Array.FindIndex(analytics, a => a.Type == AnalysisType.ThermalFaceDetection);
                    for (int i = 0; i < 100 && !analytics[face].IsAnalyticOn; i++)
                        Thread.Sleep(100);
                    Assert.True(analytics[face].IsAnalyticOn);
                    Assert.Equal(range, ((FaceEventData)analytics[face].AnalyticsDetectedDetails).TemperatureRanges);
                    Assert.NotEmpty(Directory.GetFiles(snapshots).Except(before));

                    // The face's row, with its temperature; the writer thread stores it a moment later.
                    filter.DevID.Add(new LogFilterCamera { DeviceID = device.QuasarenId, ObjectID = device.Cameras[0].QuasarenId });
                    DataTable rows = null;
                    for (int i = 0; i < 100 && (rows == null || rows.Rows.Count == 0); i++)
                    {
                        Thread.Sleep(100);
                        filter.DateTimeEnd = DateTime.Now.AddMinutes(1);
                        rows = ((LogSystemMain)Root.LogSystemObject).GetDeviceLogs(temperature.ToString("0.0"), 0, 10, filter, false, false, "", 0);
                    }
                    Assert.Equal((int)LogType.AnalyticState, Assert.Single(rows.Rows.Cast<DataRow>())["LOGTYPEID"]);
                }, root, device =>
                {
                    device.ThermalParamiters = new ThermalParamitersForFaceDetection { NormalHumanTemperature = new Range<double>(36, 37.5), ProperMeasuringRange = new Range<double>(34, 39) };
                    device.OpenInit(cmd);
                });
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
                foreach (string snapshot in Directory.GetFiles(snapshots).Except(before))
                    File.Delete(snapshot);
            }
        }

        // The state a camera sends at subscription ("Initialized") is not a new face.
        [Fact]
        public void AFaceEventInTheStateSentAtSubscriptionIsNoDetection()
        {
            string message = FaceEvent(39.5).Replace("UtcTime=\"2026-12-13T10:00:01Z\">", "UtcTime=\"2026-12-13T10:00:01Z\" PropertyOperation=\"Initialized\">");
            var onvifEvent = new OnvifEventXml(XElement.Parse("<wsnt:NotificationMessage xmlns:wsnt=\"" + Wsnt + "\" xmlns:tt=\"http://www.onvif.org/ver10/schema\">" + message + "</wsnt:NotificationMessage>"));
            Assert.IsType<NoneVideoDetectionEvent>(WelrinixVideoEventAnalyzer.AnalyticDetection(onvifEvent, new ThermalParamitersForFaceDetection()));
        }
    }
}
