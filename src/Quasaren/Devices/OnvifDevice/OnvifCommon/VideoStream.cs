/*
 * Pairs an RTSP path with the media Profile that goes with that stream.
 */
using Quasaren.Net.Onvif.media;


namespace Quasaren.Devices.OnvifDevice.OnvifCommon
{
    class VideoStream
    {
        public string RtspPath { get; set; }
        public Profile StreamProfile { get; set; }
    }
}
