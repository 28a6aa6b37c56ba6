/*
 * Video view contract: it switches all cameras between live and playback, gets or sets the cameras
 * shown, lays them out in divisions, checks whether a camera is watched and saves configuration.
 * VideoControl exposes the hosting WinForms Control.
 */
using Quasaren.Common.Interfaces.Devices;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quasaren.Common.Interfaces
{
    public interface IVideoForm
    {
        void SetAllCamerasAsPlayback();
        void SetAllCamerasAsLive();
        Boolean SaveConfiguration();

        List<ICamera> GetICameras();
        void SetICamera(List<ICamera> iCamera);

        Control VideoControl {get;}

        void Set2x2DivisionButton(List<ICamera> icameraList);

        void SetDivision(List<ICamera> icameraList);
        Boolean IsCameraWatched(ICamera cameraToCheck);
    }
}
