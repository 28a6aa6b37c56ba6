using System;
using System.Collections.Generic;
using Common;
using Common.Devices;
using Quasaren.Common.Backup;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Models;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Utils.ProccessList;
using Quasaren.Common.VssCommon.ForResources.AnalogOut;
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
using Onvif1.Device;
using CameraAcessDataOpputunity = Quasaren.Common.Interfaces.Devices.CameraAcessDataOpputunity;
using CameraPTZOpticalFormat = Quasaren.Common.Devices.CameraPTZOpticalFormat;
using Enums = Quasaren.Common.Enums;
using IAnalyticsPersistent = VssCommon.VideoEvents.IAnalyticsPersistent;
using IObject         = System.Object;
using MultyThreadingSettings = VssCommon.MultyThreadingSettings;
using VideoEvent = Quasaren.Common.VssCommon.VideoEvents.VideoEvent;
using VideoEventCollection = Quasaren.Common.VssCommon.VideoEvents.VideoEventCollection;
using Common.Devices.VideoEvents;
using Common.Devices.VideoEvents.Enums;
using Common.Devices.VideoEvents.Rules;
using System.Xml.Serialization;
using Common.Models;
using OnvifClients.Media;
using Quasaren.Common.Utils.Misc;
using Quasaren.Common.Utils;
using VssCommon.ForResources.PTZPresetZoom;
using OnvifClients;
using OnvifClients.Core.Events;
using Quasaren.Common.VssCommon.ForResources.Errors.ForAnalytics;
using Onvif1.Media;
using Quasaren.Common.VssCommon.VideoEvents.LineCross;
using Quasaren.Common.VssCommon.VideoEvents.AreaEntering;
using Quasaren.Common.VssCommon.VideoEvents.AreaLeaving;
using Quasaren.Common.VssCommon.VideoEvents.AreaIntrusion;
using Quasaren.Common.VssCommon.VideoEvents.ObjectAppearInArea;
using Quasaren.Common.VssCommon.VideoEvents.LoiteringInArea;
using Quasaren.Common.VssCommon.VideoEvents.QueueMonitoring;
using Quasaren.Common.VssCommon.VideoEvents.MissingObject;
using Quasaren.Common.VssCommon.VideoEvents.SuspectObject;
using Quasaren.Common.VssCommon.VideoEvents.ObjectSpeed;
using Quasaren.Common.VssCommon.VideoEvents.Overcrowding;
using Quasaren.Common.VssCommon.VideoEvents.Retail;
using AnalysisType         = Quasaren.Common.VssCommon.VideoEvents.Enums.AnalysisType;
using MediaConfig   = OnvifClients.Media.MediaConfig;
using OnvifUnit = OnvifDevice.OnvifUnitWithPttOut;
#pragma warning disable CS8618

namespace Quasaren.Devices.WELRINIX {
    /// <summary>
    /// Built on WelrinixDevice, not the _v3 base, and enables PTZ on every camera.
    /// </summary>
    [Serializable]
    public class NVIP_4V_8002M : WelrinixDevice, IAnalyticsExtras
    {
        public
            NVIP_4V_8002M() : base(null, 2)
        {
            Type = DeviceType.NVIP_4V_8002M;
            // Type is assigned first because Name is looked up from it; a missing entry throws
            // KeyNotFoundException.
            Name = DeviceTypeSupported.Dictionary[Type];

            // Set before enabling PTZ so the loop acts on cameras under the configured mode.
            Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP);

            foreach (var camera in Cameras)
            {
                // Hard cast; a camera that does not implement ICameraPTZ throws
                // InvalidCastException.
                var cam = (Quasaren.Common.Interfaces.PTZ.ICameraPTZ)camera;
                cam.EnabledPtz = true;
            }
        }
        public override bool IsCameraCanSpeak => true;
        /// <summary>
        /// One alarm input and one output on this model.
        /// </summary>
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;

        public override bool IsOnBoardPTZ => true;

        /// <summary>
        /// The same eleven analytics as the fisheye model, without LineCrossing.
        /// </summary>
        internal override AnalysisType[] AvailableAnalyticsType => new[] { 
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
