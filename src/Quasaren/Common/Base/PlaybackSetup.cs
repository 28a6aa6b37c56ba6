using System;

namespace Quasaren.Common.Base
{
    /// <summary>
    /// The playback limits of a playback camera; PlaybackList takes the least of each over all
    /// running playbacks (see PlaybackSetupField). CONFIG is the setup of the program's own
    /// recordings; a device with its own limits (BelleMex) builds its own.
    /// </summary>
    [Serializable]
    public class PlaybackSetup
    {
        /// <summary>
        /// The local recordings: full stream up to speed 4 and for up to 4 playbacks (the key-frame
        /// speed the recorder readers use), every speed of the player's local list.
        /// </summary>
        public static readonly PlaybackSetup CONFIG = new PlaybackSetup(4, 4, 4, 4, 60,
            new double[] { 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 15, 20, 25, 30, 40, 50, 60 });

        public int FullStreamForCount { get; set; }
        public int FullStreamForSpeed { get; set; }
        public int MaxCountForFastPlayback { get; set; }
        public int MaxPlaybackCount { get; set; }
        public int MaxSpeed { get; set; }
        public double[] AvailableSpeeds { get; set; }

        public PlaybackSetup(int fullStreamForCount, int fullStreamForSpeed, int maxCountForFastPlayback,
            int maxPlaybackCount, int maxSpeed, double[] availableSpeeds)
        {
            FullStreamForCount = fullStreamForCount;
            FullStreamForSpeed = fullStreamForSpeed;
            MaxCountForFastPlayback = maxCountForFastPlayback;
            MaxPlaybackCount = maxPlaybackCount;
            MaxSpeed = maxSpeed;
            AvailableSpeeds = availableSpeeds;
        }
    }
}
