using Quasaren.Pos.PosDevice;
using Xunit;

namespace Quasaren.Tests.Pos
{
    // A plate camera (NUMBER-OK / ANPR-2) event becomes the value list of its NumberOk row.
    public class AnprMessageTests
    {
        [Fact]
        public void Detected_plate_without_zone_field_still_gives_its_row_values()
        {
            var message = new ANPR_message("State=Detected\u0005Plate=WX12345\u0005ChannelIndex=0", -1);

            string values = message.ToString();

            Assert.StartsWith("WX12345','", values);
            Assert.Contains(",'','", values);
        }
    }
}
