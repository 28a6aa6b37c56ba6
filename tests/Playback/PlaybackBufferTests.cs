using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.NBuffer2;
using Xunit;

namespace Quasaren.Tests.Playback
{
    /// <summary>
    /// The playback client's frame buffer (NBuffer3), from which GetNextFullFrame takes the
    /// next key frame.
    /// </summary>
    public class PlaybackBufferTests
    {
        [Fact]
        public void TheNextFullFrameIsTheKeyFrameAfterTheDeltaFrames()
        {
            var buffer = new NBuffer3();
            var delta = new DataFrame(new HeadFrameVideo { FrameType = FrameType.vMPEG4_P }, new byte[10]);
            var key = new DataFrame(new HeadFrameVideo { FrameType = FrameType.vMPEG4_I }, new byte[10]);
            buffer.AddFrame(delta);
            buffer.AddFrame(key);

            Assert.Same(key, buffer.GetFullFrame());
        }
    }
}
