/*
 * Keeps the playback readers open for one device, up to a fixed limit of four.
 * IsConnctionAvailable only counts the Readers list, so callers must add and remove readers
 * themselves for the limit to hold.
 */
using System;
using System.Collections.Generic;

namespace Quasaren.Devices.Nvr5k
{
    public class PlaybackManager
    {
        public Nvr5kDev Device { get; set; }
        public DateTime TimeInit { get; set; }
        public int MaxPlaybackChannels { get { return 4; } }
        public bool IsConnctionAvailable { get { if (Readers.Count < MaxPlaybackChannels) return true; else return false; } }

        public List<Nvr5kReader> Readers = new List<Nvr5kReader>();

        public PlaybackManager(Nvr5kDev device) { Device = device; }

    }
}
