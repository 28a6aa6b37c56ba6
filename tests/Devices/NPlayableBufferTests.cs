using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.NBuffer2;
using Xunit;

namespace Quasaren.Tests.Devices
{
    public class NPlayableBufferTests
    {
        // After a jump the playback camera sets flushReq: the viewer must drop its old picture
        // before the first frame of the new position reaches it.
        [Fact]
        public void FrameAfterAJumpFollowsAFlushOfTheVideo()
        {
            var buffer = new NPlayableBuffer(10);
            var frame = new DataFrame(new HeadFrame { StreamType = StreamType.Video, FrameType = FrameType.vH264_I }, new byte[8]);

            buffer.flushReq = true;
            buffer.AddFrame(frame);

            Assert.Equal(FrameType.Control_ClearVideoBuffer, ((DataFrame)buffer.Buffor[0]).head.FrameType);
            Assert.Same(frame, buffer.Buffor[1]);
            Assert.Same(frame, buffer.LastAddFrame);
            Assert.False(buffer.flushReq);
        }
    }
}
