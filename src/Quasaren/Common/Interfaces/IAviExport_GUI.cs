/*
 * Drives an export window: the camera is set together with a remote flag, the time range is set
 * through ExportFrom and ExportTo, and three calls refresh, show and check the form.
 */
using System;

using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;


namespace Quasaren.Common.Interfaces
{
    public interface IAviExport_GUI
    {
        void RefreshValues();
        void ShowAviForm();
        bool IsDisposedForm();
        void SetCamera(ICamera value, bool isRemote);

        DateTime ExportFrom { get; set; }
        DateTime ExportTo { get; set; }

    }
}
