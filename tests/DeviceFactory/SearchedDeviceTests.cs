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
using Licensing.Core;
using Licensing.External.GrpcClientImplementation.Data;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Config.Config_GUI;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Forms.Controls;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Root;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Quasaren.Tests.DeviceFactory
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// A user's device search (005 DeviceSearchEngine) finds an ONVIF camera that answers the
    /// WS-Discovery probe on 127.0.0.1; adding it by its address builds the generic ONVIF driver,
    /// puts it in the root and the device list shows it.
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

        [Fact]
        public void AnOnvifCameraFoundBySearchIsAddedToTheRootAndListed()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            FormQuasaren main = new FormQuasaren { WindowState = FormWindowState.Normal };
            DeviceSearchEngine search = new DeviceSearchEngine(ApplicationMode.ConfigApp);
            LicensingManager licences = (LicensingManager)Root.LicenseManager;
            var unlicensed = licences.Licenses.LicensingInfo.Licenses;
            try
            {
                // A licensed installation: the licence's points allow adding the camera.
                licences.Licenses.LicensingInfo.Licenses = new List<LicenseComponentVss>
                {
                    new LicenseComponentVss { Guid = Guid.NewGuid(), HardwareId = licences.HardwareId, Points = 16, RegisteredDate = DateTime.Now }
                };

                using (DiscoveryResponder camera = new DiscoveryResponder())
                {
                    search.Open();
                    // The engine's ONVIF searcher probes the camera rather than the multicast group.
                    // It is started by itself: the engine's scan starts the series-4000 searcher first,
                    // whose SDK (059's RSSDKWrapper.dll) is not here, and that ends the scan.
                    var searchers = (List<IDevSearcher>)typeof(DeviceSearchEngine)
                        .GetField("searcherList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(search);
                    OnvifSearcher onvif = searchers.OfType<OnvifSearcher>().Single();
                    onvif.OnvifDiscovery.ProbeEndPoint = camera.EndPoint;
                    onvif.Start();
                    for (int i = 0; i < 50 && search.GetDevByIP("127.0.0.1") == null; i++)
                        Thread.Sleep(100);
                    search.Close();
                }

                DeviceFound device = search.GetDevByIP("127.0.0.1");
                Assert.NotNull(device);
                Assert.Equal(DeviceType.ONVIF_GENERIC, device.DevType);
                Assert.Equal("00-11-22-33-AA-BB", device.MacAddress);

                // Added before anyone logs in, as the configuration program adds it: with a user of
                // a group other than Editor logged in, 050's Device.ConfigureStreamMode looks the
                // new device up in the root's list before it is there, and throws.
                IDeviceIP added = search.AddDevByIP("127.0.0.1");

                Assert.IsType<GenericOnvifDevice>(added);
                Assert.Contains(added, root.Devices.Devices);
                // The camera's name goes to its first stream; the device keeps its type's name.
                Assert.Equal("Gate", added.Channels[0].Name);

                // Root's group is given the device and its streams, and root logs in. The device
                // list shows what the root's UpdateDeviceList makes visible for the logged-in
                // user's group; nothing in the program calls it yet, so it is called here.
                DevicesSaver granted = root.UserManager.GetUserByName("root").OwnerGroup.DevicesSaver;
                Assert.True(granted.AddDevice(added.QuasarenId));
                foreach (var channel in added.Channels)
                    granted.AddElement(added.QuasarenId, ((Quasaren.Common.Base.QuasarenObject)channel).QuasarenId);
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                root.UpdateDeviceList();
                main.Show();
                main.ShowDeviceList();
                DockContent window = (DockContent)main.DockPanel.Contents.Single();
                TreeGridView grid = (TreeGridView)window.Controls.OfType<CtrlDeviceList>().Single().Controls.Find("treeGridView1", true)[0];
                TreeGridNodeDev node = Assert.IsAssignableFrom<TreeGridNodeDev>(grid.Nodes.Single());
                Assert.Same(added, node.Device);
                Assert.Equal(added.Channels.Count, node.Nodes.Count);
            }
            finally
            {
                main.Hide();
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                licences.Licenses.LicensingInfo.Licenses = unlicensed;
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}
