using Quasaren.Common;
using Quasaren.Common.Enums.Devices;
using Quasaren.Devices;
using Xunit;

namespace Quasaren.Tests.InputOutput
{
    // The scenario's SMS action (AlvoLor.SendSMSAsync) and the modem page's test button send
    // through ATModemCom, on the COM port of the ModemSettings saved in the configuration folder.
    public class ATModemComTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly Quasaren.Common.Interfaces.IConfigurationStorage previous = Quasaren.Vss.Configuration.Storage;

        public ATModemComTests()
        {
            Directory.CreateDirectory(folder);
            Quasaren.Vss.Configuration.Storage = new ConfigurationStorage(folder, Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.System);
        }

        public void Dispose()
        {
            Quasaren.Vss.Configuration.Storage = previous;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void WithoutSavedModemSettingsNoMessageIsSent()
        {
            Assert.False(ATModemCom.Instance.IsConfigured);
            Assert.False(ATModemCom.Instance.SendSMS("+48 600 700 800", "test"));
        }

        [Fact]
        public void AModemPortThatCannotBeOpenedIsReportedAsAFailure()
        {
            Assert.True(Quasaren.Vss.Configuration.Storage.Save(new ModemSettings { ComPortNumber = 98 }));
            Assert.True(ATModemCom.Instance.IsConfigured);

            Assert.False(string.IsNullOrWhiteSpace(ATModemCom.Instance.SendSMS("+48 600 700 800", "test", 98, Baudrate.B9600)));
            Assert.False(ATModemCom.Instance.SendSMS("+48 600 700 800", "test"));
        }
    }
}
