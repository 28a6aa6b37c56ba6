using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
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

namespace Quasaren.Tests.Pak
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// A camera's recording packed into a PAK by the program's own writer (PakExport over
    /// RecordExport2) and read back out of the PAK by the player's PAK reader (PlayerPAKreader).
    /// </summary>
    [Collection("Root")]
    public class PakReaderTests
    {
        /// <summary>A camera of this server whose recordings are on disk; its live feed gives nothing.</summary>
        class RecordedCamera : CameraChannel, IServerClass
        {
            public RecordedCamera(IDevice device) : base(device, 1) { }
            protected override ReturnCode FillBuffer() { return ReturnCode.Ok; }
        }

        [Fact]
        public void ARecordingExportedToAPakIsReadBackOutOfIt()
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
                // Two data files, so that the first one is finished (its header holds its times)
                // before the export.
                Assert.True(camera.Record.CreateBoxSpace(Path.Combine(folder, "rec"), 100000000, null));
                // On a whole minute: the player hides the minute in which the recordings begin.
                DateTime start = DateTime.Today.AddDays(-1).AddHours(12);
                for (int i = 0; i < 111; i++)
                {
                    // The last frame opens the next minute, which closes the first one into the index.
                    DateTime stamp = i < 110 ? start.AddMilliseconds(100 * i) : start.AddMinutes(1);
                    IDataItem item = new DataFrame(new HeadFrameVideo { FrameType = i % 3 == 0 ? FrameType.vMPEG4_I : FrameType.vMPEG4_P }, new byte[500000]) { DataTimeStamp = stamp };
                    Assert.True(camera.Record.Rec(ref item));
                }
                string first = Path.Combine(camera.Record.RootFolder, "Data0.ndat");
                var header = new FileHeader();
                Assert.True(header.ReadFromFile(first));
                Assert.True(header.BeginTime < header.EndTime);
                var export = new PakExport(new List<ICamera> { camera }, "cam", start.AddSeconds(-10), start.AddMinutes(2)) { FolderPath = Path.Combine(folder, "out") };
                Assert.True(export.StartExport(), export.Message);
                // What is read from here on comes out of the PAK.
                foreach (string data in Directory.GetFiles(camera.Record.RootFolder, "*.ndat"))
                    File.Delete(data);

                IReader reader = new PlayerPAKreader(camera.Record, Path.Combine(export.FolderPath, export.FileName), true);
                reader.Initialize(start, start.Hour, start.Minute, start.Second);
                Assert.True(reader.IsInitialize);
                int read = 0;
                DataFrame frame;
                DateTime readStamp = DateTime.MinValue;
                while ((frame = reader.GetNextFrame(DateTime.MinValue)) != null)
                {
                    read++;
                    readStamp = frame.DataTimeStamp;
                }
                // All the frames of the minute, through both data files.
                Assert.Equal(110, read);
                Assert.Equal(start.AddMilliseconds(100 * 109), readStamp);
                Assert.Equal(header.BeginTime, reader.GetBeginTimeFromFileHeader(first));
                Assert.Equal(header.EndTime, reader.GetEndTimeFromFileHeader(first));
                Assert.Equal(header.CheckSum, reader.GetChecksumFromFileHeader(first));
                reader.Release();
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ReadingAFileHeaderOutOfAPakLeavesNoHandleOnThePak()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string pakPath = Path.Combine(folder, "rec.pak");
            string first = Path.GetFullPath(Path.Combine(folder, "Data0.ndat"));
            try
            {
                DateTime begin = new DateTime(2020, 1, 2, 3, 4, 5);
                var writer = new PAKstream(pakPath, FileMode.Create, FileAccess.Write);
                writer.WritePAKheader(new StructPAKheader(DateTime.Now));
                writer.AddFile(new MemoryStream(new FileHeader { BeginTimeLong = begin.Ticks }.ToArray()), first, first);
                writer.ClosePAK();

                var reader = new PlayerPAKreader(new FileSystem.Recorder.Recorder(), pakPath, true);
                int handles = HandlesOn(pakPath);
                Assert.Equal(begin, reader.GetBeginTimeFromFileHeader(first));
                Assert.Equal(handles, HandlesOn(pakPath));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [DllImport("libc")]
        static extern int readlink(string path, byte[] buffer, int size);

        /// <summary>The file handles this process holds on the file.</summary>
        static int HandlesOn(string path)
        {
            int count = 0;
            byte[] buffer = new byte[4096];
            foreach (string fd in Directory.GetFiles("/proc/self/fd"))
            {
                int length = readlink(fd, buffer, buffer.Length);
                if (length > 0 && Encoding.UTF8.GetString(buffer, 0, length) == Path.GetFullPath(path))
                    count++;
            }
            return count;
        }
    }
}
