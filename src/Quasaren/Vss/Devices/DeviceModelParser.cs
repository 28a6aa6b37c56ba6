/*
 * Classifies a device model name into a DeviceModel value. The name is upper-cased, and fixed
 * prefixes then pick either a special value or a device family. Camera and recorder names go on
 * through regular expressions. In each method the first matching test wins, so the order of checks
 * decides overlaps, and anything unmatched yields UNKNOWN.
 */
using Quasaren.Common.Enums;
using System;
using System.Text.RegularExpressions;

namespace Quasaren.Vss.Devices
{
  public static class DeviceModelParser
  {
    /// <summary>
    /// Identifies the device model from its model name. Sample model name: NVIP-1DN3001H/NV
    /// </summary>
    public static DeviceModel IdentifyModelByName(string modelName)
    {
      //przygotowanie modelname
      modelName = modelName.ToUpper();

      // wyjatki
      if (modelName.StartsWith("QUASAREN")) return DeviceModel.QuasarenDevice;
      // The upper-casing above makes these prefix tests case-insensitive.
      if (modelName.StartsWith("ONVIF")) return DeviceModel.ONVIF;
      if (modelName.StartsWith("RTSP")) return DeviceModel.RTSP;

      if (modelName.StartsWith("NVIP"))
        return IdentifyCameraModel(modelName);

      if (modelName.StartsWith("NVR") || modelName.StartsWith("NHDR") || modelName.StartsWith("DVR"))
        return IdentifyNvrModel(modelName);

      if (modelName.StartsWith("NV-IPS-8") || modelName.StartsWith("NV-IPS8"))
        return DeviceModel.NV_IPS_8000;

      return DeviceModel.UNKNOWN;
    }

    /// <summary>
    /// Example: "NVR-4216" fails both 6000 patterns and matches ^NVR-4\d{3}, giving NVR_4000. A
    /// name that fits no pattern but equals an entry in IsSpecialCaseOfNvr4000 falls back to
    /// NHDR_4000.
    /// </summary>
    private static DeviceModel IdentifyNvrModel(string modelName)
    {
      var patternNvr4000 = "^NVR-4\\d{3}.*";
      var patternnhdr4000 = "^NHDR-4\\d{3}.*";
      var patternNvr6000 = "^NVR-6\\d{3}.*";
      var patternnhdr6000 = "^NHDR-6\\d{3}.*";
      // Besides the dashed pattern, the exact name NVR6000 with no dash is also accepted.
      if (Regex.IsMatch(modelName, patternNvr6000, RegexOptions.IgnoreCase) || modelName == "NVR6000") return DeviceModel.NVR_6000;
      if (Regex.IsMatch(modelName, patternnhdr6000, RegexOptions.IgnoreCase) || modelName == "NHDR6000") return DeviceModel.NHDR_6000;
      if (Regex.IsMatch(modelName, patternNvr4000, RegexOptions.IgnoreCase)) return DeviceModel.NVR_4000;
      if (Regex.IsMatch(modelName, patternnhdr4000, RegexOptions.IgnoreCase) || IsSpecialCaseOfNvr4000(modelName)) return DeviceModel.NHDR_4000;
      return DeviceModel.UNKNOWN;
    }

    /// <summary>
    /// Series 2 to 8 are tried in ascending order. Example "NVIP-1DN3001H/NV": the series-2 pattern
    /// needs a 2 after the letters "DN" but finds 3, so it fails. The series-3 pattern then matches
    /// 1, DN, 3 and 001, returning NVIP_3000.
    /// </summary>
    private static DeviceModel IdentifyCameraModel(string modelName)
    {
      //domyślnie sprawdza dopasowanie bez lub z - (np. NVIP2...)
      if (Regex.IsMatch(modelName, GetRegPatternNVIP(2)) || Regex.IsMatch(modelName, PatternNvipSeries(2)))
        return DeviceModel.NVIP_2000;

      if (Regex.IsMatch(modelName, GetRegPatternNVIP(3)) || Regex.IsMatch(modelName, PatternNvipSeries(3)))
        return DeviceModel.NVIP_3000;

      if (Regex.IsMatch(modelName, GetRegPatternNVIP(4)) || Regex.IsMatch(modelName, PatternNvipSeries(4)))
        return DeviceModel.NVIP_4000;

      if (Regex.IsMatch(modelName, GetRegPatternNVIP(5)) || Regex.IsMatch(modelName, PatternNvipSeries(5)) || IsSpecialCaseOfNvip5000(modelName))
        return DeviceModel.NVIP_5000;

      if (Regex.IsMatch(modelName, GetRegPatternNVIP(6)) || Regex.IsMatch(modelName, PatternNvipSeries(6)) || CheckRegPatternNVIP6(modelName) || IsSpecialCaseOfNvip6000(modelName))
        return DeviceModel.NVIP_6000;

      if (Regex.IsMatch(modelName, GetRegPatternNVIP(7)) || Regex.IsMatch(modelName, PatternNvipSeries(7)))
        return DeviceModel.NVIP_7000;

      if (Regex.IsMatch(modelName, GetRegPatternNVIP(8)) || Regex.IsMatch(modelName, PatternNvipSeries(8)))
        return DeviceModel.NVIP_8000;

      return DeviceModel.UNKNOWN;
    }

    private static bool IsSpecialCaseOfNvip5000(string modelName)
    {
      return Regex.IsMatch(modelName, "^NVIP-T5");
    }

    /// <summary>
    /// Matches one complete upper-cased name exactly, not by prefix.
    /// </summary>
    private static bool IsSpecialCaseOfNvip6000(string modelName)
    {
      var res = new System.Collections.Generic.List<string> { "NVIP-2DN9001C-2P" }
        .ConvertAll(x => x.ToUpper())
        .Contains(modelName);
      return res;
    }

    /// <summary>
    /// Entries are upper-cased to compare with the already upper-cased name, so "DvrHD" matches a
    /// name DVRHD. The comparison is exact, not by prefix.
    /// </summary>
    private static bool IsSpecialCaseOfNvr4000(string modelName)
    {
      var res = new System.Collections.Generic.List<string>
        { "NHDR", "DvrHD", "DvrHDAnalog", "nhdr4000v2", "nvr4000v2", "NHDR-ROS32-H2" }
        .ConvertAll(x => x.ToUpper())
        .Contains(modelName);
      return res;
    }

    private static bool IsSpecialCaseOfNvr6000(string modelName)
    {
      var res = new System.Collections.Generic.List<string> { "Nvr6000", "Nhdr6000" }
        .ConvertAll(x => x.ToUpper())
        .Contains(modelName);
      return res;
    }

    /// <summary>
    /// The series number is placed inside a one-character class, so it must be a single digit.
    /// Series 2, 3 and 5 use the NVIP-, optional 1, digit, letters, series form. Other series allow
    /// NV or NVIP, up to two digits, one to three letters and a second dash, as in NVIP-4DN-6001.
    /// </summary>
    private static string GetRegPatternNVIP(int series)
    {
      if (series == 2 || series == 3 || series == 5)
        return "^NVIP-([1]?)([0-9]{1})([A-Z]{1,3})([" + series + "]{1})([0-9]{3})";
      return "^NV(?:IP)?-([0-9]{0,2})([A-Z]{1,3})-([" + series + "]{1})([0-9]{3})";
    }

    /// <summary>
    /// Dashes and slashes are removed before matching, so "NVIP-2DN6001" fails every earlier
    /// pattern but is tested here as NVIP2DN6001 and counts as series 6.
    /// </summary>
    private static bool CheckRegPatternNVIP6(string modelName)
    {
      modelName = modelName.Replace("-", "").Replace("/", "");
      var pattern = "^NVIP([0-9]{0,2})([A-Z]{1,3})([6]{1})([0-9]{3})";
      return Regex.IsMatch(modelName, pattern, RegexOptions.IgnoreCase);
    }

    /// <summary>
    /// The brackets form a character class, so exactly one of '-', '?', space or '_' must follow
    /// NVIP before the series digit; for example, NVIP_7000 gives series 7.
    /// </summary>
    private static string PatternNvipSeries(int series)
    {
      return "^NVIP[-? ?_]([" + series + "]{1})([0-9]{3})";
    }
  }
}
