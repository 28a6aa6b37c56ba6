/*
 * Plain holder for audio stream parameters: sample bit depth, sampling frequency, channel count
 * and a talkback flag.
 */
namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// Description of AudioInfo.
    /// </summary>
    public class AudioInfo
    {
        public int Bits;
        public int SamplingFrequency;
        public int Channels;
        public bool Talkback;

        public AudioInfo()
        {
        }
    }
}
