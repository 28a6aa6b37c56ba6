using FirebirdSql.Data.FirebirdClient;
using Quasaren.App;
using Quasaren.Base;
using Quasaren.LogSystem.LogSystem_Engine;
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

        // Embedded Firebird detaches what its connection pool still holds at process exit, and under
        // Mono that detach may never return (File > Exit left the process running): closing the start
        // detaches the log engine's connections, writer and reader, from the day's database.
        [Fact]
        public void ClosingTheStartLeavesNoAttachmentOnTheDaysLogDatabase()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The day's file is made from Source/logsdb.fdb next to the program: under the test host, from the tree.
            string day = LogDB.PathToFileDB(DateTime.Now);
            Directory.CreateDirectory(Quasaren.Common.Static.Paths.LogDirectory);
            if (!File.Exists(day))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../src/Quasaren/LogSystem/LogSystem_Engine/DataBase/logsdb.fdb"), day);
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            // The event log's read of today's events opens the engine's reader on the day's file.
            Quasaren.Common.Base.LogSystem.LogFilter today = new Quasaren.Common.Base.LogSystem.LogFilter(true) { DateTimeStart = DateTime.Today, DateTimeEnd = DateTime.Now };
            ((LogSystemMain)Quasaren.Common.Root.LogSystemObject).GetApplicationLogs("", 0, 1, today, false, false, "", 0);
            Program.Close(root, cmd);
            Directory.Delete(folder, true);

            using (FbConnection con = new FbConnection(new FbConnectionStringBuilder { Database = day, ServerType = FbServerType.Embedded, UserID = "SYSDBA", Password = "masterkey", Pooling = false }.ToString()))
            using (FbCommand attachments = new FbCommand("SELECT COUNT(*) FROM MON$ATTACHMENTS WHERE MON$SYSTEM_FLAG = 0 AND MON$ATTACHMENT_ID <> CURRENT_CONNECTION", con))
            {
                con.Open();
                Assert.Equal(0, Convert.ToInt32(attachments.ExecuteScalar()));
            }
        }

        // The event window page (CtrlEventsWindowManagementConfig) saves the pop-up limits that
        // AlvoLor reads; the start loads them back.
        [Fact]
        public void TheStartLoadsThePopupLimitsTheEventWindowPageSaved()
        {
            string file = Quasaren.Common.Static.Paths.FileConfiguration_path("IOWindowManagement.nconfig");
            byte[] saved = File.Exists(file) ? File.ReadAllBytes(file) : null;
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Directory.CreateDirectory(Quasaren.Common.Static.Paths.ConfigurationDirectory);
            AlvoLorElements.ActivePopupImageWindowCount = 3;
            AlvoLorElements.ActivePopupMessageWindowCount = 4;
            AlvoLorElements.ActivePopupMessageTimeWindowCount = 5;
            AlvoLorElements.Serialize(file);
            AlvoLorElements.ActivePopupImageWindowCount = AlvoLorElements.ActivePopupMessageWindowCount = AlvoLorElements.ActivePopupMessageTimeWindowCount = 20;
            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Program.Open(cmd, folder);
            try
            {
                Assert.Equal(new[] { 3, 4, 5 }, new[] { AlvoLorElements.ActivePopupImageWindowCount, AlvoLorElements.ActivePopupMessageWindowCount, AlvoLorElements.ActivePopupMessageTimeWindowCount });
            }
            finally
            {
                Program.Close(root, cmd);
                Directory.Delete(folder, true);
                if (saved == null)
                    File.Delete(file);
                else
                    File.WriteAllBytes(file, saved);
                AlvoLorElements.ActivePopupImageWindowCount = AlvoLorElements.ActivePopupMessageWindowCount = AlvoLorElements.ActivePopupMessageTimeWindowCount = 20;
            }
        }

        // The default folders (DefaultPaths) are stored relative to the data folder and read back
        // under it: under Mono "/PDB" was the filesystem's root.
        [Fact]
        public void TheDefaultFoldersLieUnderTheDataFolder()
        {
            SettingsAndPermissions.ApplicationSettings.DefaultPaths defaults = new SettingsAndPermissions.ApplicationSettings.DefaultPaths();
            foreach (string dir in new[] { defaults.PdbDirectory, defaults.DefaultExportPath, defaults.QuasarenTempDirectory, defaults.QuasarenImagesDirectory })
                Assert.StartsWith(Quasaren.Common.Static.Paths.AppDataDirectory + Path.DirectorySeparatorChar, Quasaren.Common.Static.Paths.GetFullPath(dir));
        }
    }
}
