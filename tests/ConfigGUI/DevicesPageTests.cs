using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceSearcher.DeviceSearchers;
using DeviceSearcher.Interfaces;
using Quasaren.App;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Static;
using Quasaren.Config.Config_GUI;
using Quasaren.Config.Config_GUI.Controls;
using Quasaren.Config.Config_GUI.Nodes;
using Quasaren.Devices;
using Quasaren.Devices.PlayerDev;
using Quasaren.Forms.Controls;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Net.ApplicationServers.Controls;
using Quasaren.Root;
using Quasaren.Tests.DeviceFactory;
using Seldelor.Utilities.Serializers;
using Xunit;

namespace Quasaren.Tests.ConfigGUI
{
    using Root = global::Quasaren.Common.Root;
    using Timer = System.Windows.Forms.Timer;

    /// <summary>
    /// The devices page of the configuration (DevicesConfigure2), made as ControlConfigure makes
    /// it (configuration mode, no devices given): it lists the root's devices; its menu adds a device
    /// by address (CtrlAddDeviceIP) or from a search (CtrlSearchDevices) through the factory
    /// into the root, which refuses an IP device without a licence; the device selected opens in
    /// the editor below the list (DevConfigControl), whose name the page saves; Remove takes the
    /// device out of the root and the saved configuration. The general page edits the function
    /// server on 558 on one page.
    /// </summary>
    [Collection("Root")]
    public class DevicesPageTests
    {
        /// <summary>
        /// The program started on a configuration holding device (when given) and root logged in;
        /// then the page made and shown in a window.
        /// </summary>
        static void WithPage<T>(Device device, Func<T> make, Action<SQuasarenRoot, T> test) where T : Control
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            if (device != null)
                Assert.True(new ConfigurationStorage(folder, global::Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.System)
                    .Save("Devices", new DevicesConfiguration(new[] { device }), SerializationMethod.Xml, false));
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            // CtrlDeviceList.Dispose sets the Columns item's DropDown to null, which Mono's
            // ToolStripDropDownItem rejects (NullReferenceException), so the form is only hidden.
            Form form = new Form();
            try
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                T page = make();
                page.Dock = DockStyle.Fill;
                form.Controls.Add(page);
                form.Show();
                Application.DoEvents();
                test(root, page);
            }
            finally
            {
                form.Hide();
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }

        /// <summary>
        /// Runs act while a timer hands each window the program opens (dialogs, message boxes) to
        /// answer, as the user answers them.
        /// </summary>
        static void Answering(Action<Form> answer, Action act)
        {
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) answer(f); };
                timer.Start();
                act();
            }
        }

        static DevicesConfigure2 DevicesPage()
        {
            return new DevicesConfigure2 { ConfigMode = true, Devices = null };
        }

        static TreeGridView Grid(DevicesConfigure2 page)
        {
            return (TreeGridView)page.Controls.Find("treeGridView1", true)[0];
        }

        static void Click(ToolStrip menu, string text)
        {
            menu.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        /// <summary>
        /// The devices of the saved configuration once done holds of them (the page saves in the
        /// background): waits up to 5 s.
        /// </summary>
        static List<Device> SavedDevices(Func<List<Device>, bool> done)
        {
            DevicesConfiguration saved = null;
            for (int i = 0; i < 50; i++, Thread.Sleep(100))
                if (global::Quasaren.Vss.Configuration.Storage.Load("Devices", out saved) && done(saved.Items))
                    break;
            return saved?.Items;
        }

        [Fact]
        public void TheDevicesPageListsTheRootsDevices()
        {
            WithPage(new PlayerDevice(), DevicesPage, (root, page) =>
            {
                Assert.Same(root.Devices, page.Devices);
                Assert.Same(root.Devices.Devices.Single(), ((TreeGridNodeDev)Grid(page).Nodes.Single()).Device);
                // As the configuration window resets the page it shows, and asks it on closing.
                Assert.True(page.Reset());
                Assert.False(page.IsChanged());
            });
        }

        [Fact]
        public void AnAddressEnteredAndADeviceFoundOnThePageReachTheRootWhichRefusesThemWithoutALicence()
        {
            // An ONVIF camera answering the discovery probe on 127.0.0.1, and the native library the
            // search's series-4000 searcher calls beside the library, as the search test has them.
            typeof(SearchedDeviceTests).GetMethod("NativeLibrariesBesideTheLibrary", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            using (IDisposable camera = (IDisposable)Activator.CreateInstance(typeof(SearchedDeviceTests).GetNestedType("DiscoveryResponder", BindingFlags.NonPublic), true))
                WithPage(null, DevicesPage, (root, page) =>
                {
                    List<string> refusals = new List<string>();
                    bool asked = false;
                    Action<Form> answer = f =>
                    {
                        if (f is FormControlDisplay add && add.Control is CtrlAddDeviceIP adding)
                        {
                            // Refused, the dialog stays open until closed.
                            if (refusals.Count > 0)
                                add.PressButton(FormControlDisplay.Buttons.Close);
                            else if (!asked)
                            {
                                asked = true;
                                adding.Controls.Find("txtAddress", true).Single().Text = "127.0.0.1";
                                ComboBox types = (ComboBox)adding.Controls.Find("cbDeviceTypes", true).Single();
                                types.SelectedItem = types.Items.Cast<DeviceTypeSupported>().First(t => t.deviceType == DeviceType.ONVIF_GENERIC);
                                // Clicked after the timer's tick (Mono's timer does not tick again inside it).
                                add.BeginInvoke(new Action(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                                    .Invoke(adding.Controls.Find("nButtonAdd", true).Single(), new object[] { EventArgs.Empty })));
                            }
                        }
                        else if (f is FormControlDisplay search && search.Control is CtrlSearchDevices found && !asked)
                        {
                            // The search's ONVIF searcher probes the camera rather than the multicast group.
                            object engine = typeof(CtrlSearchDevices).GetField("engine", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(found);
                            ((List<IDevSearcher>)typeof(DeviceSearchEngine).GetField("searcherList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine))
                                .OfType<OnvifSearcher>().Single().OnvifDiscovery.ProbeEndPoint = (IPEndPoint)camera.GetType().GetProperty("EndPoint").GetValue(camera);
                            if (found.DevicesCount > 0)
                            {
                                asked = true;
                                found.SelectAll();
                                search.PressButton(FormControlDisplay.Buttons.Ok);
                            }
                        }
                        else if (f is NMessageBox box)
                        {
                            refusals.Add(box.Controls.Find("txtMessage", true).Single().Text);
                            box.Close();
                        }
                    };
                    Answering(answer, () => Click(page.cMenu, "Add device"));
                    asked = false;
                    Answering(answer, () => Click(page.cMenu, "Search devices"));

                    Assert.Equal(new[] { StaticTexts.text_Licenses_LicenseLimitExceeded, StaticTexts.text_Licenses_LicenseLimitExceeded }, refusals);
                    Assert.Empty(root.Devices.Devices);
                });
        }

        [Fact]
        public void ADeviceSelectedOnThePageOpensInItsEditorAndItsNewNameIsSaved()
        {
            WithPage(new PlayerDevice { Name = "Hall" }, DevicesPage, (root, page) =>
            {
                Grid(page).Nodes.Single().Selected = true;
                Application.DoEvents();
                DevConfigControl editor = page.Controls.OfType<DevConfigControl>().Single();
                // The device's page, not the camera's (hidden).
                TextBox name = (TextBox)editor.Controls.Find("textBox_name", true).Single(c => c.Visible);
                Assert.Equal("Hall", name.Text);

                // Typed: the page counts an edit from a key pressed.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(name, new object[] { new KeyEventArgs(Keys.G) });
                name.Text = "Gate";
                Assert.True(page.IsChanged());
                page.Save();

                Assert.Equal("Gate", root.Devices.Devices.Single().Name);
                Assert.Equal("Gate", SavedDevices(d => d.Single().Name == "Gate").Single().Name);
            });
        }

        [Fact]
        public void ADeviceRemovedOnThePageIsGoneFromTheRootAndTheSavedConfiguration()
        {
            WithPage(new PlayerDevice(), DevicesPage, (root, page) =>
            {
                Grid(page).Nodes.Single().Selected = true;
                Application.DoEvents();
                // Asked whether to remove it, the user answers Yes.
                Answering(f => { if (f is NMessageBox box) typeof(NMessageBox).GetMethod("yesNoCancel1_YesClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { null, EventArgs.Empty }); },
                    () => Click(page.cMenu, "Remove"));

                Assert.Empty(root.Devices.Devices);
                Assert.Empty(SavedDevices(d => d.Count == 0));
            });
        }

        [Fact]
        public void OnePageEditsTheFunctionServerOn558AndItsEditIsSaved()
        {
            WithPage(null, () => new Configure(), (root, page) =>
            {
                var server = (global::Quasaren.Net.WWWFunctionServer.WWWFunctionServer)Root.WWWFunctionServer;
                Assert.Same(server, Root.HttpServer);
                int port = server.Configure.Port;
                try
                {
                    page.Tree.SelectedNode = page.Tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).OfType<WebConfigNode>().Single();
                    Application.DoEvents();
                    Control panel = page.Controls.Find("panel_control", true).Single();
                    CtrlWWWFunctionServer serverPage = Assert.IsType<CtrlWWWFunctionServer>(panel.Controls.Cast<Control>().Single());

                    ((NumericUpDown)serverPage.Controls.Find("numericUpDown_WWWFunctionPort", true).Single()).Value = port + 1;
                    Assert.True(page.IsChanged());
                    page.Save();

                    var saved = new global::Quasaren.Net.WWWFunctionServer.WWWFunctionServer();
                    Assert.True(saved.LoadConfig());
                    Assert.Equal(port + 1, saved.Configure.Port);
                }
                finally
                {
                    // The server's settings are the machine's: the program saves them back when it closes.
                    server.Configure.Port = port;
                }
            });
        }
    }
}
