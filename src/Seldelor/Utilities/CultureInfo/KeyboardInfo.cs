/*
 * Reads the keyboard layout of the window in the foreground through user32 calls. It follows the
 * window to the thread that owns it and then to that thread's layout handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Seldelor.Utilities.CultureInfo
{
    public static class KeyboardInfo
    {
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        private static extern uint GetWindowThreadProcessId(IntPtr hwnd, IntPtr proccess);

        [DllImport("user32.dll", EntryPoint = "GetKeyboardLayout")]
        private static extern IntPtr GetKeyboardLayout(uint thread);

        public static long GetCulture()
        {
            var currentPutThred = GetForegroundWindow();
            var result = GetKeyboardLayout(GetWindowThreadProcessId(currentPutThred, IntPtr.Zero));
            // The value is the raw HKL handle widened to long. Its low word is the Windows
            // language identifier.
            return result.ToInt64();
        }
    }
}
