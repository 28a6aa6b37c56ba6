using Quasaren.Common.CtrlsProperty;
using Xunit;

namespace Quasaren.Tests.QuasarenCommon
{
    public class AddressIPCtrlTests
    {
        // The address window's designer gives its control an address with an empty scheme; the
        // window is built and the scheme stays empty.
        [Fact]
        public void TheAddressWindowKeepsAnAddressWithoutScheme()
        {
            using (var form = new AddressIPForm())
            {
                Assert.Equal("", form.addressIPCtrl1.AddrIP.TypeUrl);
            }
        }
    }
}
