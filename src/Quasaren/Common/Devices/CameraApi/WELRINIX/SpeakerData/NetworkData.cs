/*
 * Holds the speaker's network settings as raw strings, without parsing the addresses or the DHCP
 * value; ToString writes them as indented JSON.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Quasaren.Common.Devices.CameraApi.WELRINIX.SpeakerData;

public class NetworkData
{
    public string Dhcp { get; set; }

    public string NetIp { get; set; }
    public string Netmask { get; set; }
    public string Gateway { get; set; }
    public string Dns1 { get; set; }
    public string Dns2 { get; set; }


    public override string ToString()
    {
        return ResponseParser.ToJson(this);
    }
}
