using System;
using System.IO;
using System.Xml.Serialization;
using Primitives.Time;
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
using Quasaren.FileSystem.Recorder;
using Quasaren.RecordExport.RecordExport_Engine;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.RecordExport
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The record export (RecordExport2) of a camera's recording, as the record export window
    /// (RecordBackup) runs it: to a folder, over a range.
    /// </summary>
    [Collection("Root")]
    public class RecordExport2Tests
    {
        /// <summary>A camera of this server whose recordings are on disk; its live feed gives nothing.</summary>
        class RecordedCamera : CameraChannel, IServerClass
        {
            public RecordedCamera(IDevice device) : base(device, 1) { }
            protected override ReturnCode FillBuffer() { return ReturnCode.Ok; }
        }

        /// <summary>
        /// Opens the program in a temporary folder, records one minute that fills the data files
        /// Data0 to Data2 of the camera, and runs the body with the camera and the minute's start.
        /// </summary>
        static void WithRecording(Action<string, RecordedCamera, DateTime> body)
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
                Assert.True(camera.Record.CreateBoxSpace(Path.Combine(folder, "rec"), 200000000, null));
                DateTime start = DateTime.Today.AddDays(-1).AddHours(12);
                for (int i = 0; i < 231; i++)
                {
                    // The last frame opens the next minute, which closes the first one into the index.
                    DateTime stamp = i < 230 ? start.AddMilliseconds(100 * i) : start.AddMinutes(1);
                    IDataItem item = new DataFrame(new HeadFrameVideo { FrameType = i % 3 == 0 ? FrameType.vMPEG4_I : FrameType.vMPEG4_P }, new byte[500000]) { DataTimeStamp = stamp };
                    Assert.True(camera.Record.Rec(ref item));
                }
                Assert.True(File.Exists(Path.Combine(camera.Record.RootFolder, "Data2.ndat")));
                body(folder, camera, start);
            }
            finally
            {
                // The user manager is one per process: the login is not left to the next test.
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }

        static int NextIndex(string folder, int index)
        {
            using (FileStream stream = File.OpenRead(Path.Combine(folder, "Data" + index + ".nres")))
                return ((BackUpFileHeader)new XmlSerializer(typeof(BackUpFileHeader)).Deserialize(stream)).NextIndex;
        }

        [Fact]
        public void A_folder_export_over_three_data_files_keeps_the_chain_to_the_last_one()
        {
            WithRecording((folder, camera, start) =>
            {
                var export = new RecordExport2(new DateTimeInterval(start.AddSeconds(-10), start.AddMinutes(2)))
                {
                    SelectCameraChanel = camera,
                    FolderPath = Path.Combine(folder, "out"),
                };
                Assert.True(export.StartExport(IntPtr.Zero), export.Message);

                // The exported chain runs Data0, Data1, Data2 and closes back on Data0.
                Assert.Equal(1, NextIndex(export.FolderPath, 0));
                Assert.Equal(2, NextIndex(export.FolderPath, 1));
                Assert.Equal(0, NextIndex(export.FolderPath, 2));
            });
        }

        [Fact]
        public void An_export_after_a_failed_one_on_the_same_exporter_succeeds()
        {
            WithRecording((folder, camera, start) =>
            {
                // A day without recordings first.
                var export = new RecordExport2(new DateTimeInterval(start.AddDays(-3), start.AddDays(-3).AddHours(1)))
                {
                    SelectCameraChanel = camera,
                    FolderPath = Path.Combine(folder, "out"),
                };
                Assert.False(export.StartExport(IntPtr.Zero));

                export.ExportFrom = start.AddSeconds(-10);
                export.ExportTo = start.AddMinutes(2);
                Assert.True(export.StartExport(IntPtr.Zero), export.Message);
            });
        }
    }
}
