using System.Linq;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Static;
using Quasaren.LogSystem.LogSystem_GUI.Forms;
using Quasaren.Root;
using Xunit;

namespace Quasaren.Tests.LogViewer
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The current-events window keeps the user's column layout: a column widened before
    /// the window is closed has that width when the window opens again.
    /// </summary>
    [Collection("Root")]
    public class CurrentEventsColumnsTests
    {
        static DataGridViewColumn EventNameColumn(Form form)
        {
            return ((DataGridView)form.Controls.Find("nDataGridView", true).Single()).Columns["EventName"];
        }

        [Fact]
        public void AColumnWidenedBeforeClosingKeepsItsWidthAtTheNextOpening()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            string layout = null;
            try
            {
                Assert.True(Program.Accept(Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true))));
                // The layout of this user of this group, in the program's configuration folder.
                layout = Path.Combine(Paths.ConfigurationDirectory, "Users", Root.BaseQuasarenRoot.UserManager.CurrentGroup.QuasarenId.ToString(),
                    Root.BaseQuasarenRoot.UserManager.CurrentLogin.User.QuasarenId.ToString(), "CurrentEvent.xml");
                if (File.Exists(layout))
                    File.Delete(layout);

                FormCurrentLog form = FormCurrentLog.Instance;
                form.Show();
                Application.DoEvents();
                Assert.NotEqual(333, EventNameColumn(form).Width);
                EventNameColumn(form).Width = 333;
                form.Close();

                form = FormCurrentLog.Instance;
                try
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal(333, EventNameColumn(form).Width);
                }
                finally
                {
                    form.Close();
                }
            }
            finally
            {
                if (layout != null && File.Exists(layout))
                    File.Delete(layout);
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }

        // A layout file cut short (the program stopped while writing it) leaves the window its
        // default layout instead of stopping it from opening.
        [Fact]
        public void ADamagedLayoutFileOpensTheWindowWithTheDefaultLayout()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            string layout = null;
            try
            {
                Assert.True(Program.Accept(Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true))));
                layout = Path.Combine(Paths.ConfigurationDirectory, "Users", Root.BaseQuasarenRoot.UserManager.CurrentGroup.QuasarenId.ToString(),
                    Root.BaseQuasarenRoot.UserManager.CurrentLogin.User.QuasarenId.ToString(), "CurrentEvent.xml");
                Directory.CreateDirectory(Path.GetDirectoryName(layout));
                File.WriteAllText(layout, "<?xml version=\"1.0\"?><ArrayOfCollInfo><CollInfo><Width>333</Width><Name>EventName");

                FormCurrentLog form = FormCurrentLog.Instance;
                try
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.NotEqual(333, EventNameColumn(form).Width);
                }
                finally
                {
                    form.Close();
                }
            }
            finally
            {
                if (layout != null && File.Exists(layout))
                    File.Delete(layout);
                root.CurrentLogin = null;
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
            }
        }
    }
}
