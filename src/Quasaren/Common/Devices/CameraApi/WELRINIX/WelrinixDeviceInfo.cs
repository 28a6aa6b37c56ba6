/*
 * Reads the camera's device info reply into typed properties. Parse looks up each key in the raw
 * reply text through Net.HttpAPI, assigning the fields in declaration order, and reports success
 * only when a product model was found. TryCreateFromString wraps this and returns null on failure,
 * while the string constructor parses but discards the result.
 */
using System;

namespace Quasaren.Common.Devices.CameraApi.WELRINIX;

public class WelrinixDeviceInfo
{
    /// <summary>
    /// Any parse failure is ignored here, so the object may be only partly filled.
    /// </summary>
    public WelrinixDeviceInfo(string httpResponse)
    {
        Parse(httpResponse);
    }

    public WelrinixDeviceInfo()
    {
    }

    public string DeviceID { get; private set; }
    public string DeviceName { get; private set; }
    public int DeviceType { get; private set; }
    public string ProductModel { get; private set; }
    public string ManufacturerID { get; private set; }
    public string ManufacturerName { get; private set; }
    public string MACAddress { get; private set; }
    public string HardwareVer { get; private set; }
    public string SoftwareVer { get; private set; }
    public int ChannelNum { get; private set; }
    public int AlarmInNum { get; private set; }
    public int AlarmOutNum { get; private set; }
    public int RS485Num { get; private set; }

    /// <summary>
    /// True only for device type 13, 17, 19 or 23; any other value gives false, including 0 when
    /// DeviceType was never set.
    /// </summary>
    public bool IsThermalCamera
    {
        get 
        {
            switch(DeviceType)
            {
                case 13:
                case 17:
                case 19:
                case 23:
                    return true;
            }
            return false;
        }
    }

    public bool Parse(string input)
    {
        // An exception from any lookup stops parsing and returns false, and the fields assigned
        // before it keep their values.
        try
        {
            DeviceID = Net.HttpAPI.ParseValue("deviceID", input);
            DeviceName = Net.HttpAPI.ParseValue("deviceName", input);
            DeviceType = Net.HttpAPI.GetIntValue("deviceType", input);
            ProductModel = Net.HttpAPI.ParseValue("productModel", input);

            ManufacturerID = Net.HttpAPI.ParseValue("manufacturerID", input);
            ManufacturerName = Net.HttpAPI.ParseValue("manufacturerName", input);
            MACAddress = Net.HttpAPI.ParseValue("MACAddress", input);
            HardwareVer = Net.HttpAPI.ParseValue("hardwareVer", input);
            SoftwareVer = Net.HttpAPI.ParseValue("softwareVer", input);
            ChannelNum = Net.HttpAPI.GetIntValue("channelNum", input);
            AlarmInNum = Net.HttpAPI.GetIntValue("alarmInNum", input);
            AlarmOutNum = Net.HttpAPI.GetIntValue("alarmOutNum", input);
            RS485Num = Net.HttpAPI.GetIntValue("RS485Num", input);

            // The other fields may still be empty; only a missing product model makes the parse
            // fail.
            if (string.IsNullOrEmpty(ProductModel))
                return false;

            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public override string ToString()
    {
        return $"{ProductModel} {MACAddress} {DeviceName}";
    }

    public static WelrinixDeviceInfo TryCreateFromString(string response)
    {
        var device = new WelrinixDeviceInfo();
        if (device.Parse(response))
            return device;
        return null;
    }
}
