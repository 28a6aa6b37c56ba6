using System.Diagnostics;

namespace Quasaren.Common.Timing
{
    ///<summary>Milliseconds since it was made or last reset.</summary>
    public class PrecisionTimer
    {
        private readonly Stopwatch stopwatch = Stopwatch.StartNew();

        public long Miliseconds => stopwatch.ElapsedMilliseconds;

        public void Reset()
        {
            stopwatch.Restart();
        }
    }
}
