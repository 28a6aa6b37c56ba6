using System.Threading;
using FirebirdSql.Data.FirebirdClient;
using Quasaren.App;
using Quasaren.Common;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Common.Structs;
using Quasaren.Config.Config_GUI;
using Quasaren.LogSystem.LogSystem_Engine;
using Quasaren.Root;
using Quasaren.Vss.Enums;
using Xunit;

namespace Quasaren.Tests.LogSystem
{
    // The event snapshots (Root.EventsImagesModule, <LogDirectory>/EventsImage/<name>.jpg) are kept
    // for the days of the Event Snapshots page (ModulesSetup); the start removes older ones and
    // the log engine marks their rows in the day's database.
    [Collection("Root")]
    public class EventImagesTests
    {
        [Fact]
        public void TheStartRemovesSnapshotsOlderThanTheirStorageTimeAndMarksTheirLogRows()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string today = LogDB.PathToFileDB(DateTime.Now);
            Directory.CreateDirectory(Paths.LogDirectory);
            if (!File.Exists(today))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../src/Quasaren/LogSystem/LogSystem_Engine/DataBase/logsdb.fdb"), today);
            // Names as Add gives them: the moment of the snapshot.
            DateTime old = DateTime.Now.AddDays(-10);
            string oldName = old.ToString("yyyyMMddHHmmssfff"), newName = DateTime.Now.AddDays(-1).ToString("yyyyMMddHHmmssfff");
            string images = Path.Combine(Paths.LogDirectory, "EventsImage"), oldDay = LogDB.PathToFileDB(old), word = Guid.NewGuid().ToString("N");
            StartCmd cmd = new StartCmd();
            // The face event's row in the database of the snapshot's day, written by the log engine
            // (which writes today's database) and copied to that day; the settings as the page saves them.
            Quasaren.Vss.Configuration.Storage = new ConfigurationStorage(folder, Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.System);
            Assert.True(new ModulesSetup { EventSnapshot = { StorageTimeInDay = 5 } }.SaveToFile());
            LogSystemMain engine = new LogSystemMain();
            ((IInit)engine).OpenInit(cmd);
            engine.AddDeviceLog(new DeviceLog { LogType = LogType.AnalyticState, Priority = Priority.High, Note = word, ImagePath = oldName });
            for (int i = 0; i < 100 && ImagePath(today, word) == null; i++)
                Thread.Sleep(100);
            ((IInit)engine).CloseInit(cmd);
            File.Copy(today, oldDay, true);
            Directory.CreateDirectory(images);
            File.WriteAllBytes(Path.Combine(images, oldName + ".jpg"), new byte[] { 1 });
            File.WriteAllBytes(Path.Combine(images, newName + ".jpg"), new byte[] { 1 });

            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.False(File.Exists(Path.Combine(images, oldName + ".jpg")));
                Assert.True(File.Exists(Path.Combine(images, newName + ".jpg")));
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
                File.Delete(Path.Combine(images, oldName + ".jpg"));
                File.Delete(Path.Combine(images, newName + ".jpg"));
            }
            Assert.Equal("-removed-", ImagePath(oldDay, word));
            File.Delete(oldDay);
        }

        // The image name of the row with this note in one day's database.
        static object ImagePath(string database, string note)
        {
            using (FbConnection con = new FbConnection(new FbConnectionStringBuilder { Database = database, ServerType = FbServerType.Embedded, UserID = "SYSDBA", Password = "masterkey", Pooling = false }.ToString()))
            using (FbCommand row = new FbCommand("SELECT IMAGEPATH FROM DevLogs WHERE NOTE = @NOTE", con))
            {
                row.Parameters.AddWithValue("@NOTE", note);
                con.Open();
                return row.ExecuteScalar();
            }
        }
    }
}
