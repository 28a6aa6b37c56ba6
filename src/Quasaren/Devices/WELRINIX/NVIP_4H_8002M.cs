/*
 * Defines a PTZ camera model on WelrinixDevice with analytics extras: the constructor fixes type
 * and name, selects RTSP and enables PTZ on each camera. The overrides report no inputs or
 * outputs, speech, on-board PTZ and eleven analytics types.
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

namespace Quasaren.Devices.WELRINIX {
    /// <summary>
    /// Built on WelrinixDevice rather than the _v3 base used by most models here.
    /// </summary>
    [Serializable]
    public class NVIP_4H_8002M : WelrinixDevice, IAnalyticsExtras
    {
        public NVIP_4H_8002M() : base(null, 2)
        {
            Type = DeviceType.NVIP_4H_8002M;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP);

            foreach (var camera in Cameras)
            {
                // The direct cast throws for any camera without ICameraPTZ, which would abort
                // construction.
                var cam = (Quasaren.Common.Interfaces.PTZ.ICameraPTZ)camera;
                cam.EnabledPtz = true;
            }
        }
        
        public override bool IsCameraCanSpeak => true;
        /// <summary>
        /// Zero here, where NVIP_4V_8002M, built the same way, reports one of each.
        /// </summary>
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;

        public override bool IsOnBoardPTZ => true;

        /// <summary>
        /// Leaves out LineCrossing, which the v3 PTZ models NVIP_3SD_8200_30 and
        /// NVIP_4DN5002V_IRH_1P include.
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
