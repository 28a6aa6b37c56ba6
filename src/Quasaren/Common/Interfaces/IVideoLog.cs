/*
 * Video log window that also implements IInit and ISelectedElement: it is shown in a panel,
 * receives cameras for live or playback, and SetPlaybackIcamera sets one camera at a stamp with a
 * local-playback flag.
 */
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Vss.Interfaces;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quasaren.Common.Interfaces
{
    public interface IVideoLog : IInit, ISelectedElement
    {
        void SetPlaybackIcamera(ICamera iCamera, System.DateTime stamp, bool localPlayback);

        void SetICamera(List<ICamera> iCamera);
        void SetICamera(List<ICamera> iCamera, bool playback);

        bool IsWindowDisposed { get; }

        void ShowWindow(Panel panel);

        bool IsInitialized { get;}
    }
}
