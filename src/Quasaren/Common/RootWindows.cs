using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;

namespace Quasaren.Common
{
    /// <summary>
    /// Rejestr okien programu (Root.Windows). Okno główne ustawia tu swoje okna (wideo 1-6,
    /// odtwarzacz, eksport) i sposoby ich pokazania; pozostałe części tylko z nich korzystają.
    /// </summary>
    public partial class RootWindows
    {
        #region okna
        /// <summary>Okna wideo 1-6.</summary>
        public Form Video1Form { get; set; }
        public Form Video2Form { get; set; }
        public Form Video3Form { get; set; }
        public Form Video4Form { get; set; }
        public Form Video5Form { get; set; }
        public Form Video6Form { get; set; }

        /// <summary>Otwarte okna wideo (1-6), bez pustych.</summary>
        public IEnumerable<Form> VideoForms
        {
            get
            {
                foreach (Form form in new Form[] { Video1Form, Video2Form, Video3Form, Video4Form, Video5Form, Video6Form })
                    if (form != null)
                        yield return form;
            }
        }

        /// <summary>Odtwarzacz.</summary>
        public IPlayerNavigator Player { get; set; }

        /// <summary>Okno odtwarzacza.</summary>
        public Form PlayerForm { get; set; }

        /// <summary>Okno eksportu AVI.</summary>
        public Form AviExportForm { get; set; }
        #endregion

        #region pokazywanie okien (ustawia okno główne)
        public Action ShowVideo1 { get; set; }
        public Action ShowVideo2 { get; set; }
        public Action ShowVideo3 { get; set; }
        public Action ShowVideo4 { get; set; }
        public Action ShowVideo5 { get; set; }
        public Action ShowVideo6 { get; set; }
        public Action CreateFormVideo2 { get; set; }
        public Action ShowPlayer { get; set; }
        public Action CreateFormPlayer { get; set; }
        public Action SetPlayerAutoHide { get; set; }
        public Action ShowAviExport { get; set; }
        public Action ShowDatExport { get; set; }
        public Action ShowRecordExport { get; set; }
        public Action ShowRtspDiagnostic { get; set; }
        public Action ShowPlaybackServerDiagnostic { get; set; }
        public Action ShowQuasarenServerDiagnostic { get; set; }
        public Action ShowWebServerDiagnostic { get; set; }
        /// <summary>Zwija listę urządzeń do podanego urządzenia (nadawca, urządzenie).</summary>
        public Action<object, object> CollapseAllonDeviceList { get; set; }
        #endregion

        #region zaznaczenie
        /// <summary>Ostatnio zaznaczony obiekt (urządzenie, kamera...).</summary>
        public object CurrentObject { get; private set; }

        /// <summary>
        /// Zaznacza obiekt w całym programie: zapamiętuje go i przekazuje każdemu otwartemu oknu,
        /// które obsługuje zaznaczenie, poza nadawcą.
        /// </summary>
        public void SelectObject(object sender, object obj)
        {
            CurrentObject = obj;
            List<ISelectedElement> windows = new List<ISelectedElement>();
            foreach (Form form in Application.OpenForms)
                if (form is ISelectedElement element && element != sender && !element.IsDisposedObject)
                    windows.Add(element);
            foreach (ISelectedElement element in windows)
                element.SelectObject(sender, obj);
        }
        #endregion
    }
}
