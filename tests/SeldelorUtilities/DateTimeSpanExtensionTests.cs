using Seldelor.Utilities.Date;
using Xunit;

namespace Quasaren.Tests.SeldelorUtilities
{
    public class DateTimeSpanExtensionTests
    {
        // A span that lies inside a longer one adds nothing: the merged span keeps the long one's end.
        [Fact]
        public void ReduceKeepsTheEndOfALongSpanThatHoldsAShorterOne()
        {
            var day = new DateTime(2024, 3, 1);
            var spans = new[]
            {
                new DateTimeSpan(day.AddHours(8), day.AddHours(18)),
                new DateTimeSpan(day.AddHours(10), day.AddHours(12)),
            };

            var merged = Assert.Single(spans.Reduce());

            Assert.Equal(day.AddHours(8), merged.Start);
            Assert.Equal(day.AddHours(18), merged.End);
        }
    }
}
