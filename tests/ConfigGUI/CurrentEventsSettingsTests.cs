using System.Linq;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Config.Config_GUI.Controls;
using Quasaren.LogSystem.LogSystem_Engine;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.ConfigGUI
{
    /// <summary>
    /// The general settings page: the current-events node opens the log viewer's settings panel, and
    /// a column switched off there and saved is off in the settings read back from the configuration.
    /// </summary>
    [Collection("Root")]
    public class CurrentEventsSettingsTests
    {
        [Fact]
        public void AColumnSwitchedOffOnTheCurrentEventsPanelIsSaved()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.True(Program.Accept(Quasaren.Common.Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true))));
                CurrentLogSettings.Instance = null;
                Assert.True(CurrentLogSettings.Instance.IP);

                Configure page = new Configure();
                using (Form form = new Form())
                {
                    form.Controls.Add(page);
                    form.Show();
                    page.Tree.SelectedNode = page.Tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.GetType().Name == "CurrLogSettingsNode");
                    ((CheckBox)page.Controls.Find("checkBoxIP", true).Single()).Checked = false;
                    Assert.True(page.IsChanged());
                    Assert.True(page.Save());
                }

                CurrentLogSettings.Instance = null;
                Assert.False(CurrentLogSettings.Instance.IP);
            }
            finally
            {
                CurrentLogSettings.Instance = null;
                // The user manager is one per process: the login is not left to the next test.
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
