using System.Drawing;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.Motion;
using Xunit;

namespace Quasaren.Tests.QuasarenCommon
{
    public class MotionZoneTests
    {
        // A motion event carries its zones with their regions; a polygon region reads back as one.
        [Fact]
        public void AZoneWithAPolygonRegionReadsBack()
        {
            var motion = new DataEventMotion();
            motion.Zones.Add(new MotionZone { id = 3, enabled = true,
                regions = new List<MotionRegion> { new MotionPolygon(), new MotionRect(new RectangleF(0, 0, 1, 1)) } });

            var read = DataEventMotion.Create(motion.ToArray());

            Assert.Equal(3, read.Zones[0].id);
            Assert.Equal(new[] { MotionRegionType.Polygon, MotionRegionType.Rectangle }, read.Zones[0].regions.Select(r => r.RegionType).ToArray());
        }
    }
}
