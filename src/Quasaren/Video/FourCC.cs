/*
 * Packs four characters into a 32-bit code, first character in the lowest byte; each char keeps
 * only its low 8 bits.
 */
namespace Quasaren.Video
{
	public static class FOURCC
	{
		public static uint MAKEFOURCC(byte ch0, byte ch1, byte ch2, byte ch3)
		{
			return (uint)ch0 | (uint)ch1 << 8 | (uint)ch2 << 16 | (uint)ch3 << 24;
		}

		public static uint MAKEFOURCC(char ch0, char ch1, char ch2, char ch3)
		{
			return MAKEFOURCC((byte)ch0, (byte)ch1, (byte)ch2, (byte)ch3);
		}
	}
}
