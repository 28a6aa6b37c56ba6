/*
 * Describes media frame headers: MediaHeader holds per-packet frame fields, and MediaFrame maps a
 * fixed byte layout of type, number, timestamp, length and encoding fields. MediaFrame turns its
 * raw values into a DateTime and a MediaFrameType, and its summary string uses both.
 */
using System;
using System.Runtime.InteropServices;

namespace Quasaren.Devices.Nvr5k
{
	public struct MediaHeader
	{
		public MediaFrameType ucFrameType;

		public byte ucPacketCount;

		public byte ucPacketID;

		public byte ucReserve;

		public uint uiFrameID;

		public uint uiFrameLen;

		public uint uiPacketLen;
		
		public override string ToString()
		{
			return $"{ucFrameType} fId={uiFrameID} fLen={uiFrameLen} pId={ucPacketID}/{ucPacketCount} pLen={uiPacketLen}";
		}
	}

	[StructLayout(LayoutKind.Explicit)]
	public struct MediaFrame
	{
		/// <summary>
		/// A special marker, equal to 0x24242424 ($$$$)
		/// </summary>
		[FieldOffset(0)] private uint
			FrameStart;

		[FieldOffset(0 + 4)] public uint frameType;
		[FieldOffset(0 + 8)] public uint FrameNumber;
		[FieldOffset(0 + 12)] public uint Timestamp;
		[FieldOffset(0 + 16)] public uint TimeMicro;
		/// <summary>
		/// Indicates the length of remaining frame data to follow after this structure
		/// </summary>
		[FieldOffset(0 + 20)] public uint FrameDataLength;
		/// <summary>
		/// AudioEncoding and VideoWidth start at the same offset, so writing either one changes the
		/// other.
		/// </summary>
		[FieldOffset(0 + 24)] public byte AudioEncoding;
		[FieldOffset(0 + 24)] public ushort VideoWidth;
		[FieldOffset(0 + 26)] public ushort VideoHeight;
		[FieldOffset(0 + 28)] public byte VideoEncoding;
		[FieldOffset(0 + 32)] public uint StandardEncodedDataStartBit;

		public DateTime Time
		{
			get
			{
				// Timestamp counts seconds and TimeMicro microseconds: Timestamp 2 with TimeMicro
				// 500 gives 20,000,000 + 5,000 ticks, which is 2.0005 seconds.
				TimeSpan ts = TimeSpan.FromTicks(((long)Timestamp * 10000000) + (((long)TimeMicro * 10000) / 1000));
				// The epoch value has unspecified kind, so no time-zone conversion happens here.
				return (new DateTime(1970, 1, 1)).Add(ts);
			}
		}

		public MediaFrameType FrameType
		{
			get { return (MediaFrameType) frameType; }
		}

		public override string ToString()
		{
			return
				$"t={FrameType} nb={FrameNumber} len={FrameDataLength} time={Utils.TimeToStringDisplay(Time)}";
		}
	}
}
