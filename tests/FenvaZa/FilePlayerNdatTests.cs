using System;
using System.IO;
using System.Linq;
using System.Threading;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Devices.DevFilePlayer;
using Xunit;

namespace Quasaren.Tests.FenvaZa
{
    /// <summary>
    /// A media-files channel opened on one of the program's own .ndat recordings plays its frames
    /// into the channel's buffer, as the device list's Play does (PlayLive).
    /// </summary>
    public class FilePlayerNdatTests
    {
        [Fact]
        public void PlayingAnNdatRecordingBuffersItsFramesInOrder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rec" + Guid.NewGuid().ToString("N"));
            var recorder = new Quasaren.FileSystem.Recorder.Recorder();
            DateTime start = DateTime.Now;
            try
            {
                Assert.True(recorder.CreateBoxSpace(folder, 50000000, null, false));
                for (int i = 0; i < 6; i++)
                {
                    // Larger than the recorder's write buffer, so each frame reaches the file at once.
                    IDataItem item = new DataFrame(new HeadFrameVideo { FrameType = i % 3 == 0 ? FrameType.vMPEG4_I : FrameType.vMPEG4_P }, new byte[140000]) { DataTimeStamp = start.AddMilliseconds(100 * i) };
                    Assert.True(recorder.Rec(ref item));
                }
                recorder.Disconnect();

                // SFilePlayerDevice can't be loaded on Mono (its open-file dialog is WPF), so the
                // channel is made as the device makes it for an .ndat file.
                IFilePlayerChannel file = new FileNDAT();
                file.Filename = Directory.GetFiles(folder, "*.ndat").Single();
                Assert.Equal(ReturnCode.OK, file.PlayLive());
                DateTime until = DateTime.Now.AddSeconds(5);
                while (file.DataBuffer.ToList().Count < 6 && DateTime.Now < until)
                    Thread.Sleep(50);
                var frames = file.DataBuffer.ToList();
                file.StopLive();

                Assert.Equal(Enumerable.Range(0, 6).Select(i => start.AddMilliseconds(100 * i)), frames.Select(f => f.DataTimeStamp));
                Assert.True(frames[3].IsFullFrame);
                Assert.Equal(TimeSpan.FromMilliseconds(300), file.TimeDuration);
            }
            finally
            {
                recorder.Disconnect();
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }
    }
}
