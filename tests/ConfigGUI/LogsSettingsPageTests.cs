using System.Linq;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Config.Config_GUI.Controls;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.ConfigGUI
{
    /// <summary>
    /// The general settings page's log node (CtrlDbSettings on the log engine's view settings):
    /// a priority switched off and saved there stays off when the page is opened again, and the
    /// page shows it so (opening the page reset the log engine's settings to the defaults).
    /// </summary>
    [Collection("Root")]
    public class LogsSettingsPageTests
    {
        [Fact]
        public void APrioritySwitchedOffStaysOffWhenTheLogsPageIsOpenedAgain()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            var settings = Quasaren.Common.Root.LogSystemObject.DbViewSettings;
            try
            {
                Assert.True(Program.Accept(Quasaren.Common.Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true))));
                Assert.NotNull(settings);
                Assert.True(settings.DbSettings.lowPriorityChecked);

                for (int open = 0; open < 2; open++)
                {
                    Configure page = new Configure();
                    using (Form form = new Form())
                    {
                        form.Controls.Add(page);
                        form.Show();
                        page.Tree.SelectedNode = page.Tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.GetType().Name == "LogsSettingsNode");
                        CheckBox low = (CheckBox)page.Controls.Find("checkBox_priorityLow", true).Single();
                        if (open == 0)
                        {
                            low.Checked = false;
                            Assert.True(page.IsChanged());
                            Assert.True(page.Save());
                        }
                        else
                        {
                            Assert.False(low.Checked);
                            Assert.False(page.IsChanged());
                        }
                    }
                    Assert.False(settings.DbSettings.lowPriorityChecked);
                }
            }
            finally
            {
                // The log settings file is the machine's: low priority is stored again for the next tests.
                settings.DbSettings.lowPriorityChecked = true;
                settings.SaveDataBaseConfigFile();
                // The user manager is one per process: the login is not left to the next test.
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
