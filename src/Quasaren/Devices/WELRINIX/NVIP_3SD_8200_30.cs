/*
 * Defines a PTZ camera model with analytics extras: the constructor fixes type and name, selects
 * RTSP and enables PTZ on each camera. The overrides report seven inputs, two outputs, speech,
 * on-board PTZ and twelve analytics types starting with LineCrossing.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common;
using Quasaren.Common.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices;
using Quasaren.Devices.OnvifDevice;
using Enums = Quasaren.Common.Enums;
using IObject         = System.Object;
#pragma warning disable CS8618

namespace Quasaren.Devices.WELRINIX
{
    [Serializable]
    public class NVIP_3SD_8200_30 : WelrinixDevice_v3, IAnalyticsExtras
    {
        public NVIP_3SD_8200_30() : base(null, 2)
        {
            Type = DeviceType.NVIP_3SD_8200_30;
            Name = DeviceTypeSupported.Dictionary[Type];

            Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP);

            foreach (var camera in Cameras)
            {
                // A camera that does not implement ICameraPTZ makes this cast throw and aborts
                // construction; an empty Cameras collection skips the loop.
                var cam = (Quasaren.Common.Interfaces.PTZ.ICameraPTZ)camera;
                cam.EnabledPtz = true;
            }
        }

        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax => 7;
        protected override int OutputsMax => 2;

        public override bool IsOnBoardPTZ => true;

        /// <summary>
        /// Returns a freshly built array on each read, with the same twelve entries as
        /// NVIP_4DN5002V_IRH_1P.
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
