/*
 * A time range whose default spans every DateTime value, from MinValue to MaxValue.
 */
using System;

namespace BelvoRix
{
    public class Range
    {
        public Range()
        {

            Start = DateTime.MinValue;
            End = DateTime.MaxValue;
        }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }
}
