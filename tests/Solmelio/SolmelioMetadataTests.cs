using System.IO;
using System.Text;
using Quasaren.Devices.Solmelio;
using Xunit;

namespace Quasaren.Tests.Solmelio
{
    /// <summary>
    /// The alarm line of a Solmelio camera's metadata stream (Metadata.Deserialize), as
    /// DynaDevice reads it: seven two-digit hex bit masks ended by '#'.
    /// </summary>
    public class SolmelioMetadataTests
    {
        [Fact]
        public void AlarmMasksAreReadAsHexSoTheEighthInputIsSeen()
        {
            // Input 8 (bit 7, mask 0x80) is present and in alarm; every other input is absent.
            var stream = new MemoryStream(Encoding.ASCII.GetBytes("80000000008000#"));

            Metadata.Deserialize(stream, out Metadata metadata);

            var alarm = Assert.IsType<MetadataAlarm>(metadata);
            Assert.True(alarm.Inputs[7].isEnabled);
            Assert.True(alarm.Inputs[7].active);
            Assert.False(alarm.Inputs[4].isEnabled);
            Assert.False(alarm.Inputs[6].isEnabled);
        }
    }
}
