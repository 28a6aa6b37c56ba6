using System;
using Primitives.Time;
using Xunit;

namespace Quasaren.Tests.RecordExport
{
    /// <summary>
    /// The rule the record export uses to decide whether a recording lies outside, inside or across
    /// the exported time range: a range that only touches an endpoint still counts as overlap.
    /// </summary>
    public class DateTimeIntervalTests
    {
        [Fact]
        public void ExportTimesContains_tells_out_in_and_part_with_touching_ends_as_part()
        {
            var t = new DateTime(2026, 1, 1, 12, 0, 0);
            var interval = new DateTimeInterval(t, t.AddHours(1));

            Assert.Equal(CompartmentsType.Out, interval.ExportTimesContains(t.AddHours(-2), t.AddMinutes(-1)));
            Assert.Equal(CompartmentsType.In, interval.ExportTimesContains(t.AddMinutes(10), t.AddMinutes(20)));
            Assert.Equal(CompartmentsType.Part, interval.ExportTimesContains(t.AddHours(-1), t));
        }
    }
}
