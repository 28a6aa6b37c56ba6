using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Base.Translates;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Config.Config_GUI.Controls;
using Quasaren.Devices;
using Quasaren.FileSystem.NRecorder_GUI_2.Controls;
using Quasaren.FileSystem.NRecorder_GUI_2.Forms;
using Quasaren.FileSystem.NRecorder_GUI_2.Nodes;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Root;
using Quasaren.TorteDor.Controls;
using Quasaren.TorteDor.Forms;
using Seldelor.Utilities.Serializers;
using Xunit;

namespace Quasaren.Tests.Recorder
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// Recording settings as the screens set them, in the started program: the schedule window
    /// (View > Schedule), the camera's recording page of the configuration and the
    /// recorder list (View > Recorder). The root's schedules are cleared around each test, as
    /// a new process starts with none.
    /// </summary>
    [Collection("Root")]
    public class RecordingSettingsTests
    {
        /// <summary>A connected IP device, kept out of the root (its watchdog would cut it off).</summary>
        class ConnectedDevice : DeviceIP
        {
            public readonly List<ICameraStream> Streams = new List<ICameraStream>();
            public override List<ICameraStream> Channels => Streams;
            public override ReturnCode InitDevice() { return ReturnCode.Ok; }
            public override bool IsConnected => true;
        }

        /// <summary>A camera whose feed gives a key frame every 100 ms.</summary>
        class FedCamera : CameraChannel
        {
            DateTime last;
            public FedCamera(IDevice device) : base(device, 1) { }
            protected override ReturnCode FillBuffer()
            {
                if (DateTime.Now > last.AddMilliseconds(100))
                {
                    last = DateTime.Now;
                    AddDataFrame(new DataFrame(new HeadFrameVideo { FrameType = FrameType.vMPEG4_I }, new byte[1000]) { DataTimeStamp = last });
                }
                return ReturnCode.Ok;
            }
        }

        static readonly StartCmd cmd = new StartCmd();
        static SQuasarenRoot root;

        /// <summary>
        /// The program started on a configuration of one RTSP device with one camera, saved
        /// disabled as the program saves a device cut off for want of a licence (the watchdog
        /// leaves it so), and no schedules.
        /// </summary>
        static void WithProgram(Action<string> test)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            var device = new SRtspDev { Address = AddressIP.Create("rtsp://127.0.0.1:1/cam1"), Enabled = false };
            device.OpenInit(null);
            Assert.True(new Quasaren.Common.ConfigurationStorage(folder, Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.System)
                .Save("Devices", new DevicesConfiguration(new List<Device> { device }), SerializationMethod.Xml, false));
            Root.RecorderSchedules.Clear();
            root = Program.Open(cmd, folder);
            try
            {
                test(folder);
            }
            finally
            {
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                Root.RecorderSchedules.Clear();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>The fed camera with a record space, as the disks page gives it.</summary>
        static void WithCamera(Action<FedCamera> test)
        {
            WithProgram(folder =>
            {
                var device = new ConnectedDevice();
                var camera = new FedCamera(device);
                device.Streams.Add(camera);
                Assert.True(camera.Record.CreateBoxSpace(Path.Combine(folder, "rec"), 50000000, null));
                try { test(camera); }
                finally { camera.Dispose(); }
            });
        }

        /// <summary>Whether the playing camera writes a frame within 3 s, with its alarm on if asked.</summary>
        static bool Records(FedCamera camera, bool onEvent = false)
        {
            DateTime start = DateTime.Now;
            Assert.Equal(ReturnCode.Ok, camera.PlayLive());
            for (int i = 0; i < 30 && camera.Stats.TimeStampLastFrameRecorded < start; i++)
            {
                if (onEvent)
                    camera.ActivateAlarm();
                Thread.Sleep(100);
            }
            camera.StopLive();
            return camera.Stats.TimeStampLastFrameRecorded >= start;
        }

        /// <summary>The schedule window showing the camera, as the device list's choice shows it.</summary>
        static FormSchedule ScheduleWindow(ICamera camera, out ScheduleBarContainer bars)
        {
            FormSchedule form = new FormSchedule();
            form.Show();
            form.Camera = camera;
            form.ScheduleContainerEnabled = true;
            bars = (ScheduleBarContainer)form.Controls.Find("scheduleBarContainer2", true)[0];
            return form;
        }

        [Fact]
        public void AContinuousWhenEventSlotRecordsOnAnEvent()
        {
            WithCamera(camera =>
            {
                using (FormSchedule form = ScheduleWindow(camera, out ScheduleBarContainer bars))
                {
                    ((RadioButton)bars.Controls.Find("radioButton_continius_event", true)[0]).Checked = true;
                    for (int slot = 0; slot < 96; slot++)
                        bars.fillScheduleColumn(slot);
                    // Choosing the camera again keeps the edit.
                    form.Camera = camera;
                }
                Assert.True(Records(camera, true));
            });
        }

        [Fact]
        public void EachModeTheRecordingPageOffersRecordsOrNotAsItSays()
        {
            WithCamera(camera =>
            {
                var week = new Schedule { Name = "Week" };
                foreach (ScheduleDay day in week.ScheduleWeek)
                    for (int i = 0; i < day.States.Length; i++)
                        day.States[i] = DefaultStates.Record;
                Root.RecorderSchedules.Add(week);
                camera.Schedule = week;
                var page = new RecordingConfigure();
                using (Form form = new Form())
                {
                    form.Controls.Add(page);
                    form.Show();
                    page.SelectObject(null, camera);
                    var combo = (ComboBox)page.Controls.Find("comboBox_recordingMode", true)[0];
                    foreach (EnumBoxItem<RecMode> item in combo.Items.Cast<EnumBoxItem<RecMode>>().ToList())
                    {
                        combo.SelectedItem = item;
                        page.Save();
                        Assert.Equal(item.Value != RecMode.Off, Records(camera));
                    }
                }
            });
        }

        /// <summary>The configuration's camera.</summary>
        static ICamera Camera => (ICamera)root.Devices.Devices.Single().Channels.Single();

        /// <summary>The program closed (it saves its configuration) and started again.</summary>
        static void Restart(string folder)
        {
            Program.Close(root, cmd);
            root = Program.Open(cmd, folder);
        }

        [Fact]
        public void AScheduleEditedOnAFreshConfigurationIsThereAfterARestart()
        {
            WithProgram(folder =>
            {
                using (FormSchedule form = ScheduleWindow(Camera, out ScheduleBarContainer bars))
                {
                    bars.fillScheduleColumn(40);
                    form.Camera = Camera;
                }
                Restart(folder);
                Assert.Equal(DefaultStates.Record, Camera.Schedule.ScheduleWeek[0].States[40]);
            });
        }

        /// <summary>Typed into a cell of the grid: F2 starts the edit, the text goes to the cell's editor.</summary>
        static void Type(DataGridView grid, DataGridViewCell cell, string text)
        {
            grid.CurrentCell = cell;
            Message f2 = Message.Create(grid.Handle, 0x0100, (IntPtr)Keys.F2, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { f2 });
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void PreAndPostAlarmEditedInTheRecorderWindowAreAppliedAndSaved()
        {
            WithProgram(folder =>
            {
                Assert.True(Camera.Record.CreateBoxSpace(Path.Combine(folder, "rec"), 50000000, null));
                // The list shows the devices the logged-in user sees.
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                using (DeviceListRecorderForm form = new DeviceListRecorderForm())
                {
                    form.Show();
                    // The window fills its rows from the cameras every 2 s.
                    for (DateTime end = DateTime.Now.AddSeconds(2.5); DateTime.Now < end; Thread.Sleep(10))
                        Application.DoEvents();
                    var list = (DeviceListRecorder2)form.Controls.Find("deviceListRecorder", true)[0];
                    TreeGridView grid = list.Controls.OfType<TreeGridView>().Single();
                    CameraNode row = grid.Rows.OfType<CameraNode>().Single();
                    Type(grid, row.Cells[DeviceListRecorder2.COLUMN_PREALARM], "7");
                    Type(grid, row.Cells[DeviceListRecorder2.COLUMN_POSTALARM], "9");
                    // The window's Apply, but for the playback server's stop it asks about first.
                    Assert.True(list.CanApply());
                    list.Save();
                }
                Restart(folder);
                Assert.Equal(new[] { 7, 9 }, new[] { Camera.RecorderSettings.PreAlarm, Camera.RecorderSettings.PostAlarm });
            });
        }
    }
}
