/*
 * A camera stream that can also load a fresh video key frame, with a default timeout of 5000, and
 * create a playback stream.
 */
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Devices;
using Quasaren.Vss.Interfaces;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface ILiveStream : ICameraStream, IIdentity
    {
        DataFrame LoadFreshVideoKeyFrame(int timeout = 5000);
        IPlaybackStream CreatePlaybackStream();
    }
}
