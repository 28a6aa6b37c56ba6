/*
 * A playback channel that asks the channel for its reader with getMyReader(true) rather than
 * false. Every other behaviour, including the limit-error handling, is inherited from
 * NvrRsPlaybackChannel.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.VirtualCamera;
using Quasaren.FileSystem.Recorder;
using BelvoRix;
using BelvoRix.PInvoke;

namespace NvrRs
{
    public class NvrRsExportChannel : NvrRsPlaybackChannel
    {
        public NvrRsExportChannel(ICamera channel) : base(channel)
        {
        }

        public new NvrRsReader Reader
        {
            get { return base.Reader; }
            set { base.Reader = value; }
        }

        protected override IReader GetMyReader()
        {
            return Channel.getMyReader(true);
        }
    }
}
