/*
 * Defines three camera models, each on a Welrinix v3 base, whose constructors fix the device type,
 * derive the display name from it and select RTSP streaming. They differ in what they report:
 * input and output counts, on-board PTZ, and whether they list their own analytics. Only the first
 * model enables PTZ on its cameras in the constructor; the second implements IAnalyticsExtras, and
 * the third sits on the fisheye base.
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
using AnalysisType         = Quasaren.Common.VssCommon.VideoEvents.Enums.AnalysisType;
using Enums = Quasaren.Common.Enums;
using IObject         = System.Object;
#pragma warning disable CS8618

namespace Quasaren.Devices.WELRINIX {
    /// <summary>
    /// Declares no AvailableAnalyticsType, so the list from WelrinixDevice_v3 applies.
    /// </summary>
    [Serializable]
    public class NVIP_3DN5030SD_IRH_2: WelrinixDevice_v3
    {
        public NVIP_3DN5030SD_IRH_2() : base(null, 2)
        {
            Type = DeviceType.NVIP_3DN5030SD_IRH_2;
            Name = DeviceTypeSupported.Dictionary[Type];

            Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP);
            // The direct cast throws InvalidCastException if a camera lacks ICameraPTZ, so every
            // camera the base creates must implement it; with no cameras the loop does nothing.
            foreach (var camera in Cameras) {
                var cam = (Quasaren.Common.Interfaces.PTZ.ICameraPTZ)camera;
                cam.EnabledPtz = true;
            }
        }
        
        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax => 7;
        protected override int OutputsMax => 2;

        public override bool IsOnBoardPTZ => true;
        
        
    }

    
    [Serializable]
    public class NVIP_4DN5002V_IRH_1P : WelrinixDevice_v3, IAnalyticsExtras
    {
        public
            NVIP_4DN5002V_IRH_1P() : base(null, 2)
        {
            Type = DeviceType.NVIP_4DN5002V_IRH_1P;
            Name = DeviceTypeSupported.Dictionary[Type];

            Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP);
        }
        
        public override bool IsCameraCanSpeak => true;
        /// <summary>
        /// Reports no inputs or outputs, unlike the seven and two of the model above.
        /// </summary>
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;

        public override bool IsOnBoardPTZ => true;
        /// <summary>
        /// A new array is built on every read, so a caller that changes the result does not affect
        /// later reads; this list has LineCrossing, which the fisheye model below omits.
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
    
    /// <summary>
    /// IsOnBoardPTZ is not overridden here, so its value comes from WelrinixFisheyeDevice_v3.
    /// </summary>
    [Serializable]
    public class NVIP_12F_8001 : WelrinixFisheyeDevice_v3
    {
        public 
            NVIP_12F_8001() : base(null, 2)
        {
            Type = DeviceType.NVIP_12F_8001;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP);
        }
        
        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax   => 1;
        protected override int OutputsMax  => 1;
        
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
