/*
 * Models the speaker's JSON reply envelope: a result code, where any value other than 0 counts as
 * an error, a reboot value, a reason text and a raw data map. The generic subclass copies an
 * envelope and converts its data map into a typed object.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace Quasaren.Common.Devices.CameraApi.WELRINIX.SpeakerData;

public class WelrinixResponse
{
    public int Result { get; set; }
    public int Reboot { get; set; }
    public string Reason { get; set; }
    public Dictionary<string, JsonElement> Data { get; set; }
    public bool HasData => Data != null;
    public bool HasError => Result != 0;


    public override string ToString()
    {
        return ResponseParser.ToJson(this);
    }
}


public class WelrinixResponseWithData<T> : WelrinixResponse
{
    public WelrinixResponseWithData(WelrinixResponse response)
    {
        Result = response.Result;
        Reboot = response.Reboot;
        Reason = response.Reason;
        if (response.HasData)
            Data = ResponseParser.CreateObject<T>(response.Data);
    }

    /// <summary>
    /// Hides the base Data. Seen through an WelrinixResponse reference, the base Data stays null.
    /// </summary>
    public new T Data { get; set; }
}
