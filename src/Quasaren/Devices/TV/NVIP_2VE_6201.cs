/*
 * Defines one device class per DeviceType. Each is a fixed configuration of TvDevice, or of
 * TvAudioLightIOAlarmDevice for NVIP_4H_6711_FWLAD, and adds no behaviour of its own. Each
 * constructor first runs the base constructor with constant arguments. It then assigns Type, looks
 * up Name in DeviceTypeSupported.Dictionary under that Type, and selects RTSP_RTP through
 * Device.ConfigureStreamMode. Some classes then set EnabledPtz on every entry of Cameras through
 * ICameraPTZ. The remaining members override IsCameraCanSpeak, InputsMax, OutputsMax and sometimes
 * IsOnBoardPTZ with constants, and a class that omits an override keeps the base class's value.
 */
using System;
using System.Collections.Generic;

using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Base.Devices;

namespace Quasaren.Devices.TV
{
  /// <summary>
  /// SerializableAttribute is not inherited, so every class here repeats it on its own declaration.
  /// If it is dropped from one class, runtime serialization of that class stops working even when
  /// its base is marked.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6201 : TvDevice
  {
    /// <summary>
    /// The base constructor runs before this body, so the assignments below overwrite whatever
    /// defaults it set. Type must be set before Name because the lookup uses this.Type as its key.
    /// If the two lines were swapped, Name would come from the Type value left by the base.
    /// </summary>
    public NVIP_2VE_6201()
      : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6201;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию
    }

    /// <summary>
    /// Returns a constant false. The NVIP_2VE_6201_II class below is identical except that it
    /// returns true here.
    /// </summary>
    public override bool IsCameraCanSpeak
    {
      get { return false; }
    }

    /// <summary>
    /// The InputsMax and OutputsMax overrides pin both maximums to zero in place of the TvDevice
    /// values.
    /// </summary>
    protected override int InputsMax
    {
      get { return 0; }
    }
    protected override int OutputsMax
    {
      get { return 0; }
    }
  }

  /// <summary>
  /// Mirrors NVIP_2VE_6201 step for step; the two differ only in the DeviceType key and in
  /// IsCameraCanSpeak.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6201_II : TvDevice
  {
    /// <summary>
    /// Follows the same sequence as the classes around it: base arguments first, then Type, then
    /// the Name lookup keyed by that Type, then the stream mode.
    /// </summary>
    public NVIP_2VE_6201_II()
      : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6201_II;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию
    }

    /// <summary>
    /// Expression-bodied getters here behave the same as the block-bodied getters in the previous
    /// class.
    /// </summary>
    public override bool IsCameraCanSpeak
    {
      get => true;
    }

    protected override int InputsMax
    {
      get => 0;
    }
    protected override int OutputsMax
    {
      get => 0;
    }
  }

  /// <summary>
  /// Uses the same constructor and overrides as NVIP_2VE_6201, apart from its own DeviceType.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6202 : TvDevice
  {
    public NVIP_2VE_6202()
      : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6202;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию
    }

    public override bool IsCameraCanSpeak
    {
      get { return false; }
    }
    protected override int InputsMax
    {
      get { return 0; }
    }
    protected override int OutputsMax
    {
      get { return 0; }
    }
  }

  /// <summary>
  /// Reports that the camera can speak, and has zero inputs and outputs.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6202_II : TvDevice
  {
    public NVIP_2VE_6202_II() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6202_II;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию
    }

    public override bool IsCameraCanSpeak
    {
      get => true;
    }

    protected override int InputsMax
    {
      get => 0;
    }
    protected override int OutputsMax
    {
      get => 0;
    }
  }

  /// <summary>
  /// Configured like NVIP_2VE_6202_II apart from the DeviceType it assigns.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6231 : TvDevice
  {
    public NVIP_2VE_6231()
      : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6231;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию
    }

    public override bool IsCameraCanSpeak
    {
      get => true;
    }
    protected override int InputsMax
    {
      get => 0;
    }
    protected override int OutputsMax
    {
      get => 0;
    }
  }

  /// <summary>
  /// Configured like NVIP_2VE_6202, with speech reported as false and both maximums at zero.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6232 : TvDevice
  {
    public NVIP_2VE_6232()
      : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6232;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию
    }

    public override bool IsCameraCanSpeak
    {
      get => false;
    }
    protected override int InputsMax
    {
      get => 0;
    }
    protected override int OutputsMax
    {
      get => 0;
    }
  }

  /// <summary>
  /// Has no InputsMax or OutputsMax override, so both values come from TvDevice rather than being
  /// forced to zero like most neighbouring classes.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6401 : TvDevice
  {
    public NVIP_2VE_6401()
      : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6401;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию
    }

    public override bool IsCameraCanSpeak
    {
      get { return false; }
    }
  }

  /// <summary>
  /// The first class in this file that switches PTZ on for its cameras in the constructor. It does
  /// not override IsOnBoardPTZ, so that flag keeps its base value.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6402M : TvDevice
  {
    public NVIP_2VE_6402M()
      : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6402M;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию

      // This loop runs after the base constructor, so it sees whatever Cameras holds at that
      // moment. If Cameras is empty, nothing is enabled and no error is raised.
      foreach (var c in Cameras)
      {
        // The explicit cast throws InvalidCastException for any element that does not implement
        // ICameraPTZ, and the constructor then aborts partway through. Every object in Cameras
        // must therefore support the PTZ interface.
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak
    {
      get { return true; }
    }

    protected override int InputsMax
    {
      get { return 0; }
    }
    protected override int OutputsMax
    {
      get { return 0; }
    }
  }

  /// <summary>
  /// Reports speech as true and has zero inputs and outputs. Its constructor does not touch PTZ.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6501_F : TvDevice
  {
    public NVIP_2VE_6501_F()
      : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6501_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию
    }

    public override bool IsCameraCanSpeak
    {
      get => true;
    }
    protected override int InputsMax
    {
      get => 0;
    }
    protected override int OutputsMax
    {
      get => 0;
    }
  }

  /// <summary>
  /// Enables PTZ on every camera and also reports IsOnBoardPTZ as true.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6502M_F : TvDevice
  {
    public NVIP_2VE_6502M_F()
      : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6502M_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию

      // Same loop as in NVIP_2VE_6402M: each camera is cast to ICameraPTZ and EnabledPtz is set to
      // true.
      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak
    {
      get => true;
    }
    protected override int InputsMax
    {
      get => 0;
    }
    protected override int OutputsMax
    {
      get => 0;
    }

    /// <summary>
    /// Every class in this file that sets IsOnBoardPTZ to true also enables PTZ in its constructor.
    /// The reverse does not hold: NVIP_2VE_6402M, for example, enables PTZ but keeps the base value
    /// of this flag.
    /// </summary>
    public override bool IsOnBoardPTZ
    {
      get => true;
    }
  }

  /// <summary>
  /// Overrides only IsCameraCanSpeak, so InputsMax, OutputsMax and IsOnBoardPTZ come from TvDevice.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6601 : TvDevice
  {
    public NVIP_2VE_6601()
      : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6601;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию
    }

    public override bool IsCameraCanSpeak
    {
      get { return false; }
    }
  }

  /// <summary>
  /// Shaped like NVIP_2VE_6601: only IsCameraCanSpeak is overridden, and it returns false.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6602 : TvDevice
  {
    public NVIP_2VE_6602()
      : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6602;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию
    }

    public override bool IsCameraCanSpeak
    {
      get { return false; }
    }
  }

  /// <summary>
  /// Enables PTZ on its cameras but overrides neither IsOnBoardPTZ nor the input and output
  /// maximums, so all three keep TvDevice's values.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6602M : TvDevice
  {
    public NVIP_2VE_6602M()
      : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6602M;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию

      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak
    {
      get { return false; }
    }
  }

  /// <summary>
  /// Enables PTZ on its cameras, reports speech as true and forces zero inputs and outputs.
  /// IsOnBoardPTZ stays at its base value.
  /// </summary>
  [Serializable]
  public class NVIP_2VE_6632M : TvDevice
  {
    public NVIP_2VE_6632M()
      : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2VE_6632M;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию

      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak
    {
      get => true;
    }
    protected override int InputsMax
    {
      get => 0;
    }
    protected override int OutputsMax
    {
      get => 0;
    }
  }

  /// <summary>
  /// This class and the following ones use expression-bodied properties. The constructor line has
  /// no trailing note, but it selects the same RTSP_RTP mode as the classes above.
  /// </summary>
  [Serializable]
  public class NVIP_2V_6401 : TvDevice
  {
    public NVIP_2V_6401() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2V_6401;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;
  }

  /// <summary>
  /// Enables PTZ on its cameras and allows one input and one output, unlike the zero-input
  /// NVIP_2VE_6402M.
  /// </summary>
  [Serializable]
  public class NVIP_2V_6402M : TvDevice
  {
    public NVIP_2V_6402M() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2V_6402M;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);

      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 1;

    protected override int OutputsMax => 1;
  }

  /// <summary>
  /// Reports speech as true, and both maximums are zero.
  /// </summary>
  [Serializable]
  public class NVIP_2V_6411 : TvDevice
  {
    public NVIP_2V_6411() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2V_6411;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;
  }

  /// <summary>
  /// The only NVIP_2V class that reports speech as false. It still allows one input and one output.
  /// </summary>
  [Serializable]
  public class NVIP_2V_6501_F : TvDevice
  {
    public NVIP_2V_6501_F() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2V_6501_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
    }

    public override bool IsCameraCanSpeak => false;

    protected override int InputsMax => 1;

    protected override int OutputsMax => 1;
  }

  /// <summary>
  /// Combines PTZ enabling, IsOnBoardPTZ true, speech and one input and one output.
  /// </summary>
  [Serializable]
  public class NVIP_2V_6502M_F : TvDevice
  {
    public NVIP_2V_6502M_F() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_2V_6502M_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);

      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 1;

    protected override int OutputsMax => 1;

    public override bool IsOnBoardPTZ => true;
  }

  /// <summary>
  /// Enables PTZ and reports IsOnBoardPTZ as true, but reports speech as false and both maximums as
  /// zero.
  /// </summary>
  [Serializable]
  public class NVIP_3SD_6200_20 : TvDevice
  {
    public NVIP_3SD_6200_20() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_3SD_6200_20;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP); // RTSP+RTP - по умолчанию

      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak
    {
      get { return false; }
    }
    protected override int InputsMax
    {
      get { return 0; }
    }
    protected override int OutputsMax
    {
      get { return 0; }
    }

    public override bool IsOnBoardPTZ
    {
      get { return true; }
    }
  }

  /// <summary>
  /// Its InputsMax and OutputsMax of 2 are the largest maximums declared in this file. It has no
  /// PTZ handling.
  /// </summary>
  [Serializable]
  public class NVIP_4C_6500_F : TvDevice
  {
    public NVIP_4C_6500_F() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4C_6500_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 2;

    protected override int OutputsMax => 2;
  }

  /// <summary>
  /// Enables PTZ on each camera and allows one input and one output. It does not override
  /// IsOnBoardPTZ.
  /// </summary>
  [Serializable]
  public class NVIP_4H_6202M : TvDevice
  {
    public NVIP_4H_6202M() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4H_6202M;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 1;

    protected override int OutputsMax => 1;
  }

  /// <summary>
  /// The _II variant below repeats this class exactly, apart from its DeviceType key.
  /// </summary>
  [Serializable]
  public class NVIP_4H_6502M_F : TvDevice
  {
    public NVIP_4H_6502M_F() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4H_6502M_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;

    public override bool IsOnBoardPTZ => true;
  }

  /// <summary>
  /// Same values as NVIP_4H_6502M_F: PTZ enabled, IsOnBoardPTZ true, speech true and zero inputs
  /// and outputs.
  /// </summary>
  [Serializable]
  public class NVIP_4H_6502M_F_II : TvDevice
  {
    public NVIP_4H_6502M_F_II() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4H_6502M_F_II;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;

    public override bool IsOnBoardPTZ => true;
  }

  /// <summary>
  /// Plain configuration with no PTZ handling, speech reported as true and zero inputs and outputs.
  /// </summary>
  [Serializable]
  public class NVIP_4H_6511_F : TvDevice
  {
    public NVIP_4H_6511_F() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4H_6511_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;
  }

  /// <summary>
  /// Matches NVIP_4H_6511_F apart from the DeviceType it assigns.
  /// </summary>
  [Serializable]
  public class NVIP_4H_6511_F_II : TvDevice
  {
    public NVIP_4H_6511_F_II() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4H_6511_F_II;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;
  }

  /// <summary>
  /// Enables PTZ, reports IsOnBoardPTZ as true and allows one input and one output.
  /// </summary>
  [Serializable]
  public class NVIP_4H_6522M_F : TvDevice
  {
    public NVIP_4H_6522M_F() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4H_6522M_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 1;

    protected override int OutputsMax => 1;

    public override bool IsOnBoardPTZ => true;
  }

  /// <summary>
  /// Same values as NVIP_4H_6522M_F, keyed by its own DeviceType.
  /// </summary>
  [Serializable]
  public class NVIP_4H_6532M_F : TvDevice
  {
    public NVIP_4H_6532M_F() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4H_6532M_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 1;

    protected override int OutputsMax => 1;

    public override bool IsOnBoardPTZ => true;
  }

  /// <summary>
  /// The only class here derived from TvAudioLightIOAlarmDevice. Its base constructor takes a
  /// single argument rather than the (null, 2) pair passed to TvDevice.
  /// </summary>
  [Serializable]
  public class NVIP_4H_6711_FWLAD : TvAudioLightIOAlarmDevice
  {
    /// <summary>
    /// After the base constructor runs, the body applies the same Type, Name and stream-mode steps
    /// as the TvDevice classes.
    /// </summary>
    public NVIP_4H_6711_FWLAD() : base(2)
    {
      this.Type = DeviceType.NVIP_4H_6711_FWLAD;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 1;

    protected override int OutputsMax => 1;
  }

  /// <summary>
  /// Enables PTZ and reports IsOnBoardPTZ as true, but reports speech as false and has zero inputs
  /// and outputs.
  /// </summary>
  [Serializable]
  public class NVIP_4SD_6540_25_F : TvDevice
  {
    public NVIP_4SD_6540_25_F() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4SD_6540_25_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak => false;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;

    public override bool IsOnBoardPTZ => true;
  }

  /// <summary>
  /// Like NVIP_4SD_6540_25_F, but with speech reported as true and one input and one output.
  /// </summary>
  [Serializable]
  public class NVIP_4SD_6550_30_F : TvDevice
  {
    public NVIP_4SD_6550_30_F() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4SD_6550_30_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 1;

    protected override int OutputsMax => 1;

    public override bool IsOnBoardPTZ => true;
  }

  /// <summary>
  /// Plain configuration that reports speech as true and has zero inputs and outputs.
  /// </summary>
  [Serializable]
  public class NVIP_4VE_6501_F : TvDevice
  {
    public NVIP_4VE_6501_F() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4VE_6501_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;
  }

  /// <summary>
  /// Identical to NVIP_4VE_6501_F apart from the DeviceType key.
  /// </summary>
  [Serializable]
  public class NVIP_4VE_6501_F_II : TvDevice
  {
    public NVIP_4VE_6501_F_II() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4VE_6501_F_II;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;
  }

  /// <summary>
  /// Enables PTZ and reports IsOnBoardPTZ as true, with zero inputs and outputs.
  /// </summary>
  [Serializable]
  public class NVIP_4VE_6502M_F : TvDevice
  {
    public NVIP_4VE_6502M_F() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4VE_6502M_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;

    public override bool IsOnBoardPTZ => true;
  }

  /// <summary>
  /// Repeats NVIP_4VE_6502M_F apart from its DeviceType.
  /// </summary>
  [Serializable]
  public class NVIP_4VE_6502M_F_II : TvDevice
  {
    public NVIP_4VE_6502M_F_II() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4VE_6502M_F_II;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
      foreach (var c in Cameras)
      {
        var camera = (ICameraPTZ)c;
        camera.EnabledPtz = true;
      }
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;

    public override bool IsOnBoardPTZ => true;
  }

  /// <summary>
  /// Reports speech as true, with zero inputs and outputs and no PTZ handling.
  /// </summary>
  [Serializable]
  public class NVIP_4V_6201 : TvDevice
  {
    public NVIP_4V_6201() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4V_6201;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;
  }

  /// <summary>
  /// Same values as NVIP_4V_6201, apart from the DeviceType it assigns before the Name lookup.
  /// </summary>
  [Serializable]
  public class NVIP_4V_6511_F : TvDevice
  {
    public NVIP_4V_6511_F() : base(null, 2)
    {
      this.Type = DeviceType.NVIP_4V_6511_F;
      this.Name = DeviceTypeSupported.Dictionary[this.Type];
      Device.ConfigureStreamMode(this, DeviceStreamMode.RTSP_RTP);
    }

    public override bool IsCameraCanSpeak => true;

    protected override int InputsMax => 0;

    protected override int OutputsMax => 0;
  }
}
