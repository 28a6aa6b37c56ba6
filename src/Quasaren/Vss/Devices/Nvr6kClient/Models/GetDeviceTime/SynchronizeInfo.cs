/*
 * Holds the sync type, the NTP server and the current time as CDATA text, and converts that text
 * to and from DateTime. Both methods derive one pattern from FormatInfo, so keep their two
 * switches identical, or text written by SetCurrentTime stops parsing in GetCurrentTime.
 */
using System.Globalization;
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

public class SynchronizeInfo {
    [XmlElement("type")]
    public SyncType Type { get; set; }

    [XmlElement("ntpServer")]
    public string NtpServer { get; set; }

    [XmlElement("currentTime")]
    public XCData CurrentTimeRaw { get; set; } = "";

    public DateTime GetCurrentTime(FormatInfo formatInfo) {
        // Quoted slashes stay literal and ignore the culture's separator. An unknown order falls
        // back to day-month-year, and "month-day-year" with a time value of "12" gives
        // "MM'/'dd'/'yyyy hh:mm:ss tt".
        string dateFormat = formatInfo.Date.Value switch {
            "year-month-day" => "yyyy'/'MM'/'dd",
            "month-day-year" => "MM'/'dd'/'yyyy",
            "day-month-year" => "dd'/'MM'/'yyyy",
            _ => "dd'/'MM'/'yyyy"
        };

        string timeFormat = formatInfo.Time.Value == "12" ? "hh:mm:ss tt" : "HH:mm:ss";
        string combinedFormat = $"{dateFormat} {timeFormat}";

        // Surrounding whitespace is trimmed first; any other mismatch with the pattern makes
        // ParseExact throw.
        return DateTime.ParseExact(CurrentTimeRaw?.ToString()!.Trim(), combinedFormat, CultureInfo.InvariantCulture);
    }

    public void SetCurrentTime(FormatInfo formatInfo, DateTime dateTime) {
        string dateFormat = formatInfo.Date.Value switch {
            "year-month-day" => "yyyy'/'MM'/'dd",
            "month-day-year" => "MM'/'dd'/'yyyy",
            "day-month-year" => "dd'/'MM'/'yyyy",
            _ => "dd'/'MM'/'yyyy"
        };

        string timeFormat = formatInfo.Time.Value == "12" ? "hh:mm:ss tt" : "HH:mm:ss";
        string combinedFormat = $"{dateFormat} {timeFormat}";

        CurrentTimeRaw = dateTime.ToString(combinedFormat, CultureInfo.InvariantCulture);
    }
}
