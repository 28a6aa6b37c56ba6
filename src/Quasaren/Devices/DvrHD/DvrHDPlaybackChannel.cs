/*
 * Presents a DvrHD recorder channel as a virtual camera for playback, with an export subclass that
 * only changes which reader the channel hands out. CreateReader fetches the reader through the
 * overridable GetMyReader. An EmptyReader result puts the camera into Error with the
 * connections-limit text, and the State, Info and TextState overrides keep reporting that while no
 * DvrHDReader exists. Calendar and day queries go to the reader and then pass through the base
 * class's hiding filters.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Devices.VirtualCamera;
using Quasaren.FileSystem.Recorder;
using System;
using System.Collections.Generic;

namespace Quasaren.Devices.DvrHD
{
    /// <summary>
    /// Same as the playback channel, except that GetMyReader asks the channel for its reader with
    /// true, the flag the playback class passes as false.
    /// </summary>
    public class DvrHdExportChannel : DvrHDPlaybackChannel
    {
        public DvrHdExportChannel(ICamera channel)
            : base(channel)
        {
        }

       new public DvrHDReader Reader
        {
            get { return (DvrHDReader)base.Reader; }
            set { base.Reader = (DvrHDReader)value; }
        }

        protected override Quasaren.Common.Interfaces.IReader GetMyReader()
        {
            return Channel.getMyReader(true);
        }

        
    }


    public class DvrHDPlaybackChannel : VirtualCamera.VirtualCamera
    {


        public DvrHDPlaybackChannel(ICamera channel) : base(channel)
        {


        }



        public DvrHDPlaybackChannel(DvrHDChannel channel)
            : base(channel)
        {
        }




        new public DvrHDChannel Channel
        {
            get { return BaseCamera as DvrHDChannel; }
        }


        new public DvrHDReader Reader
        {
            get { return base.Reader as DvrHDReader; }
            set { base.Reader = (DvrHDReader)value; }

        }

        protected virtual Quasaren.Common.Interfaces.IReader GetMyReader()
        {
            return Channel.getMyReader(false);
        }

      

        /// <summary>
        /// The reader is stored before the check, so even an EmptyReader becomes base.Reader; that
        /// case is marked as over the connection limit and pushes the camera into Error with the
        /// limit text.
        /// </summary>
        protected override void CreateReader()
        {
            var reader = GetMyReader();
            base.Reader = reader;
            if (reader is EmptyReader)
            {
                ((EmptyReader)reader).IsLimitConnectionsExceeded = true;
                State = ECameraState.Error;
                base.State = ECameraState.Error;
                if(base.State == ECameraState.Error)TextState = StaticTexts.text_ConnectionsLimitExceeded;
            }
        }

        public override string TextState
        {
            get
            {
                // Any missing, empty or over-limit reader overrides whatever text was last set, so
                // the limit message keeps showing until a usable reader is in place.
                return (base.Reader is EmptyReader || base.Reader == null) || Reader.IsLimitConnectionsExceeded ? StaticTexts.text_ConnectionsLimitExceeded :  base.TextState;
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
                // Reader is null both when none was created and when base.Reader is not a
                // DvrHDReader, such as an EmptyReader, so both cases report Error.
                if (Reader == null)
                    return ECameraState.Error;
                return base.State;
            }
            set
            {
                base.State = value;
            }
        }

       


        public bool Connect()
        {
            Initialize();
            return true;
        }


        public override List<DateTimeAndCount> GetRecordedDate()
        {
            if (Reader != null)
            {
                var list = Reader.GetDatesAvaiableList();
                HideCalendarRecordsOnPlayer(ref list);
                return list;
            }
            return null;
        }



        /// <summary>
        /// Returns the reader's FillDay result, or 1 when there is no reader or it throws. The
        /// finally block runs on every path, so CurrentDay is always overwritten with the filtered
        /// hours and the requested date, even when the Day is empty.
        /// </summary>
        public override int PlayableFillDay(DateTime date, bool onlyCache)
        {
            Day day = new Day();
            try
            {
                if (Reader != null)
                    return Reader.FillDay(date, ref day, onlyCache);
            }
            catch (Exception)
            {
            }
            finally
            {
                HideDailyRecordsOnPlayer(ref day);
                CurrentDay.Hours = day.Hours;
                CurrentDay.DayStamp = date;
            }

            return 1;
        }
    }
}
