/*
 * Draws one camera's recording timeline for a selected day inside a DataGridView cell, and turns
 * mouse positions over it into times of that day. Paint walks the hours from StartHour through
 * DrawHour and DrawDetail, and through DrawSeconds in views under four hours. Each span is
 * coloured by GetBrush from its record-state flags, then the playback marker, export range and a
 * message box are drawn on top. Setting SelectedDay calls RefreshFillDay, which calls
 * PlayableFillDay on the camera under lockFillDay and raises loadingDayInfo so Paint shows a
 * loading overlay meanwhile. StartHour and TimeSharing set the visible window that painting and
 * GetStamp share; mouse moves update the shared hint form, and left clicks switch the shared
 * OverwritePlayback flag.
 */
using Microsoft.VisualBasic.ApplicationServices;
using Quasaren.Common;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.FileSystem.NPlayer_GUI.Nodes;
using Quasaren.Forms.NBase_GUI.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Quasaren.Net.PlaybackServer.PlaybackCamera;

namespace Quasaren.FileSystem.NPlayer_GUI.Controls
{
    /// <summary>
    /// Enha grafikona tipa <see cref="PlayerCell"/> 
    /// </summary>
    public class PlayerCell : DataGridViewCell {

		/// <summary>
		/// Omoguauje preskakanje neprosviranih sekundi nakon piranja duga pritisnuto levo dugme mia
		/// </summary>
		public static bool SkipMode = true;
		/// <summary>
		/// Omoguuje popunjavanje arhive podacima pozajmljenim sa drugog ureaja
		/// </summary>
		public static bool UseFillFromFile = false;
		/// <summary>
		/// Translucent red (alpha 70) that DrawAviStamp uses to fill the export range; static, so
		/// all cells share one brush.
		/// </summary>
		private static SolidBrush solidBrush = new SolidBrush(Color.FromArgb(70, 255, 0, 0));
		/// <summary>
		/// Dark translucent backing drawn behind the message text in Paint so white text stays
		/// readable over any colour.
		/// </summary>
		private static SolidBrush solidBrush2 = new SolidBrush(Color.FromArgb(102, 0, 0, 0));
		/// <summary>
		/// Translucent white veil that Paint lays over the whole cell while loadingDayInfo is set.
		/// </summary>
		private static SolidBrush solidBrushWhiteTransparent = new SolidBrush(Color.FromArgb(102, 255, 255, 255));
		private CameraNode ownerNode = null;
		private IVirtualCamera vCamera = null;
		/// <summary>
		/// Used by Paint to draw the message text, while the box behind it is measured with the
		/// grid's own font.
		/// </summary>
		private Font Font = new Font("Arial", 7f, FontStyle.Regular, GraphicsUnit.Point, 238);
		/// <summary>
		/// Sized in the constructor to 1440 entries, one per minute of a day (24 × 60).
		/// </summary>
		private Quasaren.Common.Base.Time.Min[] allMinutes = null;
		private DateTime selectedDay;
        private Form formParent = null;
		private static string text_ErrorMessage = "Player error";
		private double selectedStampProcent;
		/// <summary>
		/// First hour of the day shown at the left edge of the cell; every x/time conversion
		/// subtracts it.
		/// </summary>
		private int startHour = 0;
		/// <summary>
		/// Number of hours spread across the cell width: 24 shows the whole day, and 1 enables
		/// per-second detail and FillHourFromFile.
		/// </summary>
		private int timeSharing = 24;

		Action actionRefresh = null;

		public CameraNode OwnerNode
		{
			get
			{
				return ownerNode;
			}
		}

        /// <summary>
        /// The camera must not be null: CurrentTime, CurrentDay and Paint dereference it with no
        /// check.
        /// </summary>
        public PlayerCell(CameraNode node, IVirtualCamera camera, int _timeSharing, DateTime _selectedStamp) {
            ownerNode = node;
            vCamera = camera;
            timeSharing = _timeSharing;
            allMinutes = new Common.Base.Time.Min[1440];
            selectedDay = _selectedStamp;
        }

        public Form FormParent {
            get {
                return formParent;
            }
            set {
                formParent = value;
            }
        }

        public override Type FormattedValueType {
            get {
                return typeof(string);
            }
        }

		public DateTime SelectedDay
		{
			get
			{
				return selectedDay;
			}
			set
			{
				// Only a change in calendar date refills the data. Setting the same day again
				// does nothing.
				if (!(selectedDay.Date == value.Date ))
				{
					selectedDay = value;
					// Runs synchronously on the caller's thread. If another thread is already
					// filling, the call returns at once and that thread's loop picks up the new
					// day.
					RefreshFillDay();
				}
			}
		}

		/// <summary>
		/// Trenutno vreme iano je na kameri <see cref="vCamera"/>
		/// </summary>
		public DateTime CurrentTime
		{
			get
			{
                // The camera's MinMaxDateTime serves as the playback position that the marker, the
                // stamp line and UpdateFillDay are measured against.
                return vCamera.MinMaxDateTime;
			}
		}

		/// <summary>
		/// Vraa <see cref="Quasaren.Common.Base.Time.Day"/> info na osnovu trenutnog vremena. 
		/// </summary>
		public Quasaren.Common.Base.Time.Day CurrentDay
		{
			get
			{
                return vCamera.CurrentDay;
			}
		}

		/// <summary>
		/// Serialises DoRefreshFillDay so only one fill runs at a time per cell.
		/// </summary>
		object lockFillDay = new object();

		/// <summary>
		/// Popunjava objekta koji nose info koji su izgenerisani sa podacima. Koristi se prilikom pozivanja novog dana
		/// </summary>
		public void RefreshFillDay()
		{
			// Any exception from the fill is swallowed, so a failed load leaves the previous day
			// data in place with no message.
			try
			{
				DoRefreshFillDay();
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// True only while a fill for a day other than the camera's current day is running; Paint
		/// reads it to show the loading text instead of the bars.
		/// </summary>
		bool loadingDayInfo = false;

		private void DoRefreshFillDay()
		{
			DateTime previousSelectedDay = DateTime.MinValue;
			// TryEnter does not wait. A second caller returns immediately, and the do/while below
			// makes the running fill repeat if SelectedDay changed in the meantime.
			if (Monitor.TryEnter(lockFillDay))
			{
				try
				{
					// Repeats until the day that was filled equals SelectedDay, so a day chosen
					// while a fill ran is filled before the lock is released.
					do
					{
						previousSelectedDay = SelectedDay;
						Common.Base.Time.Day day = CurrentDay;
						// Refilling the day the camera already holds does not set the flag, so the
						// bars stay visible instead of flashing the loading overlay.
						if (null == day || !Quasaren.Common.Base.Time.Date.EqualsToDays(previousSelectedDay, day.DayStamp))
							loadingDayInfo = true;
						vCamera.PlayableFillDay(previousSelectedDay, false);

						// Returns at once unless UseFillFromFile is set and the view shows a
						// single hour.
						FillHourFromFile(day, previousSelectedDay, StartHour);

					} while (previousSelectedDay != SelectedDay);

				}
				catch (Exception ex)
				{
				}
				finally
				{
					// Cleared and the lock released even when the fill throws, so a failure cannot
					// leave the cell stuck on the loading text.
					loadingDayInfo = false;
					Monitor.Exit(lockFillDay);
				}
			}
		}

		/// <summary>
		/// Popunjava objekte iji su progresbari zauzeti. Koristi se prilikom pomeranja Datum slidera. 
		/// </summary>
		public void UpdateFillDay()
		{
			// Acts only near the ends of the recording: MinBoundsRecord and MaxBoundsRecord are
			// true when the playback time falls in the same hour as the first or last recorded
			// time.
			DateTime MaxTimeRecord = vCamera.GetTimeEndRecord();
			DateTime MinTimeRecord = vCamera.GetTimeBeginRecord();
			bool MinBoundsRecord = Quasaren.Common.Base.Time.Date.EqualsToHours(CurrentTime, MinTimeRecord);
			bool MaxBoundsRecord = Quasaren.Common.Base.Time.Date.EqualsToHours(CurrentTime, MaxTimeRecord);
			bool isBounds = (MinBoundsRecord || MaxBoundsRecord);
			// A remote player reloads the whole selected day, and only at those bounds.
			if (vCamera.IsRemotePlayer)
			{
				if (isBounds)
				{
					RefreshFillDay();
				}
			}
			else
			{
				// Locally, the first-record hour refills that day with false. Otherwise any time
				// on the same calendar day as the last record refills the last day with true; a
				// day match, not an hour match, is enough here.
				if (null != vCamera.Record)
				{
					bool MaxDayRecord = Quasaren.Common.Base.Time.Date.EqualsToDays(CurrentTime, MaxTimeRecord);
					if (MinBoundsRecord)
						vCamera.PlayableFillDay(MinTimeRecord, false);
					else if (MaxDayRecord)
						vCamera.PlayableFillDay(MaxTimeRecord, true);
				}
			}

		}

		public double SelectedStampProcent
		{
			get
			{
				return selectedStampProcent;
			}
			set
			{
				selectedStampProcent = value;
			}
		}

		public int StartHour
		{
			get
			{
				return startHour;
			}
			set
			{
				startHour = value;
				// Changing the window start re-reads per-second data for the new first hour when
				// filling from file is enabled.
				OnStartHourChanged();
			}
		}

		public int TimeSharing
		{
			get
			{
				return timeSharing;
			}
			set
			{
				timeSharing = value;
				// OnTimeSharingChanged is empty, so a new width takes effect only on the next
				// paint.
				OnTimeSharingChanged();
			}
		}

		/// <summary>
		/// Builds per-second detail for one hour from the reader's frames: frame index i becomes
		/// second i, marked written with the frame's record state. Both callers in this class pass
		/// StartHour as hour, so the null checks on StartHour and the write to hour hit the same
		/// slot. A null selDay ends in the swallowed catch.
		/// </summary>
		protected void FillHourFromFile(Quasaren.Common.Base.Time.Day selDay, DateTime timeStamp, int hour)
		{
			if (!UseFillFromFile)
				return;

			if (timeSharing == 1)
			{
				try
				{
					for (int m = 0; m < 60; m++)
					{
						if (null != selDay.Hours[StartHour])
							if (null != selDay.Hours[StartHour].minuts[m])
							{
								// The date comes from timeStamp and the time from hour and minute
								// m, at second 0.
								DateTime dateTime = new DateTime(timeStamp.Year, timeStamp.Month, timeStamp.Day, hour, m, 0);
								ISecInfoFrame[] frames = null;
								if (null != selDay.Hours[StartHour])
									vCamera.Reader.FillMin(ref frames, dateTime);

								// The minute's Seconds is replaced with this detail even when the
								// reader returned no frames.
								Quasaren.Common.Base.Time.MinSecDetail dd = new Common.Base.Time.MinSecDetail(null);
								if (null != frames)
								{
									for (int i = 0; i < frames.Length; i++)
									{
										ISecInfoFrame frame = frames[i];
										if (null != frame)
										{
											Quasaren.Common.Base.Time.MinSecDetail.SecDetail sec = new Common.Base.Time.MinSecDetail.SecDetail();
											sec.Writed = true;
											sec.SetRecordStates(frame.RecordState);
											// A null frame leaves its second unset in dd.
											dd[i] = sec;
										}
									}
								}

								selDay.Hours[hour].minuts[m].Seconds = dd;
							}
					}
				}
				catch (Exception ex)
				{
				}
			}
		}

		protected void OnStartHourChanged()
		{
			Quasaren.Common.Base.Time.Day day = CurrentDay;

			FillHourFromFile(day, SelectedDay, StartHour);
		}

		protected void OnTimeSharingChanged()
		{
		}

        /// <summary>
        /// The cell's look comes only from Paint, which ignores value, so any constant string
        /// satisfies the string FormattedValueType.
        /// </summary>
        protected override object GetValue(int rowIndex) {
            return "Ala";
        }

		/// <summary>
		/// Picks the fill for a state flag set by priority: the first matching test wins, and slow
		/// variants are chosen by an extra flag. Panic beats Aim, which beats Alarm, Thermal,
		/// Analytic and Motion; plain Record comes last. For example, Motion plus Record gives
		/// MotionDetectionBrush, and a state with none of the tested flags gives EmptyBrush.
		/// </summary>
		private Brush GetBrush(DefaultStates recordState)
		{
			if (IsStateIn(RecordStates.Panic, recordState))
				return DefaultScheduleStates.PanicBrush;
			else if (IsStateIn(RecordStates.Aim, recordState))
				if (IsStateIn(RecordStates.AimSlow, recordState))
					return DefaultScheduleStates.AIMSlowBrush;
				else
					return DefaultScheduleStates.AIMDBrush;
			else if (IsStateIn(RecordStates.AlarmDetection, recordState))
				if (IsStateIn(RecordStates.AlarmSlow, recordState))
					return DefaultScheduleStates.AlarmSlowBrush;
				else
					return DefaultScheduleStates.AlarmBrush;
			else if (IsStateIn(RecordStates.ThermalDetection, recordState))
				if (IsStateIn(RecordStates.AlarmDetection, recordState) || IsStateIn(RecordStates.MotionDetection, recordState))
					if (IsStateIn(RecordStates.AimSlow, recordState))
						return DefaultScheduleStates.AIMSlowBrush;
					else
						return DefaultScheduleStates.AIMDBrush;
				else
					if (IsStateIn(RecordStates.ThermalDetectedSlow, recordState))
					return DefaultScheduleStates.ThermalDetectedSlowBrush;
				else
					return DefaultScheduleStates.ThermalDetectedBrush;
			else if (IsStateIn(RecordStates.AnalyticDetection, recordState))
				if (IsStateIn(RecordStates.AlarmDetection, recordState) || IsStateIn(RecordStates.MotionDetection, recordState))
					if (IsStateIn(RecordStates.AimSlow, recordState))
						return DefaultScheduleStates.AIMSlowBrush;
					else
						return DefaultScheduleStates.AIMDBrush;
				else
					if (IsStateIn(RecordStates.AnalyticDetectedSlow, recordState))
					return DefaultScheduleStates.AnalyticsDetectedSlowBrush;
				else
					return DefaultScheduleStates.AnalyticsDetectedBrush;
			else if (IsStateIn(RecordStates.MotionDetection, recordState))
				if (IsStateIn(RecordStates.MotionSlow, recordState))
					return DefaultScheduleStates.MotionSlowBrush;
				else
					return DefaultScheduleStates.MotionDetectionBrush;
			else if (IsStateIn(RecordStates.ComunicateDetection, recordState))
				return DefaultScheduleStates.ComunicateDetectionBrush;
			else if (IsStateIn(RecordStates.ThermalDetection, recordState))
				return DefaultScheduleStates.ThermalDetectedBrush;
			else if (IsStateIn(RecordStates.AnalyticDetection, recordState))
				return DefaultScheduleStates.AnalyticsDetectedBrush;
			else if (IsStateIn(RecordStates.RecordSlow, recordState))
				return DefaultScheduleStates.RecordSlowBrush;
			else if (IsStateIn(RecordStates.Record, recordState))
				return DefaultScheduleStates.RecordBrush;
			else
				return DefaultScheduleStates.EmptyBrush;
		}

		/// <summary>
		/// True only when every bit of state is also set in states; a state of 0 therefore always
		/// counts as present.
		/// </summary>
		private bool IsStateIn(DefaultStates state, DefaultStates states)
		{
			if ((state & states) == state)
				return true;
			else
				return false;
		}

		/// <summary>
		/// One run of consecutive seconds inside a minute that share the same record state; p.X is
		/// the first second and p.Y the end second.
		/// </summary>
		class RangeRec
		{
			public Point p;
			public DefaultStates state;
			public RangeRec(Point range, DefaultStates state)
			{
				this.p = range;
				this.state = state;
			}
			/// <summary>
			/// Broj sekundi koje su iste vrste
			/// </summary>
			public int SecondsInRange
			{
				get
				{
					// Inclusive count: seconds 5 to 9 give 5, and a reversed pair gives 0.
					if (p.Y >= p.X)
						return p.Y - p.X + 1;
					else
						return 0;
				}
			}
			public override string ToString()
			{
				return state.ToString() + " " + p.ToString();
			}
		}

		/// <summary>
		/// Splits a minute's 60 seconds into runs of equal state, dropping runs whose state is 0. A
		/// run closes at the index where the state changes, so its end equals the next run's start.
		/// Example: Record on seconds 0–9 and 0 on 10–59 gives one range (0,10) Record. Every
		/// secs[i] must be non-null.
		/// </summary>
		private List<RangeRec> GetReangeOfRecords(Quasaren.Common.Base.Time.MinSecDetail secs)
		{

			List<RangeRec> result = new List<RangeRec>();
			DefaultStates current = 0, previous = 0;
			int startRange = 0, endRange = 0;

			for (int i = 0; i < 60; i++)
			{
				bool addRange = false;
				current = secs[i].GetRecordState();
				if (current != previous)
				{
					if (i > 0)
					{
						addRange = true;
						endRange = i;
					}
				}
				// The last second closes any still-open non-zero run at 59, since no later change
				// will end it.
				if (i == 59)
					if (current != 0)
					{
						addRange = true;
						endRange = i;
					}
				if (addRange)
				{
					if (0 != previous)
						result.Add(new RangeRec(new Point(startRange, endRange), previous));
					addRange = false;
					startRange = i;
				}
				previous = current;
			}
			return result;
		}

		/// <summary>
		/// Paints one minute as per-second runs. The background is painted first, then plain Record
		/// runs, then every other state on top so events are not hidden by recording. x keeps the
		/// original start, so the returned value ignores the clipEmpty shift; a null min returns 0.
		/// </summary>
		private int DrawSeconds(int startPos, int Iwidth, Quasaren.Common.Base.Time.Min min, Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, Brush br, bool clipEmpty = false)
		{
			if (null == min)
				return 0;
			Brush old = DefaultScheduleStates.EmptyBrush;
			Brush empty = br;
			double fwidth = (double)Iwidth;
			int x = startPos;
			int startMinPos = startPos;
			if (null != min.Seconds)
			{
				// Pixels per second; a 60-pixel minute gives 1.
				double perSec = fwidth / 60.0;
				int fw = 1;

				DefaultStates changedState = 0;

				// Narrows only the background to the span between the first and last second that
				// hold data. With width 60, first 10 and last 50, it starts 10 px in and is 50 px
				// wide. Runs still use startMinPos, so they stay aligned.
				if (clipEmpty)
				{
					int posSecondFirst = min.GetIndexFirstSecond(); // prva pozicija u kojoj ima podataka
					if (posSecondFirst > -1)
					{
						startPos += (int)(posSecondFirst * fwidth / 60);
					}
					int posSecondLast = min.GetIndexLastSecond(); // poslednja pozicija u kojoj ima podataka
					if (posSecondLast > -1)
					{
						Iwidth -= (int)((60 - posSecondLast) * fwidth / 60);
					}
				}

				graphics.FillRectangle(old, startPos, cellBounds.Y, Iwidth, cellBounds.Height - 1);

				List<RangeRec> ranges = GetReangeOfRecords(min.Seconds);
				foreach (RangeRec range in ranges)
				{
					if (range.state == RecordStates.Record)
					{
						double left = startMinPos + perSec * range.p.X;
						double right = startMinPos + perSec * range.p.Y;
						// With 1 px per second, the range (0,10) spans left s to right s+10, so fw
						// is 11; the +1 covers the end pixel.
						fw = (int)(right - left + 1);
						if (fw < 1)
							fw = 1;
						br = GetBrush(range.state);
						graphics.FillRectangle(br, (int)Math.Round(left), cellBounds.Y, fw, cellBounds.Height - 1);
					}
				}
				foreach (RangeRec range in ranges)
				{
					if (range.state != RecordStates.Record)
					{
						double left = startMinPos + perSec * range.p.X;
						double right = startMinPos + perSec * range.p.Y;
						fw = (int)(right - left + 1);
						// Events are widened to at least 2 px so a single second stays visible at
						// small scales.
						if (fw < 2)
						{
							fw = 2;
							// A one-second run loses its RecordSlow bits, so GetBrush picks the
							// non-slow brush for it; only this local list entry changes.
							if (range.SecondsInRange < 2)
								range.state &= ~RecordStates.RecordSlow;
						}
						br = GetBrush(range.state);
						graphics.FillRectangle(br, (int)Math.Round(left), cellBounds.Y, fw, cellBounds.Height - 1);
					}
				}
			}
			return x;
		}

		/// <summary>
		/// Paints one hour as 60 minute columns. When hour.HasMultirecords, each minute is painted
		/// twice: the main minute at full height, then the overwrite minute in the top half. A
		/// translucent band and a red step line then mark the span of minutes that hold overwrite
		/// data. A null hour returns 0 without drawing.
		/// </summary>
		private int DrawDetail(int startPos, int Iwidth, Quasaren.Common.Base.Time.Hour hour, Graphics graphics, Rectangle clipBounds, Rectangle cellBounds)
		{
			if (null == hour)
				return 0;
			float fwidth = (float)Iwidth;
			int x = startPos;
			float perMinut = fwidth / 60;
			// One extra pixel per column hides gaps left by truncation; a 150 px hour gives
			// perMinut 2.5 and w 3.
			int w = (int)perMinut + 1;
			if (w < 1) w = 1;
			Brush old = DefaultScheduleStates.EmptyBrush;
			graphics.FillRectangle(old, startPos, cellBounds.Y, Iwidth, cellBounds.Height - 1);

			// prva pozicija minuta koji ima overwrite
			int px = 0;
			int minuteFillHalf = -1;
			int widthFillHalf = -1;
			// Finds the first and last minute that hold overwrite data; despite their names,
			// minuteFillHalf and widthFillHalf receive these two minute indexes.
			if (hour.HasMultirecords)
			{
				int ind0 = -1, ind1 = -1;
				px = startPos;
				// potraga za minutom koji prvi ima snimak
				for (int t = 0; t < 60; t++)
				{
					if (null != hour.MinutesOverwrite[t])
					{
						if (ind0 < 0)
							ind0 = t;
						ind1 = t;
					}
				}
				if (ind0 > -1 && ind1 == -1)
					ind1 = 59;

				minuteFillHalf = ind0;
				widthFillHalf = ind1;
			}

			for (int y = 0; y < 60; y++)
			{
				px = (int)(startPos + perMinut * y);
				Quasaren.Common.Base.Time.Min min = hour.minuts[y];
				Rectangle cellBoundsClone = cellBounds;
				bool odd = false;
				for (int itimeSharing = 0; itimeSharing < 2; itimeSharing++)
				{
					// In views under four hours, a minute with per-second data is drawn through
					// DrawSeconds; otherwise the whole minute gets one colour.
					if (timeSharing < 4 && null != min && null != min.Seconds)
					{
						DrawSeconds(px, w, min, graphics, clipBounds, cellBoundsClone, old);
					}
					else
					{
						int height = cellBoundsClone.Height - 1;
						old = DefaultScheduleStates.EmptyBrush;

						if (null != min)
						{
							// An unwritten minute is empty. A written minute whose schedule state
							// maps to no event colour still shows as plain recording.
							old = GetBrush(min.ScheduleState);
							if (!min.IsWrited)
								old = DefaultScheduleStates.EmptyBrush;
							else if (old == DefaultScheduleStates.EmptyBrush)
							{
								old = DefaultScheduleStates.RecordBrush;
							}
						}
						// On the overwrite pass, minutes outside the first-to-last overwrite span
						// are skipped entirely, leaving the main colour in the top half too.
						if (odd)
						{
							if (y < minuteFillHalf || y > widthFillHalf)
							{
								break;
							}
						}

						graphics.FillRectangle(old, px, cellBoundsClone.Y, w, height);
					}
					if (hour.HasMultirecords)
					{
						min = hour.MinutesOverwrite[y];
						// Second pass uses the top half: the Y stays and the height is halved
						// rounding up, so a height of 21 becomes 11.
						cellBoundsClone.Height = (cellBoundsClone.Height + 1) / 2;
						odd = true;
					}
					else
						break;
				}
			}

			if (hour.HasMultirecords)
			{
				if (minuteFillHalf > -1 && widthFillHalf > -1)
				{
					float clip = cellBounds.Y;
					// The band covers the bottom half when OverwritePlayback is set and the top
					// half otherwise.
					if (Quasaren.Common.Root.Windows.PlayerControl.OverwritePlayback)
						clip = cellBounds.Y + cellBounds.Height / 2;
					int p1 = (int)( startPos + perMinut * minuteFillHalf);
					int w1 = (int)(perMinut*(widthFillHalf - minuteFillHalf + 1));
					using (Pen tPen = new Pen(Color.FromArgb(120,Color.White)))
					{
						graphics.FillRectangle(tPen.Brush, p1, clip, w1, cellBounds.Height / 2);
					}
					// i od toga iscrtati pondereno crvenu liniju
					float left = startPos + minuteFillHalf * perMinut;
					float right = startPos + ((widthFillHalf) + 1) * perMinut;
					clip = cellBounds.Y + cellBounds.Height / 2;
					PointF[] points = new PointF[4];
					points[0] = new PointF(left, cellBounds.Y);
					points[1] = new PointF(left, clip);
					points[2] = new PointF(right, clip);
					points[3] = new PointF(right, cellBounds.Y + cellBounds.Height - 1);
					graphics.DrawLines(Pens.Red, points);
				}
			}

			return 0;
		}

		/// <summary>
		/// Draws the playback-position icon, only when the camera time is on the selected day and
		/// not before StartHour. Its x is the fraction of the visible hours elapsed: with StartHour
		/// 0 and TimeSharing 24, 12:30:00 gives 12.5 / 24 ≈ 0.52 of the cell width.
		/// </summary>
		private void DrawSelectedStampIcon(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds)
		{
			if (CurrentTime.Date != SelectedDay.Date)
				return;

			ECameraState cameraState = ECameraState.Playback;
			if (null != vCamera)
				cameraState = vCamera.State;
			double hourStamp = CurrentTime.Hour;
			double minuteStamp = CurrentTime.Minute;
			double secondStamp = CurrentTime.Second;
			hourStamp += minuteStamp / 60 + secondStamp / (60 * 60);


			if (StartHour <= hourStamp)
			{
				double substractHour = hourStamp - StartHour;
                float currentTimeHorizontalBarPosition = cellBounds.X + (float)(cellBounds.Width * (substractHour) / timeSharing);
                Image img;
				switch (cameraState)
				{
					case ECameraState.Playback:
						img = Quasaren.FileSystem.NPlayer_GUI.Properties.Resources.PlayerPos;
						break;
					case ECameraState.PlaybackBackward:
						img = Quasaren.FileSystem.NPlayer_GUI.Properties.Resources.PlayerPosBack;
						// The backward icon is shifted by its full width, so its right edge sits
						// on the position.
						currentTimeHorizontalBarPosition -= img.Width;
						break;
					case ECameraState.PlaybackPause:
					case ECameraState.PlaybackReverse:
					default:
						img = Quasaren.FileSystem.NPlayer_GUI.Properties.Resources.PlayerPosPause;
						// Pause and every other state centre the icon on the position.
						currentTimeHorizontalBarPosition -= img.Width / 2;
						break;
				}

				// Size is the cell size, so the image's bottom edge lines up with the cell's
				// bottom edge.
				int imgY = cellBounds.Y + (Size.Height - img.Height);
				graphics.DrawImageUnscaled(img, (int)currentTimeHorizontalBarPosition, imgY);
			}
		}

		/// <summary>
		/// Thin line at the playback time, drawn only while that time lies inside the visible
		/// window from StartHour to StartHour + TimeSharing.
		/// </summary>
		private void DrawSelectedStampLine(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds)
		{
			if (null != this.OwnerNode)
			{
				DateTime currentTime = CurrentTime;
				if (currentTime.Date != SelectedDay.Date)
					return;

				double hourStamp = currentTime.Hour;
				double minuteStamp = currentTime.Minute;
				double secondStamp = currentTime.Second;
				hourStamp += minuteStamp / 60 + secondStamp / (60 * 60);

				if (StartHour <= hourStamp && hourStamp < StartHour + timeSharing)
				{
					double substractHour = hourStamp - StartHour;
					float currentTimeHorizontalBarPosition = cellBounds.X - 1 + (float)(cellBounds.Width * (substractHour) / timeSharing);

					using (Pen tPen = new Pen(Color.FromArgb(140, Color.Brown)))
					{
						graphics.DrawLine(tPen, new PointF(currentTimeHorizontalBarPosition, cellBounds.Y), new PointF(currentTimeHorizontalBarPosition, (float)(cellBounds.Y + cellBounds.Height - 1)));
					}
				}
			}

		}

		private void DrawMousePosition(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, Point pt)
		{
			using (Pen tPen = new Pen(Color.FromArgb(100, Color.Black)))
			{
				graphics.DrawLine(tPen, new PointF(pt.X, cellBounds.Y), new PointF(pt.X, (float)(cellBounds.Y + cellBounds.Height - 1)));
			}
		}

		/// <summary>
		/// Paints one hour column and returns where the next one starts. The right edge comes from
		/// the column index, not from adding widths, so rounding does not build up. The
		/// Width*(x+1)/timeSharing part is integer division: a width of 250 with 24 hours puts
		/// column 0's edge at 10 and column 1's at 20.
		/// </summary>
		private int DrawHour(int startPos, Quasaren.Common.Base.Time.Hour hour, int x, Graphics graphics, Rectangle clipBounds, Rectangle cellBounds)
		{
			Brush old = DefaultScheduleStates.EmptyBrush;
			if (null != hour)
			{
				if (hour.IsWrited)
					old = DefaultScheduleStates.RecordBrush;
			}
			double Iwidth = (double)cellBounds.X + cellBounds.Width * (x + 1) / timeSharing;
			double dwidth = Iwidth - (double)startPos;
			int width = (int)Math.Round(dwidth);
			int startPosTop = startPos;
			startPos = (startPosTop + width);
			if (null != hour)
			{
				DrawDetail(startPosTop, width, hour, graphics, clipBounds, cellBounds);
			}
			else
			{
				// A null hour is painted as an empty column; old can only be EmptyBrush on this
				// path.
				graphics.FillRectangle(old, startPosTop, cellBounds.Y, width, cellBounds.Height - 1);
			}

			return startPos;
		}

		#region Export AVI movie helper

		/// <summary>
		/// DateTime.MinValue means no export mark; DrawAviStamp draws nothing while both are unset.
		/// </summary>
		DateTime startExportStamp = DateTime.MinValue;
		DateTime stopExportStamp = DateTime.MinValue;

		public DateTime StartExportStamp
		{
			get { return startExportStamp; }
			set { startExportStamp = value; }
		}
		public DateTime StopExportStamp
		{
			get { return stopExportStamp; }
			set { stopExportStamp = value; }
		}

		/// <summary>
		/// Converts a time of day into a cell x using the same hour-fraction formula as the
		/// playback icon; times before StartHour return -1.
		/// </summary>
		private double GetPositionX(DateTime LStamp, Rectangle cellBounds)
		{
			double hourStamp = LStamp.Hour;
			double minuteStamp = LStamp.Minute;
			double secondStamp = LStamp.Second;
			hourStamp += minuteStamp / 60 + secondStamp / (60 * 60);

			if (StartHour <= hourStamp)
			{
				double substractHour = hourStamp - StartHour;
				double currentTimeHorizontalBarPosition = cellBounds.X + cellBounds.Width * (substractHour) / timeSharing;

				return currentTimeHorizontalBarPosition;
			}
			else
				return -1;
		}

		/// <summary>
		/// Draws bracket marks at export start and stop times on the selected day and fills the
		/// range between them in translucent red. Endpoints on other days are pinned to the cell
		/// edges, and the fill is drawn only when stop is after start.
		/// </summary>
		private void DrawAviStamp(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds)
		{
			float positionXStartAvi = cellBounds.X;
			float positionXStopAvi = cellBounds.Width;

			if (startExportStamp == DateTime.MinValue && stopExportStamp == DateTime.MinValue)
				return;

			if (startExportStamp.Date == SelectedDay.Date)
				if (startExportStamp != DateTime.MinValue)
				{
					positionXStartAvi = (float)GetPositionX(startExportStamp, cellBounds);
					graphics.DrawLine(Pens.Black, positionXStartAvi, cellBounds.Y + cellBounds.Height / 2, positionXStartAvi, cellBounds.Y + cellBounds.Height - 2);
					graphics.DrawLine(Pens.Black, positionXStartAvi, cellBounds.Y + cellBounds.Height - 2, positionXStartAvi + 3, cellBounds.Y + cellBounds.Height - 2);
				}

			// A start before the visible window comes back as -1 and is pinned to the left edge.
			if (positionXStartAvi < cellBounds.X)
				positionXStartAvi = cellBounds.X;

			if (stopExportStamp.Date == SelectedDay.Date)
				if (stopExportStamp != DateTime.MinValue)
				{
					positionXStopAvi = (float)GetPositionX(stopExportStamp, cellBounds);
					graphics.DrawLine(Pens.Black, positionXStopAvi, cellBounds.Y + cellBounds.Height / 2, positionXStopAvi, cellBounds.Y + cellBounds.Height - 2);
					graphics.DrawLine(Pens.Black, positionXStopAvi, cellBounds.Y + cellBounds.Height - 2, positionXStopAvi - 3, cellBounds.Y + cellBounds.Height - 2);
				}


			// A stop on a later day stretches the fill to the right edge; a stop on an earlier day
			// pins it to the left edge.
			if (stopExportStamp.Date > SelectedDay.Date)
				positionXStopAvi = cellBounds.Width + cellBounds.X;
			else if (stopExportStamp.Date < SelectedDay.Date)
				positionXStopAvi = cellBounds.X;

			if (startExportStamp.Date > SelectedDay.Date)
				positionXStartAvi = cellBounds.Width + cellBounds.X;
			else if (startExportStamp.Date < SelectedDay.Date)
				positionXStartAvi = cellBounds.X;

			float aviWidth = (positionXStopAvi - positionXStartAvi);
			if (stopExportStamp > startExportStamp)
			{
				graphics.FillRectangle(solidBrush, positionXStartAvi, cellBounds.Y, aviWidth, cellBounds.Height - 1);
			}
		}

		#endregion

		/// <summary>
		/// Paint order: empty background, hour columns with separators, playback marker, export
		/// range, then the message box. Every exception is swallowed, so a failure leaves whatever
		/// was already drawn.
		/// </summary>
		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{

			try
			{

				Quasaren.Common.Base.Time.Day day = CurrentDay;
				graphics.FillRectangle(DefaultScheduleStates.EmptyBrush, cellBounds.X, cellBounds.Y, cellBounds.Width, cellBounds.Height - 1);
				int x = cellBounds.X;

				Quasaren.Net.PlaybackServer.PlaybackCamera.PlaybackChannel remotePlaybackChannel = vCamera as PlaybackChannel;

				// The camera's own info text is shown unless it is replaced by the loading or
				// no-data text below.
				string message = vCamera.Info;

				// Bars are drawn only when the reader reports the connection limit not exceeded. A
				// null reader compares as null, not false, so only the message appears.
				if (vCamera?.Reader?.IsLimitConnectionsExceeded == false)
				{
					if (loadingDayInfo)
					{
						message = StaticTexts.text_Loading;
						graphics.FillRectangle(solidBrushWhiteTransparent, cellBounds.X, cellBounds.Y, cellBounds.Width, cellBounds.Height - 1);
					}
					else
					{
						if (null != day)
						{
							// Source hours run from StartHour to 23 while destHour counts columns.
							// StartHour 20 with TimeSharing 6 fills columns 0–3, and columns 4–5
							// keep the empty background.
							for (int srcHour = StartHour, destHour = 0; srcHour < 24; srcHour++, destHour++)
							{
								if (srcHour > -1)
								{
									if (destHour < timeSharing)
									{
										x = DrawHour(x, day.Hours[srcHour], destHour, graphics, clipBounds, cellBounds);
										// Black separator on the last pixel of each hour column.
										graphics.DrawLine(Pens.Black, x - 1, cellBounds.Y, x - 1, cellBounds.Y + cellBounds.Height - 1);
									}
									else
										break;
								}
							}
						}
						else
						{
							message = StaticTexts.text_NoData;
						}
					}
				}

				// While any mouse button is held over this cell's column, the thin position line
				// replaces the icon.
				Point pt = DataGridView.PointToClient(Control.MousePosition);
				Rectangle clipPosition = new Rectangle(cellBounds.X, 0, cellBounds.Width, OwningColumn.DataGridView.Height);
				if (Control.MouseButtons != System.Windows.Forms.MouseButtons.None && clipPosition.Contains(pt))
					DrawSelectedStampLine(graphics, clipBounds, cellBounds);
				else
				{
					DrawSelectedStampIcon(graphics, clipBounds, cellBounds);
				}
				DrawAviStamp(graphics, clipBounds, cellBounds);

				if (!string.IsNullOrEmpty(message))
				{
					var size = graphics.MeasureString(message, DataGridView.Font);
					Rectangle r = new Rectangle(cellBounds.X + 3, cellBounds.Y + 1, (int)size.Width + 2, cellBounds.Height - 3);
					graphics.FillRectangle(solidBrush2, r);

					graphics.DrawString(message, Font, Brushes.White, r);
				}

			}
			catch
			{

			}
		}


		protected override void OnMouseEnter(int rowIndex)
		{
			base.OnMouseEnter(rowIndex);
		}

		protected override void OnMouseLeave(int rowIndex)
		{
			base.OnMouseLeave(rowIndex);
			// The hint form is a shared static, so leaving the cell hides it for all cells.
			StaticElement.PlayerFormHint.Hide();
		}

		/// <summary>
		/// Maps an x offset to a time on SelectedDay. With Size.Width 242 (240 usable), StartHour 0
		/// and TimeSharing 24, x = 125 gives 125 / 240 × 24 = 12.5 hours, which is 12:30:00. The
		/// hour is capped at 23, the minute at 59, and the seconds kept within 0–59.
		/// </summary>
		private DateTime GetStamp(int xPos)
		{
			double wSize = this.Size.Width - 2;
			double wPos = xPos;
			double wProcenat = wPos / wSize;
			int calcSharing = Convert.ToInt32(timeSharing);
			double hourInc = wProcenat * calcSharing;
			double hour = StartHour + hourInc;
			int integerHour = (int)hour;
			if (integerHour >= 24)
				integerHour = 23;
			double minutes = hour - integerHour;
			int integerMinut = (int)(60 * minutes);
			if (integerMinut >= 60)
				integerMinut = 59;
			double diffMinutes = Convert.ToDouble(integerMinut) / 60;
			// What remains of the hour after the whole minutes is turned into seconds; the 0–59
			// clamp below absorbs floating-point error.
			double seconds = minutes - diffMinutes;
			int integerSeconds = (int)(3600 * seconds);
			if (integerSeconds < 0) integerSeconds = 0;
			if (integerSeconds > 59)
				integerSeconds = 59;
			DateTime dt = DateTime.MinValue;
			try
			{
				// An impossible date or hour, for example from a negative StartHour, is caught and
				// DateTime.MinValue is returned.
				dt = new DateTime(SelectedDay.Year, SelectedDay.Month, SelectedDay.Day, integerHour, integerMinut, integerSeconds);
			}
			catch
			{
			}
			return dt;
		}

		protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
		{
			base.OnMouseMove(e);
			try
			{
				// A right button or a held Ctrl key leaves the hint untouched.
				if (e.Button == MouseButtons.Right)
					return;

				if (TreePlayerDevices.IsKeyPressed(Keys.ControlKey))
					return;

				Quasaren.Common.Base.Time.Day day = CurrentDay;
				StaticElement.PlayerFormHint.Location = new Point(Control.MousePosition.X + 5, Control.MousePosition.Y - 30);

				DateTime timeStamp = GetStamp(e.X);
				StaticElement.PlayerFormHint.TextHint = timeStamp.ToString("HH:mm:ss");
				StaticElement.PlayerFormHint.IsAlarmDetection = false;
				StaticElement.PlayerFormHint.IsMotionDetection = false;
				bool notPlaybableTime = true;
				if (null != day)
				{
					if (null != day.Hours[timeStamp.Hour])
					{
						Quasaren.Common.Base.Time.Hour h = day.Hours[timeStamp.Hour];
						if (null != h.minuts[timeStamp.Minute])
						{
							bool odd = false;
							Quasaren.Common.Base.Time.Min min = h.minuts[timeStamp.Minute];
							if (h.HasMultirecords)
							{
								// In a multi-record hour, the top half of the cell shows the
								// overwrite minute when one exists.
								if (e.Y < Size.Height / 2)
								{
									if (null != h.MinutesOverwrite[timeStamp.Minute])
									{
										min = h.MinutesOverwrite[timeStamp.Minute];
										odd = true;
									}
								}
							}
							notPlaybableTime = false;
							DefaultStates state = min.ScheduleState;
							// In the one-hour view with per-second data, the icons follow the
							// exact second instead of the whole minute's state.
							if (TimeSharing == 1 && null != min.Seconds)
								state = min.Seconds[timeStamp.Second].GetRecordState();

							if (IsStateIn(RecordStates.AlarmDetection, state))
								StaticElement.PlayerFormHint.IsAlarmDetection = true;
							else
								StaticElement.PlayerFormHint.IsAlarmDetection = false;
							if (IsStateIn(RecordStates.MotionDetection, state))
								StaticElement.PlayerFormHint.IsMotionDetection = true;
							else
								StaticElement.PlayerFormHint.IsMotionDetection = false;
							if (IsStateIn(RecordStates.AnalyticDetection, state))
								StaticElement.PlayerFormHint.IsAnalyticDetected = true;
							else
								StaticElement.PlayerFormHint.IsAnalyticDetected = false;
							if (IsStateIn(RecordStates.ThermalDetection, state))
								StaticElement.PlayerFormHint.IsThermalDetected = true;
							else
								StaticElement.PlayerFormHint.IsThermalDetected = false;
							if (IsStateIn(RecordStates.Panic, state))
								StaticElement.PlayerFormHint.IsPanic = true;
							else
								StaticElement.PlayerFormHint.IsPanic = false;
						}
					}
				}
				// A time with no minute data shows the time text with all icons off.
				if (notPlaybableTime)
				{
					StaticElement.PlayerFormHint.DisableAllIcons();
				}
				StaticElement.PlayerFormHint.Show();
				StaticElement.PlayerFormHint.Opacity = 0.9;
				StaticElement.PlayerFormHint.Invalidate();
			}
			catch
			{
			}
			finally
			{
			}
		}

		protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
		{
			base.OnKeyDown(e, rowIndex);
		}

		/// <summary>
		/// A left click in the top half of a multi-record hour, on a minute that has overwrite
		/// data, selects overwrite playback. A left click elsewhere on a recorded minute selects
		/// main playback. A top-half click on a minute with no overwrite data changes nothing.
		/// </summary>
		protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
		{
			base.OnMouseDown(e);
			try
			{
				if (e.Button == MouseButtons.Right)
					return;

				if (TreePlayerDevices.IsKeyPressed(Keys.ControlKey))
					return;

				Quasaren.Common.Base.Time.Day day = CurrentDay;
                DateTime timeStampOfMouseClick = GetStamp(e.X);
                if (null != day) {
                    if (null != day.Hours[timeStampOfMouseClick.Hour]) {
						Quasaren.Common.Base.Time.Hour h = day.Hours[timeStampOfMouseClick.Hour];
						if (null != h.minuts[timeStampOfMouseClick.Minute])
						{
							Quasaren.Common.Base.Time.Min min = h.minuts[timeStampOfMouseClick.Minute];
							if (h.HasMultirecords && e.Y < Size.Height / 2)
							{
								if (null != h.MinutesOverwrite[timeStampOfMouseClick.Minute])
								{
									min = h.MinutesOverwrite[timeStampOfMouseClick.Minute];
									if (e.Button == MouseButtons.Left)
										Quasaren.Common.Root.Windows.PlayerControl.OverwritePlayback = true;
								}
							}
							else if (e.Button == MouseButtons.Left)
								Quasaren.Common.Root.Windows.PlayerControl.OverwritePlayback = false;
						}
					}
				}
			}
			catch
			{
			}
			finally
			{
			}
		}
	}
}
