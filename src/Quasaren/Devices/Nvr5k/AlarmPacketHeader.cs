/*
 * Exposes an alarm packet header's validity, content format and data length, read from three
 * private fields.
 */
namespace Quasaren.Devices.Nvr5k
{
	public struct AlarmPacketHeader
	{
		#region Private Fields

		private uint startCode;
		private uint reservedBits;
		private int dataLenght;

		#endregion

		#region Properties

		public bool IsValid
		{
			get { return startCode == 0xc7010000; }
		}

		public byte ContentFormat
		{
			// Keeps only the low byte of reservedBits.
			get { return (byte) reservedBits; }
		}

		public int DataLenght
		{
			get { return dataLenght; }
		}

		#endregion
	}
}
