/*
 * Describes one video frame's codec, picture size and key-frame flag, filled in by the media event
 * args.
 */
using System.Drawing;

namespace Quasaren.Vss.Devices.Nvr6kClient.Common
{
    public enum VideoFormat
    {
        None,
        H264,
        H265,
        MJPEG
    }

    public class VideoData : MediaData
    {
        public VideoFormat Format { get; internal set; }
        public Size Resolution { get; internal set; }
        public bool IsKeyFrame { get; internal set; }

        public override string ToString()
        {
            // A non-key frame prints an empty slot between two spaces.
            return $"{Format} {Resolution.Width}x{Resolution.Height} {(IsKeyFrame?"Key":"")} {base.ToString()}";
        }
    }
}
