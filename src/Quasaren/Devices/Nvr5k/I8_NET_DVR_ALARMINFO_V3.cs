using System;
using System.Runtime.InteropServices;

namespace Quasaren.Devices.Nvr5k
{
	/// <summary>
	/// Descibes an alarm event.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct I8_NET_DVR_ALARMINFO_V3
	{
		/// <summary>
		/// Type of the alarm.
		/// </summary>
		public AlarmType dwAlarmType;

		public uint dwAlarmInputNumber;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
		public byte[] byAlarmOutputNumber;	//SDK_MAX_NUM_RELATE_OUTPUTS/8
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
		public byte[] byAlarmRelateChannel;	//SDK_MAX_NUM_RELATE_CHANNELS
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
		public byte[] byChannel;			//SDK_MAX_NUM_CHANNELS
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=24)]
		public byte[] byDiskNumber;			//SDK_MAX_NUM_DISK

		/// <summary>
		/// Conver an I8_NET_DVR_ALARMINFO struct to I8_NET_DVR_ALARMINFO_V3.
		/// </summary>
		/// <param name="ai">The struct to conver.</param>
		/// <returns>A new I8_NET_DVR_ALARMINFO_V3 instance initialized from an I8_NET_DVR_ALARMINFO
		/// instance.</returns>
		public static I8_NET_DVR_ALARMINFO_V3 FromV1(I8_NET_DVR_ALARMINFO ai)
		{
			// A default V3 has null arrays, which the copy cannot write into. This buffer is the
			// V3's unmanaged size, left all zero, so every field of the converted value starts at
			// zero.
			byte[] buffers = new byte[Marshal.SizeOf(typeof(I8_NET_DVR_ALARMINFO_V3))];
			I8_NET_DVR_ALARMINFO_V3 v3 = Utils.ByteArrayToStruct<I8_NET_DVR_ALARMINFO_V3>(buffers, 0);
			v3.CopyFromV1(ai);
			return v3;
		}

		/// <summary>
		/// The target arrays must not be null. Source arrays that are null are skipped and keep
		/// their current bytes. A source array longer than its target makes Array.Copy throw
		/// ArgumentException. A shorter one overwrites only the leading bytes.
		/// </summary>
		public void CopyFromV1(I8_NET_DVR_ALARMINFO ai)
		{
			dwAlarmType = ai.dwAlarmType;
			dwAlarmInputNumber = ai.dwAlarmInputNumber;

			if (ai.byAlarmOutputNumber != null)
				Array.Copy(ai.byAlarmOutputNumber, byAlarmOutputNumber, ai.byAlarmOutputNumber.Length);
			if (ai.byAlarmRelateChannel != null)
				Array.Copy(ai.byAlarmRelateChannel, byAlarmRelateChannel, ai.byAlarmRelateChannel.Length);
			if (ai.byChannel != null)
				Array.Copy(ai.byChannel, byChannel, ai.byChannel.Length);
			if (ai.byDiskNumber != null)
				Array.Copy(ai.byDiskNumber, byDiskNumber, ai.byDiskNumber.Length);
		}

		/// <summary>
		/// Conver an I8_NET_DVR_ALARMINFO_V2 struct to I8_NET_DVR_ALARMINFO_V3.
		/// </summary>
		/// <param name="ai">The struct to conver.</param>
		/// <returns>A new I8_NET_DVR_ALARMINFO_V3 instance initialized from an I8_NET_DVR_ALARMINFO
		/// instance.</returns>
		public static I8_NET_DVR_ALARMINFO_V3 FromV2(I8_NET_DVR_ALARMINFO_V2 ai)
		{
			// The same zeroed start as FromV1, so CopyFromV2 has arrays to copy into.
			byte[] buffers = new byte[Marshal.SizeOf(typeof(I8_NET_DVR_ALARMINFO_V3))];
			I8_NET_DVR_ALARMINFO_V3 v3 = Utils.ByteArrayToStruct<I8_NET_DVR_ALARMINFO_V3>(buffers, 0);
			v3.CopyFromV2(ai);
			return v3;
		}

		/// <summary>
		/// Follows the same rules as CopyFromV1: the targets must not be null, null sources are
		/// skipped, and an oversized source throws.
		/// </summary>
		public void CopyFromV2(I8_NET_DVR_ALARMINFO_V2 ai)
		{
			dwAlarmType = ai.dwAlarmType;
			dwAlarmInputNumber = ai.dwAlarmInputNumber;

			if (ai.byAlarmOutputNumber != null)
				Array.Copy(ai.byAlarmOutputNumber, byAlarmOutputNumber, ai.byAlarmOutputNumber.Length);
			if (ai.byAlarmRelateChannel != null)
				Array.Copy(ai.byAlarmRelateChannel, byAlarmRelateChannel, ai.byAlarmRelateChannel.Length);
			if (ai.byChannel != null)
				Array.Copy(ai.byChannel, byChannel, ai.byChannel.Length);
			if (ai.byDiskNumber != null)
				Array.Copy(ai.byDiskNumber, byDiskNumber, ai.byDiskNumber.Length);
		}
	}
}
