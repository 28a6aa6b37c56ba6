using Quasaren.Common.Static;
using Seldelor.Utilities.Logger;

namespace Quasaren.Common.QuasarenLogger
{
    /// <summary>
    /// The program's own diagnostic logs, in the log folder: System.log for the application and
    /// its configuration, Video.log for devices, streams and playback.
    /// </summary>
    public class QuasarenLogger
    {
        public static QuasarenLogger Instance { get; } = new QuasarenLogger();

        private QuasarenLogger()
        {
            System = new Logger(Paths.GetLogPath("System.log"));
            Video = new Logger(Paths.GetLogPath("Video.log"));
        }

        public ILogger System { get; }

        public ILogger Video { get; }
    }
}
