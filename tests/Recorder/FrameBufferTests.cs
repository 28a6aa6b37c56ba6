using System;
using System.IO;
using Quasaren.Common.Base.DataStream;
using FrameBuffer = Quasaren.FileSystem.DataFile.FrameBuffer;
using Xunit;

namespace Quasaren.Tests.Recorder
{
    /// <summary>
    /// A buffer of frames saved to a data file (FrameBuffer.WriteToFile) and read back out of it
    /// (FrameBuffer.ReadFromFile).
    /// </summary>
    public class FrameBufferTests
    {
        [Fact]
        public void ABufferOfThreeThousandFramesIsReadBackWhole()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            DateTime start = new DateTime(2020, 1, 2, 3, 4, 5);
            var buffer = new FrameBuffer();
            for (int i = 0; i < 3000; i++)
                Assert.True(buffer.AddFrame(new HeadFrame { TimeStamp = start.AddMilliseconds(40 * i) }, BitConverter.GetBytes(i)));
            try
            {
                Assert.True(FrameBuffer.WriteToFile(buffer, path));
                FrameBuffer read = FrameBuffer.ReadFromFile(path);
                Assert.Equal(3000, read.Count);
                Assert.Equal(start.AddMilliseconds(40 * 2999), read.DataBuffer[2999].head.TimeStamp);
                Assert.Equal(BitConverter.GetBytes(2999), read.DataBuffer[2999].data);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
