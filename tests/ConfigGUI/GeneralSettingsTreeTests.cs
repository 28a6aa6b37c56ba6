using System.Linq;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Config.Config_GUI.Controls;
using Quasaren.Config.Config_GUI.Nodes;
using Quasaren.Net.FTPClient_GUI.Controls;
using Quasaren.Net.SMTP_Engine;
using Quasaren.Net.SMTP_GUI.Controls;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.ConfigGUI
{
    /// <summary>
    /// The general settings page (Configure): its tree holds the SMTP, FTP and watchdog nodes,
    /// each opening its page (CtrlSMTPConfig, CtrlFTPClientConfig, WatchDogConfigure on the
    /// root's watchdog); a mail server typed on the SMTP page and saved from the page is the
    /// program's SMTP server and is read back from the configuration. The web node's page answers
    /// whether it was changed.
    /// </summary>
    [Collection("Root")]
    public class GeneralSettingsTreeTests
    {
        [Fact]
        public void TheSmtpFtpAndWatchdogNodesOpenTheirPages()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.True(Program.Accept(Quasaren.Common.Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true))));
                SMTP.Instance = null;

                Configure page = new Configure();
                using (Form form = new Form())
                {
                    form.Controls.Add(page);
                    form.Show();
                    TreeNode[] nodes = page.Tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).ToArray();
                    Panel panel = (Panel)page.Controls.Find("panel_control", true).Single();

                    // The web page, as the configuration window asks it on closing (no HTTP server
                    // is hosted here).
                    page.Tree.SelectedNode = nodes.OfType<WebConfigNode>().Single();
                    Assert.False(page.IsChanged());
                    page.Tree.SelectedNode = nodes.OfType<FtpSettingsNode>().Single();
                    Assert.IsType<CtrlFTPClientConfig>(panel.Controls.Cast<Control>().Single());

                    page.Tree.SelectedNode = nodes.OfType<Quasaren.Config.Config_GUI.Nodes.WatchDog>().Single();
                    WatchDogConfigure watchdog = Assert.IsType<WatchDogConfigure>(panel.Controls.Cast<Control>().Single());
                    Assert.Same(root.WatchDog, watchdog.Watchdog);

                    page.Tree.SelectedNode = nodes.OfType<SmtpConfigNode>().Single();
                    CtrlSMTPConfig smtp = Assert.IsType<CtrlSMTPConfig>(panel.Controls.Cast<Control>().Single());
                    smtp.Controls.Find("textBox_server", true).Single().Text = "mail.example.test";
                    Assert.True(page.IsChanged());
                    Assert.True(page.Save());
                    Assert.Equal("mail.example.test", SMTP.Instance.Host);
                }

                SMTP.Instance = null;
                Assert.Equal("mail.example.test", SMTP.Instance.Host);
            }
            finally
            {
                SMTP.Instance = null;
                // The user manager is one per process: the login is not left to the next test.
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }

        // SecondPasswordConfigure: a tick on "Login with confirmation" outlives the page's
        // repaints and is what Save stores.
        [Fact]
        public void ALoginWithConfirmationTickSurvivesARepaintAndIsSaved()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            bool secondPassword = Quasaren.Common.Root.Setup.SecondPassword;
            try
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));
                // The setting needs two users in the current group.
                root.UserManager.CreateNewUser("admin2", "pass2", root.UserManager.CurrentGroup);
                Quasaren.Common.Root.Setup.SecondPassword = false;

                Configure page = new Configure();
                using (Form form = new Form())
                {
                    form.Controls.Add(page);
                    form.Show();
                    page.Tree.SelectedNode = page.Tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).OfType<SecondPassword>().Single();
                    Control panel = page.Controls.Find("panel_control", true).Single().Controls.Cast<Control>().Single();
                    panel.Refresh();
                    ((CheckBox)panel.Controls.Find("nCheckBox1", true).Single()).Checked = true;
                    panel.Refresh();

                    Assert.True(page.IsChanged());
                    Assert.True(page.Save());
                }
                Assert.True(Quasaren.Common.Root.Setup.SecondPassword);
            }
            finally
            {
                Quasaren.Common.Root.Setup.SecondPassword = secondPassword;
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
