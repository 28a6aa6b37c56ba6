using Quasaren.Devices.VirtualCamera;
using Xunit;

namespace Quasaren.Tests.Playback
{
    /// <summary>
    /// The empty playback camera (EmptyVirtualCamera) that a video window gets for a stream
    /// it has not got, e.g. a missing sub stream: it has no base camera and reads as such.
    /// </summary>
    public class EmptyVirtualCameraTests
    {
        [Fact]
        public void AnEmptyCameraWithoutAStreamReadsAsNotConnected()
        {
            var camera = new EmptyVirtualCamera(null);

            Assert.False(camera.IsDeviceConnected);
            Assert.False(camera.HasAudioLightIOAlarm);
            Assert.False(camera.IsWatching);
        }
    }
}
