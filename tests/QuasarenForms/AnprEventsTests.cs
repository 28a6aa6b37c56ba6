using Quasaren.Common.Enums;
using Quasaren.Pos.Controls;
using Xunit;

namespace Quasaren.Tests.QuasarenForms
{
    /// <summary>
    /// The ANPR event settings can be read back (as the settings window saves them) before a frame
    /// type is chosen.
    /// </summary>
    public class AnprEventsTests
    {
        [Fact]
        public void NoFrameTypeChosenReadsAsNotSet()
        {
            using (CtrlANPREvents events = new CtrlANPREvents())
                Assert.Equal(NumberOkFrameType.NotSet, events.FrameType);
        }
    }
}
