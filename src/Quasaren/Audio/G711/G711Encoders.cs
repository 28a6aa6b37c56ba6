namespace Quasaren.Audio.G711
{
    /// <summary>
    /// G.711 A-law: each 16-bit linear PCM sample becomes one byte (ITU-T G.711; the segment
    /// encoding of the reference implementation, with even bits inverted).
    /// </summary>
    public static class ALawEncoder
    {
        public static byte ALawEncode(short pcm)
        {
            int sample = pcm >> 3;              // 13-bit magnitude range
            int mask;
            if (sample >= 0)
                mask = 0xD5;                    // sign bit set, even bits inverted
            else
            {
                mask = 0x55;
                sample = -sample - 1;
            }
            int segment = 0;
            for (int end = 0x1F; segment < 8 && sample > end; end = (end << 1) | 1)
                segment++;
            if (segment >= 8)
                return (byte)(0x7F ^ mask);
            int value = segment << 4;
            value |= segment < 2 ? (sample >> 1) & 0x0F : (sample >> segment) & 0x0F;
            return (byte)(value ^ mask);
        }

        public static byte[] ALawEncode(short[] pcm)
        {
            byte[] result = new byte[pcm.Length];
            for (int i = 0; i < pcm.Length; i++)
                result[i] = ALawEncode(pcm[i]);
            return result;
        }
    }

    /// <summary>
    /// G.711 mu-law: each 16-bit linear PCM sample becomes one byte (ITU-T G.711, bias 0x84).
    /// </summary>
    public static class MuLawEncoder
    {
        const int Bias = 0x84;
        const int Clip = 32635;

        public static byte MuLawEncode(short pcm)
        {
            int sample = pcm;
            int sign = 0;
            if (sample < 0)
            {
                sample = -sample;
                sign = 0x80;
            }
            if (sample > Clip)
                sample = Clip;
            sample += Bias;
            int exponent = 7;
            for (int mask = 0x4000; (sample & mask) == 0 && exponent > 0; mask >>= 1)
                exponent--;
            int mantissa = (sample >> (exponent + 3)) & 0x0F;
            return (byte)~(sign | (exponent << 4) | mantissa);
        }

        public static byte[] MuLawEncode(short[] pcm)
        {
            byte[] result = new byte[pcm.Length];
            for (int i = 0; i < pcm.Length; i++)
                result[i] = MuLawEncode(pcm[i]);
            return result;
        }
    }
}
