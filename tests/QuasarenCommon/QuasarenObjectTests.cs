using Quasaren.Common.Base;
using Xunit;

namespace Quasaren.Tests.QuasarenCommon
{
    public class QuasarenObjectTests
    {
        // Objects made on several threads at once each get an ID of their own.
        [Fact]
        public void IdsAskedForAtTheSameTimeAreAllDifferent()
        {
            var ids = new int[8][];
            Parallel.For(0, ids.Length, i => ids[i] = Enumerable.Range(0, 500).Select(n => QuasarenObject.GetNextQuasarenId()).ToArray());

            var all = ids.SelectMany(i => i).ToList();
            Assert.Equal(all.Count, all.Distinct().Count());
        }
    }
}
