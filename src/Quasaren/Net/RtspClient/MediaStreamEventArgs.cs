using System;

namespace Quasaren.Net.RtspClient
{
    public delegate void MediaStreamEventHandler(object sender, MediaStreamEventArgs e);

    /// <summary>
    /// Names the track a stream event (such as the server's BYE) came on; null when the event
    /// concerns the whole session, as when the connection closed.
    /// </summary>
    public class MediaStreamEventArgs : EventArgs
    {
        private RtspTrack track;

        public MediaStreamEventArgs(RtspTrack track)
        {
            this.track = track;
        }

        public RtspTrack Track
        {
            get { return track; }
        }
    }
}
