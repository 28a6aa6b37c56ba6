using System;
using System.Linq;
using Seldelor.Utilities.Date;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.Recorder
{
    /// <summary>
    /// Contain records info and seconds grid about recording
    /// </summary>
    [Serializable]
    public class RecHour
    {
        /// <summary>
        /// Not serialized, so after deserializing it is MinValue and TimeCreate sets it to the
        /// moment of first read.
        /// </summary>
        [NonSerialized] DateTime timeCreate = DateTime.Now;
        bool isLoaded = false;
        /// <summary>
        /// 3600 bytes, one per second of the hour, index = minute * 60 + second.
        /// </summary>
        byte[] seconds = new byte[3600];
        /// <summary>
        /// Built on demand from Seconds and not serialized; replacing Seconds does not rebuild an
        /// existing cache.
        /// </summary>
        [NonSerialized] Min[] minutes;

        /// <summary>
        /// Time, time 2010-01-01 15:00:00, day - 2010-01-01 00:00:00, houre - 2010-01-01 15:00:00
        /// </summary>
        public DateTime Time { get; set; }

        public DateTime TimeCreate
        {
            get
            {
                if (timeCreate.IsMinValue())
                    timeCreate = DateTime.Now;
                return timeCreate;
            }
        }

        /// <summary>
        /// Grit of states per second, 3600 byte in buffer
        /// </summary>
        public byte[] Seconds { get { return seconds; } set { seconds = value; isLoaded = true; } }

        public bool IsLoaded { get { return isLoaded; } }

        /// <summary>
        /// Minute 
        /// </summary>
        public Min[] Minute
        {
            get
            {
                if (minutes == null)
                {
                    var list = new System.Collections.Generic.List<Min>();
                    // Each Min gets a copy of 60 bytes, so the cache must be updated along with
                    // seconds, as SetSecond does.
                    for (int i = 0; i < Seconds.Length; i += 60)
                    {
                        list.Add(new Min()
                        {
                            Seconds = MinSecDetail.FromBuffer(Seconds, i)
                        });
                    }
                    minutes = list.ToArray();
                }
                return minutes;
            }
        }

        /// <summary>
        /// Return state for second in minute
        /// </summary>
        /// <param name="min"></param>
        /// <param name="sec"></param>
        /// <returns></returns>
        public MinSecDetail.SecDetail GetSecond(int min, int sec)
        {
            return new MinSecDetail.SecDetail(seconds[min * 60 + sec]);
        }

        /// <summary>
        /// Set state for second
        /// </summary>
        /// <param name="secInfo"></param>
        /// <param name="min"></param>
        /// <param name="sec"></param>
        public void SetSecond(MinSecDetail.SecDetail secInfo, int min, int sec)
        {
            // Writes to second 0 don't mark the hour loaded, so a fill that only sets second 0
            // leaves the hour counted as empty.
            if (sec != 0)//Чтоб упростить чикание для часов состоящих из всех пустых слотов
                isLoaded = true;
            seconds[min * 60 + sec] = secInfo.ToByte();
            // Keeps the cached minute in step with the byte grid; both writes must stay together.
            Minute[min].Seconds.SetSecond(secInfo, sec);
        }

        /// <summary>
        /// Set minute info in grid
        /// </summary>
        /// <param name="minInfo"></param>
        /// <param name="min"></param>
        public void SetMinute(Min minInfo, int min)
        {
            for (int i = 0; i < 60; i++)
            {
                SetSecond(minInfo.Seconds[i], min, i);
            }
        }

        /// <summary>
        /// Set state for all hours array
        /// </summary>
        /// <param name="secInfo"></param>
        public void SetAll(MinSecDetail.SecDetail secInfo)
        {
            byte val = secInfo.ToByte();
            // Writes the bytes, then drops the Minute cache so it is rebuilt from them.
            for (int i = 0; i < Seconds.Length; i++)
            {
                Seconds[i] = val;
            }
            minutes = null;
            if (val != 0)
                isLoaded = true;
        }

        /// <summary>
        /// Return second end 
        /// </summary>
        /// <returns></returns>
        public DateTime GetTimeEnd()
        {
            // Last second with any flag; with none set, the hour's own Time is returned.
            int i = seconds.ToList().FindLastIndex(x => x > 0);
            if (i > -1)
                return Time.TrimToHour().AddSeconds(i);
            return this.Time;
        }

        /// <summary>
        /// Return second begin
        /// </summary>
        /// <returns></returns>
        public DateTime GetTimeBegin()
        {
            int i = seconds.ToList().FindIndex(x => x > 0);
            if (i > -1)
                return Time.TrimToHour().AddSeconds(i);
            return this.Time;
        }

        /// <summary>
        /// Return true, if hour is empty
        /// </summary>
        /// <returns></returns>
        public bool CheckIsEmpty()
        {
            // A hour never marked loaded is empty without reading the grid.
            if (!IsLoaded)
                return true;
            for (int i = 0; i < 60; i++)
            {
                if (Minute[i].IsWrited)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Return seconds grouped value
        /// </summary>
        /// <param name="groupSize"></param>
        /// <returns></returns>
        public byte[] GetSecondsGroup(int groupSize)
        {
            // groupSize should divide 3600; e.g. 60 gives 60 bytes, each the OR of one minute's
            // seconds.
            byte[] group = new byte[seconds.Length / groupSize];
            for (int i = 0; i < seconds.Length; i++)
            {
                group[i / groupSize] |= seconds[i];
            }
            return group;
        }

        public override string ToString()
        {
            return string.Format("RecHour: {0}", Time.ToString());
        }
    }
}
