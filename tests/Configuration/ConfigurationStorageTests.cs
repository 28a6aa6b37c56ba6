using Quasaren.Common;
using Xunit;

namespace Quasaren.Tests.Configuration
{
    // The program's start sets Vss.Configuration.Storage to a ConfigurationStorage on the
    // configuration folder; the settings classes then save and load themselves through it.
    public class ConfigurationStorageTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly Quasaren.Common.Interfaces.IConfigurationStorage previous = Quasaren.Vss.Configuration.Storage;
        readonly ListLogger log = new ListLogger();

        public ConfigurationStorageTests()
        {
            Directory.CreateDirectory(folder);
            Quasaren.Vss.Configuration.Storage = new ConfigurationStorage(folder, log);
        }

        public void Dispose()
        {
            Quasaren.Vss.Configuration.Storage = previous;
            Directory.Delete(folder, true);
        }

        static ConnectionManagementSetup Sample()
        {
            var setup = new ConnectionManagementSetup
            {
                UserConnectionLimit = 7,
                UserConnectionLimitActive = true,
                IdleTime = 12,
                AutoDisconnectingActive = true,
            };
            setup.PermanentlyConnectedDevices.AddRange(new[] { 3, 9 });
            return setup;
        }

        static void AssertSameAsSample(ConnectionManagementSetup loaded)
        {
            Assert.NotNull(loaded);
            Assert.Equal(7, loaded.UserConnectionLimit);
            Assert.True(loaded.UserConnectionLimitActive);
            Assert.Equal(12, loaded.IdleTime);
            Assert.True(loaded.AutoDisconnectingActive);
            Assert.Equal(new[] { 3, 9 }, loaded.PermanentlyConnectedDevices);
        }

        [Fact]
        public void SavedSettingsLoadBackWithTheSameValues()
        {
            Assert.True(Sample().SaveToFile());

            Assert.True(File.Exists(Path.Combine(folder, "ConnectionManagementSetup.xml")));
            AssertSameAsSample(ConnectionManagementSetup.LoadFromFile());
        }

        [Fact]
        public void DamagedFileIsReadFromTheBackupMadeByTheLastGoodLoad()
        {
            Sample().SaveToFile();
            ConnectionManagementSetup.LoadFromFile();
            File.WriteAllText(Path.Combine(folder, "ConnectionManagementSetup.xml"), "<ConnectionManagementSetup><IdleTime>");

            AssertSameAsSample(ConnectionManagementSetup.LoadFromFile());
            Assert.NotEmpty(log.Errors);
        }

        // A JSON settings file that reads as null is taken from the backup that the last good load made.
        [Fact]
        public void JsonFileReadingAsNullIsTakenFromTheBackup()
        {
            var storage = Quasaren.Vss.Configuration.Storage;
            Assert.True(storage.Save("ConnectionManagementSetup", Sample(), Seldelor.Utilities.Serializers.SerializationMethod.JSON));
            storage.Load("ConnectionManagementSetup", out ConnectionManagementSetup _, Seldelor.Utilities.Serializers.SerializationMethod.JSON);
            File.WriteAllText(Path.Combine(folder, "ConnectionManagementSetup.json"), "null");

            Assert.True(storage.Load("ConnectionManagementSetup", out ConnectionManagementSetup loaded, Seldelor.Utilities.Serializers.SerializationMethod.JSON));
            AssertSameAsSample(loaded);
        }

        // Settings that save with the storage's default format must load back with its default.
        [Fact]
        public void SettingsSavedWithTheDefaultFormatLoadBack()
        {
            var saved = new SettingsAndPermissions.UserFormsSettings();
            saved.settings.NotExpendetDevices.AddRange(new[] { 4, 8 });
            saved.Save("UserFormsSettings");

            var loaded = new SettingsAndPermissions.UserFormsSettings();
            loaded.Load("UserFormsSettings");

            Assert.Equal(new[] { 4, 8 }, loaded.settings.NotExpendetDevices);
        }

        class ListLogger : Seldelor.Utilities.Logger.ILogger
        {
            public readonly List<string> Errors = new List<string>();
            public void Debug(string text) { }
            public void Information(string text) { }
            public void Warning(string text) { }
            public void Error(string text) { Errors.Add(text); }
            public void Error(Exception ex, string sourceFilePath = "", string memberName = "") { Errors.Add(ex.ToString()); }
            public void Debug(string text, Exception ex) { }
            public void Information(string text, Exception ex) { }
            public void Warning(string text, Exception ex) { }
            public void Error(string text, Exception ex) { Errors.Add(text); }
        }

        // The recorder schedules keep each quarter's state through a save and a load (under Mono a
        // state's name had several spellings and didn't read back).
        [Fact]
        public void RecorderSchedulesLoadBackWithTheirStates()
        {
            var week = new Quasaren.Common.Base.Schedule.Schedule { Name = "Week" };
            week.ScheduleWeek[2].States[40] = Quasaren.Common.Enums.DefaultStates.Record;
            week.ScheduleWeek[2].States[41] = Quasaren.Common.Enums.DefaultStates.Empty;
            Quasaren.Common.Root.RecorderSchedules.Clear();
            Quasaren.Common.Root.RecorderSchedules.Add(week);
            Assert.True(Quasaren.Save.Configuration.SaveRecorderSchedules());

            Quasaren.Common.Root.RecorderSchedules.Clear();
            Assert.True(Quasaren.Save.Configuration.LoadRecorderSchedules());

            var loaded = Quasaren.Common.Root.RecorderSchedules.Single(s => s.Name == "Week");
            Assert.Equal(week.ScheduleWeek[2].States, loaded.ScheduleWeek[2].States);
            Quasaren.Common.Root.RecorderSchedules.Clear();
        }
    }
}
