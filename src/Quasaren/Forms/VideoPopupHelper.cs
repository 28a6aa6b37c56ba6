using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Forms
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// Brings cameras up in one of the six video windows: a streams group opened from the groups
    /// list, or the cameras of an event output. A window that isn't open is opened as its menu
    /// opens it (Root.Windows.ShowVideo1…6, on the main window's thread); it shows itself with the
    /// smallest layout that holds them all (IVideoForm.SetDivision).
    /// </summary>
    public static class VideoPopupHelper
    {
        public static void ShowPopup(List<ICamera> cameras, VideoWindow window)
        {
            // No camera shows nothing; a window the main window can't open (none yet) neither.
            IVideoForm form = cameras != null && cameras.Count > 0 ? GetWindow(window) as IVideoForm : null;
            if (form != null)
                form.SetDivision(cameras);
        }

        private static Form GetWindow(VideoWindow window)
        {
            switch (window)
            {
                case VideoWindow.A2_Video_Form: return Open(() => Root.Windows.Video2Form, Root.Windows.ShowVideo2);
                case VideoWindow.A3_Video_Form: return Open(() => Root.Windows.Video3Form, Root.Windows.ShowVideo3);
                case VideoWindow.A4_Video_Form: return Open(() => Root.Windows.Video4Form, Root.Windows.ShowVideo4);
                case VideoWindow.A5_Video_Form: return Open(() => Root.Windows.Video5Form, Root.Windows.ShowVideo5);
                case VideoWindow.A6_Video_Form: return Open(() => Root.Windows.Video6Form, Root.Windows.ShowVideo6);
                default: return Open(() => Root.Windows.Video1Form, Root.Windows.ShowVideo1);
            }
        }

        private static Form Open(Func<Form> window, Action show)
        {
            if ((window() == null || window().IsDisposed) && show != null)
            {
                Form main = Root.WindowMain;
                if (main != null && main.InvokeRequired)
                    main.Invoke(show);
                else
                    show();
            }
            return window();
        }
    }
}
