/*
 * Defines a thermal camera model that also takes part in face detection with temperature through
 * IFaceDetectionWithThermal. The constructor fixes the type and name, selects MJPEG streaming and
 * turns on PTZ for the first camera only. The overrides report two inputs, two outputs, speech and
 * on-board PTZ. They also list the general and thermal analytics the model offers and expose face
 * detection thermal parameters that are created on first use.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Quasaren.Common;
using Quasaren.Common.Devices;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.VssCommon.VideoEvents;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices;
using Quasaren.Devices.OnvifDevice;
using Enums = Quasaren.Common.Enums;
#pragma warning disable CS8618

namespace Quasaren.Devices.WELRINIX {
    [Serializable]

    public class NVIP_2H_8912M_TS : WelrinixThermalDevice_v3, IFaceDetectionWithThermal
    {
        /// <summary>
        /// Passes 4 as the second base argument, where the other models in this folder pass 2.
        /// </summary>
        public
            NVIP_2H_8912M_TS() : base(null, 4)
        {
            Type = DeviceType.NVIP_2H_8912M_TS;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.MJPEG);
			// The Count check keeps Cameras[0] in range, and the loop bound of 1 means only that
			// first camera is touched; any further cameras are left unchanged here.
			if(Cameras.Count>0)
				for (int i = 0; i < 1; i++)
				{
					// The as cast yields null for a camera without ICameraPTZ, so such a camera is
					// skipped instead of throwing.
					var cam = Cameras[i] as Quasaren.Common.Interfaces.PTZ.ICameraPTZ;
					if (cam != null) cam.EnabledPtz = true;
				}
        }
        
        
        public override bool IsCameraCanSpeak => true;
        protected override int InputsMax => 2;
        protected override int OutputsMax => 2;

        public override bool IsOnBoardPTZ => true;

        /// <summary>
        /// // FENNEVAN 2H 8912M TS
        ///
        /// 11. RefPoint                 – не принимает
        /// 24. FieldsOfView  Visible,   – принимает, прибор запоминает, перезагрузка с сохранением
        /// 24. FieldsOfView  Thermal,   – принимает, прибор запоминает, перезагрузка с сохранением
        /// 24. FieldsOfView  Ptz-Thermal,- принимает, но не *** запоминает, очищается промежуток перезагрузки
        /// 24. FieldsOfView  Ptz-Visible,- принимает, но не *** запоминает, очищается промежуток перезагрузки
        /// 27. Retail(Thermal)          – принимает, прибор запоминает, перезагрузка с сохранением
        /// </summary>
        internal override AnalysisType[] AvailableAnalyticsType => new[] 
        {   AnalysisType.AreaEntering,            
            AnalysisType.AreaLeaving,             
            AnalysisType.AreaIntrusion,           
            AnalysisType.ObjectAppearedInArea,    
            AnalysisType.LoiteringInArea,         
            AnalysisType.QueueMonitoring,         
            AnalysisType.MissingObject,           
            AnalysisType.SuspectObject,           
            AnalysisType.ObjectSpeed,             
            AnalysisType.Overcrowding,            
            AnalysisType.Retail,
            
            // Thermal
            AnalysisType.ThermalRetail,
            AnalysisType.ZOOMToCenterVisibleCamera,
            AnalysisType.MoveHomePTZ,   
            AnalysisType.FieldsOfView,  // Visible, Ptz-Visible
            AnalysisType.FieldsOfViewT, // Thermal, Ptz-Thermal
            AnalysisType.ThermalFaceDetection, // face with its temperature (AllGoalDetect)
            };

        /// <summary>
        /// Yields one pair, FieldsOfView with default, which is false for bool; the thermal models
        /// in NVIP_H_8001_T.cs pair every entry with true.
        /// </summary>
        internal override IEnumerable<(ThermalEventType, bool)> AvailableThermalAnalyticsType
        {
            get {

                yield return (ThermalEventType.FieldsOfView, default);

            }
    }

    /// <summary>
    /// The first read stores GetDefault() in the backing field, and later reads return that same
    /// object; setting null makes the next read create a new default.
    /// </summary>
    public ThermalParamitersForFaceDetection ThermalParamiters
        {
            get => thermalParamiters ??= ThermalParamitersForFaceDetection.GetDefault();
            set => thermalParamiters = value;
        }
        
        private ThermalParamitersForFaceDetection thermalParamiters;
    }
}
