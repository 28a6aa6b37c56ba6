using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DeviceSearcher.DeviceSearchers;
using DeviceSearcher.Interfaces;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;
using Quasaren.Config.Config_GUI;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.DeviceFactory
{
    /// <summary>
    /// A user's device search (DeviceSearchEngine) finds an ONVIF camera that answers the
    /// WS-Discovery probe on 127.0.0.1; adding it by its address builds the generic ONVIF driver,
    /// and the root takes it only within the licence's points: without a licence it is refused.
    /// </summary>
    [Collection("Root")]
    public class SearchedDeviceTests
    {
        /// <summary>
        /// The camera's discovery service: it answers each probe with a ProbeMatch naming itself.
        /// </summary>
        private sealed class DiscoveryResponder : IDisposable
        {
            private readonly UdpClient _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));

            public DiscoveryResponder()
            {
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                            string probe = Encoding.UTF8.GetString(_udp.Receive(ref from));
                            string id = Regex.Match(probe, "MessageID[^>]*>([^<]+)<").Groups[1].Value;
                            byte[] match = Encoding.UTF8.GetBytes(
                                "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:a=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\"" +
                                " xmlns:d=\"http://schemas.xmlsoap.org/ws/2005/04/discovery\"><s:Header><a:RelatesTo>" + id + "</a:RelatesTo></s:Header><s:Body>" +
                                "<d:ProbeMatches><d:ProbeMatch><a:EndpointReference><a:Address>urn:uuid:5f5a69c2-e0ae-504f-829b-00112233aabb</a:Address>" +
                                "</a:EndpointReference><d:Types>dn:NetworkVideoTransmitter</d:Types><d:Scopes>onvif://www.onvif.org/type/video_encoder " +
                                "onvif://www.onvif.org/name/Gate onvif://www.onvif.org/hardware/LB-1 onvif://www.onvif.org/MAC/00:11:22:33:AA:BB</d:Scopes>" +
                                "<d:XAddrs>http://127.0.0.1/onvif/device_service</d:XAddrs><d:MetadataVersion>1</d:MetadataVersion></d:ProbeMatch>" +
                                "</d:ProbeMatches></s:Body></s:Envelope>");
                            _udp.Send(match, match.Length, from);
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }

            public IPEndPoint EndPoint => (IPEndPoint)_udp.Client.LocalEndPoint;

            public void Dispose() => _udp.Close();
        }

        /// <summary>
        /// The test runner loads the library from a shadow copy, where Mono looks for the native
        /// libraries it calls (the stand-in of the recorder SDK that the series-4000 searcher
        /// starts): it is put beside it, as the build puts it beside the program.
        /// </summary>
        private static void NativeLibrariesBesideTheLibrary()
        {
            string shadow = Path.GetDirectoryName(typeof(DeviceSearchEngine).Assembly.Location);
            string target = Path.Combine(shadow, "libRSSDKWrapper.so");
            if (!File.Exists(target))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libRSSDKWrapper.so"), target);
        }

        [Fact]
        public void AnOnvifCameraFoundBySearchIsRefusedWithoutALicence()
        {
            NativeLibrariesBesideTheLibrary();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            DeviceSearchEngine search = new DeviceSearchEngine(ApplicationMode.ConfigApp);
            // The licence check's message box, closed as the user closes it.
            string refusal = null;
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.OfType<NMessageBox>().FirstOrDefault();
                if (box == null)
                    return;
                refusal = box.Controls.Find("txtMessage", true).Single().Text;
                box.Close();
            };
            try
            {
                // Root logs in, then searches as the configuration's device search does: every
                // searcher of the engine's scan is started, the series-4000 one first.
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                using (DiscoveryResponder camera = new DiscoveryResponder())
                {
                    search.Open();
                    // The engine's ONVIF searcher probes the camera rather than the multicast group.
                    var searchers = (List<IDevSearcher>)typeof(DeviceSearchEngine)
                        .GetField("searcherList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(search);
                    searchers.OfType<OnvifSearcher>().Single().OnvifDiscovery.ProbeEndPoint = camera.EndPoint;
                    search.Start();
                    for (int i = 0; i < 50 && search.GetDevByIP("127.0.0.1") == null; i++)
                        Thread.Sleep(100);
                    search.Cancel();
                    search.Close();
                }

                DeviceFound device = search.GetDevByIP("127.0.0.1");
                Assert.NotNull(device);
                Assert.Equal(DeviceType.OnvifDevice, device.DevType);
                Assert.Equal("00-11-22-33-AA-BB", device.MacAddress);

                // Adding it builds the generic ONVIF driver, but this installation has no licence
                // (the licence server refuses): the root's list refuses the camera, as the program
                // does, and says why.
                closer.Start();
                IDeviceIP added = search.AddDevByIP("127.0.0.1");

                Assert.IsType<GenericOnvifDevice>(added);
                Assert.Equal("Gate", added.Channels[0].Name);
                Assert.DoesNotContain(added, root.Devices.Devices);
                Assert.Equal(StaticTexts.text_Licenses_LicenseLimitExceeded, refusal);
            }
            finally
            {
                closer.Dispose();
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}
