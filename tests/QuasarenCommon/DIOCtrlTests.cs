using System.Windows.Forms;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.CtrlsProperty;
using Xunit;

namespace Quasaren.Tests.QuasarenCommon
{
    public class DIOCtrlTests
    {
        // An input shown in the control switches on at the device afterwards.
        [Fact]
        public void TheCheckBoxFollowsTheLine()
        {
            var input = new DI();
            using (var control = new DIOCtrl(input))
            {
                input.Value = true;

                Assert.True(((CheckBox)control.Controls[0]).Checked);
            }
        }
    }
}
