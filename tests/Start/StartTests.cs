using Quasaren.App;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.Start
{
    [Collection("Root")]
    public class StartTests
    {
        [Fact]
        public void TheStartOpensTheRootAndClosingItSavesTheConfiguration()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                StartCmd cmd = new StartCmd();
                SQuasarenRoot root = Program.Open(cmd, folder);

                Assert.Same(root, Quasaren.Common.Root.BaseQuasarenRoot);
                // The user manager was opened: with no users file it made the default account.
                Assert.NotNull(root.UserManager.GetUserByName("root"));
                Assert.False(File.Exists(Path.Combine(folder, "Devices.xml")));

                Program.Close(root, cmd);

                Assert.True(File.Exists(Path.Combine(folder, "Devices.xml")));
                Assert.True(File.Exists(Path.Combine(folder, "Users.xml")));
                // The services the root hosts were closed too, saving their settings.
                Assert.True(File.Exists(((Quasaren.Net.Firewall.Firewall)Quasaren.Common.Root.Firewall).GetConfigFilePath()));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
