/*
 * Turns a growing byte counter into rate samples. Each TotalBytes assignment records the total,
 * and when IsTimeout(timeDiag, 1000) holds it derives bytes per second since the previous sample
 * and feeds that to a five-slot Average. All the rate properties read from that Average.
 */
using Seldelor.Utilities.Date;

using System;

namespace Quasaren.Common.Base
{
    public class Bandwidth
    {
        Average average = new Average(5);

        DateTime timeDiag;
        long total;
        long lastDiagTotal;

        public static readonly Bandwidth Empty = new Bandwidth();

        protected void OnSetTotalValue(long val)
        {
            total = val;
            if (DateTimeExtension.IsTimeout(timeDiag, 1000))
            {
                DateTime timeNow = DateTime.Now;

                int currentBytesPerSec;
                // Example: 250000 more bytes over 1250 ms gives 1000*250000/1250 = 200000. A clock
                // that moved back gives 0, and Average.AddValue drops a negative rate caused by a
                // lowered counter.
                if (timeDiag < timeNow)
                    currentBytesPerSec = (int)(1000L * (total - lastDiagTotal) / (timeNow - timeDiag).TotalMilliseconds);
                else
                    currentBytesPerSec = 0;

                timeDiag = timeNow;
                lastDiagTotal = val;
                average.AddValue(currentBytesPerSec);
            }
        }

        public int BytesPerSec
        {
            get { return (int)average.LastValue; }
        }

        public int BytesPerSecAverage
        {
            get { return (int)average.Result; }
        }

        public int BitsPerSec
        {
            get { return (int)average.LastValue * 8; }
        }

        public int BitsPerSecAverage
        {
            get { return (int)average.Result * 8; }
        }

        public long TotalBytes
        {
            get { return total ; }
            set { OnSetTotalValue(value); }
        }
    }
}
