using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Devices;
using Quasaren.Devices.PlayerDev;
using Quasaren.FileSystem.NPlayer_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.Player
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The player's day picker (PCalendar and its PCalendarForm) over the playback camera of a
    /// camera whose recording the recorder made, as the player fills it (the cameras' recorded
    /// days).
    /// </summary>
    [Collection("Root")]
    public class PlayerCalendarTests
    {
        /// <summary>A camera of this server whose recordings are on disk; its live feed gives nothing.</summary>
        class RecordedCamera : CameraChannel, IServerClass
        {
            public RecordedCamera(IDevice device) : base(device, 1) { }
            protected override ReturnCode FillBuffer() { return ReturnCode.Ok; }
        }

        /// <summary>Sends the button the window messages of a left click.</summary>
        static void Click(Control control)
        {
            foreach (int msg in new[] { 0x0201, 0x0202 })
            {
                Message m = Message.Create(control.Handle, msg, (IntPtr)(msg == 0x0201 ? 1 : 0), (IntPtr)((5 << 16) | 5));
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { m });
            }
        }

        [Fact]
        public void CalendarOffersTheRecordedDayAndGivesBackTheTimePicked()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.True(Program.Accept(Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true))));
                var device = new PlayerDevice();
                var camera = new RecordedCamera(device);
                device.Cameras.Add(camera);
                Assert.True(camera.Record.CreateBoxSpace(Path.Combine(folder, "rec"), 50000000, null));
                DateTime start = DateTime.Today.AddDays(-1).AddHours(12).AddSeconds(15);
                for (int i = 0; i < 7; i++)
                {
                    // The last frame opens the next minute, which closes the first one into the index.
                    DateTime stamp = i < 6 ? start.AddMilliseconds(100 * i) : start.AddMinutes(1);
                    IDataItem item = new DataFrame(new HeadFrameVideo { FrameType = i % 3 == 0 ? FrameType.vMPEG4_I : FrameType.vMPEG4_P }, new byte[140000]) { DataTimeStamp = stamp };
                    Assert.True(camera.Record.Rec(ref item));
                }
                IVirtualCamera playback = camera.CreatePlaybackChannel();

                using (var host = new Form())
                {
                    var calendar = new PCalendar();
                    host.Controls.Add(calendar);
                    host.Show();
                    calendar.AddDates(playback.GetRecordedDate());
                    // The span the player offers: the whole recorded day.
                    Assert.Equal(start.Date, calendar.GetMinDate());
                    Assert.Equal(start.Date.AddDays(1).AddSeconds(-1), calendar.GetMaxDate());

                    calendar.Stamp = start;
                    DateTime picked = DateTime.MinValue;
                    calendar.SelectDate += (s, stamp) => picked = stamp;
                    Click(calendar.Controls.OfType<CtrlNPicture>().First());
                    PCalendarForm form = Application.OpenForms.OfType<PCalendarForm>().Single();
                    form.Controls.OfType<OKCanceSave>().Single().onOkClick(form, EventArgs.Empty);

                    Assert.Equal(new DateTime(start.Year, start.Month, start.Day, start.Hour, start.Minute, start.Second), picked);
                    Assert.True(form.IsDisposed);
                }
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SimpleCalendarClosesWithTheResultOfTheButtonClicked()
        {
            foreach (DialogResult result in new[] { DialogResult.OK, DialogResult.Cancel })
            {
                var form = new FormCalendar();
                form.Show();
                OKCanceSave buttons = form.Controls.OfType<OKCanceSave>().Single();
                if (result == DialogResult.OK) buttons.onOkClick(form, EventArgs.Empty);
                else buttons.onCancelClick(form, EventArgs.Empty);

                Assert.Equal(result, form.DialogResult);
                Assert.True(form.IsDisposed);
            }
        }
    }
}
