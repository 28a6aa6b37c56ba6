using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Quasaren.Common.Controller.Enums;
using Quasaren.Controller;
using Xunit;

namespace Quasaren.Tests.QuasarenCommon
{
    public class AxisTests
    {
        // A saved and reloaded axis still turns a reading off centre into a speed.
        [Fact]
        public void AReloadedAxisGivesTheSpeedOfAReading()
        {
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, new Axis(ControllerAxisFunction.Tilt));
            stream.Position = 0;
            var axis = (Axis)formatter.Deserialize(stream);

            axis.ValueFromDevice = 42767;

            Assert.Equal(20, axis.Value);
        }
    }
}
