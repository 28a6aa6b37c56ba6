using System.Windows;

namespace Quasaren.Forms.FileDialog.Utility
{
    public static class Utils
    {
        /// <summary>
        /// When set, no file dialog lets the user create or delete folders, whatever the dialog
        /// allows.
        /// </summary>
        public static bool DisableCreate;
        public static bool DisableDeleting;

        /// <summary>
        /// Centres the window on the monitor that holds the mouse pointer.
        /// </summary>
        public static void SetLocationAtMonitorCenter(Window window)
        {
            var screen = System.Windows.Forms.Screen.FromPoint(System.Windows.Forms.Cursor.Position);
            var area = screen.WorkingArea;
            window.WindowStartupLocation = WindowStartupLocation.Manual;
            window.Left = area.Left + (area.Width - window.Width) / 2;
            window.Top = area.Top + (area.Height - window.Height) / 2;
        }
    }
}
