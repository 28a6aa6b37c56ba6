using System;
using System.IO;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.Time
{
    /// <summary>
    /// Struct for hold secon state in archive time grid, detect record, motion detection, alar and etc...
    /// </summary>
    [Serializable]
    public class MinSecDetail
    {
        /// <summary>
        /// One byte per second of a minute, bits laid out as in SecDetail.
        /// </summary>
        byte[] seconds = new byte[60];
        
        /// <summary>
        /// Init ne min with buffer, 
        /// </summary>
        /// <param name="buffer"></param>
        public MinSecDetail(byte[] buffer = null)
        {
            // Shorter buffers are ignored and leave all seconds empty; longer ones copy only the
            // first 60 bytes.
            if (buffer != null && buffer.Length >= 60)
                Array.Copy(buffer, seconds, 60);
        }

        /// <summary>
        /// Init min from buffer at index with size 60
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static MinSecDetail FromBuffer(byte[] buffer, int index)
        {
            // Copies bytes index..index+59; the buffer must hold that many or this throws.
            using (MemoryStream stream = new MemoryStream(buffer,index,60))
            {
                return new MinSecDetail(stream.ToArray());
            }
            
        }

        /// <summary>
        /// Bracket seconds
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public SecDetail this[int index]
        {
            get
            {
                // Returns a copy; changing the returned struct does not change this minute unless
                // assigned back.
                return new SecDetail(seconds[index]);
            }
            set
            {
                seconds[index] = value.ToByte();
            }
        }

        /// <summary>
        /// array of seconds, array count must be 60
        /// </summary>
        public byte[] Seconds
        {
            get { return seconds; }
            // No length check here, but indexers and loops assume 60 entries.
            set { seconds = value; }
        }

        /// <summary>
        /// Return all states write in min
        /// </summary>
        public DefaultStates GetStates
        {
            get
            {
                DefaultStates states = DefaultStates.Empty;
                int i = 0;
                if (seconds != null)
                {
                    for (int s = 0; s < 60; s++)
                    {
                        DefaultStates state = this[s].GetRecordState();
                        states |= state;
                        if (SecDetail.IsStateIn(DefaultStates.RecordSlow, state))
                            i++;
                    }
                }

                // Slow recording is reported only when at least 3 seconds of the minute have it.
                if (i < 3)
                    states &= ~DefaultStates.RecordSlow;

                return states;
            }
        }

        /// <summary>
        /// Indexes outside 0..59 are ignored instead of throwing.
        /// </summary>
        public void SetSecond(SecDetail sec, int index)
        {
            if (index > -1 && index < 60)
                seconds[index] = sec.ToByte();
        }

        public void SetIsWrited()
        {
            for (int i = 0; i < 60; i++)
            {
                // Sets only the record bit, keeping the other flags of each second.
                seconds[i] |= (1 << 0);
            }
        }

        /// <summary>
        /// Contain info for one second
        /// </summary>
        public struct SecDetail
        {
            /// <summary>
            /// Bit flags for one second: 0 record, 1 motion, 2 alarm, 3 panic, 4 slow, 5
            /// communication, 6 thermal, 7 analytic.
            /// </summary>
            byte s;

            /// <summary>
            /// Initializate with byte state
            /// </summary>
            /// <param name="sec"></param>
            public SecDetail(byte sec)
            {
                s = sec;
            }

            private void SetBit(byte n, bool val)
            {
                // Clears bit n, then sets it again only when val is true, leaving the other bits
                // unchanged.
                byte local = (byte)(1 << n);
                byte rem = (byte)~(local);
                if (!val)
                    local = 0;
                s = (byte)((s & rem) | local);
            }

            private bool GetBit(byte n)//check if a bit is set at position n
            {
                return Convert.ToBoolean((s >> n) & 1);
            }


            /// <summary>
            /// Bit 0, Record state, true - record present in current second, false absent
            /// </summary>
            public bool Writed
            {
                get
                {
                    return GetBit(0);
                }
                set
                {
                    SetBit(0, value);
                }
            }

            /// <summary>
            /// Bit 1, MotionDetect, true - motion present in second
            /// </summary>
            public bool Motion
            {
                get
                {
                    return GetBit(1);
                }
                set
                {
                    SetBit(1, value);
                }
            }

            /// <summary>
            /// Bit 2, Alarm, true - alarm present in second
            /// </summary>
            public bool Alarm
            {
                get
                {
                    return GetBit(2);
                }
                set
                {
                    SetBit(2, value);
                }
            }

            /// <summary>
            /// Bit 3, Panic, true - panic present in second
            /// </summary>
            public bool Panic
            {
                get
                {
                    return GetBit(3);
                }
                set
                {
                    SetBit(3, value);
                }
            }

            /// <summary>
            /// Bit 4, SlowRecord, true if current second record has low fps speed
            /// </summary>
            public bool SlowRecord
            {
                get
                {
                    return GetBit(4);
                }
                set
                {
                    SetBit(4, value);
                }
            }

            /// <summary>
            /// Bit 5, Communication error detected, true when error detected
            /// </summary>
            public bool Comunicate
            {
                get
                {
                    return GetBit(5);
                }
                set
                {
                    SetBit(5, value);
                }
            }

            /// <summary>
            /// Bit 6, Thermal detected, true when Thermal detected
            /// </summary>
            public bool ThermalDetected
            {
                get
                {
                    return GetBit(6);
                }
                set
                {
                    SetBit(6, value);
                }
            }

            /// <summary>
            /// Bit 7, Analytic detected, true when detected analytic in current second
            /// </summary>
            public bool AnalyticDetected
            {
                get
                {
                    return GetBit(7);
                }
                set
                {
                    SetBit(7, value);
                }
            }

            public byte ToByte()
            {
                return s;
            }

            /// <summary>
            /// Return recordstate from info about second
            /// </summary>
            /// <returns></returns>
            public DefaultStates GetRecordState()
            {
                DefaultStates state = DefaultStates.Empty;
                if (Panic) state |= DefaultStates.Panic;
                // Alarm and motion together also add the combined flag, as well as both single
                // flags below.
                if (Alarm && Motion) state |= DefaultStates.AlarmAndMotionDetect;
                if (Alarm) state |= DefaultStates.Alarm;
                if (Motion) state |= DefaultStates.MotionDetect;
                if (Comunicate) state |= DefaultStates.Comunicate;
                if (Writed) state |= DefaultStates.Record;
                if (SlowRecord) state |= DefaultStates.RecordSlow;
                if (ThermalDetected) state |= DefaultStates.ThermalDetected;
                if (AnalyticDetected) state |= DefaultStates.AnalyticDetected;
                return state;                
            }

            /// <summary>
            /// Only sets bits; flags missing from states are not cleared.
            /// </summary>
            public void SetRecordStates(DefaultStates states)
            {
                if (IsStateIn(DefaultStates.Alarm, states)) Alarm = true;
                if (IsStateIn(DefaultStates.MotionDetect, states)) Motion = true;
                if (IsStateIn(DefaultStates.Comunicate, states)) Comunicate = true;
                if (IsStateIn(DefaultStates.Panic, states)) Panic = true;
                if (IsStateIn(DefaultStates.Record, states)) Writed = true;
                if (IsStateIn(DefaultStates.RecordSlow, states)) SlowRecord = true;
                if (IsStateIn(DefaultStates.ThermalDetected, states)) ThermalDetected = true;
                if (IsStateIn(DefaultStates.AnalyticDetected, states)) AnalyticDetected = true;
            }

            /// <summary>
            /// Return true if state present in DefaultStates
            /// </summary>
            /// <param name="state"></param>
            /// <param name="states"></param>
            /// <returns></returns>
            public static bool IsStateIn(DefaultStates state, DefaultStates states)
            {
                // True only when every flag of state is in states; an Empty state is always true.
                if ((state & states) == state)
                    return true;
                return false;
            }

            public override string ToString()
            {
                return GetRecordState().ToString();
            }
        }
    }
}
