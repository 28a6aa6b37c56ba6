/*
 * Sets up a PTZ camera model on DynaDevice with one input, one output, multicast streaming and
 * IsCameraCanSpeak true, and implements ISDExtras through SolmelioHttpCgi: SD_Info fetches a data
 * period for the camera's SD folder, and SD_DownloadUpdate forwards a date range carried by the
 * progress object.
 */
using Seldelor.Utilities.Ranges;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Static;
using System;

namespace Quasaren.Devices.Solmelio
{
    [Serializable]
    public class NVIP_8DN7560VIRH2P : DynaDevice, ISDExtras
    {
        #region Properties and Fields
        public override bool IsCameraCanSpeak { get { return true; } }
        #endregion

        #region MainLogics
        public NVIP_8DN7560VIRH2P()
            : base(null, 2)
        {
            Type = DeviceType.NVIP_8DN7560VIRH2P;
            // This reads Type, which is set on the line above, so that assignment must come first
            // or the wrong key is looked up.
            Name = Quasaren.Common.Base.Devices.DeviceTypeSupported.Dictionary[Type];
            this.ConfigureStreamMode(DeviceStreamMode.Multicast);
            foreach (var camera in base.Cameras)
                ((ICameraPTZ)camera).EnabledPtz = true;
        }
        #endregion

        #region Overriden Properties
        protected override int InputsMax { get { return 1; } }
        protected override int OutputsMax { get { return 1; } }
        #endregion

        #region ISDExtras

        public bool SD_Info(ref Range<DateTime> interval)
        {
            string cameraFolder = Paths.Camera_SdDirectory(ToString());
            // The call overwrites interval through its out argument, and the method returns true
            // regardless.
            SolmelioHttpCgi.GetDataPeriod(AddressWithWWWPort, Credential, cameraFolder, out interval);
            return true;
        }

        public bool SD_DownloadUpdate(IProgress progress)
        {
            var cameraFolder = Paths.Camera_SdDirectory(ToString());
            // The progress argument has to be a TaskProgress whose Prm is a Range<DateTime>,
            // otherwise these casts throw.
            var dateInterval = (Range<DateTime>)((TaskProgress)progress).Prm;
            SolmelioHttpCgi.DownloadingUpdate_FromSD(this, dateInterval, progress);
            return true;
        }
        #endregion
    }
}
