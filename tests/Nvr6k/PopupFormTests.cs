using System;
using Quasaren.Devices.Nvr6k;
using Xunit;

namespace Quasaren.Tests.Nvr6k
{
    /// <summary>
    /// The face alarm popup of the 6000-series recorder (PopupForm), as the driver builds one
    /// for each alarm and closes the oldest when too many are open.
    /// </summary>
    public class PopupFormTests
    {
        // An alarm's popup is built but its window not yet shown when the next alarm closes it.
        [Fact]
        public void ClosingAPopupNotYetShownReportsItWasNotClosed()
        {
            var popup = new PopupForm(new byte[] { 1 }, new byte[] { 255 }, null, DateTime.Now, "Camera 1", 5);
            using (var form = popup.PopUp())
                Assert.False(popup.CloseForm());
        }
    }
}
