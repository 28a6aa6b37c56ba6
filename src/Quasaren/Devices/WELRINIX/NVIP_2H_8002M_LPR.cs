/*
 * Defines one camera model on the WelrinixLprDevice base: the constructor fixes its device type,
 * derives its display name from that type and selects RTSP streaming, and the overrides report
 * fixed capabilities of one input, one output, speech and on-board PTZ.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices;
using AnalysisType         = Quasaren.Common.VssCommon.VideoEvents.Enums.AnalysisType;
using Enums = Quasaren.Common.Enums;
#pragma warning disable CS8618

namespace Quasaren.Devices.WELRINIX {
    /// <summary>
    /// Licence plate model built on the LPR base; the cast of null selects the base constructor
    /// taking a QuasarenObject.
    /// </summary>
    [Serializable]
    public class NVIP_2H_8002M_LPR : WelrinixLprDevice
    {
        public 
            NVIP_2H_8002M_LPR() : base(null, 2)
        {
            Type = DeviceType.NVIP_2H_8002M_LPR;
            // Name is looked up by the Type assigned just above, so these two lines must stay in
            // this order.
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP);
        }
        
        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;

        public override bool IsOnBoardPTZ => true;
    }
}
