/*
 * Holds the video streams of one channel; the list starts empty rather than null.
 */
using System.Collections.Generic;

namespace Quasaren.Devices.OnvifDevice.OnvifCommon
{
    class VideoChannel
    {
        public List<VideoStream> Streams { get; set; } = new List<VideoStream>();
    }
}
