/*
 * Carries two public flags, one for playback and one for remote playback, both copied from the
 * constructor and writable afterwards.
 */
using System;

namespace Quasaren.Common.Base.Events
{
    public class PlaybackEventArgs : EventArgs
    {
        public bool playbackEnabled;
        public bool remotePlaybackEnabled;

        public PlaybackEventArgs(bool playbackEnabled, bool remotePlaybackEnabled)
        {
            this.playbackEnabled = playbackEnabled;
            this.remotePlaybackEnabled = remotePlaybackEnabled;
        }
    }
}
