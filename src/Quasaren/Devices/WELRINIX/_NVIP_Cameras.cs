/*
 * Defines one class per camera model, each a thin subclass of a Welrinix base device that only
 * fixes model-specific settings. Every constructor calls its base constructor with null and 2;
 * that call runs before the constructor body. The body then sets Type, looks up Name for that type
 * in DeviceTypeSupported.Dictionary, and switches the device to event-based streaming through
 * Device.ConfigureStreamMode. Some models then loop over the Cameras the base produced and enable
 * PTZ on each one. The overridden properties report speech support, input and output limits,
 * on-board PTZ and, for models implementing IAnalyticsExtras, the analysis types offered.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.VssCommon.VideoEvents.Enums;
using Quasaren.Devices.OnvifDevice;

namespace Quasaren.Devices.WELRINIX
{
    /// <summary>
    /// Every model class here carries Serializable, so runtime serializers that require the
    /// attribute accept it; a new model added alongside these should carry it too, or such
    /// serializers reject any device graph containing it.
    /// </summary>
    [System.Serializable]
    public class NVIP_1DN5000H_IR_1P : WelrinixDevice
    {
        /// <summary>
        /// Type and the Name lookup key are written out separately on this line, so both must name
        /// the same enum member; later models write Dictionary[Type] so the key always follows
        /// Type. ConfigureStreamMode is called only after Type and Name hold this model's values.
        /// </summary>
        public NVIP_1DN5000H_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_NDN5000H_IR_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_NDN5000H_IR_1P]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        /// <summary>
        /// Speech is reported off here, unlike most models in this file, which return true.
        /// </summary>
        public override bool IsCameraCanSpeak { get => false; }
        /// <summary>
        /// InputsMax and OutputsMax are protected overrides, so only the base device code and its
        /// subclasses read these limits; this model allows one input and one output.
        /// </summary>
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
        
    }

    [System.Serializable]
    public class NVIP_1DN5000V_IR_1P : WelrinixDevice
    {
        /// <summary>
        /// Same constructor sequence as the model above, but this model reports speech on and zero
        /// inputs and outputs.
        /// </summary>
        public NVIP_1DN5000V_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_NDN5000V_IR_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_NDN5000V_IR_1P]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
        
        
    }

    [System.Serializable]
    public class NVIP_2DN5000D_IR_1P : WelrinixDevice
    {
        /// <summary>
        /// In the 2DN5000 group, the D model keeps one input and one output, while the H and V
        /// models that follow report none.
        /// </summary>
        public NVIP_2DN5000D_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_2DN5000D_IR_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_2DN5000D_IR_1P]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);  }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
    }

    [System.Serializable]
    public class NVIP_2DN5000H_IR_1P : WelrinixDevice
    {
        public NVIP_2DN5000H_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_2DN5000H_IR_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_2DN5000H_IR_1P]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);  }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }

    [System.Serializable]
    public class NVIP_2DN5000V_IR_1P : WelrinixDevice
    {
        public NVIP_2DN5000V_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_2DN5000V_IR_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_2DN5000V_IR_1P]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);  }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }

    [System.Serializable]
    public class NVIP_2DN5002V_IRH_1P : WelrinixDevice
    {
        /// <summary>
        /// The constructor sequence is unchanged; only the Type key and the three overrides differ
        /// from the neighbouring models.
        /// </summary>
        public NVIP_2DN5002V_IRH_1P() : base(null, 2) { Type = DeviceType._NVIP_2DN5002V_IRH_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_2DN5002V_IRH_1P]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }

    [System.Serializable]
    public class NVIP_2DN5020H_IR_1P : WelrinixDevice
    {
        public NVIP_2DN5020H_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_2DN5020H_IR_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_2DN5020H_IR_1P]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);  }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }

    [System.Serializable]
    public class NVIP_2DN5020SD_IRH_2 : WelrinixDevice
    {
        /// <summary>
        /// The base constructor has already run when this body starts, so Cameras is populated
        /// before the PTZ loop below reads it.
        /// </summary>
        public NVIP_2DN5020SD_IRH_2() : base(null, 2)
        {
            Type = DeviceType._NVIP_2DN5020SD_IRH_2;
            Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_2DN5020SD_IRH_2];
            Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);
            // Turns PTZ on for every camera in Cameras. Each camera must implement ICameraPTZ: the
            // as cast yields null for one that doesn't, and setting EnabledPtz on null throws
            // NullReferenceException, which aborts construction. An empty Cameras enables nothing
            // and raises no error.
            foreach (ICamera c in Cameras) { ICameraPTZ c2 = c as ICameraPTZ; c2.EnabledPtz = true; }
        }
        public override bool IsCameraCanSpeak { get => true; }
        /// <summary>
        /// Seven inputs and two outputs, the highest input count among the models here;
        /// NVIP_2DN5022SD_IRH_2P uses the same limits.
        /// </summary>
        protected override int InputsMax => 7;
        protected override int OutputsMax => 2;
        /// <summary>
        /// Reports PTZ as on board, in line with the constructor enabling PTZ on each camera.
        /// </summary>
        public override bool IsOnBoardPTZ { get => true; }
    }

    [System.Serializable]
    public class NVIP_2DN5020V_IR_1P : WelrinixDevice
    {
        public NVIP_2DN5020V_IR_1P() : base(null, 2)  { Type = DeviceType._NVIP_2DN5020V_IR_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_2DN5020V_IR_1P]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);  }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }

    [System.Serializable]
    public class NVIP_2DN5022SD_IRH_2P : WelrinixDevice
    {
        /// <summary>
        /// Same sequence as NVIP_2DN5020SD_IRH_2: Type, Name by that type, event-based streaming,
        /// then PTZ enabled on each camera.
        /// </summary>
        public NVIP_2DN5022SD_IRH_2P() : base(null, 2)
        {
            Type = DeviceType._NVIP_2DN5022SD_IRH_2P;
            Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_2DN5022SD_IRH_2P];
            Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);
            // The ICameraPTZ requirement holds here too; a camera that is not ICameraPTZ makes c2
            // null and the assignment throws.
            foreach (ICamera c in Cameras) { ICameraPTZ c2 = c as ICameraPTZ; c2.EnabledPtz = true; }
        }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 7;
        protected override int OutputsMax => 2;
        public override bool IsOnBoardPTZ { get => true; }
    }

    /// <summary>
    /// The one-line constructor below runs the same PTZ loop as the dome models, so every camera
    /// the base creates must again implement ICameraPTZ.
    /// </summary>
    [System.Serializable]
    public class NVIP_2DN5022_DPT_2 : WelrinixDevice // NVIP-2DN5022-DPT-2
    {
        /// <summary>
        /// Unlike most models here, Name is looked up by Type after it is set, so Type must be
        /// assigned first or the lookup uses the default value. InputsMax and OutputsMax are not
        /// overridden, so this model keeps whatever limits WelrinixDevice defines.
        /// </summary>
        public NVIP_2DN5022_DPT_2() : base(null, 2) { Type = DeviceType._NVIP_2DN5022_DPT_2; Name = DeviceTypeSupported.Dictionary[Type]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); foreach (ICamera c in Cameras) { ICameraPTZ c2 = c as ICameraPTZ; c2.EnabledPtz = true; } }
        /// <summary>
        /// Speech is reported off, as it also is for NVIP_T51_DPT_2; IsOnBoardPTZ below returns
        /// true, in line with the PTZ loop in the constructor.
        /// </summary>
        public override bool IsCameraCanSpeak { get => false; }

        public override bool IsOnBoardPTZ { get => true; }
    }

    [System.Serializable]
    public class NVIP_2DN5040V_IR_1P : WelrinixDevice // NVIP-2DN5040V-IR-1P
    {
        /// <summary>
        /// The 5040V models for the 2DN, 3DN and 5DN series all report speech on, with one input
        /// and one output.
        /// </summary>
        public NVIP_2DN5040V_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_2DN5040V_IR_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_2DN5040V_IR_1P]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);  }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
    }

    [System.Serializable]
    public class NVIP_2DN5120SD_IRH_2 : WelrinixDevice // NVIP-2DN5120SD-IRH-2
    {
        /// <summary>
        /// Enables PTZ on every camera with the same ICameraPTZ requirement as the other dome
        /// models; this class does not override IsOnBoardPTZ, so that value comes from
        /// WelrinixDevice.
        /// </summary>
        public NVIP_2DN5120SD_IRH_2() : base(null, 2) { Type = DeviceType._NVIP_2DN5120SD_IRH_2; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_2DN5120SD_IRH_2]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);  foreach (ICamera c in Cameras) { ICameraPTZ c2 = c as ICameraPTZ; c2.EnabledPtz = true; } }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 2;
        protected override int OutputsMax => 7;
    }

    [System.Serializable]
    public class NVIP_3DN5000D_IR_1P : WelrinixDevice
    {
        /// <summary>
        /// The 3DN5000 group follows the same split as the 2DN5000 group: the D model keeps one
        /// input and one output, and the H and V models have none.
        /// </summary>
        public NVIP_3DN5000D_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_3DN5000D_IR_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_3DN5000D_IR_1P]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);  }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
    }

    [System.Serializable]
    public class NVIP_3DN5000H_IR_1P : WelrinixDevice
    {
        public NVIP_3DN5000H_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_3DN5000H_IR_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_3DN5000H_IR_1P]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);  }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }

    [System.Serializable]
    public class NVIP_3DN5000V_IR_1P : WelrinixDevice
    {
        public NVIP_3DN5000V_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_3DN5000V_IR_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_3DN5000V_IR_1P]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }

    [System.Serializable]
    public class NVIP_3DN5020H_IR_1P : WelrinixDevice
    {
        public NVIP_3DN5020H_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_3DN5020H_IR_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_3DN5020H_IR_1P]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }

    [System.Serializable]
    public class NVIP_3DN5040V_IR_1P : WelrinixDevice
    {
        public NVIP_3DN5040V_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_3DN5040V_IR_1P; Name = DeviceTypeSupported.Dictionary[DeviceType._NVIP_3DN5040V_IR_1P];  Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
    }

    /// <summary>
    /// Besides WelrinixDevice, this model implements IAnalyticsExtras; only the models here that
    /// implement it override AvailableAnalyticsType.
    /// </summary>
    [System.Serializable]
    public class NVIP_4DN5002H_IRH_1P : WelrinixDevice, IAnalyticsExtras
    {
        public NVIP_4DN5002H_IRH_1P() : base(null, 2)
        {
            Type = DeviceType._NVIP_4DN5002H_IRH_1P;
            // Name is keyed by Type, so Type must already hold this model's value; with the lines
            // swapped, the lookup would use whatever Type the base left.
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);
        }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
        /// <summary>
        /// Expression-bodied, so each read builds a new twelve-element array, and a caller changing
        /// the returned array does not affect later reads or other devices. The list holds AdvMd
        /// and AdvMdTest, VAL1 and VAL2, then four VAO entries, each followed by its VAOMask
        /// counterpart. Being internal, it is visible only inside this assembly.
        /// </summary>
        internal override AnalysisType[] AvailableAnalyticsType => new AnalysisType[] {
                AnalysisType.AdvMd, AnalysisType.AdvMdTest, AnalysisType.VAL1, AnalysisType.VAL2,
                AnalysisType.VAOClosedEntry, AnalysisType.VAOMaskClosedEntry, AnalysisType.VAOExitOpenedExit, AnalysisType.VAOMaskExitOpenedExit,
                AnalysisType.VAOObjOnEntrance, AnalysisType.VAOMaskObjOnEntrance, AnalysisType.VAOObjRemovedFromExit, AnalysisType.VAOMaskObjRemovedFromExit
                };
    }

    /// <summary>
    /// Another IAnalyticsExtras model; unlike NVIP_4DN5002H_IRH_1P, it allows one input and one
    /// output.
    /// </summary>
    [System.Serializable]
    public class NVIP_4DN5042V_IRH_2P : WelrinixDevice, IAnalyticsExtras
    {
        public NVIP_4DN5042V_IRH_2P() : base(null, 2)
        {
            Type = DeviceType._NVIP_4DN5042V_IRH_2P;
            Name = DeviceTypeSupported.Dictionary[Type];
             Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);
        }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
        /// <summary>
        /// Lists the same twelve analysis types as NVIP_4DN5002H_IRH_1P, in the same order; each
        /// class builds its own array, so editing one list leaves the others unchanged.
        /// </summary>
        internal override AnalysisType[] AvailableAnalyticsType => new AnalysisType[] {
                AnalysisType.AdvMd, AnalysisType.AdvMdTest, AnalysisType.VAL1, AnalysisType.VAL2,
                AnalysisType.VAOClosedEntry, AnalysisType.VAOMaskClosedEntry, AnalysisType.VAOExitOpenedExit, AnalysisType.VAOMaskExitOpenedExit,
                AnalysisType.VAOObjOnEntrance, AnalysisType.VAOMaskObjOnEntrance, AnalysisType.VAOObjRemovedFromExit, AnalysisType.VAOMaskObjRemovedFromExit
                };
    }

    [System.Serializable]
    public class NVIP_5DN5000D_IR_1P : WelrinixDevice
    {
        /// <summary>
        /// From this model on, every constructor keys Name by Type, so the Type assignment is the
        /// single place naming the model's enum member.
        /// </summary>
        public NVIP_5DN5000D_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_5DN5000D_IR_1P; Name = DeviceTypeSupported.Dictionary[Type];  Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
    }

    [System.Serializable]
    public class NVIP_5DN5000H_IR_1P : WelrinixDevice
    {
        public NVIP_5DN5000H_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_5DN5000H_IR_1P; Name = DeviceTypeSupported.Dictionary[Type];  Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }

    [System.Serializable]
    public class NVIP_5DN5020H_IR_1P : WelrinixDevice
    {
        public NVIP_5DN5020H_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_5DN5020H_IR_1P; Name = DeviceTypeSupported.Dictionary[Type]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }

    [System.Serializable]
    public class NVIP_5DN5040V_IR_1P : WelrinixDevice
    {
        public NVIP_5DN5040V_IR_1P() : base(null, 2) { Type = DeviceType._NVIP_5DN5040V_IR_1P; Name = DeviceTypeSupported.Dictionary[Type];  Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
    }

    [System.Serializable]
    public class NVIP_6DN5021H_IRH_1P : WelrinixDevice
    {
        public NVIP_6DN5021H_IRH_1P() : base(null, 2) { Type = DeviceType._NVIP_6DN5021H_IRH_1P; Name = DeviceTypeSupported.Dictionary[Type]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 0;
        protected override int OutputsMax => 0;
    }    

    /// <summary>
    /// The third IAnalyticsExtras model, with one input and one output like NVIP_4DN5042V_IRH_2P.
    /// </summary>
    [System.Serializable]
    public class NVIP_6DN5022H_IRH_1P : WelrinixDevice, IAnalyticsExtras
    {
        public NVIP_6DN5022H_IRH_1P() : base(null, 2)
        {
            Type = DeviceType._NVIP_6DN5022H_IRH_1P;
            Name = DeviceTypeSupported.Dictionary[Type];
             Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);
        }

        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
        /// <summary>
        /// Same twelve entries as the other two analytics models; to add a type to all of them,
        /// each of the three arrays has to be edited.
        /// </summary>
        internal override AnalysisType[] AvailableAnalyticsType => new AnalysisType[] {
                AnalysisType.AdvMd, AnalysisType.AdvMdTest, AnalysisType.VAL1, AnalysisType.VAL2,
                AnalysisType.VAOClosedEntry, AnalysisType.VAOMaskClosedEntry, AnalysisType.VAOExitOpenedExit, AnalysisType.VAOMaskExitOpenedExit,
                AnalysisType.VAOObjOnEntrance, AnalysisType.VAOMaskObjOnEntrance, AnalysisType.VAOObjRemovedFromExit, AnalysisType.VAOMaskObjRemovedFromExit
                };
    }

    /// <summary>
    /// Extends WelrinixFisheyeDevice rather than WelrinixDevice; the constructor and overrides
    /// follow the usual pattern, so the base class is what sets this model apart.
    /// </summary>
    [System.Serializable]
    public class NVIP_6DN5060V_IRH_2P : WelrinixFisheyeDevice
    {
        public NVIP_6DN5060V_IRH_2P() : base(null, 2) { Type = DeviceType._NVIP_6DN5060V_IRH_2P; Name = DeviceTypeSupported.Dictionary[Type]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
    }

    /// <summary>
    /// Thermal model on WelrinixThermalDevice; its constructor has no PTZ loop, and it reports
    /// speech on with two inputs and two outputs.
    /// </summary>
    [System.Serializable]
    public class NVIP_T500XH_1P : WelrinixThermalDevice
    {
        /// <summary>
        /// The null is cast to QuasarenObject, which points the call at one base constructor overload;
        /// removing the cast could make the call ambiguous.
        /// </summary>
        public NVIP_T500XH_1P() : base(null, 2) { Type = DeviceType._NVIP_T500XH_1P; Name = DeviceTypeSupported.Dictionary[Type]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 2;
        protected override int OutputsMax => 2;
    }

    /// <summary>
    /// Thermal model that also enables PTZ on each camera, so every item WelrinixThermalDevice
    /// places in Cameras must be an ICameraPTZ.
    /// </summary>
    [System.Serializable]
    public class NVIP_T51_DPT_2 : WelrinixThermalDevice
    {
        public NVIP_T51_DPT_2() : base(null, 2)
        {
            Type = DeviceType._NVIP_T51_DPT_2;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);
            // Runs after Type, Name and stream mode are set; the first camera that is not
            // ICameraPTZ throws NullReferenceException here.
            foreach (ICamera c in Cameras) { ICameraPTZ c2 = c as ICameraPTZ; c2.EnabledPtz = true; }
        }
        /// <summary>
        /// Speech off, with two inputs, two outputs and on-board PTZ reported below.
        /// </summary>
        public override bool IsCameraCanSpeak { get => false; }
        protected override int InputsMax => 2;
        protected override int OutputsMax => 2;
        public override bool IsOnBoardPTZ { get => true; }
    }

    /// <summary>
    /// Fisheye model on the _v3 fisheye base; apart from the base, its settings match
    /// NVIP_6DN5060V_IRH_2P: speech on, one input and one output.
    /// </summary>
    [System.Serializable]
    public class NVIP_12DN5060V_IRH_2P : WelrinixFisheyeDevice_v3
    {
        public NVIP_12DN5060V_IRH_2P() : base(null, 2) { Type = DeviceType._NVIP_12DN5060V_IRH_2P; Name = DeviceTypeSupported.Dictionary[Type]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }        
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
    }

    /// <summary>
    /// Built on WelrinixDevice_v3; its constructor has no PTZ loop, so IsOnBoardPTZ below is the
    /// only PTZ setting this class makes.
    /// </summary>
    [System.Serializable]
    public class NVIP_2C5000ATM : WelrinixDevice_v3
    {
        public NVIP_2C5000ATM() : base(null, 2) { Type = DeviceType._NVIP_2C5000ATM; Name = DeviceTypeSupported.Dictionary[Type]; Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased); }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 2;
        /// <summary>
        /// Two inputs and one output, a combination no other model in this file uses.
        /// </summary>
        protected override int OutputsMax => 1;
        public override bool IsOnBoardPTZ { get => true; }
    }
    /// <summary>
    /// LPR model on WelrinixLprDevice; its constructor follows the dome pattern, including the PTZ
    /// loop.
    /// </summary>
    [System.Serializable]
    public class NVIP_2DN5021H_IRH_1P_LPR : WelrinixLprDevice
    {
        /// <summary>
        /// The cast to QuasarenObject picks the LPR base constructor overload for the null argument.
        /// </summary>
        public NVIP_2DN5021H_IRH_1P_LPR() : base(null, 2)
        {
            Type = DeviceType._NVIP_2DN5021H_IRH_1P_LPR;
            Name = DeviceTypeSupported.Dictionary[Type];
            Device.ConfigureStreamMode(this, DeviceStreamMode.EventBased);
            // WelrinixLprDevice must fill Cameras with ICameraPTZ instances, or this loop throws
            // NullReferenceException at the first camera that is not one.
            foreach (ICamera c in Cameras) { ICameraPTZ c2 = c as ICameraPTZ; c2.EnabledPtz = true; }
        }
        public override bool IsCameraCanSpeak { get => true; }
        protected override int InputsMax => 1;
        protected override int OutputsMax => 1;
        /// <summary>
        /// Reports on-board PTZ, in line with the PTZ loop in the constructor.
        /// </summary>
        public override bool IsOnBoardPTZ { get => true; }
    }
}
