using System.Data;
using System.Linq;
using System.Threading;
using Quasaren.App;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.LogSystem.LogSystem_Engine;
using Quasaren.Root;
using Xunit;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Tests.LogViewer
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The event list (CtrlEventList) on the log engine. Mono can't build the list (its
    /// filter window holds the WPF open dialog), so the tests make the calls the list makes.
    /// </summary>
    [Collection("Root")]
    public class EventListTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly StartCmd cmd = new StartCmd();
        readonly SQuasarenRoot root;
        readonly LogSystemMain engine;

        public EventListTests()
        {
            Directory.CreateDirectory(folder);
            // As in LogSystemTests: the day's database is copied from the tree's template.
            Directory.CreateDirectory(Paths.LogDirectory);
            string day = LogDB.PathToFileDB(DateTime.Now);
            if (!File.Exists(day))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../src/Quasaren/LogSystem/LogSystem_Engine/DataBase/logsdb.fdb"), day);
            root = Program.Open(cmd, folder);
            engine = Assert.IsType<LogSystemMain>(Root.LogSystemObject);
        }

        public void Dispose()
        {
            root.CurrentLogin = null;
            // The storage keeps a copy of a file it has read (.tmp).
            File.Delete(Paths.GetConfigurationPath("LogFilters.xml"));
            File.Delete(Paths.GetConfigurationPath("LogFilters.xml") + ".tmp");
            Program.Close(root, cmd);
            Directory.Delete(folder, true);
        }

        // The filter as the list makes it when it opens: every user of every group, today from
        // midnight to now, the priorities of the engine's view settings.
        LogFilter ListsFilter()
        {
            LogFilter filter = new LogFilter(true);
            filter.UserID = root.UserManager.AllGroups.Cast<Group>().SelectMany(g => g.Users.Cast<User>()).Select(u => u.ID).ToList();
            filter.DateTimeStart = DateTime.Today;
            filter.DateTimeEnd = DateTime.Now;
            filter.SetPriorities(engine.DbViewSettings.DbSettings);
            return filter;
        }

        // The login type is hidden by default (LogFilter.GetDefaultFor): it is ticked in the filter.
        [Fact]
        public void AfterALoginTheListsFilterCountsAndListsIt()
        {
            LogFilter filter = ListsFilter();
            filter.DLogsData[LogType.AplicationLoggedIn].Enabled = true;
            DateTime start = DateTime.Now.AddSeconds(-1);
            int before = engine.CountLogApplication(filter);

            Assert.False(Program.Accept(root.UserManager.GetUser(new Login("root", "wrong", true))));
            Assert.True(Program.Accept(root.UserManager.GetUser(new Login("root", "pass", true))));

            // The writer thread stores the event a moment later; the list's end is the moment it opens.
            int count = before;
            for (int i = 0; i < 100 && count == before; i++)
            {
                Thread.Sleep(100);
                filter.DateTimeEnd = DateTime.Now;
                count = engine.CountLogApplication(filter);
            }
            Assert.Equal(before + 1, count);
            DataTable rows = engine.GetApplicationLogs("", 0, engine.DbViewSettings.DbSettings.rowsPerPage, filter, false, false, "", 0);
            Assert.Contains(rows.Rows.Cast<DataRow>(), r => (int)r["LOGTYPE_ID"] == (int)LogType.AplicationLoggedIn && (DateTime)r["ADDED"] >= start);
        }

        // OK in the filter writes it as SaveLogFilter2File does; the list opening again reads it
        // as LoadLogFilterFromFile does.
        [Fact]
        public void AFilterSavedByTheListIsReadBackWhenItOpensAgain()
        {
            LogFilter filter = ListsFilter();
            filter.DLogsData[LogType.AplicationLoggedIn].Enabled = true;
            filter.DLogsData[LogType.MotionDetected].Enabled = false;
            filter.UserID = new List<int> { 7 };

            Assert.True(Storage.Save(Paths.GetConfigurationPath("LogFilters.xml"), filter));

            Assert.True(Storage.Load(Paths.GetConfigurationPath("LogFilters.xml"), out LogFilter read));
            Assert.True(read.DLogsData[LogType.AplicationLoggedIn].Enabled);
            Assert.False(read.DLogsData[LogType.MotionDetected].Enabled);
            Assert.Equal(new[] { 7 }, read.UserID);
        }
    }

    public class EventListExportTests
    {
        // CtrlEventList.SaveLogs sets the dialog so and writes XLS when DefaultExt reads "*.xls".
        [Fact]
        public void TheSaveDialogGivesBackTheChosenTypeAsTheListReadsIt()
        {
            using (NSaveFileDialog sfd = new NSaveFileDialog())
            {
                sfd.DefaultExt = "csv|xls";
                sfd.Filter = "csv files (*.csv)|*.csv|(*.xls)|*.xls";
                Assert.Equal("*.csv", sfd.DefaultExt);
                sfd.FilterIndex = 2;
                Assert.Equal("*.xls", sfd.DefaultExt);
            }
        }
    }
}
