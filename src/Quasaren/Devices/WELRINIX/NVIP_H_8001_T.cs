/*
 * Defines two thermal camera models on WelrinixThermalDevice_v3 whose code is the same apart from
 * the device type each sets. Each constructor fixes the type, derives the display name from it and
 * selects RTSP streaming. The overrides report two inputs, two outputs and speech, list four
 * thermal events each marked true, and list eleven general analytics types. The ThermalEventType
 * alias binds that name to the type in Quasaren.Common.Base.Motion.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common;
using Quasaren.Common.Devices;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Motion;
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
using ThermalEventType = Quasaren.Common.Base.Motion.ThermalEventType;
#pragma warning disable CS8618

namespace Quasaren.Devices.WELRINIX {
    /// <summary>
    /// Does not override IsOnBoardPTZ, unlike the thermal model NVIP_2H_8912M_TS, so the base value
    /// applies.
    /// </summary>
    [Serializable]
    public class NVIP_H_8001_T : WelrinixThermalDevice_v3
    {
        /// <summary>
        /// Passes 2 to the base constructor, where NVIP_2H_8912M_TS passes 4.
        /// </summary>
        public NVIP_H_8001_T() : base(null, 2)
        {
            Type = DeviceType.NVIP_H_8001_T;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP);
        }
        
        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax   => 2;
        protected override int OutputsMax  => 2;

        /// <summary>
        /// WELRINIX thermal have next Events:
        /// 0 RefPoint,	         - принимает, прибор запоминает, перезагрузка с сохранением
        /// 1  ZOOMToCenter	    - принимает, прибор запоминает, перезагрузка с сохранением
        /// 2 MoveHome	        - принимает, прибор запоминает, перезагрузка с сохранением
        /// 3 Retail	        - принимает, прибор запоминает, перезагрузка с сохранением
        /// </summary>
        internal override IEnumerable<(ThermalEventType, bool)> AvailableThermalAnalyticsType      {
            // As an iterator, this getter runs again on each enumeration and yields the same four
            // pairs in fixed order: RefPoint, ZOOM, HomePtz, Retail, each with true.
            get {
                yield return (ThermalEventType.RefPoint, true);
                yield return (ThermalEventType.ZOOM, true);
                yield return (ThermalEventType.HomePtz, true);
                yield return (ThermalEventType.Retail, true);
            }
        }
        /// <summary>
        /// Eleven entries without LineCrossing, and none of the thermal analytics types that
        /// NVIP_2H_8912M_TS adds; a new array is built on each read.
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
    
    /// <summary>
    /// Matches NVIP_H_8001_T line for line except for the DeviceType it assigns, so a change meant
    /// for both models has to be made in each class.
    /// </summary>
    [Serializable]
    public class NVIP_H_8011_T : WelrinixThermalDevice_v3
    {
        /// <summary>
        /// Type is assigned first because Name is looked up by it.
        /// </summary>
        public NVIP_H_8011_T() : base(null, 2)
        {
            Type = DeviceType.NVIP_H_8011_T;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP);
        }
        
        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax   => 2;
        protected override int OutputsMax  => 2;
 /// <summary>
        /// WELRINIX thermal have next Events:
        /// 0 RefPoint,	         - принимает, прибор запоминает, перезагрузка с сохранением
        /// 1  ZOOMToCenter	    - принимает, прибор запоминает, перезагрузка с сохранением
        /// 2 MoveHome	        - принимает, прибор запоминает, перезагрузка с сохранением
        /// 3 Retail	        - принимает, прибор запоминает, перезагрузка с сохранением
        /// </summary>
        internal override IEnumerable<(ThermalEventType, bool)> AvailableThermalAnalyticsType      {
            // Yields the same four pairs as NVIP_H_8001_T, each flagged true, whereas
            // NVIP_2H_8912M_TS yields only FieldsOfView with false.
            get {
                yield return (ThermalEventType.RefPoint, true);
                yield return (ThermalEventType.ZOOM, true);
                yield return (ThermalEventType.HomePtz, true);
                yield return (ThermalEventType.Retail, true);
            }
        }
        /// <summary>
        /// Rebuilt on every read, so callers always get a separate array.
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
