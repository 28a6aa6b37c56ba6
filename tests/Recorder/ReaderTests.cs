using System;
using System.IO;
using System.Threading;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.FileSystem.NRecorderDataBase;
using Quasaren.FileSystem.Recorder;
using Xunit;

namespace Quasaren.Tests.Recorder
{
    public class ReaderTests
    {
        [Fact]
        public void RecordedFramesAreReadBackAndTheLastKeyFrameFoundBackwards()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rec" + Guid.NewGuid().ToString("N"));
            var recorder = new Quasaren.FileSystem.Recorder.Recorder();
            try
            {
                Assert.True(recorder.CreateBoxSpace(folder, 50000000, null, false));
                DateTime start = DateTime.Now;
                for (int i = 0; i < 6; i++)
                {
                    // Larger than the recorder's write buffer, so each frame reaches the file at once.
                    IDataItem item = new DataFrame(new HeadFrameVideo { FrameType = i % 3 == 0 ? FrameType.vMPEG4_I : FrameType.vMPEG4_P }, new byte[140000]) { DataTimeStamp = start.AddMilliseconds(100 * i) };
                    Assert.True(recorder.Rec(ref item));
                }
                IReader reader = new Reader(recorder);
                reader.Initialize(start, start.Hour, start.Minute, start.Second);
                Assert.True(reader.IsInitialize);
                int read = 0;
                while (reader.GetNextFrame(DateTime.MinValue) != null)
                    read++;
                Assert.Equal(6, read);
                DataFrame key = reader.GetPrevFullFrame();
                Assert.Equal(FrameType.vMPEG4_I, key?.VideoHeader.FrameType);
                Assert.Equal(start.AddMilliseconds(300), reader.LastStamp);
                ISecInfoFrame[] seconds = null;
                reader.FillMin(ref seconds, start);
                Assert.True(seconds[start.Second].IsUsed);
                reader.Release();
            }
            finally
            {
                recorder.Disconnect();
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AScanOfARecordedFileListsEachKeyFrameWithItsOwnHeader()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rec" + Guid.NewGuid().ToString("N"));
            var recorder = new Quasaren.FileSystem.Recorder.Recorder();
            try
            {
                Assert.True(recorder.CreateBoxSpace(folder, 50000000, null, false));
                DateTime start = DateTime.Now;
                for (int i = 0; i < 6; i++)
                {
                    IDataItem item = new DataFrame(new HeadFrameVideo { FrameType = i % 3 == 0 ? FrameType.vMPEG4_I : FrameType.vMPEG4_P }, new byte[140000]) { DataTimeStamp = start.AddMilliseconds(100 * i) };
                    Assert.True(recorder.Rec(ref item));
                }
                using (var raw = new RawReader(folder + "\\Data" + recorder.Setting.LastFileIndex + ".ndat"))
                {
                    Assert.True(raw.ScanFile());
                    Assert.Equal(2, raw.FrameHeaderList.Count);
                    // Each key frame keeps the header it was read with, not the last one read.
                    Assert.NotEqual(raw.FrameHeaderList[0].RawHeader.GetDateTime, raw.FrameHeaderList[1].RawHeader.GetDateTime);
                }
            }
            finally
            {
                recorder.Disconnect();
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ARecoveryScanOfAFileThatCannotBeOpenedEnds()
        {
            using (var scan = new RecoverFile())
            {
                scan.SetFile(Path.Combine(Path.GetTempPath(), "missing" + Guid.NewGuid().ToString("N") + ".ndat"));
                Assert.True(scan.Start());
                DateTime until = DateTime.Now.AddSeconds(5);
                while (scan.IsRunning && DateTime.Now < until)
                    Thread.Sleep(20);
                Assert.False(scan.IsRunning);
            }
        }

        [Fact]
        public void AMinutesRunWrittenToTheDayIndexIsReadBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rec" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var index = new NRecorderDataBase { RootFolder = folder };
            index.Open();
            try
            {
                // The run the recorder logs when it closes a minute: seconds 10 to 20, with motion.
                DateTime minute = DateTime.Today.AddHours(10).AddMinutes(5);
                var run = new RecLog { BeginTime = minute.AddSeconds(10), EndTime = minute.AddSeconds(20), IsVideo = true, IsMotionDetected = 1, VideoCount = 100 };
                index.AddLog(ref run, "");
                index.Flush();

                DbMinInfo found = index.GetMinute(minute);
                Assert.True(found.IsSecondExist(15));
                Assert.False(found.IsSecondExist(30));
            }
            finally
            {
                index.Close();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ARunOfAnotherDayDoesNotShowInTheMinuteOfTheDayReadBefore()
        {
            string folder = Path.Combine(Path.GetTempPath(), "rec" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var index = new NRecorderDataBase { RootFolder = folder };
            index.Open();
            try
            {
                // The player shows yesterday's 10:05 while the recorder logs today's 10:05.
                DateTime minute = DateTime.Today.AddDays(-1).AddHours(10).AddMinutes(5);
                var yesterday = new RecLog { BeginTime = minute.AddSeconds(10), EndTime = minute.AddSeconds(20), IsVideo = true, IsMotionDetected = 1, VideoCount = 100 };
                index.AddLog(ref yesterday, "");
                index.Flush();
                Assert.True(index.GetMinute(minute).IsSecondExist(15));

                var today = new RecLog { BeginTime = minute.AddDays(1).AddSeconds(30), EndTime = minute.AddDays(1).AddSeconds(40), IsVideo = true, IsMotionDetected = 1, VideoCount = 100 };
                index.AddLog(ref today, "");

                Assert.False(index.GetMinute(minute).IsSecondExist(35));
            }
            finally
            {
                index.Close();
                Directory.Delete(folder, true);
            }
        }
    }
}