/*
 * A file-player channel that also acts as a video capture filter. It reports a fixed class
 * identifier and uses the channel's file name as its friendly name.
 */
using Quasaren.Common.Base.Time;

namespace Quasaren.Devices.DevFilePlayer
{
    using Quasaren.Common.Enums;
    using Quasaren.Common.Enums.Devices;
    using Quasaren.Common.Interfaces.NBuffer;
    using Quasaren.Globalizator;
    using System;
    using Quasaren.Common.Base.DataStream;
    using Quasaren.Common.Interfaces.Devices;

    [Serializable]
    public class SFilePlayerChannel : FilePlayerChannel, IVideoCaptureDSFilter
    {
        public SFilePlayerChannel()
            : base(null)
        {
        }

        public SFilePlayerChannel(SFilePlayerDevice dev)
            : base(dev)
        {
        }

        public Guid CaptureFilterCLSID
        {
            // A new Guid is built from the same constant on every read, so callers always see an
            // equal value.
            get { return new Guid("E436EBB5-524F-11CE-9F53-0020AF0BA770"); }
        }

        public string FriendlyName
        {
            get
            {
                // Tracks Filename, so it changes whenever the file does.
                return Filename;
            }
        }
    }
}
