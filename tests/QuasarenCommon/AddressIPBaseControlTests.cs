using System.Reflection;
using System.Windows.Forms;
using Quasaren.Common.Base;
using Quasaren.Common.CtrlsProperty;
using Xunit;

namespace Quasaren.Tests.QuasarenCommon
{
    public class AddressIPBaseControlTests
    {
        private static TextBox Box(AddressIPBaseControl control, string name)
        {
            return (TextBox)typeof(AddressIPBaseControl).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        // The user types a new address and leaves the port box empty.
        [Fact]
        public void TheTypedAddressIsKeptWhenThePortBoxIsEmpty()
        {
            using (var control = new AddressIPCtrl(new AddressIP("10.0.0.1:554"), false))
            {
                Box(control, "textBox1").Text = "192";
                Box(control, "textBox2").Text = "168";
                Box(control, "textBox3").Text = "1";
                Box(control, "textBox4").Text = "20";
                Box(control, "textBox5").Text = "";

                AddressIP address = control.AddrIP;

                Assert.Equal(new[] { 192, 168, 1, 20 }, address.AddrTbl);
                Assert.Equal(554, address.Port);
            }
        }
    }
}
