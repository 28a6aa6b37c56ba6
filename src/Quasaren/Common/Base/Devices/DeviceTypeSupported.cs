using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Quasaren.Common.Enums;
using Quasaren.Vss.Devices;

namespace Quasaren.Common.Base.Devices;

/// <summary>
/// The catalogue of device types: the display name of each type, whether the program supports
/// it, and the series a reported model name belongs to. An instance wraps one type for lists
/// (for example the type combo box of CtrlAddDeviceIP), shows its name and sorts by it.
/// </summary>
public class DeviceTypeSupported : IComparable<DeviceTypeSupported>
{
    public DeviceType deviceType;

    public DeviceTypeSupported(DeviceType type)
    {
        deviceType = type;
    }

    public override string ToString() => GetTypeDeviceName(deviceType);

    public int CompareTo(DeviceTypeSupported other) =>
        string.Compare(ToString(), other?.ToString(), StringComparison.Ordinal);

    /// <summary>
    /// Types that only mark a failed or missing detection, and the brand bits alone: no device
    /// is built for them.
    /// </summary>
    private static readonly DeviceType[] NotDevices =
    {
        DeviceType.None, DeviceType.NONE, DeviceType.Unknown, DeviceType.Unknow, DeviceType.UNKNOWN,
        DeviceType.UnknownDevice, DeviceType.UNKNOWN_DEVICE, DeviceType.deviceUnknown,
        DeviceType.NOT_DETECTED, DeviceType.NotId, DeviceType.Unsupported, DeviceType.DeviceTypeLast,
        DeviceType.Nvip, DeviceType.Transvision
    };

    /// <summary>
    /// The Transvision NVIP models, whose type is Transvision | Nvip | model.
    /// </summary>
    private static readonly DeviceType[] TransvisionModels =
    {
        DeviceType._5C_6400_F, DeviceType._5H_6201, DeviceType._5H_6202, DeviceType._5H_6202M,
        DeviceType._5H_6401_F, DeviceType._5H_6402M_F, DeviceType._5H_6402_F, DeviceType._5H_6412M_F,
        DeviceType._5H_6422M_F, DeviceType._5H_6502M_F, DeviceType._5H_6511F, DeviceType._5H_6522M_F,
        DeviceType._5VE_6201, DeviceType._5VE_6202, DeviceType._5VE_6202M, DeviceType._5VE_6401_F,
        DeviceType._5VE_6402M_F, DeviceType._5VE_6501F, DeviceType._5VE_6502M_F, DeviceType._5V_6202M,
        DeviceType._5V_6401_F, DeviceType._5V_6402M_F, DeviceType._5V_6402_F, DeviceType._5V_6502M_F,
        DeviceType._6H_6922M_F_PRO, DeviceType._8H_6202M, DeviceType._8H_6211, DeviceType._8H_6402M_F,
        DeviceType._8H_6522M_F, DeviceType._8VE_6201, DeviceType._8VE_6202M, DeviceType._8VE_6502M_F,
        DeviceType._8V_6402M_F
    };

    /// <summary>
    /// Fisheye models besides the "NVIP-nF-" names.
    /// </summary>
    private static readonly DeviceType[] FisheyeTypes =
    {
        DeviceType.NVIP_5DN2008V_IR_1P, DeviceType.NVIP_9DN2018V_IR_1P,
        DeviceType.NVIP_5F_4301, DeviceType.NVIP_9F_4301
    };

    /// <summary>
    /// Display name of every type. NVIP models are named as the cameras report them, for example
    /// NVIP_2DN3036V_IR_1P is "NVIP-2DN3036V/IR-1P".
    /// </summary>
    public static readonly Dictionary<DeviceType, string> Dictionary = CreateDictionary();

    /// <summary>
    /// Whether the program builds devices of a type. It holds every key of Dictionary.
    /// </summary>
    public static readonly Dictionary<DeviceType, bool> Supported =
        Dictionary.Keys.ToDictionary(t => t, t => !NotDevices.Contains(t));

    private static Dictionary<DeviceType, string> CreateDictionary()
    {
        var result = new Dictionary<DeviceType, string>();
        foreach (DeviceType type in Enum.GetValues(typeof(DeviceType)))
            if (!result.ContainsKey(type))
                result[type] = MakeName(Enum.GetName(typeof(DeviceType), type));
        foreach (DeviceType model in TransvisionModels)
            result[DeviceType.Transvision | DeviceType.Nvip | model] = result[model];
        return result;
    }

    private static string MakeName(string member)
    {
        bool nvip = member.StartsWith("_") || member.StartsWith("NVIP_");
        if (!nvip)
            return member.Replace('_', '-');

        string model = member.TrimStart('_');
        if (model.StartsWith("NVIP_"))
            model = model.Substring(5);
        model = Regex.Replace(model, "_(IRH?|F)(?=_|$)", "/$1");
        return "NVIP-" + model.Replace('_', '-');
    }

    public static string GetTypeDeviceName(DeviceType type)
    {
        return Dictionary.TryGetValue(type, out string name) ? name : type.ToString();
    }

    /// <summary>
    /// The recorder series types.
    /// </summary>
    public static IEnumerable<DeviceType> GetSeriesOfNvr()
    {
        return new[] { DeviceType.NVR4, DeviceType.NVR6, DeviceType.NHDR6 };
    }

    /// <summary>
    /// The camera series types: a device of one of these accepts every model of its series.
    /// </summary>
    public static IEnumerable<DeviceType> GetSeriesOfCameras()
    {
        return new[] { DeviceType.NVIP_2000, DeviceType.NVIP_3000, DeviceType.NVIP_4000,
            DeviceType.NVIP_5000, DeviceType._6000, DeviceType.NVIP_8000 };
    }

    /// <summary>
    /// The IP device types that the device factory builds by type rather than by model. A new
    /// list on each call, so the caller may change it.
    /// </summary>
    public static List<DeviceType> GetSupportedIpDevices()
    {
        return new List<DeviceType>
        {
            DeviceType.RTSP, DeviceType.QUASAREN_CLIENT, DeviceType.QUASAREN_SERVER_VIA_CLIENT,
            DeviceType.WELNOLIO, DeviceType.HTTP, DeviceType.ONVIF_GENERIC, DeviceType.ONVIF_FISHEYE,
            DeviceType.LAN_CONTROLLER, DeviceType.LAN_CONTROLLER_V35, DeviceType.Nvr7k,
            DeviceType.Nvr7k_16AUX, DeviceType.Nvr7k_Analog, DeviceType.Nvr5k, DeviceType.Nvr5k_AUX
        }.Where(t => Supported[t]).ToList();
    }

    /// <summary>
    /// The type of a reported model name: the type named exactly so, else its camera or recorder
    /// series, else None.
    /// </summary>
    public static DeviceType GetDeviceSeriesOfModel(string model)
    {
        if (string.IsNullOrEmpty(model))
            return DeviceType.None;

        foreach (var pair in Dictionary)
            if (pair.Value == model && Supported[pair.Key])
                return pair.Key;

        return GetSeries(model);
    }

    private static DeviceType GetSeries(string model)
    {
        if (string.IsNullOrEmpty(model))
            return DeviceType.None;

        switch (DeviceModelParser.IdentifyModelByName(model))
        {
            case DeviceModel.NVIP_2000: return DeviceType.NVIP_2000;
            case DeviceModel.NVIP_3000: return DeviceType.NVIP_3000;
            case DeviceModel.NVIP_4000: return DeviceType.NVIP_4000;
            case DeviceModel.NVIP_5000: return DeviceType.NVIP_5000;
            case DeviceModel.NVIP_6000: return DeviceType._6000;
            case DeviceModel.NVIP_8000: return DeviceType.NVIP_8000;
            case DeviceModel.NVR_6000: return DeviceType.NVR6;
            case DeviceModel.NHDR_6000: return DeviceType.NHDR6;
            case DeviceModel.NVR_4000:
            case DeviceModel.NHDR_4000: return DeviceType.NVR4;
        }
        return DeviceType.None;
    }

    /// <summary>
    /// True when a series type and the model name the device reports belong together. Types that
    /// are not series accept any model.
    /// </summary>
    public static bool IsDeviceSubmodelCorrect(DeviceType type, string modelName)
    {
        if (!GetSeriesOfCameras().Contains(type) && !GetSeriesOfNvr().Contains(type))
            return true;
        return GetSeries(modelName) == type;
    }

    public static bool IsFisheyeModel(string modelName)
    {
        if (Regex.IsMatch(modelName, "NVIP-\\d{1,2}F-"))
            return true;
        return FisheyeTypes.Any(t => modelName.Contains(Dictionary[t]));
    }
}
