/*
 * Holds the speaker's time settings as unparsed strings, including time zone, set mode, NTP server
 * and interval; ToString gives indented JSON.
 */
using System.Text.Json;

namespace Quasaren.Common.Devices.CameraApi.WELRINIX.SpeakerData;

public class TimeData
{
    public string Timezone { get; set; }
    public string TimeSetMode { get; set; }
    public string NtpServerStr { get; set; }
    public string NtpInterval { get; set; }
    public string TimeNow { get; set; }

    public override string ToString()
    {
        return ResponseParser.ToJson(this);
    }
}
