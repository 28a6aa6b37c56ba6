using Seldelor.Utilities.Date;
using Xunit;

namespace Quasaren.Tests.SeldelorUtilities
{
    public class DateTimeExtensionTests
    {
        // The TV long-polling filter passes motion on only 500 ms after the last accepted one and
        // calls IsTimeout(newer, 500, older): the distance counts in either direction.
        [Fact]
        public void IsTimeoutMeasuresTheDistanceEitherWay()
        {
            var t0 = new DateTime(2024, 1, 1, 12, 0, 0);

            Assert.False(t0.AddMilliseconds(300).IsTimeout(500, t0));
            Assert.True(t0.AddMilliseconds(600).IsTimeout(500, t0));
            Assert.True(t0.IsTimeout(500, t0.AddMilliseconds(600)));
        }
    }
}
