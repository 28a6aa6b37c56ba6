using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Quasaren.App;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.Nvr6k;
using Quasaren.RecInfo;
using Quasaren.Root;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Stubs.Nvr6k;
using Xunit;

namespace Quasaren.Tests.RecInfo
{
    /// <summary>
    /// The recordings info's refresh (RecordingsInfoHelper.RefreshPeriodically, as the
    /// recordings window starts it): a recorder that is not connected is connected, its recordings
    /// info is awaited (the client's day search of the first and the last day with recordings, on
    /// the stand-in recorder) and it is disconnected again; its channel then holds the span of its
    /// recordings. The recorder is handed to the refresh as its list of devices to refresh, not
    /// added to the program's root: the root's watchdog cuts off the root's IP devices within 5 s
    /// when the licence does not cover their points, there is no licence here, and the refresh
    /// holds the connection 7 s.
    /// </summary>
    [Collection("Root")]
    public class RecordingsInfoTests
    {
        [Fact]
        public void RefreshTakesTheRecordersSpanOfRecordingsFromItsDaySearch()
        {
            // the test runner's shadow copy of the library, where Mono looks for its native libraries
            string shadow = Path.GetDirectoryName(typeof(Nvr6kDev).Assembly.Location);
            if (!File.Exists(Path.Combine(shadow, "libDataEncryptInterface.so")))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libDataEncryptInterface.so"), Path.Combine(shadow, "libDataEncryptInterface.so"));

            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            // before anyone logs in (the user manager is shared by every root: another test's login
            // would look the recorder up in the root's list)
            root.CurrentLogin = null;
            using (var recorder = new StandInRecorder(2))
            {
                recorder.Recordings.Add(new StandInRecorder.Recording { Channel = 1, Start = new DateTime(2026, 3, 9, 10, 0, 0), End = new DateTime(2026, 3, 9, 11, 0, 0) });
                recorder.Recordings.Add(new StandInRecorder.Recording { Channel = 1, Start = new DateTime(2026, 3, 9, 12, 0, 0), End = new DateTime(2026, 3, 9, 13, 30, 0), Type = RECORD_TYPE.MOTION_DETECT });
                recorder.Recordings.Add(new StandInRecorder.Recording { Channel = 1, Start = new DateTime(2026, 3, 10, 10, 0, 0), End = new DateTime(2026, 3, 10, 14, 15, 0) });
                Nvr6kDev device = Nvr6kDev.Create(AddressIP.Create("127.0.0.1:" + recorder.Port), DeviceType.Nvr6kDevice);
                try
                {
                    device.Login = recorder.User;
                    device.Password = recorder.Password;
                    device.Enabled = true;
                    device.OpenInit(null);
                    Assert.False(device.IsConnected);

                    RecordingsInfoHelper.DevsToRefresh = new List<IDevice> { device };
                    RecordingsInfoHelper.ConnectAndRefresh = true;
                    RecordingsInfoHelper.ActionPeriodicallyRefresh = Task.FromResult(0);
                    RecordingsInfoHelper.RefreshPeriodically(true);

                    Assert.Equal(1, recorder.LoginCount);
                    Assert.Contains("queryDatesExistRec", recorder.Queries);
                    Assert.False(device.IsConnected);
                    Nvr6kChn camera = (Nvr6kChn)device.Cameras[0];
                    Assert.Equal(new DateTime(2026, 3, 9, 10, 0, 0), camera.RemoteRecordInfo.RecordFrom);
                    Assert.Equal(new DateTime(2026, 3, 10, 14, 15, 0), camera.RemoteRecordInfo.RecordTo);
                }
                finally
                {
                    RecordingsInfoHelper.ConnectAndRefresh = false;
                    device.Disconnect();
                    Program.Close(root, cmd);
                    try { Directory.Delete(folder, true); } catch (IOException) { }
                }
            }
        }
    }
}
