using System.Collections.Generic;
using System.Threading;
using Quasaren.App;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.IntegrityManager;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Devices;
using Quasaren.Devices.PlayerDev;
using Quasaren.Root;
using Quasaren.Vss.RecordingsIntegrityCheck;
using Xunit;

namespace Quasaren.Tests.Recorder
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The integrity check of a camera's recordings (the player's Integrity of records), run by the
    /// program's integrity job manager.
    /// </summary>
    [Collection("Root")]
    public class IntegrityCheckerTests
    {
        class RecordedCamera : CameraChannel, IServerClass
        {
            public RecordedCamera(IDevice device) : base(device, 1) { }
            protected override ReturnCode FillBuffer() { return ReturnCode.Ok; }
        }

        [Fact]
        public void ARecordingThatCannotBeOpenedIsReportedAsAnError()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                var device = new PlayerDevice();
                var camera = new RecordedCamera(device);
                device.Cameras.Add(camera);
                // Two data files, so that the first one is finished and is checked.
                Assert.True(camera.Record.CreateBoxSpace(Path.Combine(folder, "rec"), 100000000, null));
                DateTime start = DateTime.Today.AddDays(-1).AddHours(12);
                for (int i = 0; i < 111; i++)
                {
                    DateTime stamp = i < 110 ? start.AddMilliseconds(100 * i) : start.AddMinutes(1);
                    IDataItem item = new DataFrame(new HeadFrameVideo { FrameType = i % 3 == 0 ? FrameType.vMPEG4_I : FrameType.vMPEG4_P }, new byte[500000]) { DataTimeStamp = stamp };
                    Assert.True(camera.Record.Rec(ref item));
                }
                IntegrityReport report = null;
                var done = new ManualResetEventSlim();
                // The first file is gone from the disk (removed by hand, or a disk fault).
                File.Delete(Path.Combine(camera.Record.RootFolder, "Data0.ndat"));
                Root.ServiceLocator.GetService<IIntegrityJobManager>().NewJob(Guid.NewGuid(), new List<ICamera> { camera },
                    start.AddSeconds(-10), start.AddMinutes(2), r => { if (r.Progress == 100) { report = r; done.Set(); } });
                Assert.True(done.Wait(60000));

                Assert.Contains(report.Cameras.Single().Details, d => d.Status == IntegrityInformationStatus.UnknownError);
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
