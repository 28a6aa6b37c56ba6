using System;
using System.Diagnostics;
using System.ServiceProcess;

namespace QuasarenUtilities.WindowsOS
{
    /// <summary>
    /// The Windows time service (W32Time): its state, start/stop, and a time sync through w32tm.
    /// Windows-only; where the service cannot be reached the state reads as not running.
    /// </summary>
    public static class OsProcess
    {
        const string Time32ServiceName = "W32Time";
        static readonly TimeSpan ServiceTimeout = TimeSpan.FromSeconds(30);

        public static bool IsRunningTime32Service()
        {
            try
            {
                using (var service = new ServiceController(Time32ServiceName))
                {
                    return service.Status == ServiceControllerStatus.Running;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Starts (true) or stops (false) the service and waits until it gets there.
        /// </summary>
        public static bool SetRunningTime32Service(bool run)
        {
            try
            {
                using (var service = new ServiceController(Time32ServiceName))
                {
                    var wanted = run ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
                    if (service.Status != wanted)
                    {
                        if (run)
                            service.Start();
                        else
                            service.Stop();
                        service.WaitForStatus(wanted, ServiceTimeout);
                    }
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool RestartTime32Service()
        {
            return SetRunningTime32Service(false) && SetRunningTime32Service(true);
        }

        /// <summary>
        /// Asks the time service to sync now; returns what w32tm printed.
        /// </summary>
        public static string SyncDateTimeProcess()
        {
            try
            {
                var startInfo = new ProcessStartInfo("w32tm", "/resync")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (var process = Process.Start(startInfo))
                {
                    string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    return output.Trim();
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
