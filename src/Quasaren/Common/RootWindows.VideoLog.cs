using System;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Common
{
    public partial class RootWindows
    {
        /// <summary>Okno wideo 1 jako okno wideo.</summary>
        public IVideoForm Video1
        {
            get { return Video1Form as IVideoForm; }
        }

        /// <summary>Okno wideo 2, gdy jest oknem wideo logów (VideoForm); inaczej null.</summary>
        public IVideoLog Video2Log
        {
            get { return Video2Form as IVideoLog; }
        }

        /// <summary>Okno wideo 2 jest otwarte w trybie logów.</summary>
        public bool IsVideoFormLog
        {
            get { return Video2Log != null && !Video2Log.IsWindowDisposed; }
        }

        /// <summary>Pokazuje kamerę w oknie 1x1 (ustawia okno główne).</summary>
        public Action<ICamera> ShowFormVideo1x1 { get; set; }
    }
}
