using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.LogSystem.LogSystem_Engine;
using Quasaren.LogSystem.LogSystem_GUI.Forms;
using Quasaren.Root;
using Quasaren.Vss.Enums;
using Xunit;

namespace Quasaren.Tests.LogViewer
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The current-events window on the log engine: a device event logged through the
    /// root while the window is open is listed in it, one row with its text in the name column.
    /// </summary>
    [Collection("Root")]
    public class CurrentEventsWindowTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly StartCmd cmd = new StartCmd();
        readonly SQuasarenRoot root;

        public CurrentEventsWindowTests()
        {
            Directory.CreateDirectory(folder);
            // As in LogSystemTests: the day's database is copied from the tree's template.
            Directory.CreateDirectory(Paths.LogDirectory);
            string day = LogDB.PathToFileDB(DateTime.Now);
            if (!File.Exists(day))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../src/Quasaren/LogSystem/LogSystem_Engine/DataBase/logsdb.fdb"), day);
            // The start opens the log engine.
            root = Program.Open(cmd, folder);
        }

        public void Dispose()
        {
            // The user manager is one per process: the login is not left to the next test.
            root.CurrentLogin = null;
            Program.Close(root, cmd);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ADeviceEventLoggedWhileTheWindowIsOpenIsListedInIt()
        {
            Assert.True(Program.Accept(Root.BaseQuasarenRoot.UserManager.GetUser(new Login("root", "pass", true))));
            string note = "Channel lost " + Guid.NewGuid().ToString("N");
            FormCurrentLog form = FormCurrentLog.Instance;
            try
            {
                form.Show();
                Application.DoEvents();
                DataGridView grid = (DataGridView)form.Controls.Find("nDataGridView", true).Single();

                Root.LogDevice(LogType.ChannelDisconnection, Priority.High, Confirm.No, null, null, note);

                // The engine hands the event to the list on its own thread; the row is added on
                // the window's thread.
                DataGridViewRow[] rows = new DataGridViewRow[0];
                for (int i = 0; i < 100 && rows.Length == 0; i++)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                    rows = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells.Cast<DataGridViewCell>().Any(c => note.Equals(c.Value))).ToArray();
                }
                Assert.Single(rows);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
