/*
 * Finds the first and last recorded moments on the device for this channel. A day-outline query
 * over the last 12 months sets the first and last recorded days at midnight, then detail queries
 * on those two days fill in the start and end times. Callbacks write the shared
 * ahdRecFrom/ahdRecTo fields, so the day query must finish before the detail query reads them.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.PTZ;
using rsNet = Quasaren.Devices.DvrHD.rsNet;

namespace Quasaren.Devices.DvrHDAnalog;

#region Class DvrHDChannel
public partial class DvrHDChannel
{
	#region fields
	DateTime ahdRecFrom;
	DateTime ahdRecTo;
	#endregion fields

	#region Accessors
	#endregion Accessors

	#region exchange network void
	public void UpdateRemoteRecordsInfo()
	{
		ahdRecFrom = DateTime.MinValue;
		ahdRecTo = DateTime.MinValue;
		// The outline must run first: UpdateFirstRecordDetails reads the days it sets.
		UpdateRecordDays();
		System.Threading.Thread.Sleep(100);
		UpdateFirstRecordDetails();
		System.Threading.Thread.Sleep(100);
		Record.Setting.FromRecordFrame = ahdRecFrom;
		Record.Setting.ToRecordFrame = ahdRecTo;
		RemoteRecordInfo.RecordFrom = ahdRecFrom;
		RemoteRecordInfo.RecordTo = ahdRecTo;
	}

	private uint getChan(int c)
	{
		try
		{
			// Converts the channel number to a one-bit mask, e.g. Index 6 gives channel 3 and mask
			// 8; the detail query passes the plain channel number instead.
			return (uint)1 << c;
		}
		catch
		{
			return 0;
		}
	}

	public void UpdateRecordDays()
	{
		// One query per calendar month, from the current month back 11 months, each covering day 1
		// 00:00:00 to the last day 23:59:59, so a 30-day month ends on day 30.
		for (int n = 0; n < 12; n++)
		{
			rsNet.RSNetQueryRecordParam par = new rsNet.RSNetQueryRecordParam();
			par.userParam = 1;
			par.Req.Channel = getChan(Index / 2);
			par.Req.Type = 0xffffffff;

			DateTime dt = DateTime.Now.AddMonths(-n);
			par.Req.Begin.Year = (ushort)dt.Year;
			par.Req.Begin.Month = (byte)(dt.Month);
			par.Req.Begin.Day = 1;
			par.Req.Begin.Hour = 0;
			par.Req.Begin.Minute = 0;
			par.Req.Begin.Second = 0;

			par.Req.End.Year = (ushort)dt.Year;
			par.Req.End.Month = (byte)(dt.Month);
			par.Req.End.Day = (byte)DateTime.DaysInMonth(dt.Year, dt.Month);
			par.Req.End.Hour = 23;
			par.Req.End.Minute = 59;
			par.Req.End.Second = 59;

			par.DayOutlineCallback = QueryRecordDayOutlineCallback;
			par.DetailCallback = null;
			par.Type = (int)rsNet.QueryRecordType.QUERY_REC_TYPE_DAY;

			bool rc = rsNet.NativeMethods.RSNetQueryRecord(Device.ConnectionHandler, ref par);
			Console.WriteLine(rc.ToString());
		}
	}

	private void QueryRecordDayOutlineCallback(ref rsNet.RecordDayOutlineRsp rsp, IntPtr userParam)
	{
		// Takes the time from ahdRecFrom, which is midnight after the reset, so each reported day
		// becomes midnight of that day; the earliest goes to From and the latest to To.
		DateTime dt = new DateTime(rsp.Year, rsp.Month, rsp.Day, ahdRecFrom.Hour, ahdRecFrom.Minute, ahdRecFrom.Second);
		if ((dt < ahdRecFrom) || (ahdRecFrom == DateTime.MinValue))
		{
			ahdRecFrom = dt;
		}
		if (dt > ahdRecTo)
		{
			ahdRecTo = dt;
		}
	}

	private void UpdateFirstRecordDetails()
	{
		DateTime date = ahdRecFrom;

		// The request built here is reused for the ahdRecTo day, changing only the date fields and
		// the callback. If no day was found, both dates are still DateTime.MinValue.
		rsNet.RSNetQueryRecordParam parB = new rsNet.RSNetQueryRecordParam();
		parB.userParam = 1;
		parB.Req.Channel = (uint)Index / 2;
		parB.Req.Type = 0xffffffff;
		parB.Req.Begin.Year = (ushort)date.Year;
		parB.Req.Begin.Month = (byte)date.Month;
		parB.Req.Begin.Day = (byte)date.Day;
		parB.Req.Begin.Hour = 0;
		parB.Req.Begin.Minute = 0;
		parB.Req.Begin.Second = 0;
		parB.Req.End.Year = (ushort)date.Year;
		parB.Req.End.Month = (byte)date.Month;
		parB.Req.End.Day = (byte)date.Day;
		parB.Req.End.Hour = 23;
		parB.Req.End.Minute = 59;
		parB.Req.End.Second = 59;
		parB.DayOutlineCallback = null;
		parB.DetailCallback = QueryRecordDetailFromCallback;
		parB.Type = (int)rsNet.QueryRecordType.QUERY_REC_TYPE_DETAIL;

		bool rc = rsNet.NativeMethods.RSNetQueryRecord(Device.ConnectionHandler, ref parB);

		date = ahdRecTo;
		parB.Req.Begin.Year = (ushort)date.Year;
		parB.Req.Begin.Month = (byte)date.Month;
		parB.Req.Begin.Day = (byte)date.Day;
		parB.Req.End.Year = (ushort)date.Year;
		parB.Req.End.Month = (byte)date.Month;
		parB.Req.End.Day = (byte)date.Day;
		parB.DetailCallback = QueryRecordDetailToCallback;

		rc = rsNet.NativeMethods.RSNetQueryRecord(Device.ConnectionHandler, ref parB);
	}

	private void QueryRecordDetailFromCallback(ref rsNet.RecordDetailRsp rsp, IntPtr userParam)
	{
		DateTime dt = new DateTime(rsp.Begin.Year, rsp.Begin.Month, rsp.Begin.Day, rsp.Begin.Hour, rsp.Begin.Minute, rsp.Begin.Second);
		// Keeps the date and replaces only the time of day: segments starting at 08:15:00 then
		// 07:40:00 set 08:15:00 first (From was still midnight), then 07:40:00 because it is
		// earlier.
		if ((dt < ahdRecFrom) || ((ahdRecFrom.Hour == 0) && (ahdRecFrom.Minute == 0) && (ahdRecFrom.Second == 0)))
		{
			ahdRecFrom = new DateTime(ahdRecFrom.Year, ahdRecFrom.Month, ahdRecFrom.Day, dt.Hour, dt.Minute, dt.Second);
		}
	}

	private void QueryRecordDetailToCallback(ref rsNet.RecordDetailRsp rsp, IntPtr userParam)
	{
		DateTime dt = new DateTime(rsp.End.Year, rsp.End.Month, rsp.End.Day, rsp.End.Hour, rsp.End.Minute, rsp.End.Second);
		// The To day is still at midnight, so the first segment end on that day replaces it; later
		// segments replace it only if they end later, e.g. 18:00:00 then 21:30:00 leave 21:30:00.
		if ((dt > ahdRecTo) || (ahdRecTo == DateTime.MinValue))
		{
			ahdRecTo = new DateTime(ahdRecTo.Year, ahdRecTo.Month, ahdRecTo.Day, dt.Hour, dt.Minute, dt.Second);
		}
	}
	#endregion exchange network void
}
#endregion Class DvrHDChannel
