/*
 * Holds the speaker's audio settings decoded from JSON. Each value may arrive either as a quoted
 * number or as a plain number, because of IntFromStringConverter. ToString writes the object back
 * as indented JSON with the numbers unquoted.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Quasaren.Common.Devices.CameraApi.WELRINIX.SpeakerData;

public class AudioData
{
    [JsonConverter(typeof(IntFromStringConverter))]
    public int MicVolume { get; set; }

    [JsonConverter(typeof(IntFromStringConverter))]
    public int OutVolume { get; set; }

    [JsonConverter(typeof(IntFromStringConverter))]
    public int AudioJitterBuffer { get; set; }

    [JsonConverter(typeof(IntFromStringConverter))]
    public int AutoMute { get; set; }


    public override string ToString()
    {
        return ResponseParser.ToJson(this);
    }
}
