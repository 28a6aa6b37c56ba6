/*
 * Presents a recorder channel as a virtual camera that plays recordings through an NvrRsReader
 * obtained from that channel. CreateReader fetches the reader. When the channel returns an
 * EmptyReader instead, the camera switches to the connections-limit error. State, Info and
 * TextState report that error whenever no NvrRsReader is attached. Day and calendar queries are
 * delegated to the reader, and their results pass through the player's hiding filters.
 */
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Devices.VirtualCamera;
using Quasaren.FileSystem.Recorder;
using BelvoRix;
using BelvoRix.PInvoke;
using System;
using System.Collections.Generic;

namespace NvrRs
{
    public class NvrRsPlaybackChannel : VirtualCamera
    {

        public NvrRsPlaybackChannel(ICamera channel) : base(channel)
        {

        }

        public NvrRsPlaybackChannel(NvrRsChannel channel) : base(channel)
        {

        }

        public NvrRsChannel Channel => BaseCamera as NvrRsChannel;

        public new NvrRsReader Reader
        {
            get { return base.Reader as NvrRsReader; }
            set { base.Reader = value; }
        }

        protected virtual IReader GetMyReader()
        {
            return Channel.getMyReader(false);
        }

        /// <summary>
        /// An EmptyReader stands for a refused connection slot. It is still installed as the
        /// reader, but it is marked as over the limit, and the error state and the limit text are
        /// set.
        /// </summary>
        protected override void CreateReader()
        {
            var newReader = GetMyReader();
            base.Reader = newReader;
            if(newReader is EmptyReader)
            {
                (newReader as EmptyReader).IsLimitConnectionsExceeded = true;
                State = ECameraState.ERROR_LIMIT_CONNECTIONS_EXCEEDED;
                base.State = ECameraState.ERROR_LIMIT_CONNECTIONS_EXCEEDED;
                // TextState is set only if the base state actually holds the error value after the
                // assignment.
                if (base.State == ECameraState.ERROR_LIMIT_CONNECTIONS_EXCEEDED)
                    base.TextState = StaticTexts.text_ConnectionsLimitExceeded;
            }
        }

        public override string TextState
        {
            get
            {
                // The null and EmptyReader checks come first, so this.Reader is dereferenced only
                // when a reader exists.
                if (base.Reader is EmptyReader || base.Reader == null || this.Reader.IsLimitConnectionsExceeded)
                {
                    return StaticTexts.text_ConnectionsLimitExceeded;
                }
                else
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
                if (Reader == null)
                    return StaticTexts.text_ConnectionsLimitExceeded;

                return base.Info;
            }
        }

        public override ECameraState State
        {
            get
            {
                // Reader is the base reader cast to NvrRsReader, so a missing reader, or one of
                // another type, reports the limit error instead of the base state.
                if (Reader == null)
                    return ECameraState.ERROR_LIMIT_CONNECTIONS_EXCEEDED;

                return base.State;
            }
            set
            {
                base.State = value;
            }

        }

        /// <summary>
        /// The finally block runs even after the return inside try. Because of that, CurrentDay
        /// always receives the hours that FillDay wrote into sharedDay, after
        /// HideDailyRecordsOnPlayer has filtered them. With no reader, or after an exception, the
        /// hours of a fresh Day are copied and 1 is returned.
        /// </summary>
        public override int PlayableFillDay(DateTime date, bool onlyCache)
        {
            var sharedDay = new Day();
            try
            {
                if (Reader != null)
                    return Reader.FillDay(date, ref sharedDay, onlyCache);
            }
            catch (Exception)
            {
                // ignore
            }
            finally
            { 
                HideDailyRecordsOnPlayer(ref sharedDay);
                this.CurrentDay.Hours = sharedDay.Hours;
                this.CurrentDay.DayStamp = date;
            }

            return 1;
        }

        public bool Connect()
        {
            Initialize();
            return true;
        }

        public override List<Quasaren.Common.Base.DateTimeAndCount> GetRecordedDate()
        {
            // Without a reader the result is null; otherwise the reader's date list is filtered in
            // place by HideCalendarRecordsOnPlayer before it is returned.
            if (Reader != null)
            {
                var days = Reader.GetDatesAvaiableList();
                HideCalendarRecordsOnPlayer(ref days);
                return days;
            }
            return null;
        }
    }
}
