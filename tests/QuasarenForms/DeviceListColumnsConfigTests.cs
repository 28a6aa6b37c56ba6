using System.IO;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Xunit;

namespace Quasaren.Tests.QuasarenForms
{
    /// <summary>
    /// The device list's "show device names from the server" choice lives in the grid's column
    /// settings; saving the columns must not drop it.
    /// </summary>
    public class DeviceListColumnsConfigTests
    {
        [Fact]
        public void TheShowDeviceNamesChoiceSurvivesAColumnSaveAndLoad()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "tree.xml");
            using (TreeGridView grid = new TreeGridView())
            {
                grid.Columns.Add(new TreeGridColumn { Name = "colName" });
                Assert.Null(grid.Config);
                Assert.True(grid.SaveColumnsConfigure(path));

                grid.Config.ShowDeviceNameFromServer = true;
                Assert.True(grid.SaveColumnsConfigure(path));
            }
            using (TreeGridView grid = new TreeGridView())
            {
                grid.Columns.Add(new TreeGridColumn { Name = "colName" });
                Assert.True(grid.LoadColumnsConfigure(path));
                Assert.True(grid.Config.ShowDeviceNameFromServer);
            }
            Directory.Delete(Path.GetDirectoryName(path), true);
        }
    }
}
