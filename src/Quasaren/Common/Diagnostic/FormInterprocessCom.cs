using Quasaren.Common.Enums;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Quasaren.Common.Diagnostic
{
    /// <summary>
    /// Form for subprocesses intercom.
    /// Transmit message between QuasarenWatchDog and QuasarenApplication
    /// </summary>
    public class FormInterprocessCom : Form
    {
        /// <summary>
        /// Created lazily by Instance on the first thread that reads it. The Windows Forms timer
        /// only ticks on a thread that pumps messages.
        /// </summary>
        private static FormInterprocessCom singleton; 
        MessagesChannel channel;
        System.Windows.Forms.Timer timer;
        private DateTime startTime = DateTime.Now;
        
        System.ComponentModel.IContainer components = null;

        #region Singleton
        
        /// <summary>
        /// InitializeComponent must run first because SendNotification uses the timer. Sending
        /// APPStarting also enables the timer, so keep-alives start from construction.
        /// </summary>
        FormInterprocessCom()
        {
            InitializeComponent();
            channel = new MessagesChannel();
            SendNotification(AppNotification.APPStarting);
        }
        /// <summary>
        /// Is exists singleton instance.
        /// </summary>
        public static bool Exists
        {
            // Instance checks only for null, so after disposal it still returns the disposed form.
            // Exists also excludes a disposed form.
            get { return (singleton != null &&
                !singleton.IsDisposed);}
        }
        /// <summary>
        /// Get singleton instance.
        /// </summary>
        public static FormInterprocessCom Instance
        
        {
            get 
            {
                if (singleton == null)
                    singleton = new FormInterprocessCom();
                return singleton;
            }
        }

        #endregion

        private void FormInterprocessCom_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Restart timer.
        /// </summary>
        public void RefTimer()
        {
            // Only enables the timer. The interval stays 5000 ms.
            timer.Enabled = true;
        }

        /// <summary>
        /// Override default messages handler.
        /// </summary>
        /// <param name="m">Message.</param>
        protected override void WndProc(ref Message m)
        {
            // Messages carrying the registered QuasarenId are consumed here and never reach
            // base.WndProc. WParam holds the AppNotification, and values without a case are
            // ignored.
            if (m.Msg == (long)channel.QuasarenId)
            {
                switch ((AppNotification)m.WParam.ToInt32())
                {
                    case AppNotification.APPCloseRequest:
                        Root.QuasarenExit();
                        break;
                    case AppNotification.UsersConfigChanged:
                        Root.BaseQuasarenRoot.UserManager.OpenInit(null);
                        break;
                }
            }
            else
                base.WndProc(ref m);
        }

        /// <summary>
        /// Handle incoming Windows messages.
        /// </summary>
        public void NewMessage(ref Message m)
        {
            // Passes only QuasarenId messages to the base handler, bypassing the switch in this
            // class's WndProc. All other messages are dropped.
            if (m.Msg == (long)channel.QuasarenId)
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Send periodic message to QuasarenWatchDog.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // The keep-alive is posted every 5000 ms to all top-level windows under WatchdogId.
            channel.NotifyApp(channel.WatchdogId, (IntPtr)1, IntPtr.Zero, 0xffff);
        }

        public void SendNotification(AppNotification appNotification)
        {
            SendNotification(appNotification, 0);
        }

        public void SendNotification(AppNotification appNotification, int additionalInfo)
        {
            try
            {
                // Turning a Windows Forms timer off and on restarts its count, so after any
                // notification the next keep-alive comes a full 5000 ms later. If NotifyApp
                // throws, the timer stays off until the next successful send or RefTimer.
                timer.Enabled = false;

                channel.NotifyApp(channel.WatchdogId, (IntPtr)(int)appNotification, (IntPtr)additionalInfo, 0xffff);

                timer.Enabled = true;
            }
            catch (Exception ex)
            {
                Root.LogSystemObject.AddLogException("SendNotification error: " + ex.Message);
            }
        }

        public void SendStartingNotification()
        {
            SendNotification(AppNotification.APPStarting);
        }

        public void SendStartedNotification()
        {
            SendNotification(AppNotification.APPStarted);
        }

        public void SendStoppedNotification()
        {
            
            SendNotification(AppNotification.APPStopped);
        }

        public void SendStoppingNotification()
        {
            SendNotification(AppNotification.APPStopping);
        }

        public void SendLoginNotification()
        {
            SendNotification(AppNotification.APPLogin);
        }

        public void SendLogOutNotification()
        {
            SendNotification(AppNotification.APPLogOut);
        }

        public DateTime ApplicationStartDate
        {
            get { return startTime; }
        }

        /// <summary>
        /// The delay travels in lparam.
        /// </summary>
        public void SendResetRequest(int secondsDelay)
        {
            SendNotification(AppNotification.APPResetRequest, secondsDelay);
        }

        public void SendRestartRequested()
        {
            SendNotification(AppNotification.APPRestartRequest);
        }


        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        /// <summary>
        /// A QuasarenWatch process counts only if its executable path matches this application's
        /// folder, compared with case-sensitive equality. Processes whose MainModule cannot be read
        /// are skipped. If none match, a watchdog is started.
        /// </summary>
        public void CheckNWatch()
        {
            Process nWatchdog = null;
            Process[] nWatches = Process.GetProcessesByName("QuasarenWatch");

            if (nWatches != null)
            {
                foreach (Process p in nWatches)
                {
                    try
                    {
                        if (p.MainModule.FileName == Path.Combine(Application.StartupPath, "QuasarenWatch.exe"))
                            { nWatchdog = p; break; }
                    }
                    catch (Exception)
                    {
                        // Процес QuasarenWatch.exe завершився після виклику Process.GetProcessesByName
                        // на наступній ітерації p.MainModule.FileName викинет виключення 
                        // позтому робимо перехват
                    }
                }
            }
            if (nWatchdog == null)
            {
                StartNWatch();
            }
        }

        private void StartNWatch()
        {
            // In TestMode nothing is started, so CheckNWatch has no effect.
            if (!Quasaren.Common.Static.Version.TestMode)
            {
                Process.Start(Application.StartupPath + @"\QuasarenWatch.exe");
            }
        }

        #region Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// NotifyQuasaren finds this form by the title "FormInterprocessCom", so Text must stay
        /// that value. The timer is created disabled and is enabled by SendNotification.
        /// </summary>
        private void InitializeComponent()
        {
            this.timer = new System.Windows.Forms.Timer();
            this.SuspendLayout();

            //
            // timer
            //
            this.timer.Interval = 5000;
            this.timer.Tick += new EventHandler(timer_Tick);

            //
            // FormInterprocessCom
            //
            this.AccessibleName = "FormInterprocessCom";
            this.ClientSize = new System.Drawing.Size(10, 8);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormInterprocessCom";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormInterprocessCom";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;

            //
            // FormInterprocessCom events.
            //
            this.Load += new EventHandler(FormInterprocessCom_Load);

            this.ResumeLayout(false);
        }
        #endregion
    }

    #region class MessagesChannel
    /// <summary>
    /// Represents a messages channel between QUASAREN and QUASAREN watchdog
    /// applications.
    /// </summary>
    public class MessagesChannel
    {
        #region Strings.
        /// <summary>
        /// Name of QUASAREN main application.
        /// </summary>
        private readonly string s_mmsName = "QUASAREN VSS Application";

        /// <summary>
        /// Name of QUASAREN Watchog application.
        /// </summary>
        private readonly string s_quasarenWatchdogName = "QUASAREN VSS Watchog";

        /// <summary>
        /// Field initializers run before the constructor, so Mode is set before the messages are
        /// registered. In Client mode the mode name is appended, giving different message ids, so
        /// processes in different modes do not receive each other's messages.
        /// </summary>
        private string Mode = Root.ModeRun == ApplicationMode.Client? $" {Root.ModeRun}":"";
        #endregion

        #region Native functions.
        /// <summary>
        /// HWND_BROADCAST posts to every top-level window.
        /// </summary>
        private const int HWND_BROADCAST = 0xffff;

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
public static extern bool PostMessage(int hhwnd, uint msg, IntPtr wparam, IntPtr lparam);

        /// <summary>
        /// The same string yields the same id in every process of the session. The function returns
        /// 0 on failure.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern uint RegisterWindowMessage(string lpString);

        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        #endregion

        #region Ctor.
        /// <summary>
        /// Initializes an instance of MessagesChannel class.
        /// </summary>
        public MessagesChannel()
        {
            QuasarenId = RegisterWindowMessage(QuasarenName);
            WatchdogId = RegisterWindowMessage(WatchdogName);
        }
        #endregion

        #region Properties.
        /// <summary>
        /// Gets unique QUASAREN name.
        /// </summary>
        public string QuasarenName => s_mmsName + Mode;

        /// <summary>
        /// Gets unique QUASAREN Watchdog name.
        /// </summary>
        public string WatchdogName => s_quasarenWatchdogName + Mode;

        /// <summary>
        /// Gets QUASAREN application Id.
        /// </summary>
        public uint QuasarenId { get; private set; }

        /// <summary>
        /// Gets QUASAREN Watchdog application Id.
        /// </summary>
        public uint WatchdogId { get; private set; }
        #endregion

        #region Methods.
        /// <summary>
        /// Sends a notification to the QUASAREN application.
        /// </summary>
        /// <param name="message">A message to send.</param>
        /// <returns>true - message posted successfully, 
        /// false - otherwise.</returns>
        public bool NotifyQuasaren(AppNotification message)
        {
             
            // If no window has that title, hWnd is zero, and PostMessage with a null window posts
            // to the calling thread's own queue.
            IntPtr hWnd = FindWindow(null, "FormInterprocessCom");
           
            // Posts message to the QUASAREN.
            return NotifyApp(this.QuasarenId, (IntPtr)(int)message, IntPtr.Zero, (int) hWnd);
        }

        /// <summary>
        /// Sends a notification to the Watchdog application.
        /// </summary>
        /// <param name="message">A message to send.</param>
        /// <returns>true - message posted successfully, 
        /// false - otherwise.</returns>
        public bool NotifyWatchdog(AppNotification
            message)
        {
            // Posts message to the watchdog.
            return NotifyApp(WatchdogId, (IntPtr)(int)message, IntPtr.Zero, HWND_BROADCAST);
        }

        /// <summary>
        /// Sends a message to the interest side.
        /// </summary>
        /// <param name="appId">Id application, that would receive the 
        /// message.</param>
        /// <param name="wparam">First parameter.</param>
        /// <param name="lparam">Second parameter.</param>
        /// <returns>true - message posted successful, false - otherwise.</returns>
        public bool NotifyApp(uint appId, IntPtr wparam, IntPtr  lparam,  int hwnd = MessagesChannel.HWND_BROADCAST )
        {
            // Returns false if posting fails. It does not wait for the message to be handled.
            return PostMessage(
                hwnd,
                appId,
                wparam,
                lparam);
        }
        #endregion
    }
    #endregion

    #region class Performance
    /// <summary>
    /// The CPU counters are static and created once. A counter that failed to create stays null,
    /// and its property returns 0.
    /// </summary>
    public class Performance
    {
       private static float lastCpuQuasaren;
        private static float lastCpuTotal;
        private static DateTime timeCpuQuasaren;
        private static DateTime timeCpuTotal;
         private static int coresCount ;
        private static PerformanceCounter cpuQUASAREN;
        private static PerformanceCounter cpuTotal;
        static Performance()
        
        {
           
            coresCount = Environment.ProcessorCount;   
            try
            {
              string currentProcessName=  Process.GetCurrentProcess().ProcessName;
                    cpuQUASAREN = new PerformanceCounter("Process", "% Processor Time", currentProcessName, true);
                    cpuTotal = new PerformanceCounter("Processor", "% Processor Time", "_Total", true);
                    
                    // Keeps the divisor at least 1.
                    if (coresCount < 1)
                    {
                        coresCount = 1;
                    }
            }
            catch (Exception ex)
            {
                Static.Messager.MsgShow(ex.ToString(), Static.MessageType.Debug);
            }
        }
       
                public static float QuasarenCpuUsage
        {
            get
            {
                if (cpuQUASAREN != null)
                {
                    // The sample is cached for one second. The timestamp starts at
                    // DateTime.MinValue, so the first read samples at once.
                    if (timeCpuQuasaren.AddSeconds(1) < DateTime.Now)
                    {
                        // The process counter sums all cores. For example, 2 fully busy cores out
                        // of 8 read 200, and 200 / 8 = 25. The result is capped at 100. The first
                        // NextValue of a new counter returns 0.
                        lastCpuQuasaren = cpuQUASAREN.NextValue() / coresCount;
                        if(lastCpuQuasaren>100)
                            {
                            lastCpuQuasaren=100;
                        }
                        timeCpuQuasaren = DateTime.Now;
                    }
                    return lastCpuQuasaren;
                }
                else
                    return 0;
            }
        }

        public static float TotalCpuUsage
        {
            get
            {
                if (cpuTotal != null)
                {
                    if (timeCpuTotal.AddSeconds(1) < DateTime.Now)
                    {
                        // The _Total instance is already averaged across cores, so it is not
                        // divided.
                        lastCpuTotal = cpuTotal.NextValue();
                        if (lastCpuTotal > 100)
                        {
                            lastCpuTotal = 100;
                        }
                        timeCpuTotal = DateTime.Now;
                    }
                    return lastCpuTotal;
                }
                else
                    return 0;
            }
        }


        /// <summary>
        /// Current QUASAREN application memory usage.
        /// </summary>
        public static double QuasarenMaxWorkingMemoryUsage
        {
            get
            {
                return Process.GetCurrentProcess().PeakWorkingSet64; // Maximum amount of Physical Memory (RAM) used by the QUASAREN

            }
        }


        /// <summary>
        /// Current QUASAREN application memory usage.
        /// </summary>
        public static double QuasarenWorkingMemoryUsage
        {
            get
            {
                return Process.GetCurrentProcess().WorkingSet64; //Amount of Physical Memory (RAM) used by the QUASAREN

            }
        }
        /// <summary>
        /// Current QUASAREN application GC, number of bytes currently thought to be allocated
        /// </summary>
         public static double QuasarenGCMemoryUsage
        {
            get
            {
            // Passing true forces a full collection before the total is returned, so every read
            // costs a collection.
            return GC.GetTotalMemory(true);

            }
        }
        /// <summary>
        /// Current QUASAREN application memory usage.
        /// </summary>
        public static double QuasarenVirtualMemoryUsage
        {
            get
            {
                return Process.GetCurrentProcess().PagedMemorySize64;// Amount of Virtual Memory (RAM + Disk) used by the QUASAREN
            }
        }

         /// <summary>
        /// Current QUASAREN application memory usage.
        /// </summary>
        public static double QuasarenMaxVirtualMemoryUsage
        {
            get
            {
                return Process.GetCurrentProcess().PeakVirtualMemorySize64;// Maximum amount of Virtual Memory (RAM + Disk) used by the QUASAREN
            }
        }

        private System.Timers.Timer timer = new System.Timers.Timer();

        public Performance(double interval)
        {
            timer.Interval = interval;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
        }

        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
         {
            int workerThreads;
            int portThreads;
            System.Threading.ThreadPool.GetAvailableThreads(out workerThreads, out portThreads);  
             
         }
    }
    #endregion
}
