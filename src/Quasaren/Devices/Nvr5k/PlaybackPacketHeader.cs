/*
 * Reads a binary playback packet header of three 32-bit fields. It is valid when the start code
 * equals the same value as MessageHeader.START_CODE, and ContentFormat is the low byte of the
 * reserved word.
 */
namespace Quasaren.Devices.Nvr5k
{
    public struct PlaybackPacketHeader
    {
        private uint startCode;
        private uint reservedBits;
        private int dataLenght;

        public bool IsValid { get { return startCode == 0xC7010000u; } }

        public byte ContentFormat { get { return (byte)reservedBits; } }

        public int DataLenght { get { return dataLenght; } }
    }
}
