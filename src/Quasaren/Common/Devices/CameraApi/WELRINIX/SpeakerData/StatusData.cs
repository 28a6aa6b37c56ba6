/*
 * Holds the speaker's status report as plain strings, including serial number, version, free
 * space, current time, two SIP status values and the network addresses; nothing is parsed or
 * validated. ToString writes it as indented JSON.
 */
using System;
using System.Text.Json;

namespace Quasaren.Common.Devices.CameraApi.WELRINIX.SpeakerData;

public class StatusData
{
    public string SerialNumber { get; set; }
    public string Version { get; set; }
    public string FreeSpace { get; set; }
    public string TimeNow { get; set; }
    public string Sip1Status { get; set; }
    public string Sip2Status { get; set; }
    public string Mac { get; set; }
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
