using System.Text;
using Quasaren.LogSystem.LogSystem_Engine.Nlog;
using Xunit;

namespace Quasaren.Tests.LogSystem
{
    // The additional log (QuasarenLog, Root.AdditionalLog): numbered lines of analytics and
    // thermal events, archived once the numbering passes its MaxLines.
    public class QuasarenLogTests
    {
        // A long description in the last line must not restart the numbering.
        [Fact]
        public void ALineAfterALongLineTakesTheNextNumber()
        {
            var log = new QuasarenLog();
            string file = NlogConfiguration.LoadStatic().FullName;
            if (File.Exists(file))
                File.Delete(file);
            try
            {
                log.AddLog(new[] { "2024-03-01", "10:00:00", new string('x', 400), "Camera 1", "Device 1", "127.0.0.1" });
                log.AddLog(new[] { "2024-03-01", "10:00:01", "Motion", "Camera 1", "Device 1", "127.0.0.1" });

                string[] lines = File.ReadAllLines(file, Encoding.GetEncoding(1250));
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("1;", lines[1]);
                Assert.StartsWith("2;", lines[2]);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
