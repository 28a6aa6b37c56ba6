using System;
using System.Drawing;
using Quasaren.Devices.Alarm;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Xunit;

namespace Quasaren.Tests.FenvaZa
{
    public class ImagesBoxAlarmZoneStatusTests
    {
        [Fact]
        public void ReadingAFaultZonesImagesAgainReleasesTheOnesMadeBefore()
        {
            DeviceZone zone = new DeviceZone(null, null, 1, "Zone 1");
            zone.zoneData.connected = true;
            zone.zoneData.fault = true;
            using (ImagesBoxAlarmZoneStatus box = new ImagesBoxAlarmZoneStatus(zone))
            {
                Image active = box.Image;
                box.State = EImagesBoxState.Idle;
                Image idle = box.Image;
                box.State = EImagesBoxState.Idle;
                Assert.NotNull(box.Image);

                Assert.Throws<ArgumentException>(() => active.Width);
                Assert.Throws<ArgumentException>(() => idle.Width);
            }
        }
    }
}
