/*
 * Defines a camera model that differs from NVIP_4H_8002M only in its type and in reporting one
 * input and one output. The constructor fixes type and name, selects RTSP and turns on PTZ per
 * camera, and the overrides report speech, on-board PTZ and eleven analytics types.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common;
using Quasaren.Common.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices;
using Quasaren.Devices.OnvifDevice;
using Enums = Quasaren.Common.Enums;
using IObject         = System.Object;
using System.Xml.Serialization;
using AnalysisType         = Quasaren.Common.VssCommon.VideoEvents.Enums.AnalysisType;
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
            // Type must be assigned before this line because Name is looked up by it.
            Name = DeviceTypeSupported.Dictionary[Type];

            Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP);

            foreach (var camera in Cameras)
            {
                // The cast throws if a camera lacks ICameraPTZ, so construction fails rather than
                // skipping that camera.
                var cam = (Quasaren.Common.Interfaces.PTZ.ICameraPTZ)camera;
                cam.EnabledPtz = true;
            }
        }
        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;

        public override bool IsOnBoardPTZ => true;

        /// <summary>
        /// Built anew on each read; LineCrossing is not among the entries.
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
