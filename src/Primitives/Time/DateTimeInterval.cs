/*
 * Holds a start and end time and classifies a single moment, or a whole time range, by how it sits
 * against that span.
 */
using System;

namespace Primitives.Time
{
	public struct DateTimeInterval
	{
		private DateTime from;
		public DateTime to;

		public DateTimeInterval(DateTime DateFrom, DateTime DateTo)
		{
			from = DateFrom;
			to   = DateTo;
		}

		public DateTime From {
			get{ return from; }
			set {
				from = value;
			}
		}

		public DateTime To {
			get {
				return to;
			}

			set {
				to = value;
			}
		}

		public bool InInterval_Close(DateTime date)
		{
			return From <= date && date <= To;
		}

		public bool InOpenInterval(DateTime date)
		{
			return From < date && date < To;
		}

		/// <summary>
		/// Ranges that only touch an end count as Part or In, not Out; Part means the range
		/// overlaps the span but spills past an end.
		/// </summary>
		public CompartmentsType ExportTimesContains(DateTime BeginTime,DateTime EndTime)
		{
			if ( EndTime < From || To < BeginTime)
				return CompartmentsType.Out;
			if (From <= BeginTime && EndTime <= To)
				return CompartmentsType.In;
			return CompartmentsType.Part;
		}
	}
}
