/*
 * Plays back, through a virtual camera, recordings kept on the remote device for one Nvr5kChn
 * channel. CreateReader sets up a single Nvr5kReader, and the day fill and the recorded-date list
 * are both taken from that reader. The reader also drives the status: TextState, Info and State
 * report a connection limit whenever it is missing or over its limit. Changing State also changes
 * how much the reader buffers ahead.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Devices.VirtualCamera;
using System;
using System.Collections.Generic;

namespace Quasaren.Devices.Nvr5k
{
    public class Nvr5kChnPlayback : VirtualCamera.VirtualCamera
    {
        public Nvr5kChnPlayback(Nvr5kChn channel)
            : base(channel)
        {

        }

        protected override void CreateReader()
        {
            // The reader is created only once. Later calls keep the existing instance and its
            // buffer settings.
            if(Reader == null)
            {
                Reader = new Nvr5kReader(this);
            }
        }

        public override int PlayableFillDay(System.DateTime date, bool onlyCache)
        {
            // FillDay fills d through ref. The finally block copies d's hours into CurrentDay
            // whether FillDay returned or threw, so a successful fill also lands there before the
            // reader's result is returned.
            Day d = new Day();
            try
            {
                if(Reader!=null)
                    return Reader.FillDay(date, ref d, onlyCache);
            }
            catch(Exception)
            {
            }
            finally
            {
                // CurrentDay is updated even when the reader is missing or FillDay throws, and is
                // then left with no hours for that date. The method returns 1 in those cases.
                this.CurrentDay.Hours = d.Hours;
                this.CurrentDay.DayStamp = date;
            }
            return 1;
        }

        public override DateTime GetTimeBeginRecord()
        {
            return DateTime.MinValue;
        }

        public override DateTime GetTimeEndRecord()
        {
            // The recorded range is open-ended. It runs from MinValue up to the current time,
            // evaluated on each call.
            return DateTime.Now;
        }
        public override List<DateTimeAndCount> GetRecordedDate()
        {
            if(Reader!=null)
            {
                List<DateTimeAndCount> res = Reader.GetDatesAvaiableList();
                // The reader's list is filtered in place before it is returned. With no reader the
                // result is null, not an empty list.
                HideCalendarRecordsOnPlayer(ref res);
                return res;
            }
            return null;
        }

        public new Nvr5kReader Reader
        {
            get
            {
                // The cast relies on base.Reader having been set to an Nvr5kReader, as
                // CreateReader does.
                if (base.Reader != null)
                    return (Nvr5kReader)base.Reader;
                return null;
            }
            set
            {
                base.Reader = value;
            }
        }

        public override string TextState
        {
            get
            {
                // With no reader, or with the device's connection limit exceeded, the state and
                // texts report a connection limit.
                if (Reader == null || Reader.IsLimitConnectionsExceeded)
                    return StaticTexts.text_ConnectionsLimitExceeded;
                return base.TextState;
            }
            set
            {
                base.TextState = value;
            }
        }
        public override string Info
        {
            get
            {
                // Info uses the same connection-limit check as TextState.
                if (Reader == null || Reader.IsLimitConnectionsExceeded)
                    return StaticTexts.text_ConnectionsLimitExceeded;
                return base.Info;
            }
        }

        public override ECameraState State
        {
            get
            {
                if (Reader == null || Reader.IsLimitConnectionsExceeded)
                    return ECameraState.ConnectionsLimitExceeded;
                return base.State;
            }
            set
            {
                // Playing needs a larger read-ahead buffer than pausing, so the minimum is changed
                // only when the state actually changes.
                if (value != base.State && Reader != null)
                {
                    if (value == ECameraState.PlayForward || value == ECameraState.PlayBackward)
                        Reader.BufferMin = Nvr5kReader.BUFFER_MIN_PLAY;
                    else
                        Reader.BufferMin = Nvr5kReader.BUFFER_MIN_PAUSE;
                }
                base.State = value;
            }
        }
    }
}
