/*
 * Describes one audio frame: its codec, channel count, sample size and sampling rate, set by the
 * media event args on top of MediaData.
 */
namespace Quasaren.Vss.Devices.Nvr6kClient.Common
{
    public enum AudioFormat
    {
        None,
        PCM,
        Alaw,
        ULaw,
        ADPCM,
        AAC
    }

    public class AudioData : MediaData
    {
        public AudioFormat Format { get; set; }
        public int Channels { get; internal set; }
        public int BitsPerSample { get; internal set; }
        public int SamplingRate { get; internal set; }

        public override string ToString()
        {
            // Channels is not printed.
            return $"{Format} Bits={BitsPerSample} Frequency={SamplingRate} {base.ToString()}";
        }

    }
}
