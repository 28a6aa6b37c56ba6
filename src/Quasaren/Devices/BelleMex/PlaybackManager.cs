/*
 * Holds the readers of one BelleMex device that use playback slots, and tells whether another
 * ordinary reader may start. Readers lock this object while they read or change Readers.
 */
namespace Quasaren.Devices.BelleMex
{
    public class PlaybackManager
    {
        public System.Collections.Generic.List<BelleMexReader> Readers = new System.Collections.Generic.List<BelleMexReader>();

        public BelleMexDev Device { get; set; }
        public System.DateTime TimeInit { get; set; }

        private int maxPlaybackChannels = 4;

        public int MaxPlaybackChannels
        {
            get { return maxPlaybackChannels; }
        }

        public bool IsConnectionAvailable
        {
            get
            {
                int countDownloadReaders = 0;
                foreach (var item in Readers)
                {
                    if (item.DownloadMode) countDownloadReaders++;
                }

                // Download-mode readers do not count. Example: 5 readers with 2 downloading leave
                // 3, which is under the limit of 4, so a slot is available.
                if (Readers.Count - countDownloadReaders < maxPlaybackChannels) { return true; }
                else { return false; }
            }
        }

        public PlaybackManager(BelleMexDev device)
        {
            this.Device = device;
        }
    }
}
