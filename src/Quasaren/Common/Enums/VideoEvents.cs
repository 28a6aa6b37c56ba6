
/*
 * Maps audio frame types to RIFF WAV format tags. EAudioEncoding holds the tag values with short
 * as its underlying type, and ConvertRIFF.ToRIFFAudiEncoding switches on the FrameType, casting
 * the matching member back to short.
 */
namespace Quasaren.Common.Enums
{
    /// <summary>
    /// https://en.wikipedia.org/wiki/RIFF_WAV
    /// </summary>
    enum EAudioEncoding : short
    {
        PCM = 0x0001,
        MS_ADPCM = 0x0002,
        ALAW = 0x0006,
        ULAW = 0x0007,
        IMA_ADPCM = 0x0011,
        /// <summary>
        /// 0xA109 is 41225, above short.MaxValue (32767), so the unchecked cast stores it as the
        /// negative short -24311, while its 16-bit pattern stays 0xA109.
        /// </summary>
        SPEEX = unchecked((short)0xA109),
        MPEG1_MPEG2 = 0x0055,
        G726_ADPCM = 0x0064,
        AAC = 0x00FF
    }
    public class ConvertRIFF
    {
        /// <summary>
        /// Returns the RIFF WAV format tag for an audio frame type, or 0 when it has no mapping.
        /// </summary>
        public static short ToRIFFAudiEncoding(FrameType frame)
        {
            switch (frame)
            {
                case FrameType.AAC: return (short)EAudioEncoding.AAC;
                case FrameType.G711_ALaw_64: return (short)EAudioEncoding.ALAW;
                case FrameType.G711_Ulaw_64: return (short)EAudioEncoding.ULAW;
                case FrameType.Speex: return (short)EAudioEncoding.SPEEX;
                case FrameType.MP3: return (short)EAudioEncoding.MPEG1_MPEG2;
                case FrameType.IMA_ADPCM: return (short)EAudioEncoding.IMA_ADPCM;
                case FrameType.MS_ADPCM: return (short)EAudioEncoding.MS_ADPCM;
                case FrameType.PCM: return (short)EAudioEncoding.PCM;
                case FrameType.G726_ADPCM: return (short)EAudioEncoding.G726_ADPCM;
                default: return 0;
            }
        }

    }

}
