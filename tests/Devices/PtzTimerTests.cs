using System.Collections.Generic;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices.QUASARENDevice;
using Xunit;

namespace Quasaren.Tests.Devices
{
    // The PTZ timer of a camera on a remote Quasaren server: the rows read from the camera
    // are turned back into the values SetTime sends.
    public class PtzTimerTests
    {
        // Tours are kept 1-based ("1" is the camera's tour 0), as the tour list reads them.
        static QuasarenStream Stream()
        {
            var stream = new QuasarenStream();
            stream.Tours = new List<Tour> { new Tour { Id = "1", Name = "West" }, new Tour { Id = "2", Name = "East" } };
            return stream;
        }

        // The camera's timer names tour 1 (East): the row shows East and saving sends 1 back.
        [Fact]
        public void ATourTimerShowsTheCamerasTourAndSendsItsIdBack()
        {
            var stream = Stream();
            string row = "1:00\t2:00\t" + stream.TimerTypeAndName("34", "1");
            Assert.Equal("1:00\t2:00\tTour\tEast", row);

            stream.timerList = new List<string> { row };
            stream.UpdateTimerRawLists();

            Assert.Equal(new List<string> { "1" }, stream.valueTime);
        }

        // A segment of a type the program does not know is shown without a name; saving keeps it.
        [Fact]
        public void ATimerRowOfAnUnknownTypeCanBeSavedAgain()
        {
            var stream = Stream();
            stream.timerList = new List<string> { "1:00\t2:00\t" + stream.TimerTypeAndName("99", "0") };

            stream.UpdateTimerRawLists();

            Assert.Equal(new List<string> { "error" }, stream.typeTime);
            Assert.Equal(new List<string> { "0" }, stream.valueTime);
        }
    }
}
