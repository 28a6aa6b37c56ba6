using System.Linq;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Config.Config_GUI.Controls;
using Quasaren.Config.Config_GUI.Nodes;
using Quasaren.Net.FTPClient_Engine;
using Quasaren.Net.FTPClient_GUI.Controls;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.ConfigGUI
{
    /// <summary>
    /// The FTP page of the general settings (CtrlFTPClientConfig): what is typed in its boxes,
    /// in any order, is what Save stores as the program's FTP settings.
    /// </summary>
    [Collection("Root")]
    public class CtrlFTPClientConfigTests
    {
        [Fact]
        public void ALoginTypedBeforeTheHostIsSaved()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            var saved = new FTPFactory();
            FTPFactory.Instance.CopyTo(saved);
            try
            {
                Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));

                Configure page = new Configure();
                using (Form form = new Form())
                {
                    form.Controls.Add(page);
                    form.Show();
                    page.Tree.SelectedNode = page.Tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).OfType<FtpSettingsNode>().Single();
                    var ftp = (CtrlFTPClientConfig)page.Controls.Find("panel_control", true).Single().Controls.Cast<Control>().Single();
                    ftp.Controls.Find("textBox_host", true).Single().Text = "";
                    ftp.Controls.Find("textBox_login", true).Single().Text = "operator";
                    ftp.Controls.Find("textBox_host", true).Single().Text = "127.0.0.1";

                    Assert.True(page.IsChanged());
                    Assert.True(page.Save());
                }
                Assert.Equal("operator", FTPFactory.Instance.RemoteUser);
                Assert.Equal("127.0.0.1", FTPFactory.Instance.RemoteHost);
            }
            finally
            {
                saved.CopyTo(FTPFactory.Instance);
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
