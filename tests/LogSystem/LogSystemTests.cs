using System.Data;
using System.Threading;
using Quasaren.App;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.LogSystem.LogSystem_Engine;
using Quasaren.Root;
using Quasaren.Vss.Enums;
using Xunit;

namespace Quasaren.Tests.LogSystem
{
    using Root = global::Quasaren.Common.Root;

    // The log engine in Root.LogSystemObject, as the start opens it: the LogSystemMain, which
    // writes to the Firebird database of the day (embedded, <LogDirectory>/yyyy-MM-dd.dat, made from
    // the template Source/logsdb.fdb next to the program) on its own writer thread.
    [Collection("Root")]
    public class LogSystemTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly StartCmd cmd = new StartCmd();
        readonly SQuasarenRoot root;
        readonly LogSystemMain engine;

        public LogSystemTests()
        {
            Directory.CreateDirectory(folder);
            // LogDB copies the day's file from Source/logsdb.fdb next to the program; under the test
            // host the program's folder is the SDK's, so the day's file is copied here from the tree.
            Directory.CreateDirectory(Paths.LogDirectory);
            string day = LogDB.PathToFileDB(DateTime.Now);
            if (!File.Exists(day))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../src/Quasaren/LogSystem/LogSystem_Engine/DataBase/logsdb.fdb"), day);
            root = Program.Open(cmd, folder);
            engine = Assert.IsType<LogSystemMain>(Root.LogSystemObject);
            // The user manager is one per process: a login left by an earlier test would stamp its user on the events.
            root.CurrentLogin = null;
        }

        public void Dispose()
        {
            root.CurrentLogin = null;
            Program.Close(root, cmd);
            Directory.Delete(folder, true);
        }

        static LogFilter Today(Priority priority = Priority.High, int user = -1, DateTime? from = null)
        {
            LogFilter filter = new LogFilter(true);
            filter.SetVisibilityForAll(true);
            filter.UserID.Add(user);
            filter.Priorities = new List<Priority> { priority };
            filter.DateTimeStart = from ?? DateTime.Today;
            filter.DateTimeEnd = DateTime.Now.AddMinutes(1);
            return filter;
        }

        // The writer thread stores the event a moment later; the search word picks out this run's row.
        DataRow ReadBack(string word, LogFilter filter = null)
        {
            for (int i = 0; i < 100; i++)
            {
                DataTable table = engine.GetApplicationLogs(word, 0, 10, filter ?? Today(), false, false, "", 0);
                if (table.Rows.Count > 0)
                    return table.Rows[0];
                Thread.Sleep(100);
            }
            return null;
        }

        [Fact]
        public void AnApplicationEventWrittenThroughTheRootIsReadBackFromTheDaysDatabase()
        {
            string word = Guid.NewGuid().ToString("N");

            Root.LogApplication("Application started " + word, Priority.High, LogType.AplicationOn);

            DataRow row = ReadBack(word);
            Assert.NotNull(row);
            Assert.Equal("Application started " + word, row["NOTE"]);
            Assert.Equal((int)LogType.AplicationOn, row["LOGTYPE_ID"]);
            Assert.Equal((int)Confirm.NotConfirmed, row["CONFIRM_ID"]);
            Assert.True(File.Exists(LogDB.PathToFileDB(DateTime.Now)));
        }

        // The login window's user becomes the current login (Program.Accept); the login is logged
        // under that user.
        [Fact]
        public void TheLoginIsStoredUnderTheUserWhoLoggedIn()
        {
            User user = root.UserManager.GetUser(new Login("root", "pass", true));
            DateTime before = DateTime.Now.AddSeconds(-1);

            Assert.True(Program.Accept(user));

            // Other tests log root in too, on the same day's database: only rows from this login on.
            DataRow row = ReadBack("(root)", Today(Priority.Information, user.ID, before));
            Assert.NotNull(row);
            Assert.Equal((int)LogType.AplicationLoggedIn, row["LOGTYPE_ID"]);
            Assert.Equal("root", row["LOGIN"]);
            Assert.True((DateTime)row["ADDED"] >= before);
        }

        // LogTypeAdditional.Category picks the table: its Event types are device events.
        [Fact]
        public void ADeviceEventGoesToTheDeviceLogsAndNotToTheApplicationLogs()
        {
            string word = Guid.NewGuid().ToString("N");
            LogFilter filter = Today();
            filter.DevID.Add(new LogFilterCamera { DeviceID = 0, ObjectID = -1 });

            Root.LogDevice(LogType.ip_deviceConnectionLost, Priority.High, Confirm.No, null, null, "Connection lost " + word);

            DataTable table = null;
            for (int i = 0; i < 100 && (table == null || table.Rows.Count == 0); i++)
            {
                Thread.Sleep(100);
                table = engine.GetDeviceLogs(word, 0, 10, filter, false, false, "", 0);
            }
            Assert.Equal("Connection lost " + word, Assert.Single(table.Rows.Cast<DataRow>())["NOTE"]);
            Assert.Equal((int)LogType.ip_deviceConnectionLost, table.Rows[0]["LOGTYPEID"]);
            Assert.Empty(engine.GetApplicationLogs(word, 0, 10, Today(), false, false, "", 0).Rows);
        }
    }
}
