using Seldelor.Utilities.Collections;
using Xunit;

namespace Quasaren.Tests.SeldelorUtilities
{
    public class QueueWithOverflowTests
    {
        // Clearing an overflowed queue empties it, so the overflow ends with it.
        [Fact]
        public void ClearEndsTheOverflow()
        {
            var queue = new QueueWithOverflow<int>(2, TimeSpan.FromMinutes(1));
            int ended = 0;
            queue.OverflowHasEnded += (s, e) => ended++;
            queue.Enqueue(1);
            queue.Enqueue(2);
            Assert.True(queue.IsOverflowed);

            queue.Clear();

            Assert.Equal(0, queue.Count);
            Assert.False(queue.IsOverflowed);
            Assert.Equal(1, ended);
        }
    }
}
