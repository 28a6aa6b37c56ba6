using System.Collections.Generic;
using Quasaren.Devices.Groups;
using Xunit;

namespace Quasaren.Tests.Devices
{
    public class StreamsGroupTests
    {
        // The user drags streams inside a group: the dragged ids move to just after the drop target.
        [Fact]
        public void DraggedStreamMovesAfterTheDropTarget()
        {
            var group = new StreamsGroup();
            group.Add(new List<int> { 1, 2, 3, 4 });

            group.Add(new List<int> { 1 }, 2);

            Assert.Equal(new List<int> { 2, 3, 1, 4 }, group.StreamIdList);
        }

        // Adding streams that are already in the group leaves a single entry for each.
        [Fact]
        public void StreamsAlreadyInTheGroupAreNotAddedTwice()
        {
            var group = new StreamsGroup();
            group.Add(new List<int> { 5, 6 });

            group.Add(new List<int> { 6, 7 });

            Assert.Equal(new List<int> { 5, 6, 7 }, group.StreamIdList);
        }
    }
}
