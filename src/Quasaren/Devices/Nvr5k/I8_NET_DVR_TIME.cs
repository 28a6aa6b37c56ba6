using System;

namespace Quasaren.Devices.Nvr5k
{
    // typedef struct 
    // { 
    //		uint dwYear;     /*绝对时间 年*/ 
    //		uint dwMonth;    /*绝对时间 月*/ 
    //		uint dwDay;      /*绝对时间 日*/ 
    //		uint dwHour;     /*绝对时间 时*/ 
    //		uint dwMinute;   /*绝对时间 分*/ 
    //		uint dwSecond;   /*绝对时间 秒*/ 
    // }I8_NET_DVR_TIME_V30,  *LPI8_NET_DVR_TIME_V30; 


    public struct I8_NET_DVR_TIME
    {
        private int dwYear;
        private int dwMonth;
        private int dwDay;
        private int dwHour;
        private int dwMinute;
        private int dwSecond;

        /// <summary>
        /// The DateTime constructor throws on an out-of-range field, so an all-zero record (year 0)
        /// throws when read.
        /// </summary>
        public DateTime Time { get { return new DateTime(dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond); } }

        public override string ToString() { return Time.ToString(); }

    }
}
