using System.Reflection;
using Quasaren.Common.Base.DataStream;
using Quasaren.Devices.DvrHD;
using Quasaren.Devices.DvrHD.rsNet;
using Xunit;

namespace Quasaren.Tests.Devices
{
    // The DvrHD recorder's frames go through the device's CreateFrame, as its live and playback callbacks pass them.
    public class DvrHDDeviceTests
    {
        [Fact]
        public void An_H265_key_frame_from_the_recorder_is_a_key_frame()
        {
            var device = new DvrHDDevice();
            var header = new RSFrameHead { FrameType = (byte)'I', EncodeType = 4, FrameSize = 16, Frame = new byte[] { 0x80, 0x07, 0x38, 0x04, 0, 0, 0, 0 } };
            var createFrame = typeof(DvrHDDevice).GetMethod("CreateFrame", BindingFlags.NonPublic | BindingFlags.Instance);

            var frame = (DataFrame)createFrame.Invoke(device, new object[] { header, new byte[16], false });

            Assert.True(frame.IsFullFrame);
        }
    }
}
