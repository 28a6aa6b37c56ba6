using System;
using System.Collections.Generic;
using System.Linq;

namespace Seldelor.Utilities.Date
{
    /// <summary>
    /// Set operations over lists of DateTimeSpan, which work by sorting by Start and then End. The
    /// input sequences are enumerated more than once, so they should give the same items each time.
    /// </summary>
    public static class DateTimeSpanExtension
    {
        public static IEnumerable<DateTimeSpan> Intersect(
            this IEnumerable<DateTimeSpan> first,
            IEnumerable<DateTimeSpan> second)
        {
            // The second sequence is sorted again for every element of the first.
            foreach (var xElement1 in first.Sort())
            {
                foreach (var xElement2 in second.Sort())
                {
                    // Ends are not sorted, so a span that ends too early is skipped rather than
                    // ending the scan.
                    if (xElement2.End < xElement1.Start)
                        continue;
                    // The second sequence is sorted by Start, so every later span also starts
                    // after this one ends.
                    if (xElement1.End < xElement2.Start)
                        break;
                    var start = xElement1.Start > xElement2.Start ? xElement1.Start : xElement2.Start;
                    var end = xElement1.End < xElement2.End ? xElement1.End : xElement2.End;
                    // Spans that only touch at one instant are dropped. Results are not merged, so
                    // overlapping inputs can give overlapping outputs.
                    if (start != end)
                        yield return new DateTimeSpan(start, end);
                }
            }
        }

        /// <summary>
        /// Merges overlapping or adjacent spans into the fewest spans. A single input is returned
        /// unchanged, even when it is empty.
        /// </summary>
        public static IEnumerable<DateTimeSpan> Reduce(
            this IEnumerable<DateTimeSpan> collection)
        {
            if (collection.Count() == 0)
                yield break;
            if (collection.Count() == 1)
            {
                yield return collection.Single();
                yield break;
            }

            collection = collection.Sort();
            var resultInterval = collection.First();
            foreach (var interval in collection.Skip(1))
            {
                // The merged span keeps the later of the two ends.
                if (resultInterval.End.AddTicks(1) >= interval.Start)
                    resultInterval = new DateTimeSpan(resultInterval.Start,
                        interval.End > resultInterval.End ? interval.End : resultInterval.End);
                else
                {
                    yield return resultInterval;
                    resultInterval = interval;
                }
            }

            yield return resultInterval;
        }

        public static IOrderedEnumerable<DateTimeSpan> Sort(this IEnumerable<DateTimeSpan> collection)
        {
            // Orders by Start and then by End, so spans with the same start come shortest first.
            return collection.OrderBy(x => x.Start).ThenBy(x => x.End);
        }
    }
}
