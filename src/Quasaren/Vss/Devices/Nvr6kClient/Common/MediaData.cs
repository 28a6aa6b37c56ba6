/*
 * Base for audio and video frames, holding the payload bytes, the device's frame time, the
 * recording time and the raw stream header.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;

namespace Quasaren.Vss.Devices.Nvr6kClient.Common
{
    public class MediaData
    {
        internal STREAM_HEADER_INFO StreamHeaderInfo { get; set; }
        public byte[] Data { get; internal set; }
        public DateTime TimestampMedia { get; internal set; }
        public DateTime Timestamp { get; internal set; }

        public override string ToString()
        {
            // A null Data prints as empty.
            return $"RecTime={Timestamp} MediaTime={TimestampMedia} Data={Data?.Length}";
        }
    }
}
