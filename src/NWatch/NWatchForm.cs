/*
 * Supervises one external application process: it starts the application, listens for registered
 * window messages about its state, samples its CPU, memory and thread counts through performance
 * counters, and kills and restarts it when needed. A restart happens when the application stops
 * sending alive messages, its UI stops responding, its process disappears, or resource limits are
 * exceeded. A 500 ms timer drives the checks, and each tick adds its interval to three timeouts:
 * alive messages reset one, a responding UI resets another, and finding the process resets the
 * third. Every state change goes through the QUASARENAppState setter, which switches the timer and
 * restarts the application on NoResponse. Each log line goes both to a coloured rich text box and
 * to a tab-separated file that also records the latest resource figures.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Enums;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using static Quasaren.Vss.Configuration;

namespace NWatch
{
    /// <summary>
    /// A tray window that closing only hides, unless hide has been cleared first.
    /// </summary>
    public class NWatchForm : Form
    {
        /// <summary>
        /// Updated on every message the decoder handles, including unknown codes, and shown in the
        /// Pending and no-response log lines.
        /// </summary>
        private DateTime lastAliveTime;
        private AppState appState;
        private string appPath;
        /// <summary>
        /// Zero means no process is known; CheckProcesses fills it in, while the Stopped state and
        /// KillApllication reset it to zero.
        /// </summary>
        private int quasaRenProcessId;

        private Configuration config;

        /// <summary>
        /// Total CPU of the machine for the CPU label; the counter is created once so that each
        /// NextValue measures the interval since the previous tick.
        /// </summary>
        private PerformanceCounter cpuCounter;
        private PerformanceCounter cpuQUASARENCounter;

        private Quasaren.Common.Diagnostic.MessagesChannel channel;
        /// <summary>
        /// Set by a RequestRestart message and consumed when the Stopped message arrives, which
        /// then restarts instead of closing the watchdog.
        /// </summary>
        private bool isRestartPending;
        private NMessageBox dialog;
        /// <summary>
        /// True while a memory warning is outstanding, so the warning and its dialog appear only
        /// once until memory falls well below the threshold or the application is started again.
        /// </summary>
        private bool messageWarning;

        /// <summary>
        /// Static cache from process id to performance counter instance name; entries are never
        /// removed, and an empty name is cached too when no instance matched.
        /// </summary>
        private static Dictionary<int, string> instanceNameByProcessId = new Dictionary<int, string>();
        private static int coresCount = Environment.ProcessorCount;

        private delegate void DelAddLog(string text);
        private delegate void DelLog(string text);

        /// <summary>
        /// Reads the raw private working set in bytes and divides it by 1024*1024 with integer
        /// truncation, so 524,288,000 bytes gives 500 (MB).
        /// </summary>
        private static long CurrentMemoryUsage(Process proc)
        {
            string name = GetNameToUseForProcess(proc);
            using (var pc = new PerformanceCounter("Process", "Working Set - Private", name))
            {
                return pc.RawValue / (1024 * 1024);
            }
        }

        /// <summary>
        /// Reads the raw thread count of the process's counter instance; a fresh counter is created
        /// on every call.
        /// </summary>
        private static int CurrentThreadsCount(Process proc)
        {
            string name = GetNameToUseForProcess(proc);
            using (var pc = new PerformanceCounter("Process", "Thread Count", name))
            {
                return (int)pc.RawValue;
            }
        }

        /// <summary>
        /// The result is never below 1, so the division in QuasarenCPU can never be by zero.
        /// </summary>
        public static int CoresCount {
            get
            {
                if (coresCount < 1)
                {
                    return 1;
                }
                return coresCount;
            }
        }

        /// <summary>
        /// Rounds the processor time of a new counter to the nearest whole percent.
        /// </summary>
        private static int CurrentProcessorUsage(Process proc)
        {
            string name = GetNameToUseForProcess(proc);
            using (var pc = new PerformanceCounter("Process", "% Processor Time", name))
            {
                return (int)Math.Round(pc.NextValue());
            }
        }

        /// <summary>
        /// Several processes can share one executable name, so the counter instance is found by
        /// comparing each candidate's "ID Process" value with the process id, and the answer is
        /// cached per id.
        /// </summary>
        private static string GetNameToUseForProcess(Process proc)
        {
            if (instanceNameByProcessId.ContainsKey(proc.Id))
            {
                return instanceNameByProcessId[proc.Id];
            }

            string result = string.Empty;
            var category = new PerformanceCounterCategory("Process");
            var instanceNames = category.GetInstanceNames();

            // This is a substring match, so it can select extra candidates; only the id comparison
            // below picks the instance.
            var names = instanceNames.Where(x => x.Contains(proc.ProcessName));
            foreach (string instanceName in names)
            {
                // Opened read-only, since it is only used to read the process id of the instance.
                using (var pc = new PerformanceCounter("Process", "ID Process", instanceName, true))
                {
                    if (pc.RawValue != proc.Id)
                        continue;
                    result = instanceName;
                    break;
                }
            }

            // The result is cached even when it is empty, so a failed search for an id is never
            // repeated.
            if (!instanceNameByProcessId.ContainsKey(proc.Id))
            {
                instanceNameByProcessId.Add(proc.Id, result);
            }
            return result;
        }

        /// <summary>
        /// Memory thresholds are logged and enforced only when this is true.
        /// </summary>
        public bool IsMemoryMonitorEnabled
        {
            get
            {
                if (Quasaren.Common.Static.Version.Is64bit)
                {
                    //64 bit version does not support process memory used indicator
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Setting the state has side effects: it switches the timer, may start the application,
        /// and always refreshes the state label.
        /// </summary>
        private AppState QUASARENAppState
        {
            get
            {
                return appState;
            }
            set
            {
                appState = value;
                switch (value)
                {
                    case AppState.Starting:
                    case AppState.Started:
                        // A fresh start begins with a zero message timeout, so the application is
                        // not judged silent from time left over from earlier.
                        ResponseTimeOut = TimeSpan.Zero;
                        timer.Enabled = true;
                        // Picks up the id of an already running process so the statistics can
                        // sample it.
                        CheckProcesses();
                        break;
                    case AppState.Stopped:
                        timer.Enabled = false;
                        quasaRenProcessId = 0;
                        break;
                    case AppState.NoResponse:
                        //restore application
                        timer.Enabled = false;
                        // The timer stays off here only until the current tick ends, because
                        // timer_Tick re-enables it after CheckStateOfApplication sets this state.
                        StartApplicationAgain();
                        break;
                }
                ShowAppState();
            }
        }

        /// <summary>
        /// The file extension is removed from the executable name, so "QuasarenVss.exe" becomes
        /// "QuasarenVss". The result is null if the name has no dot or no name is configured, and in
        /// that case GetQUASARENProcess never finds a process.
        /// </summary>
        private string ProcessName
        {
            get
            {
                try
                {
                    return config.QUASARENExeName.Substring(0, config.QUASARENExeName.LastIndexOf('.'));
                }
                catch
                {

                }
                return null;
            }
        }

        /// <summary>
        /// Kills the known process first, clears the resource figures and any open memory warning,
        /// then launches the executable from the startup folder. The state is set by callers such
        /// as RestartApplication, not here.
        /// </summary>
        private void StartApplicationAgain()
        {
            if (quasaRenProcessId != 0)
            {
                KillApllication();
            }
            try
            {
                // Zeroing the figures keeps ResourcesMonitor from acting on the old process's
                // values and restarting again on the next tick.
                cpuQUASAREN = 0;
                memAlloc = 0;
                threadsCount = 0;
                messageWarning = false;
                if (dialog != null)
                {
                    dialog.Close();
                }
            }
            catch
            {

            }

            try
            {
                AddLog("Starting aplication " + Quasaren.Common.Root.AppNameWithVersion);
                // appPath is set in FormMain_Load, so the application must not be started before
                // the form has loaded.
                var prc = new Process
                {
                    StartInfo = {
                        FileName = appPath + @"\" + config.QUASARENExeName,
                        UseShellExecute = false
                    }
                };
                prc.Start();
            }
            catch (Exception x)
            {
                AddLogError("Starting fail " + x.ToString());
            }
        }



        /// <summary>
        /// After Kill, the process is polled every 200 ms until GetQUASARENProcess no longer finds
        /// it. DoEvents keeps window messages, including WndProc, flowing while it waits.
        /// </summary>
        private void KillApllication()
        {
            try
            {
                var quasarenProc = GetQUASARENProcess();
                if (quasarenProc != null)
                {
                    quasarenProc.Kill();
                    AddLog("Killing application");
                    do
                    {
                        Thread.Sleep(200);
                        Application.DoEvents();
                        quasarenProc = GetQUASARENProcess();
                    } while (quasarenProc != null);
                }
                quasaRenProcessId = 0;
            }
            catch (Exception x)
            {
                AddLogError("Killing application fail " + x.ToString());
            }
        }

        /// <summary>
        /// The order matters: the Starting state stops the timeouts from growing and resets the
        /// message timeout before the new process starts, and ShowUI brings the window up so the
        /// restart is visible.
        /// </summary>
        private void RestartApplication()
        {
            KillApllication();
            QUASARENAppState = AppState.Starting;
            StartApplicationAgain();

            ShowUI();
        }

        private void ShowUI()
        {
            WindowState = FormWindowState.Normal;
            Show();
        }

        private string text_windows_messages_registered = "Windows messages registered successfully";
        private string text_got_answer = "Got answer: ";
        /// <summary>
        /// While true, closing the form only hides it; it is cleared just before a real close.
        /// </summary>
        private bool hide = true;
        /// <summary>
        /// Time since the last alive, Starting or Started notification; it grows by the timer
        /// interval on each tick that is not in Starting.
        /// </summary>
        private TimeSpan ResponseTimeOut = TimeSpan.Zero;
        /// <summary>
        /// Time since the process's window was last seen responding; CheckStateOfApplication
        /// compares it with three times the no-response period.
        /// </summary>
        private TimeSpan UIResponseTimeOut = TimeSpan.Zero;
        /// <summary>
        /// Time since the process was last found; CheckStateOfApplication treats more than 5
        /// seconds as a missing process.
        /// </summary>
        private TimeSpan QuasarenProcessNotFoundTimeout = TimeSpan.Zero;

        /// <summary>
        /// Last non-zero total CPU reading, rounded; it is shown in the label and written in every
        /// log file line.
        /// </summary>
        private int LastCounterRead;
        private DateTime timeQuasarenStats;
        /// <summary>
        /// Time of the last periodic line in the log file, which timer_Tick writes every
        /// LogPeriodMinutes.
        /// </summary>
        private DateTime timeAddDiagLog = DateTime.Now;

        private long memAlloc;
        private int threadsCount;
        private int cpuQUASAREN;

        /// <summary>
        /// InitializeComponent must run first, because the state setter below uses the timer and
        /// the state label.
        /// </summary>
        public NWatchForm()
        {
            InitializeComponent();

            channel = new Quasaren.Common.Diagnostic.MessagesChannel();

            richTextBox.SelectionAlignment = HorizontalAlignment.Right;

            lastAliveTime = DateTime.Now;

            // Stopped disables the timer, so no tick reads config before FormMain_Load has loaded
            // it.
            QUASARENAppState = AppState.Stopped;

            labelState.ForeColor = Color.Silver;

            // Reads the "_Total" instance, which is the load of all processors together.
            cpuCounter = new PerformanceCounter();
            cpuCounter.CategoryName = "Processor Information";
            cpuCounter.CounterName = "% Processor Time";
            cpuCounter.InstanceName = "_Total";

            btnKill.Visible = Quasaren.Common.Static.Version.TestMode;

            // Without admin rights, the top panel of the split container is shown with the error
            // text; otherwise that panel is collapsed.
            if (!QuasarenUtilities.WindowsOS.UserOS.IsInAdminRole())
            {
                splitContainer1.Panel1Collapsed = false;
                lbError.ForeColor = Color.Red;
                lbError.Text = "This application requires admin privileges";
            }
            else
            {
                splitContainer1.Panel1Collapsed = true;
            }
            // NWatch Title changed to Channel.WatchdogName
            Text = channel.WatchdogName;
        }

        /// <summary>
        /// Checks the message ids, loads the configuration, then either starts the application or
        /// attaches to a running one.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // A zero id is treated as a failure and logged with the last Win32 error code; loading
            // goes on either way.
            if (channel.QuasarenId == 0)
            {
                AddLogError("QuasarenVssId: " + Marshal.GetLastWin32Error());
            }
            else if (channel.WatchdogId == 0)
            {
                AddLogError("WatchVssId: " + Marshal.GetLastWin32Error());
            }
            else
            {
                AddLog(text_windows_messages_registered + string.Format(" QuasarenId={0}, NWatchId={1}", channel.QuasarenId, channel.WatchdogId));
            }

            try
            {
                // Used to build the executable path in StartApplicationAgain, so it has to be set
                // before any start.
                appPath = Application.StartupPath;

                //opne log file
                AddLogToFile(string.Empty.PadLeft(30, '-'));

                AddLog("Starting " + Quasaren.Common.Root.AppNameWithVersion);
                AddLog("Application path: " + appPath);
                AddLog("Configuration path: " + Quasaren.Common.Static.Paths.ConfigurationDirectory);

                // Loaded here and not in the constructor; the timer reads config on every tick, so
                // it is enabled only after this line.
                config = NewConfig("NWatchConfig.xml");

                //for 64 bit version verify thread limit
                if (Quasaren.Common.Static.Version.Is64bit && config.ThreadsLimit == 800)
                {
                    // Only the exact value 800 is raised to 1600; any other configured limit is
                    // kept as it is.
                    config.ThreadsLimit = 1600;
                }

                AddLog(string.Format("Log resources usage every {0} minutes", config.LogPeriodMinutes));
                AddLog(string.Format("Threads count used by application limited to {0}", config.ThreadsLimit));

                if (IsMemoryMonitorEnabled)
                {
                    AddLog(string.Format("Warning when memory exceeds {0}MB, restart at {1}MB", config.MemoryWarning, config.MemoryRestart));
                }

                CheckProcesses();
                // The application is only started if no matching process is running. If one is
                // running, the watchdog attaches to it and simply starts the timer.
                if (config.StartQUASAREN && quasaRenProcessId == 0)
                {
                    QUASARENAppState = AppState.Starting;
                    StartApplicationAgain();
                }
                else if (quasaRenProcessId != 0)
                {
                    // The timer runs, but the state stays Stopped until an alive message moves it
                    // to Started in GotAliveMsg.
                    timer.Enabled = true;
                }
            }
            catch (Exception x)
            {
                AddLogError("Registry reading error: " + x.Message);
            }
        }

        /// <summary>
        /// Loads the configuration by its file name alone, dropping any directory part. If loading
        /// fails, it saves a default as JSON so the next run finds it. The default has a 60 s
        /// no-response period, a 30 s warning period and automatic start; other settings keep their
        /// type defaults.
        /// </summary>
        Configuration NewConfig(string path)
        {
            string name = Path.GetFileName(path);
            if (Storage.Load(name, out Configuration cfg))
            {
                return cfg;
            }
            else
            {
                cfg = new Configuration
                {
                    NoResponsePeriodSeconds = 60,
                    WarningPeriodSeconds = 30,
                    StartQUASAREN = true,
                    QUASARENExeName = "QuasarenVss.exe",
                };
                Storage.Save(name, cfg, SerializationMethod.Json);
                return cfg;
            }
        }

        /// <summary>
        /// Returns whether the process is present; finding it resets the not-found timeout. The id
        /// is logged only when it changes, and it is never cleared here when nothing is found.
        /// </summary>
        private bool CheckProcesses()
        {
            var quasarenProc = GetQUASARENProcess();
            if (quasarenProc != null)
            {
                QuasarenProcessNotFoundTimeout = TimeSpan.Zero;
                if (quasarenProc.Id != quasaRenProcessId)
                {
                    AddLog("Found process: " + quasarenProc.ProcessName + ", ID: " + quasarenProc.Id);
                    quasaRenProcessId = quasarenProc.Id;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// A process's "% Processor Time" adds up across cores, so it is divided by the core count
        /// to give a share of the whole machine: 200 on 4 cores gives 50. The counter is kept
        /// because NextValue measures the time since the previous call.
        /// </summary>
        private float QuasarenCPU
        {
            get
            {
                if (cpuQUASARENCounter == null)
                {
                    cpuQUASARENCounter = new PerformanceCounter("Process", "% Processor Time", "QuasarenVss");
                }
                return cpuQUASARENCounter.NextValue() / CoresCount;
            }
        }

        /// <summary>
        /// Store all time logs
        /// </summary>
        /// <param name="text"></param>
        private void AddLog(string text)
        {
            if (richTextBox.InvokeRequired)
            {
                Invoke(new DelLog(AddLog), new object[] { text });
                return;
            }
            richTextBox.SelectionStart = richTextBox.TextLength;
            richTextBox.SelectionColor = Color.Silver;
            richTextBox.AppendText(text + " - " + DateTime.Now.ToString() + Environment.NewLine);

            AddLogToFile(text);
        }

        /// <summary>
        /// Same path as AddLog in red, but each error also brings the window to the front through
        /// ShowUI.
        /// </summary>
        private void AddLogError(string text)
        {
            if (richTextBox.InvokeRequired)
            {
                Invoke(new DelLog(AddLogError), new object[] { text });
                return;
            }
            richTextBox.SelectionStart = richTextBox.TextLength;
            richTextBox.SelectionColor = Color.Red;
            richTextBox.AppendText(text + " - " + DateTime.Now.ToString() + Environment.NewLine);

            AddLogToFile("ERROR: " + text);
            ShowUI();
        }

        /// <summary>
        /// Yellow entries with a "WARNING:" prefix in the file; unlike errors, they do not show the
        /// window.
        /// </summary>
        private void AddLogWarning(string text)
        {
            if (richTextBox.InvokeRequired)
            {
                Invoke(new DelLog(AddLogWarning), new object[] { text });
                return;
            }
            richTextBox.SelectionStart = richTextBox.TextLength;
            richTextBox.SelectionColor = Color.Yellow;
            richTextBox.AppendText(text + " - " + DateTime.Now.ToString() + Environment.NewLine);

            AddLogToFile("WARNING: " + text);
        }

        /// <summary>
        /// Messages whose id equals the registered watchdog id come from the application; the
        /// second-instance message restores this window. Only the other messages reach the default
        /// handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == (int)channel.WatchdogId)
            {
                Decoder(m);
            }
            else if (m.Msg == Program.SingleInstance.WM_SHOWFIRSTINSTANCE)
            {
                Program.WinApi.ShowToFront(Handle, WindowState);
            }
            else
            {
                base.WndProc(ref m); // pass along all other messages
            }
        }

        /// <summary>
        /// WParam carries the notification code, and LParam carries a value for reset requests. Any
        /// message, even an unknown code, counts as contact in lastAliveTime, but only AppAlive,
        /// AppStarting and AppStarted reset ResponseTimeOut.
        /// </summary>
        private void Decoder(Message m)
        {
            var msgCode = (AppNotification)(int)m.WParam;
            switch (msgCode)
            {
                case AppNotification.AppAlive:
                    GotAliveMsg();
                    break;
                case AppNotification.AppStarting:
                    AppSendStarting();
                    break;
                case AppNotification.AppStarted:
                    AppSendStarted();
                    break;
                case AppNotification.AppStopped:
                    AppSendStopped();
                    break;
                case AppNotification.AppStopping:
                    AddLog("Stopping");
                    break;
                case AppNotification.AppUserLoggededIn:
                    AppSendLogedIn();
                    break;
                case AppNotification.AppUserLoggededOut:
                    AppSendLogedOut();
                    break;
                case AppNotification.RequestDestApp:
                    AppSendResetRequest((int)m.LParam);
                    break;
                case AppNotification.RequestRestart:
                    AppSendRestartRequest();
                    break;
                default:
                    AddLog(((AppNotification)((int)m.WParam)).ToString());
                    break;
            }
            lastAliveTime = DateTime.Now;
        }

        /// <summary>
        /// The delay is in seconds (10 means a 10,000 ms sleep) and runs on a worker task so the UI
        /// thread does not block during the wait.
        /// </summary>
        private void AppSendResetRequest(int timeOut)
        {
            AddLog("Got reset request");
            Task.Run(() => StartApplicationDelayed(timeOut));
        }

        private delegate void delStartApplicationDelayed(int delay);
        private void StartApplicationDelayed(int delay)
        {
            Thread.Sleep(delay * 1000);
            StartApplicationAgain();
        }

        /// <summary>
        /// Only a flag is set; the restart itself happens when the Stopped notification arrives.
        /// </summary>
        private void AppSendRestartRequest()
        {
            AddLog("Restart scheduled");
            isRestartPending = true;
        }

        private delegate void RestartDelegate(Process quasaren);
        /// <summary>
        /// Runs on a worker task. It waits up to WaitSeconds for the old process to exit, then
        /// posts RestartApplication to the UI thread whether the wait succeeded, timed out or
        /// failed. A null process skips the wait.
        /// </summary>
        private void StartAfterShutdown(Process quasaren)
        {
            if (quasaren != null)
            {
                AddLog("Restart: waiting for process to exit");
                try
                {
                    if (quasaren.WaitForExit(config.WaitSeconds * 1000))
                    {
                        AddLog("Restart: process has exited");
                    }
                    else
                    {
                        AddLogError("Restart: wait timeout");
                    }
                }
                catch (Exception x)
                {
                    AddLogError("Restart: wait failed " + x.Message);
                }
            }
            BeginInvoke(new Action(RestartApplication));
        }

        private void AppSendLogedIn()
        {
            AddLog("User loged in");
        }

        private void AppSendLogedOut()
        {
            AddLog("User loged out");
        }

        /// <summary>
        /// A stop that was not a requested restart also closes the watchdog. hide is cleared first
        /// so FormClosing does not turn the close into a hide.
        /// </summary>
        private void AppSendStopped()
        {
            AddLog("Stopped".PadLeft(30, '-'));
            QUASARENAppState = AppState.Stopped;
            if (isRestartPending)
            {
                isRestartPending = false;
                // The process is looked up before the task starts, so a null result means it is
                // already gone and no wait takes place.
                Task.Run(() => StartAfterShutdown(GetQUASARENProcess()));
            }
            else
            {
                hide = false; //Form closing workaround
                Close();
            }
        }

        private void AppSendStarted()
        {
            AddLog("Started");
            QUASARENAppState = AppState.Started;
        }

        private void AppSendStarting()
        {
            AddLog("Starting");
            QUASARENAppState = AppState.Starting;
        }

        /// <summary>
        /// Alive messages bring the state back to Started from NoResponse, Pending or Stopped, but
        /// Starting is left alone until the Started message arrives.
        /// </summary>
        private void GotAliveMsg()
        {
            ResponseTimeOut = TimeSpan.Zero;
            if (QUASARENAppState == AppState.NoResponse || QUASARENAppState == AppState.Pending || QUASARENAppState == AppState.Stopped)
            {
                QUASARENAppState = AppState.Started;
                AddLog("State changed from alive message");
            }
        }

        /// <summary>
        /// The timer is off during the tick so slow work, such as KillApllication's DoEvents loop,
        /// cannot start a second tick. It is switched back on at the end, even if a state change in
        /// this tick disabled it.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Enabled = false;

            if (appState != AppState.Starting)
            {
                // Each tick adds 500 ms, the designer interval, to every timeout; while the state
                // is Starting they do not grow, so startup time never counts as silence.
                ResponseTimeOut += TimeSpan.FromMilliseconds(timer.Interval);
                UIResponseTimeOut += TimeSpan.FromMilliseconds(timer.Interval);
                QuasarenProcessNotFoundTimeout += TimeSpan.FromMilliseconds(timer.Interval);
            }

            // Statistics come first so ResourcesMonitor works on fresh figures. The UI check runs
            // before CheckStateOfApplication so a responding window resets its timeout before the
            // comparison.
            UpdateCPUInfo();
            UpdateQUASARENStats();
            ResourcesMonitor();
            CheckIfProcessUIResponding();
            CheckStateOfApplication();

            // With LogPeriodMinutes at 10, a line with an empty description is written about every
            // 10 minutes, recording the current figures.
            if (timeAddDiagLog.AddMinutes(config.LogPeriodMinutes) < DateTime.Now)
            {
                timeAddDiagLog = DateTime.Now;
                AddLogToFile("");
            }

            timer.Enabled = true;
        }

        /// <summary>
        /// Zero readings, such as the first NextValue of a new counter, are skipped so the label
        /// keeps the last non-zero value; read errors are ignored.
        /// </summary>
        private void UpdateCPUInfo()
        {
            try
            {
                if (cpuCounter != null)
                {
                    float currentCPU = cpuCounter.NextValue();
                    if (currentCPU > 0)
                    {
                        LastCounterRead = (int)Math.Round(currentCPU);
                    }
                    labelCPU.Text = LastCounterRead.ToString() + "%";
                }
            }
            catch (Exception)
            {

            }
        }

        private void UpdateQUASARENStats()
        {

            // The process statistics are sampled less often than the 500 ms tick. timeQuasarenStats
            // starts at its default value, so the first tick always samples.
            if (!Quasaren.Common.Static.Time.IsTimeout(1, timeQuasarenStats))
                return;

            timeQuasarenStats = DateTime.Now;
            try
            {
                // If no running process has this id, GetProcessById throws and the outer catch
                // shows "-" in all three labels.
                var proc = Process.GetProcessById(quasaRenProcessId);
                if (proc != null)
                {
                    try
                    {
                        cpuQUASAREN = (int)Math.Round(QuasarenCPU);
                    }
                    catch
                    {
                        cpuQUASAREN = 0;
                    }

                    labelQuasarenCPU.Text = cpuQUASAREN.ToString() + "%";

                    try
                    {
                        memAlloc = CurrentMemoryUsage(proc);
                        // Clearing needs a drop 100 MB below the threshold: with MemoryWarning at
                        // 1500, memory must fall under 1400 MB. Values hovering near 1500
                        // therefore do not warn again and again.
                        if (messageWarning)
                        {
                            if (memAlloc < config.MemoryWarning - 100)
                            {
                                messageWarning = false;
                                AddLog("Memory warning canceled");
                                try
                                {
                                    if (dialog != null)
                                    {
                                        dialog.Close();
                                    }
                                    dialog = null;
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                    catch
                    {
                        // A failed read counts as 0 MB, so ResourcesMonitor does not act on it.
                        memAlloc = 0;
                    }

                    labelMemory.Text = $"{memAlloc}MB";
                    try
                    {
                        threadsCount = CurrentThreadsCount(proc);
                    }
                    catch
                    {
                        threadsCount = 0;
                    }
                    labelThreadsCount.Text = threadsCount.ToString();
                }
                else
                {
                    labelMemory.Text = "-";
                    labelThreadsCount.Text = "-";

                    labelQuasarenCPU.Text = "-";
                }
            }
            catch (Exception)
            {
                labelMemory.Text = "-";
                labelThreadsCount.Text = "-";
                labelQuasarenCPU.Text = "-";
            }
        }

        /// <summary>
        /// Restarts when the thread count or memory is too high, and warns once when memory passes
        /// the warning level. After a thread restart, StartApplicationAgain has zeroed memAlloc, so
        /// the memory checks that follow do not fire again.
        /// </summary>
        private void ResourcesMonitor()
        {
            if (threadsCount > config.ThreadsLimit)
            {
                AddLogWarning(string.Format("Threads count exceeds {0}. Application restarting...", config.ThreadsLimit));
                RestartApplication();
            }

            if (IsMemoryMonitorEnabled)
            {
                // Above MemoryRestart it restarts at once. Between MemoryWarning and MemoryRestart
                // it warns a single time, because messageWarning blocks repeats.
                if (memAlloc > config.MemoryRestart)
                {
                    AddLogWarning(string.Format("Memory used by QUASAREN is over {0}MB. Application restarting...", config.MemoryRestart));
                    RestartApplication();
                    return;
                }
                else if (memAlloc > config.MemoryWarning && !messageWarning)
                {
                    messageWarning = true;

                    string message = $"Memory used by QUASAREN VSS is over {config.MemoryWarning}MB";
                    AddLogWarning(message);

                    dialog = new NMessageBox();
                    string text = string.Format("{0}. Application will be restarted automatically when memory exceeds {1}MB.{2}Do You have restart application now?",
                        message,
                        config.MemoryRestart, Environment.NewLine);

                    dialog.SetPositionToScreenCenter = true;
                    // The dialog is posted to the message loop rather than shown inside the tick,
                    // so the tick ends and the timer keeps running while the question is open.
                    // When running as a service, the question is skipped.
                    BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            if (!Quasaren.Common.Static.QuasarenService.IsService())
                            {
                                if (dialog.Show(text, "Warning", NMessageBoxButtons.YesNo, NMessageBoxIcons.Warning) == DialogResult.Yes)
                                {
                                    RestartApplication();
                                }
                            }

                            dialog = null;
                        }
                        catch
                        {

                        }
                    }));
                }
            }

        }

        /// <summary>
        /// With NoResponsePeriodSeconds at 60 and WarningPeriodSeconds at 30, the checks work as
        /// follows. A UI unresponsive for over 180 s, or no messages for over 60 s, gives
        /// NoResponse, which restarts the application through the state setter; over 30 s of
        /// silence gives Pending. The state checks make each change log only once.
        /// </summary>
        private void CheckStateOfApplication()
        {

            if (UIResponseTimeOut > TimeSpan.FromSeconds(config.NoResponsePeriodSeconds * 3))
            {
                if (QUASARENAppState != AppState.NoResponse)
                {
                    AddLogError("No response from user interface");
                    QUASARENAppState = AppState.NoResponse;
                }
            }
            else if (ResponseTimeOut > TimeSpan.FromSeconds(config.NoResponsePeriodSeconds))
            {
                if (QUASARENAppState != AppState.NoResponse)
                {
                    AddLogError("No response from application (last response: " + lastAliveTime.ToString() + ")");
                    QUASARENAppState = AppState.NoResponse;
                }
            }
            else if (ResponseTimeOut > TimeSpan.FromSeconds(config.WarningPeriodSeconds) && QUASARENAppState != AppState.Pending)
            {
                AddLog("Pending (last response: " + lastAliveTime.ToString() + ")");
                QUASARENAppState = AppState.Pending;
            }

            // After more than 5 s without finding the process, it searches once more before
            // restarting, so a process that is running but was not yet recorded only resets the
            // timeout.
            if (QuasarenProcessNotFoundTimeout > TimeSpan.FromSeconds(5))
            {
                if (!CheckProcesses())
                {
                    AddLogError("No QUASAREN process found: " + QuasarenProcessNotFoundTimeout.ToString());
                    RestartApplication();
                }
            }
        }

        /// <summary>
        /// Returns the first process with the configured name whose executable path is exactly the
        /// startup folder joined with the executable name. Processes whose module path cannot be
        /// read are skipped by the catch.
        /// </summary>
        private Process GetQUASARENProcess()
        {
            if (ProcessName != null)
            {
                var processList = Process.GetProcessesByName(ProcessName);
                if (processList != null)
                {
                    foreach (var proc in processList)
                    {
                        try
                        {
                            //verify if the executable is the same (another user may run different version for testing)
                            if (proc.MainModule.FileName == Path.Combine(Application.StartupPath, config.QUASARENExeName))
                            {
                                return proc;
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The UI timeout is reset only when the window reports Responding. The not-found timeout
        /// is reset whenever the process is present and an id is known.
        /// </summary>
        private void CheckIfProcessUIResponding()
        {
            try
            {
                var proc = GetQUASARENProcess();
                if ((quasaRenProcessId != 0) && (proc != null))
                {
                    if (proc.Responding)
                    {
                        UIResponseTimeOut = TimeSpan.Zero;
                    }
                    QuasarenProcessNotFoundTimeout = TimeSpan.Zero;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Maps each state to the label text and colour; Pending and NoResponse stand out in orange
        /// and red.
        /// </summary>
        private void ShowAppState()
        {
            switch (QUASARENAppState)
            {
                case AppState.NoResponse:
                    labelState.Text = "No response";
                    labelState.ForeColor = Color.Red;
                    break;
                case AppState.Pending:
                    labelState.Text = "pending: No response";
                    labelState.ForeColor = Color.Orange;
                    break;
                case AppState.Started:
                    labelState.Text = "Running OK";
                    labelState.ForeColor = Color.Silver;
                    break;
                case AppState.Starting:
                    labelState.Text = "Starting";
                    labelState.ForeColor = Color.Silver;
                    break;
                case AppState.Stopped:
                    labelState.Text = "Stopped";
                    labelState.ForeColor = Color.Silver;
                    break;
            }
        }

        /// <summary>
        /// While hide is true, closing is cancelled and the form goes to the tray; the Close menu
        /// and AppSendStopped clear hide first.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (hide)
            {
                e.Cancel = hide;
                Hide();
            }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowUI();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ShowUI();
        }

        /// <summary>
        /// Opens the file in append mode for each line. The column header is written only when the
        /// file did not exist before. Each line holds the time, total CPU, application CPU, memory,
        /// thread count and the text, separated by tabs; write errors are ignored so logging cannot
        /// stop the monitoring.
        /// </summary>
        private void AddLogToFile(string text)
        {
            try
            {
                string path = Quasaren.Common.Static.Paths.GetLogPath("QuasarenWatch.txt");
                bool fileExists = false;
                if (!File.Exists(path))
                {
                    fileExists = true;
                }
                using (StreamWriter w = new StreamWriter(path, true))
                {
                    lock (w)
                    {
                        if (fileExists)
                        {
                            w.WriteLine("Timestamp\t|CPU Total [%]\t|CPU QUASAREN [%]\t|Memory [MB]\t|Threads count\t|Description");
                        }
                        w.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t {5}",
                            DateTime.Now, LastCounterRead, cpuQUASAREN, memAlloc, threadsCount, text));
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// The button is visible only in test mode, and only a Yes answer kills and restarts; No
        /// and Cancel do nothing.
        /// </summary>
        private void btnKill_Click(object sender, EventArgs e)
        {
            NMessageBox dialog = new NMessageBox();
            string text = "Are you sure you want to kill and restart QUASAREN VSS now?";
            if (dialog.Show(text, "Warning", NMessageBoxButtons.YesNoCancel, NMessageBoxIcons.Warning) == DialogResult.Yes)
            {
                RestartApplication();
            }
        }

        /// <summary>
        /// Clearing hide turns the following close into a real close of the watchdog instead of a
        /// hide.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            hide = false;
            Close();
        }

        private System.ComponentModel.IContainer components;
        private RichTextBox richTextBox;
        private Label label_blockName;
        private Label label1;
        private System.Windows.Forms.Timer timer;
        private Panel panel1;
        private Label labelState;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private Label lbTotalCpu;
        private Label labelCPU;
        private CtrlNPicture btnKill;
        private Label labelMemory;
        private Label label4;
        private Label label3;
        private Label labelThreadsCount;
        private Label label5;
        private Label labelQuasarenCPU;
        private SplitContainer splitContainer1;
        private Label lbError;
        private ToolStripMenuItem closeToolStripMenuItem;

        /// <summary>
        /// The components container holds the timer, tray icon and context menu, so disposing it
        /// stops the timer and removes the tray icon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The 500 ms timer interval set here is the step by which all timeouts
        /// grow, and the form starts minimized. The constructor later replaces the title set here
        /// with the watchdog name.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(NWatchForm));
            richTextBox = new RichTextBox();
            label_blockName = new Label();
            label1 = new Label();
            timer = new System.Windows.Forms.Timer(components);
            panel1 = new Panel();
            labelState = new Label();
            notifyIcon = new NotifyIcon(components);
            contextMenuStrip = new ContextMenuStrip(components);
            toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripMenuItem();
            closeToolStripMenuItem = new ToolStripMenuItem();
            lbTotalCpu = new Label();
            labelCPU = new Label();
            btnKill = new CtrlNPicture();
            labelMemory = new Label();
            label4 = new Label();
            label3 = new Label();
            labelThreadsCount = new Label();
            label5 = new Label();
            labelQuasarenCPU = new Label();
            splitContainer1 = new SplitContainer();
            lbError = new Label();
            panel1.SuspendLayout();
            contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();

            richTextBox.AutoWordSelection = true;
            richTextBox.BackColor = Color.FromArgb(65, 65, 65);
            richTextBox.BorderStyle = BorderStyle.None;
            richTextBox.ForeColor = Color.Gainsboro;
            richTextBox.HideSelection = false;
            richTextBox.Location = new Point(16, 127);
            richTextBox.MaxLength = 21474;
            richTextBox.Name = "richTextBox";
            richTextBox.ReadOnly = true;
            richTextBox.ScrollBars = RichTextBoxScrollBars.None;
            richTextBox.ShowSelectionMargin = true;
            richTextBox.Size = new Size(463, 265);
            richTextBox.TabIndex = 23;
            richTextBox.Text = "";

            label_blockName.AutoSize = true;
            label_blockName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label_blockName.ForeColor = Color.Silver;
            label_blockName.Location = new Point(435, 89);
            label_blockName.Name = "label_blockName";
            label_blockName.Size = new Size(40, 20);
            label_blockName.TabIndex = 24;
            label_blockName.Text = "Log:";

            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label1.ForeColor = Color.Silver;
            label1.Location = new Point(344, 7);
            label1.Name = "label1";
            label1.Size = new Size(131, 20);
            label1.TabIndex = 26;
            label1.Text = "Application state:";

            timer.Interval = 500;
            timer.Tick += new EventHandler(timer_Tick);

            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(labelState);
            panel1.Location = new Point(285, 34);
            panel1.Name = "panel1";
            panel1.Size = new Size(190, 52);
            panel1.TabIndex = 28;

            labelState.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            labelState.ForeColor = Color.Silver;
            labelState.Location = new Point(3, 17);
            labelState.Name = "labelState";
            labelState.Size = new Size(182, 20);
            labelState.TabIndex = 28;
            labelState.Text = "Application state:";
            labelState.TextAlign = ContentAlignment.TopCenter;

            notifyIcon.ContextMenuStrip = contextMenuStrip;
            notifyIcon.Icon = (Icon)resources.GetObject("notifyIcon.Icon");
            notifyIcon.Text = "QuasarenWatch";
            notifyIcon.Visible = true;
            notifyIcon.MouseDoubleClick += new MouseEventHandler(notifyIcon_MouseDoubleClick);

            contextMenuStrip.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2, closeToolStripMenuItem });
            contextMenuStrip.Name = "contextMenuStrip";
            contextMenuStrip.Size = new Size(104, 70);
            contextMenuStrip.Text = "Hide";

            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(103, 22);
            toolStripMenuItem1.Text = "Show";
            toolStripMenuItem1.Click += new EventHandler(toolStripMenuItem1_Click);

            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(103, 22);
            toolStripMenuItem2.Text = "Hide";
            toolStripMenuItem2.Click += new EventHandler(toolStripMenuItem2_Click);

            closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            closeToolStripMenuItem.Size = new Size(103, 22);
            closeToolStripMenuItem.Text = "Close";
            closeToolStripMenuItem.Click += new EventHandler(closeToolStripMenuItem_Click);

            lbTotalCpu.AutoSize = true;
            lbTotalCpu.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            lbTotalCpu.ForeColor = Color.Silver;
            lbTotalCpu.Location = new Point(15, 14);
            lbTotalCpu.Name = "lbTotalCpu";
            lbTotalCpu.Size = new Size(85, 20);
            lbTotalCpu.TabIndex = 29;
            lbTotalCpu.Text = "CPU Total:";

            labelCPU.AutoSize = true;
            labelCPU.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            labelCPU.ForeColor = Color.Silver;
            labelCPU.Location = new Point(106, 14);
            labelCPU.Name = "labelCPU";
            labelCPU.Size = new Size(32, 20);
            labelCPU.TabIndex = 30;
            labelCPU.Text = "0%";

            btnKill.BackColor = Color.FromArgb(105, 105, 105);
            btnKill.HideText = false;
            btnKill.Location = new Point(323, 446);
            btnKill.Name = "btnKill";
            btnKill.Size = new Size(156, 22);
            btnKill.Status = CtrlNPicture.ctrlState.Enabled;
            btnKill.TabIndex = 31;
            btnKill.Text = "Kill process";
            btnKill.ToolTipString = "";
            btnKill.Click += new EventHandler(btnKill_Click);

            labelMemory.AutoSize = true;
            labelMemory.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            labelMemory.ForeColor = Color.Silver;
            labelMemory.Location = new Point(106, 54);
            labelMemory.Name = "labelMemory";
            labelMemory.Size = new Size(46, 20);
            labelMemory.TabIndex = 33;
            labelMemory.Text = "0 MB";

            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label4.ForeColor = Color.Silver;
            label4.Location = new Point(15, 54);
            label4.Name = "label4";
            label4.Size = new Size(69, 20);
            label4.TabIndex = 32;
            label4.Text = "Memory:";

            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label3.ForeColor = Color.Silver;
            label3.Location = new Point(15, 74);
            label3.Name = "label3";
            label3.Size = new Size(71, 20);
            label3.TabIndex = 32;
            label3.Text = "Threads:";

            labelThreadsCount.AutoSize = true;
            labelThreadsCount.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            labelThreadsCount.ForeColor = Color.Silver;
            labelThreadsCount.Location = new Point(106, 74);
            labelThreadsCount.Name = "labelThreadsCount";
            labelThreadsCount.Size = new Size(18, 20);
            labelThreadsCount.TabIndex = 33;
            labelThreadsCount.Text = "0";

            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            label5.ForeColor = Color.Silver;
            label5.Location = new Point(15, 34);
            label5.Name = "label5";
            label5.Size = new Size(85, 20);
            label5.TabIndex = 29;
            label5.Text = "CPU QUASAREN:";

            labelQuasarenCPU.AutoSize = true;
            labelQuasarenCPU.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            labelQuasarenCPU.ForeColor = Color.Silver;
            labelQuasarenCPU.Location = new Point(106, 34);
            labelQuasarenCPU.Name = "labelQuasarenCPU";
            labelQuasarenCPU.Size = new Size(32, 20);
            labelQuasarenCPU.TabIndex = 30;
            labelQuasarenCPU.Text = "0%";

            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(lbError);
            splitContainer1.Panel2.Controls.Add(btnKill);
            splitContainer1.Panel2.Controls.Add(richTextBox);
            splitContainer1.Panel2.Controls.Add(labelThreadsCount);
            splitContainer1.Panel2.Controls.Add(panel1);
            splitContainer1.Panel2.Controls.Add(labelMemory);
            splitContainer1.Panel2.Controls.Add(label_blockName);
            splitContainer1.Panel2.Controls.Add(label3);
            splitContainer1.Panel2.Controls.Add(label1);
            splitContainer1.Panel2.Controls.Add(label4);
            splitContainer1.Panel2.Controls.Add(label5);
            splitContainer1.Panel2.Controls.Add(labelQuasarenCPU);
            splitContainer1.Panel2.Controls.Add(lbTotalCpu);
            splitContainer1.Panel2.Controls.Add(labelCPU);
            splitContainer1.Size = new Size(491, 489);
            splitContainer1.SplitterDistance = 82;
            splitContainer1.TabIndex = 34;

            lbError.AutoSize = true;
            lbError.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point);
            lbError.ForeColor = Color.Silver;
            lbError.Location = new Point(40, 32);
            lbError.Name = "lbError";
            lbError.Size = new Size(44, 20);
            lbError.TabIndex = 30;
            lbError.Text = "Error";

            BackColor = Color.FromArgb(65, 65, 65);
            ClientSize = new Size(491, 489);
            Controls.Add(splitContainer1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "NWatchForm";
            Text = "QuasarenWatch";
            WindowState = FormWindowState.Minimized;
            FormClosing += new FormClosingEventHandler(FormMain_FormClosing);
            Load += new EventHandler(FormMain_Load);
            panel1.ResumeLayout(false);
            contextMenuStrip.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
