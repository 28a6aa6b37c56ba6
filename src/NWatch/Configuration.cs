namespace NWatch
{
    /// <summary>
    /// Watchdog settings, kept in the configuration directory as NWatchConfig.xml. NWatchForm
    /// gives NoResponsePeriodSeconds, WarningPeriodSeconds, StartQUASAREN and QUASARENExeName when
    /// it writes the defaults; the others start at the values below.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Seconds without an alive message before the application is restarted.
        /// </summary>
        public int NoResponsePeriodSeconds { get; set; }

        /// <summary>
        /// Seconds without an alive message before the state shows as pending.
        /// </summary>
        public int WarningPeriodSeconds { get; set; }

        /// <summary>
        /// Start the application when the watchdog starts and finds it not running.
        /// </summary>
        public bool StartQUASAREN { get; set; }

        /// <summary>
        /// File name of the watched application in the watchdog's folder.
        /// </summary>
        public string QUASARENExeName { get; set; }

        /// <summary>
        /// Threads the application may use before it is restarted (raised to 1600 for a 64-bit
        /// watchdog that still has this default).
        /// </summary>
        public int ThreadsLimit { get; set; } = 800;

        /// <summary>
        /// Memory in MB over which the user is warned.
        /// </summary>
        public long MemoryWarning { get; set; } = 1500;

        /// <summary>
        /// Memory in MB over which the application is restarted.
        /// </summary>
        public long MemoryRestart { get; set; } = 1800;

        /// <summary>
        /// Minutes between the resource usage lines of the log file.
        /// </summary>
        public int LogPeriodMinutes { get; set; } = 10;

        /// <summary>
        /// Seconds a requested restart waits for the application to exit.
        /// </summary>
        public int WaitSeconds { get; set; } = 60;
    }
}
