using System.Runtime.InteropServices;

namespace Quasaren.NvrVss.Enums
{
    /// <summary>
    /// The audio format written into the strf chunk of an exported AVI's audio stream, laid out
    /// as WAVEFORMATEX (18 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WAVEFORMAT
    {
        public short wFormatTag;
        public short nChannels;
        public int nSamplesPerSec;
        public int nAvgBytesPerSec;
        public short nBlockAlign;
        public short wBitsPerSample;
        public short cbSize;
    }
}
