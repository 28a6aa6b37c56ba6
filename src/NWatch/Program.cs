using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Static;

namespace NWatch
{
    /// <summary>
    /// The watchdog's start: one instance a session (a second start brings the first one's window
    /// to the front), the configuration store NWatchForm reads its settings from, and the window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            using (new Mutex(true, "Local\\QuasarenWatch", out bool onlyInstance))
            {
                if (!onlyInstance)
                {
                    SingleInstance.ShowFirstInstance();
                    return;
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                global::Quasaren.Vss.Configuration.Storage = new ConfigurationStorage(Paths.ConfigurationDirectory,
                    global::Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.System);
                Application.Run(new NWatchForm());
            }
        }

        /// <summary>
        /// The running instance holds a named mutex; a second one broadcasts WM_SHOWFIRSTINSTANCE,
        /// which NWatchForm answers by showing itself.
        /// </summary>
        public static class SingleInstance
        {
            public static readonly int WM_SHOWFIRSTINSTANCE = (int)WinApi.RegisterWindowMessage("WM_SHOWFIRSTINSTANCE|QuasarenWatch");

            public static void ShowFirstInstance()
            {
                WinApi.PostMessage((IntPtr)WinApi.HWND_BROADCAST, WM_SHOWFIRSTINSTANCE, IntPtr.Zero, IntPtr.Zero);
            }
        }

        public static class WinApi
        {
            public const int HWND_BROADCAST = 0xffff;
            private const int SW_SHOWNORMAL = 1;
            private const int SW_RESTORE = 9;

            [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
            public static extern uint RegisterWindowMessage(string lpString);

            [DllImport("user32.dll")]
            public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

            [DllImport("user32.dll")]
            private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

            [DllImport("user32.dll")]
            private static extern bool SetForegroundWindow(IntPtr hWnd);

            /// <summary>
            /// A minimized window is restored, any other is shown as it is; then it is brought to the
            /// front.
            /// </summary>
            public static void ShowToFront(IntPtr window, FormWindowState state)
            {
                ShowWindow(window, state == FormWindowState.Minimized ? SW_RESTORE : SW_SHOWNORMAL);
                SetForegroundWindow(window);
            }
        }
    }
}
