/*
 * Repacks the assembled payload bits. Input bytes are read least-significant-bit first into an
 * accumulator, SampleBits-wide samples are taken from its low end and appended to an output
 * accumulator most-significant-bit first, and whole bytes are written out.
 */
namespace Quasaren.Net.TorreTo.Rtp {
	public class G726Frame : RtpFrame {
		private byte bits = 8;
		private byte[] mask = new byte[] {
			0x0,  0x1,  0x3,  0x7,
			0xf,  0x1f, 0x3f, 0x7f,
			0xff
        };

		public G726Frame() {
		}

		public byte SampleBits {
			get { return bits; }
			set { bits = value; }
		}

		public override byte[] GetAssembledFrame() {
			byte[] input = base.GetAssembledFrame();
			if (input == null || input.Length < 1)
				return input;
			byte[] result = new byte[input.Length];
			int outputCounter = 0;
			int index = 1;
			int inData = input[0];
			int outData = 0;
			int inBitCounter = 8;
			int outBitCounter = 0;
			index = 1;
			// The result has the input's length. Bytes past the last full output byte stay zero,
			// and leftover bits too few to fill a sample or a byte are dropped.
			while (index < input.Length) {
				if ((inBitCounter < bits) && index < input.Length) {
					inData |= input[index++] << inBitCounter;
					inBitCounter += 8;
				}
				while (inBitCounter >= bits) {
					outData <<= bits;
					outData |= inData & mask[bits];
					inData >>= bits;
					inBitCounter -= bits;
					outBitCounter += bits;
				}
				while (outBitCounter > 7) {
					result[outputCounter++] = (byte)(outData >> (outBitCounter - 8));
					outBitCounter -= 8;
					outData &= mask[outBitCounter];
				}
			}
			return result;
		}
	}
}
