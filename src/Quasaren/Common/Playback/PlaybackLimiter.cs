/*
 * Keeps a weighted budget of playback channels, where a reader whose live channel is a division
 * stream costs 1 and any other reader costs the main-stream factor. Registration is refused when
 * the budget would be exceeded. Releasing gives the cost back, and the reader list and count
 * change only under a lock on the instance.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Timers;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Common.Playback
{
    public class PlaybackLimiter
    {
        public DateTime TimeInit { get; set; }
        int _count;
        int _maxPlaybackChannels = 16;
        int _mainStreamFactor = 2;
        public int MaxPlaybackChannels => _maxPlaybackChannels;
        IDeviceIP device { get; set; }

        List<IStreamReader> _readers = new List<IStreamReader>();


        public PlaybackLimiter(IDeviceIP device, int _maxPlaybackChannels, int _mainstream_factor)
        {
            this._mainStreamFactor = _mainstream_factor;
            this._maxPlaybackChannels = _maxPlaybackChannels;
            this.device = device;
        }

        PlaybackLimiter() { }

        public bool RegisterReader(IStreamReader reader, bool IsExportReader = false)
        {
            lock (this)
            {
                // Export readers are accepted without being counted or stored, so releasing one
                // later changes nothing.
                if (IsExportReader) return true;
                if (_readers.IndexOf(reader) > -1) return true;

                int factor = 1;
                if (!reader.ChannelLive.IsDivisionStream)
                    factor = _mainStreamFactor;
                {
                    // With max 16 and factor 2, eight main streams bring the count to 16, so a
                    // ninth main stream (2+16) or even a division stream (1+16) is refused.
                    if (factor + _count > _maxPlaybackChannels)
                        return false;

                    _count += factor;

                    _readers.Add(reader);
                    return true;
                }
            }
        }

        public void ReleaseReader(IStreamReader reader)
        {
            lock (this)
            {
                int factor = 1;
                if (!reader.ChannelLive.IsDivisionStream)
                    factor = _mainStreamFactor;
                    
                // The count drops only if the reader was in the list, so a second release or a
                // release of an unregistered reader leaves it unchanged.
                if (_readers.Remove(reader))
                    _count -= factor;
            }             
        }

        public IEnumerable<IStreamReader> Readers
        {
            get
            {
                lock (this)
                {
                    // A copy is returned so callers can enumerate it while other threads register
                    // or release readers.
                    return _readers.ToArray();
                }
            }
        }

        public void ReleaseAll()
        {
            lock (this)
            {
                _count = 0;
                _readers.Clear();
            }
        }
    }
}
