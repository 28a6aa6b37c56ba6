using System;
using System.Collections.Generic;
using Common;
using Common.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Utils.ProccessList;
using Quasaren.Common.VssCommon.ForResources.Backup;
using Quasaren.Common.VssCommon.ForResources.Errors;
using Quasaren.Common.VssCommon.ForResources.Errors.Configurations.Inner;
using Quasaren.Common.VssCommon.ForResources.Notifications;
using Quasaren.Common.VssCommon.ForResources.Notifications.Events;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices;
using Quasaren.Devices.Mjpeg;
using Quasaren.Devices.Rtp;
using Quasaren.Devices.Rtsp;
using OnvifClients.Device;
using OnvifDevice;
using RtspDevice;
using VssCommon.ForResources.UpdateStatus;
using Quasaren.Common.VssCommon.Web.Finders;
using Enums = Quasaren.Common.Enums;
using IAnalyticsPersistent = VssCommon.VideoEvents.IAnalyticsPersistent;
using IObject         = System.Object;
using CameraAcessDataOpputunity = Quasaren.Common.Interfaces.Devices.CameraAcessDataOpputunity;
using MultyThreadingSettings = VssCommon.MultyThreadingSettings;
#pragma warning disable CS8618

namespace Quasaren.Devices.WELRINIX
{
    /// <summary>
    /// Pan-tilt-zoom dome with the same capability set as the first model in this catalogue,
    /// including LineCrossing.
    /// </summary>
    [Serializable]
    public class NVIP_3SD_8200_30 : WelrinixDevice_v3, IAnalyticsExtras
    {
        public NVIP_3SD_8200_30() : base(null, 2)
        {
            Type = DeviceType.NVIP_3SD_8200_30;
            Name = DeviceTypeSupported.Dictionary[Type];

            // Configured before the loop so the PTZ loop acts on the cameras created for RTSP.
            Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP);

            foreach (var camera in Cameras)
            {
                // Hard cast; a camera lacking ICameraPTZ throws InvalidCastException and
                // construction fails.
                var cam = (Quasaren.Common.Interfaces.PTZ.ICameraPTZ)camera;
                cam.EnabledPtz = true;
            }
        }

        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax => 7;
        protected override int OutputsMax => 2;

        public override bool IsOnBoardPTZ => true;

        /// <summary>
        /// Includes LineCrossing, which the fisheye and thermal lists leave out.
        /// </summary>
        internal override AnalysisType[] AvailableAnalyticsType => new[] {AnalysisType.LineCrossing, 
            AnalysisType.AreaEntering, 
            AnalysisType.AreaLeaving, 
            AnalysisType.AreaIntrusion,
            AnalysisType.ObjectAppearedInArea,
            AnalysisType.LoiteringInArea,
            AnalysisType.QueueMonitoring,
            AnalysisType.MissingObject,
            AnalysisType.SuspectObject,
            AnalysisType.ObjectSpeed,
            AnalysisType.Overcrowding,
            AnalysisType.Retail};
    }
}
