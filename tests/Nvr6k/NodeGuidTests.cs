using System;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Xunit;

namespace Quasaren.Tests.Nvr6k
{
    public class NodeGuidTests
    {
        // A channel's id goes through GUID and back to Guid when the client asks for the days with
        // recordings (N6kChannel, N6kPlaybackStream into RequestDatesExistRec's chlId): its last
        // eight bytes, with a zero and bytes above 127 as random ids have them, must stay as they are.
        [Fact]
        public void ChannelIdKeepsItsLastEightBytesThroughTheNodeGuid()
        {
            var id = new Guid("5d1c9e3a-47b2-4f0d-8a00-e1c2b3f40516");

            Assert.Equal(id, (Guid)GUID.FromByteArray(id.ToByteArray()));
        }
    }
}
