using Seldelor.Utilities.IO;
using Xunit;

namespace Quasaren.Tests.SeldelorUtilities
{
    public class IOConverterTests
    {
        // Export folders are named "device_camera_address_id"; an address with a port must not
        // leave a colon in the folder name, while a full path keeps its drive and separators.
        [Fact]
        public void DirectoryNamesLoseColonsButPathsKeepDriveAndSeparators()
        {
            Assert.Equal("Dev_Cam 1_192.168.0.5_80_3", IOConverter.GetSafeDirectoryPathOrName("Dev_Cam 1_192.168.0.5:80_3"));
            Assert.Equal(@"C:\Export\cam_1_.avi", IOConverter.GetSafeDirectoryPathOrName(@"C:\Export\cam*1?.avi"));
            Assert.Equal("a_b_c", IOConverter.GetSafeFileName(@"a\b/c"));
        }
    }
}
