/*
 * Keeps the last N non-negative samples in a ring buffer and recomputes their mean on each insert.
 * Zero slots, whether never filled or written as zero, are left out of both the mean and the
 * averaged median. AddValue, Median and Reset all lock on the buffer.
 */
using System;

namespace Quasaren.Common.Base
{
    public class Average
    {
        private readonly double[] items;
        private readonly int countItems;

        private int index = 0;
        private double lastValue = 0;

        /// <summary>
        /// itemsCount must be positive, because AddValue indexes modulo it. A non-zero initValue is
        /// written into every slot through AddValue, so a negative one is dropped and the buffer
        /// stays empty.
        /// </summary>
        public Average(int itemsCount = 5, int initValue = 0)
        {
            countItems = itemsCount;
            items = new double[itemsCount];
            if (initValue != 0)
            {                
                for (int i = 0; i < countItems; i++)
                {
                    AddValue(initValue);
                }
            }
        }

        public double Result
        {
            get;
            private set;
        } 
        
        public double LastValue
        {
            get { return lastValue; }
        }

        /// <summary>
        /// With the default five slots this averages the middle three sorted values. For example,
        /// slots {9,0,5,3,0} sort to {0,0,3,5,9}; the middle is {0,3,5}, the zero is skipped, and
        /// the result is 4.
        /// </summary>
        public double Median
        {
            get
            {
                lock (items)
                {
                    return CalculateMedian(items, 2);
                }
            }
        }

        public void AddValue(double val)
        {
            // Negative samples are discarded without touching the buffer, Result or LastValue.
            if (val < 0 )
                return;
            {
                lock (items)
                {
                    // Once every slot has been written, this overwrites the oldest one.
                    items[index % countItems] = val;
                    ++index;
                    lastValue = val;
                    Result = CalculateAverage(items);
                }
            }
        }

        //------------------------------------------------------------------------------
        private double CalculateAverage(double[] values)
        {
            double all = 0;
            int actualSize = 0;
            for (int i = 0; i < values.Length; i++)
            {
                // Only positive, finite entries count. With none the result is 0 rather than a
                // division by zero.
                if (values[i] > 0 && !double.IsInfinity(values[i]))
                {
                    all += values[i];
                    actualSize++;
                }
            }

            return (actualSize > 0) ?all / actualSize : 0;
        }

        private double CalculateMedian(double[] values, int averageCount = 1)
        {
            int startMedianIndex = 0;

            double[] sorted = (double[])values.Clone();
            Array.Sort<double>(sorted);
            // For an even length the window is widened to an even count centred on the middle
            // pair; for an odd length, to an odd count centred on the middle element.
            if (sorted.Length % 2 == 0)
            {
                if (averageCount % 2 != 0)
                {
                    averageCount++;
                }
                startMedianIndex = (sorted.Length / 2) - (averageCount / 2);
            }
            else
            {
                if (averageCount % 2 == 0)
                {
                    averageCount++;
                }
                startMedianIndex = (sorted.Length + averageCount) / 2 - averageCount;
            }

            double[] median = new double[averageCount];
            Array.ConstrainedCopy(sorted, startMedianIndex, median, 0, averageCount);

            return (averageCount > 1) ? CalculateAverage(median) : median[0];
        }

        /// <summary>
        /// Fills every slot and Result with the value but keeps the write index and LastValue.
        /// </summary>
        public void Reset(int value = 0)
        {
            lock (items)
            {
                for (int i = 0; i < countItems; i++)
                {
                    items[i] = value;
                }
                Result = value;
            }
        }
    }
}
