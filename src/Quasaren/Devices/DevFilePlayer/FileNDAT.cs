/*
 * Plays a recorded file as a channel: a background thread opens and scans the file through a
 * RawReader and feeds the DataFrames it decodes into a DataItemBuffer. While State is Playing, the
 * thread keeps roughly one second of frames buffered ahead of wall-clock time. While State is
 * NextFrame, it only reacts when TimePosition is assigned, seeking there and adding the single
 * full video frame it finds. Position, duration and time properties read straight from the reader.
 * PlayablePlay and PlayableStop start and join the thread, and Dispose stops it before the base is
 * released.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.FileSystem.Recorder;
using Quasaren.Vss.DataStream;
using System;
using System.Data.SqlTypes;
using System.Threading;
using System.Xml.Serialization;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Globalizator;


namespace Quasaren.Devices.DevFilePlayer
{
    [Serializable]
    public class FileNDAT : FilePlayerChannel
    {
        /// <summary>
        /// Groups all runtime state in one object; only isRun is serialized, so after
        /// deserialization the other fields are null and InitVar recreates the reader.
        /// </summary>
        [Serializable]
        private class VarFileNDAT
        {
            [NonSerialized()]
            public Thread thrRead;
            public bool isRun;
            [NonSerialized()]
            public DataItemBuffer buffer;
            [NonSerialized()]
            public RawReader reader = new RawReader();
            /// <summary>
            /// Target time for NextFrame mode; TimePosition's setter writes it and the reading
            /// thread clears the difference once it has stepped there.
            /// </summary>
            [NonSerialized()]
            public DateTime pausePos = DateTime.MinValue;
        };

        private VarFileNDAT 	varNDat = new VarFileNDAT();

        /// <summary>
        /// Shown as TextState when an open file has no frame headers.
        /// </summary>
        public static string text_NoRecords;

        static FileNDAT()
        {
            text_NoRecords = "No records";

            // Runs after the English default is set, so the default stays in place if no
            // translation replaces it.
            Globalizator.Globalizator.TranslateStaticStrings(typeof(FileNDAT), "");
        }

        public FileNDAT()
            : this(null)
        {
        }

        public FileNDAT(FilePlayerDevice dev)
            : base(dev)
        {

        }

        [XmlIgnore()]
        public override long Duration
        {
            get
            {
                // Length comes from the reader, so it reflects whichever file the reader last
                // opened.
                return Reader.Length;
            }
            set
            {
                base.Duration = value;
            }
        }

        // IPlayable
        [XmlIgnore()]
        public override long CurrentPosition
        {
            get
            {
                return Reader.Position;
            }
            set
            {
                // The buffer is cleared before seeking so frames from the old position are not
                // played after the jump.
                base.CurrentPosition = value;

                DataBuffer.ClearData();

                Reader.SetPosition(value);
            }
        }

        // IPlayable
        public override TimeSpan TimeDuration
        {
            get
            {
                // A file whose time range is inverted or empty reports zero rather than a negative
                // span.
                if (Reader.TimeVideoMax <= Reader.TimeVideoMin)
                {
                    return TimeSpan.Zero;
                }

                return (Reader.TimeVideoMax - Reader.TimeVideoMin);
            }
        }

        public override DateTime TimePosition
        {
            get
            {
                // Before any frame has been read there is no timestamp, so MinValue marks "no
                // position".
                if (Reader.LastItem == null)
                {
                    return DateTime.MinValue;
                }

                return Reader.LastItem.DataTimeStamp;
            }
            set
            {
                // Only records the target; the reading thread performs the seek during its next
                // NextFrame pass.
                varNDat.pausePos = value;
            }
        }

        public override DateTime TimeStart
        {
            get { return Reader.TimeVideoMin; }
        }

        public bool Start()
        {
            // A second Start while the thread runs is refused and reports false.
            if (varNDat.isRun)
            {
                return false;
            }

            varNDat.isRun = true;

            varNDat.thrRead = new Thread(Reading);

            // Background, so a thread left running does not keep the process alive.
            varNDat.thrRead.IsBackground = true;

            varNDat.isRun = true;

            varNDat.thrRead.Start();

            return true;
        }

        public void Stop()
        {
            varNDat.isRun = false;

            if (varNDat.thrRead != null)
            {
                // Join returns once the loop sees isRun false, which can take up to one full pass,
                // including its LoadBuffer call and sleep.
                varNDat.thrRead.Join();

                varNDat.thrRead = null;
            }
        }

        public override void PlayablePlay()
        {
            base.PlayablePlay();

            Start();
        }

        public override void PlayableStop()
        {
            base.PlayableStop();

            Stop();
        }

        public override void PlayablePause()
        {
            // Pausing only switches the reading thread into stepping mode; the thread and the
            // buffer stay alive.
            State = ECameraState.NextFrame;
        }

        void Reading()
        {
            try
            {
                Reader.OpenFile(Filename);

                Reader.ScanFile();

                // The scan leaves the reader at the end of the file; play starts from the first
                // frame.
                Reader.SetPosition(0);
            }
            catch (Exception)
            {
                // If opening or scanning fails, the loop below is skipped and the thread ends;
                // isRun is left false, so Start can run again.
                varNDat.isRun = false;
            }

            DataFrame f = null;
            DateTime beginPosition = DateTime.MaxValue;
            DateTime prevTime = DateTime.MinValue;
            int sleepTime = 0;
            int loadedMilliseconds = 0;

            varNDat.pausePos = DateTime.MinValue;

            DataBuffer.Clear();

            while (varNDat.isRun)
            {
                try
                {
                    // Each pass measures wall-clock time since the previous pass and subtracts it
                    // from sleepTime, which holds how many milliseconds of frames are still
                    // buffered ahead.
                    beginPosition = DateTime.Now;

                    if (prevTime == DateTime.MinValue)
                    {
                        prevTime = beginPosition;
                    }

                    TimeSpan diff = beginPosition - prevTime;

                    prevTime = beginPosition;

                    sleepTime -= (int)diff.TotalMilliseconds;

                    // A lead above 4000 ms is discarded, so the next Playing pass reloads a full
                    // second.
                    if (sleepTime > 4000)
                    {
                        sleepTime = 0;
                    }
                    switch (State)
                    {
                        case ECameraState.Playing:
                            {
                                if (Reader.IsOpen)
                                {
                                    if (Reader.FrameHeaderList.Count > 0)
                                    {
                                        // Refills once the lead drops under 500 ms. For example, a
                                        // lead of 0 asks for 1000 ms; if 1040 ms is loaded, about
                                        // 27 passes of roughly 20 ms bring it to about 500, and
                                        // the next request is for about 510 ms.
                                        if (sleepTime < 500)
                                        {
                                            if (sleepTime < 0)
                                            {
                                                sleepTime = 0;
                                            }

                                            loadedMilliseconds = LoadBuffer(1000 - sleepTime);

                                            sleepTime += loadedMilliseconds;
                                        }
                                    }
                                    else
                                    {
                                        TextState = text_NoRecords;

                                        Thread.Sleep(300);
                                    }
                                }

                                break;
                            }
                        case ECameraState.NextFrame:
                            {
                                // Steps only when the requested time differs from the last frame
                                // read, so an unchanged pausePos adds nothing.
                                if (varNDat.pausePos != TimePosition)
                                {
                                    Reader.SetPosition(varNDat.pausePos);

                                    RawFrame rf = Reader.GetNextFullVideoFrameFrom(Reader.Position);

                                    if (rf != null)
                                    {
                                        f = rf.Data as DataFrame;
                                    }

                                    // Takes the timestamp the reader actually landed on, so the
                                    // same request is not repeated on the next pass.
                                    varNDat.pausePos = TimePosition;

                                    if (f != null)
                                    {
                                        if (beginPosition == DateTime.MinValue)
                                        {
                                            beginPosition = f.DataTimeStamp;
                                        }

                                        DataBuffer.AddFrame(f);
                                    }
                                }

                                break;
                            }
                    }

                    Thread.Sleep(20);
                }
                catch (Exception)
                {
                    // Any error during a pass is absorbed and the loop retries after a longer
                    // delay for as long as isRun is set.
                    Thread.Sleep(300);
                }
            }
        }

        /// <summary>
        /// Reads frames sequentially until their timestamps span more than the requested
        /// milliseconds past the last frame previously read (or past the first new frame if none
        /// was read), and returns that span. For example, with the last frame at 10:00:00.000,
        /// frames 40 ms apart and a request of 1000, reading stops after the frame at 10:00:01.040
        /// and 1040 is returned.
        /// </summary>
        private int LoadBuffer(int milliseconds)
        {
            DataFrame f = null;
            DateTime beginPosition = DateTime.MinValue;

            if (Reader.LastItem != null)
            {
                beginPosition = Reader.LastItem.DataTimeStamp;
            }

            int countFrame = 0;

            do
            {
                RawFrame rf = Reader.GetNextFrame();

                f = null;

                if (rf != null)
                {
                    f = rf.Data as DataFrame;
                }

                if (f == null)
                {
                    // At the end of the data this returns 0, even if frames were already added in
                    // this call.
                    return 0;
                }

                if (beginPosition == DateTime.MinValue)
                {
                    beginPosition = f.DataTimeStamp;
                }

                DataBuffer.AddFrame(f);

                countFrame++;

                TimeSpan diff = (f.DataTimeStamp - beginPosition);

                if (diff.TotalMilliseconds > milliseconds)
                {
                    break;
                }

            }
            while (true);

            TimeSpan delta = (f.DataTimeStamp - beginPosition);

            return ((int)delta.TotalMilliseconds);

        }

        [XmlIgnore]
        RawReader Reader
        {
            get { return varNDat.reader; }
        }

        [XmlIgnore()]
        public override DataItemBuffer DataBuffer
        {
            get
            {
                // Created on first access, so a deserialized channel gets a fresh buffer.
                if (varNDat.buffer == null)
                {
                    varNDat.buffer = new DataItemBuffer(50);
                }

                return varNDat.buffer;
            }
            set
            {
                varNDat.buffer = value;
            }
        }


        protected override void Dispose(bool disposing)
        {
            // Joins the reading thread before the base releases its resources.
            Stop();
            base.Dispose(disposing);
        }

        #region Override
        protected override ReturnCode InitVar()
        {
            if (varNDat == null)
            {
                varNDat = new VarFileNDAT();
            }

            if (varNDat.reader == null)
            {
                varNDat.reader = new RawReader();
            }

            base.InitVar();

            // Stops playback and joins any running thread before the reader reopens the file.
            PlayableStop();

            Reader.OpenFile(Filename);

            return ReturnCode.OK;
        }
        #endregion
    }
}
