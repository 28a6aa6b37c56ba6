using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Forms
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root (041); the static root is meant here.
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// Brings cameras up in one of the six video windows: a streams group opened from the groups
    /// list, or the cameras of an event output. The window shows itself with the smallest layout
    /// that holds them all (IVideoForm.SetDivision).
    /// </summary>
    public static class VideoPopupHelper
    {
        public static void ShowPopup(List<ICamera> cameras, VideoWindow window)
        {
            // A window the main window never registered, or no camera, shows nothing.
            IVideoForm form = GetWindow(window) as IVideoForm;
            if (form != null && cameras != null && cameras.Count > 0)
                form.SetDivision(cameras);
        }

        private static Form GetWindow(VideoWindow window)
        {
            switch (window)
            {
                case VideoWindow.A2_Video_Form: return Root.Windows.Video2Form;
                case VideoWindow.A3_Video_Form: return Root.Windows.Video3Form;
                case VideoWindow.A4_Video_Form: return Root.Windows.Video4Form;
                case VideoWindow.A5_Video_Form: return Root.Windows.Video5Form;
                case VideoWindow.A6_Video_Form: return Root.Windows.Video6Form;
                default: return Root.Windows.Video1Form;
            }
        }
    }
}
