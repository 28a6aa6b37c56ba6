using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using BelvoRix.PInvoke;

namespace BelvoRix.JsonModels
{
    /// <summary>
    /// This is a container class only: every model is nested inside it, so references take the form
    /// JsonModels.MsgParamHdd. Properties are opted in by default, and JsonProperty sets the exact
    /// wire names, many of which contain spaces or mixed case. Renaming a C# member is therefore
    /// harmless, but changing a PropertyName breaks the JSON contract.
    /// </summary>
    public class JsonModels
    {
        /// <summary>
        /// Attribute that is attached to a class to specify the DeviceMessage 
        /// </summary>
        [AttributeUsage(AttributeTargets.Class)]
        public sealed class DeviceMessageAttribute : Attribute
        {
            /// <summary>
            /// Initializes a new instance.
            /// </summary>
            /// <param name="message">The message.</param>
            public DeviceMessageAttribute(RsPInvoke.DeviceMessage message) => Message = message;
            /// <summary>
            /// Gets the message.
            /// </summary>
            /// <value>The message.</value>
            public RsPInvoke.DeviceMessage Message { get; }
        }

        /// <summary>
        /// The DeviceMessage attribute ties this settings shape to the device message it is read
        /// and written with. Code that picks a model by message depends on each message appearing
        /// on at most one class.
        /// </summary>
        [DeviceMessage(RsPInvoke.DeviceMessage.MsgParamHdd)]
        [JsonObject(MemberSerialization.OptOut)]
        public class MsgParamHdd
        {

            /// <summary>
            /// Gets or sets the value of the e sata rec enable
            /// </summary>
            [JsonProperty(PropertyName = "ESataRecEnable")]
            public int ESataRecEnable { get; set; }

            /// <summary>
            /// Gets or sets the value of the hdd free record
            /// </summary>
            [JsonProperty(PropertyName = "HddFreeRecord")]
            public int HddFreeRecord { get; set; }

            /// <summary>
            /// Gets or sets the value of the hdd free record min
            /// </summary>
            [JsonProperty(PropertyName = "HddFreeRecord_Min")]
            public int HddFreeRecord_Min { get; set; }

            /// <summary>
            /// Gets or sets the value of the hdd free size
            /// </summary>
            [JsonProperty(PropertyName = "HddFreeSize")]
            public long HddFreeSize { get; set; }

            /// <summary>
            /// Gets or sets the value of the hdd no
            /// </summary>
            [JsonProperty(PropertyName = "HddNo")]
            public int HddNo { get; set; }

            /// <summary>
            /// Gets or sets the value of the hdd state
            /// </summary>
            [JsonProperty(PropertyName = "HddState")]
            public int HddState { get; set; }

            /// <summary>
            /// Gets or sets the value of the hdd total size
            /// </summary>
            [JsonProperty(PropertyName = "HddTotalSize")]
            public long HddTotalSize { get; set; }

            /// <summary>
            /// Gets or sets the value of the hdd type
            /// </summary>
            [JsonProperty(PropertyName = "HddType")]
            public int HddType { get; set; }

            /// <summary>
            /// Gets or sets the value of the over write
            /// </summary>
            [JsonProperty(PropertyName = "OverWrite")]
            public int OverWrite { get; set; }

            /// <summary>
            /// Gets or sets the value of the over write list
            /// </summary>
            [JsonProperty(PropertyName = "OverWriteList")]
            public List<string> OverWriteList { get; set; }

            /// <summary>
            /// Gets or sets the value of the record state
            /// </summary>
            [JsonProperty(PropertyName = "RecordState")]
            public int RecordState { get; set; }
        }

        [DeviceMessage(RsPInvoke.DeviceMessage.MsgParamIpc)]
        [JsonObject(MemberSerialization.OptOut)]
        public class MsgParamIpc
        {
            /// <summary>
            /// Gets or sets the value of the alias pos
            /// </summary>
            [JsonProperty("AliasPos")]
            public int AliasPos { get; set; }
            /// <summary>
            /// Gets or sets the value of the ch max
            /// </summary>
            [JsonProperty("ChnMax")]
            public int ChnMax { get; set; }
            /// <summary>
            /// Gets or sets the value of the chn no
            /// </summary>
            [JsonProperty("ChnNo")]
            public int ChnNo { get; set; }
            /// <summary>
            /// Gets or sets the value of the dev alias
            /// </summary>
            [JsonProperty("DevAlias")]
            public string DevAlias { get; set; } = "";
            /// <summary>
            /// Gets or sets the type of the dev2
            /// </summary>
            [JsonProperty("DevType2")]
            public string DevType2 { get; set; } = "";
            /// <summary>
            /// Gets or sets the value of the enable
            /// </summary>
            [JsonProperty("Enable")]
            public int Enable { get; set; }
            /// <summary>
            /// Gets or sets the value of the gate way
            /// </summary>
            [JsonProperty("GateWay")]
            public int[] GateWay { get; set; } = new int[4];
            /// <summary>
            /// Gets or sets the value of the i eport
            /// </summary>
            [JsonProperty("IEport")]
            public int IEport { get; set; }
            /// <summary>
            /// Gets or sets the value of the ip0
            /// </summary>
            [JsonProperty("IP0")]
            public int IP0 { get; set; }
            /// <summary>
            /// Gets or sets the value of the ip1
            /// </summary>
            [JsonProperty("IP1")]
            public int IP1 { get; set; }
            /// <summary>
            /// Gets or sets the value of the ip2
            /// </summary>
            [JsonProperty("IP2")]
            public int IP2 { get; set; }
            /// <summary>
            /// Gets or sets the value of the ip3
            /// </summary>
            [JsonProperty("IP3")]
            public int IP3 { get; set; }
            /// <summary>
            /// Gets or sets the value of the ip chn status
            /// </summary>
            [JsonProperty("IPChnStatus")]
            public int IPChnStatus { get; set; }
            /// <summary>
            /// Gets or sets the name of the ipc
            /// </summary>
            [JsonProperty("IpcName")]
            public string IpcName { get; set; } = "";
            /// <summary>
            /// Gets or sets the ipv6 addr
            /// </summary>
            [JsonProperty("Ipv6Addr")]
            public string Ipv6Addr { get; set; } = "";
            /// <summary>
            /// Gets or sets the manufacturer
            /// </summary>
            [JsonProperty("Manufacturer")]
            public string Manufacturer { get; set; } = "";
            /// <summary>
            /// Gets or sets the value of the p2p uid
            /// </summary>
            [JsonProperty("P2pUID")]
            public string P2pUID { get; set; } = "";
            /// <summary>
            /// Gets or sets the value of the port
            /// </summary>
            [JsonProperty("Port")]
            public int Port { get; set; }
            /// <summary>
            /// Gets or sets the value of the protocol
            /// </summary>
            [JsonProperty("Protocol")]
            public int Protocol { get; set; }
            /// <summary>
            /// Gets or sets the value of the soft version
            /// </summary>
            [JsonProperty("SoftVersion")]
            public string SoftVersion { get; set; } = "";
            /// <summary>
            /// Gets or sets the value of the version
            /// </summary>
            [JsonProperty("Version")]
            public int Version { get; set; }
            /// <summary>
            /// Gets or sets the user name
            /// </summary>
            [JsonProperty("UserName")]
            public string UserName { get; set; } = "";
            /// <summary>
            /// Gets or sets the user pw
            /// </summary>
            [JsonProperty("UserPW")]
            public string UserPW { get; set; } = "";
            /// <summary>
            /// Gets or sets the value of the ch
            /// </summary>
            [JsonProperty("ch")]
            public int Ch { get; set; }
            /// <summary>
            /// Gets or sets the value of the dns1
            /// </summary>
            [JsonProperty("dns1")]
            public int[] Dns1 { get; set; } = new int[4];
            /// <summary>
            /// Gets or sets the value of the dns2
            /// </summary>
            [JsonProperty("dns2")]
            public int[] Dns2 { get; set; } = new int[4];
            /// <summary>
            /// Gets or sets the mac addr
            /// </summary>
            [JsonProperty("macAddr")]
            public string MacAddr { get; set; } = "";
            /// <summary>
            /// Gets or sets the mask
            /// </summary>
            [JsonProperty("mask")]
            public string Mask { get; set; } = "0.0.0.0";
            /// <summary>
            /// Gets or sets the poe phy mode
            /// </summary>
            [JsonProperty("poePhyMode")]
            public int PoePhyMode { get; set; }
            /// <summary>
            /// Gets or sets the poe flag
            /// </summary>
            [JsonProperty("poeflag")]
            public int PoeFlag { get; set; }
            /// <summary>
            /// Gets or sets the s ip addr
            /// </summary>
            [JsonProperty("sIPAddr")]
            public string SIPAddr { get; set; } = "";
            /// <summary>
            /// Gets or sets the value of the switch mode
            /// </summary>
            [JsonProperty("switchmode")]
            public int SwitchMode { get; set; }
            /// <summary>
            /// Gets or sets the value of the u64dev type high
            /// </summary>
            [JsonProperty("u64devType_High")]
            public long U64DevType_High { get; set; }
            /// <summary>
            /// Gets or sets the value of the u64dev type low
            /// </summary>
            [JsonProperty("u64devType_Low")]
            public long U64DevType_Low { get; set; }
        }

        /// <summary>
        /// This wraps one integer as an object, so a JSON array of {"item": n} maps to
        /// List&lt;Item&gt;. Devices send ranges and address octets in this wrapped form rather
        /// than as bare integer arrays.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class Item
        {
            /// <summary>
            /// Gets or sets the value
            /// </summary>
            [JsonProperty("item")]
            public int Value { get; set; }
        }



        /// <summary>
        /// The sub stream and the main stream share the same field set, so keep the two classes in
        /// step when a field is added.
        /// </summary>
        [DeviceMessage(RsPInvoke.DeviceMessage.MsgParamModifySubStream)]
        [JsonObject(MemberSerialization.OptOut)]
        public class MsgParamModifySubStream
        {

            /// <summary>
            /// Gets or sets the value of the amr switch
            /// </summary>
            [JsonProperty("AMRSwitch")]
            public int AMRSwitch { get; set; }

            /// <summary>
            /// Gets or sets the value of the audio switch
            /// </summary>
            [JsonProperty("AudioSwitch")]
            public int AudioSwitch { get; set; }

            /// <summary>
            /// Gets or sets the value of the bit rate mode
            /// </summary>
            [JsonProperty("BitRateMode")]
            public int BitRateMode { get; set; }

            /// <summary>
            /// Gets or sets the value of the bitrate
            /// </summary>
            [JsonProperty("Bitrate")]
            public int Bitrate { get; set; }

            /// <summary>
            /// Gets or sets the value of the bitrate type
            /// </summary>
            [JsonProperty("BitrateType")]
            public int BitrateType { get; set; }

            /// <summary>
            /// Gets or sets the value of the custom bitrate
            /// </summary>
            [JsonProperty("CustomBitrate")]
            public int CustomBitrate { get; set; }

            /// <summary>
            /// Gets or sets the value of the fps
            /// </summary>
            [JsonProperty("Fps")]
            public int Fps { get; set; }

            /// <summary>
            /// Gets or sets the value of the have audio
            /// </summary>
            [JsonProperty("HaveAudio")]
            public int HaveAudio { get; set; }

            /// <summary>
            /// Gets or sets the value of the hide enc type
            /// </summary>
            [JsonProperty("HideEncType")]
            public int HideEncType { get; set; }

            /// <summary>
            /// Gets or sets the value of the IFrame interval
            /// </summary>
            [JsonProperty("IFrameInterval")]
            public int IFrameInterval { get; set; }

            /// <summary>
            /// Gets or sets the value of the num
            /// </summary>
            [JsonProperty("Num")]
            public int Num { get; set; }

            /// <summary>
            /// Gets or sets the value of the profile level
            /// </summary>
            [JsonProperty("ProfileLevel")]
            public int ProfileLevel { get; set; }

            /// <summary>
            /// Gets or sets the value of the resolutionset index
            /// </summary>
            [JsonProperty("ResolutionsetIndex")]
            public int ResolutionsetIndex { get; set; }

            /// <summary>
            /// Gets or sets the value of the sole resolution mode
            /// </summary>
            [JsonProperty("SoleResolutionMode")]
            public int SoleResolutionMode { get; set; }

            /// <summary>
            /// Gets or sets the value of the use jpeg
            /// </summary>
            [JsonProperty("UseJPEG")]
            public int UseJPEG { get; set; }

            /// <summary>
            /// Gets or sets the value of the used enc type
            /// </summary>
            [JsonProperty("UsedEncType")]
            public int UsedEncType { get; set; }

            /// <summary>
            /// Gets or sets the value of the video enc type
            /// </summary>
            [JsonProperty("VideoEncType")]
            public int VideoEncType { get; set; }

            /// <summary>
            /// Gets or sets the value of the video quality
            /// </summary>
            [JsonProperty("VideoQuality")]
            public int VideoQuality { get; set; }

            /// <summary>
            /// Gets or sets the value of the ch
            /// </summary>
            [JsonProperty("ch")]
            public int Ch { get; set; }

            /// <summary>
            /// Gets or sets the value of the bitrate range
            /// </summary>
            [JsonProperty("BitrateRange")]
            public List<Item> BitrateRange { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the frame rate max
            /// </summary>
            [JsonProperty("FrameRateMax")]
            public List<Item> FrameRateMax { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the frame rate min
            /// </summary>
            [JsonProperty("FrameRateMin")]
            public List<Item> FrameRateMin { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the resolution hight
            /// </summary>
            [JsonProperty("ResolutionHight")]
            public List<Item> ResolutionHight { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the resolution width
            /// </summary>
            [JsonProperty("ResolutionWidth")]
            public List<Item> ResolutionWidth { get; set; } = new List<Item>();
        }

        /// <summary>
        /// This matches the field set of MsgParamModifySubStream and differs only in the linked
        /// device message.
        /// </summary>
        [DeviceMessage(RsPInvoke.DeviceMessage.MsgParamModifyMainStream)]
        [JsonObject(MemberSerialization.OptOut)]
        public class MsgParamModifyMainStream
        {

            /// <summary>
            /// Gets or sets the value of the amr switch
            /// </summary>
            [JsonProperty("AMRSwitch")]
            public int AMRSwitch { get; set; }

            /// <summary>
            /// Gets or sets the value of the audio switch
            /// </summary>
            [JsonProperty("AudioSwitch")]
            public int AudioSwitch { get; set; }

            /// <summary>
            /// Gets or sets the value of the bit rate mode
            /// </summary>
            [JsonProperty("BitRateMode")]
            public int BitRateMode { get; set; }

            /// <summary>
            /// Gets or sets the value of the bitrate
            /// </summary>
            [JsonProperty("Bitrate")]
            public int Bitrate { get; set; }

            /// <summary>
            /// Gets or sets the value of the bitrate type
            /// </summary>
            [JsonProperty("BitrateType")]
            public int BitrateType { get; set; }

            /// <summary>
            /// Gets or sets the value of the custom bitrate
            /// </summary>
            [JsonProperty("CustomBitrate")]
            public int CustomBitrate { get; set; }

            /// <summary>
            /// Gets or sets the value of the fps
            /// </summary>
            [JsonProperty("Fps")]
            public int Fps { get; set; }

            /// <summary>
            /// Gets or sets the value of the have audio
            /// </summary>
            [JsonProperty("HaveAudio")]
            public int HaveAudio { get; set; }

            /// <summary>
            /// Gets or sets the value of the hide enc type
            /// </summary>
            [JsonProperty("HideEncType")]
            public int HideEncType { get; set; }

            /// <summary>
            /// Gets or sets the value of the IFrame interval
            /// </summary>
            [JsonProperty("IFrameInterval")]
            public int IFrameInterval { get; set; }

            /// <summary>
            /// Gets or sets the value of the num
            /// </summary>
            [JsonProperty("Num")]
            public int Num { get; set; }

            /// <summary>
            /// Gets or sets the value of the profile level
            /// </summary>
            [JsonProperty("ProfileLevel")]
            public int ProfileLevel { get; set; }

            /// <summary>
            /// Gets or sets the value of the resolutionset index
            /// </summary>
            [JsonProperty("ResolutionsetIndex")]
            public int ResolutionsetIndex { get; set; }

            /// <summary>
            /// Gets or sets the value of the sole resolution mode
            /// </summary>
            [JsonProperty("SoleResolutionMode")]
            public int SoleResolutionMode { get; set; }

            /// <summary>
            /// Gets or sets the value of the use jpeg
            /// </summary>
            [JsonProperty("UseJPEG")]
            public int UseJPEG { get; set; }

            /// <summary>
            /// Gets or sets the value of the used enc type
            /// </summary>
            [JsonProperty("UsedEncType")]
            public int UsedEncType { get; set; }

            /// <summary>
            /// Gets or sets the value of the video enc type
            /// </summary>
            [JsonProperty("VideoEncType")]
            public int VideoEncType { get; set; }

            /// <summary>
            /// Gets or sets the value of the video quality
            /// </summary>
            [JsonProperty("VideoQuality")]
            public int VideoQuality { get; set; }

            /// <summary>
            /// Gets or sets the value of the ch
            /// </summary>
            [JsonProperty("ch")]
            public int Ch { get; set; }

            /// <summary>
            /// Gets or sets the value of the bitrate range
            /// </summary>
            [JsonProperty("BitrateRange")]
            public List<Item> BitrateRange { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the frame rate max
            /// </summary>
            [JsonProperty("FrameRateMax")]
            public List<Item> FrameRateMax { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the frame rate min
            /// </summary>
            [JsonProperty("FrameRateMin")]
            public List<Item> FrameRateMin { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the resolution hight
            /// </summary>
            [JsonProperty("ResolutionHight")]
            public List<Item> ResolutionHight { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the resolution width
            /// </summary>
            [JsonProperty("ResolutionWidth")]
            public List<Item> ResolutionWidth { get; set; } = new List<Item>();
        }

        /// <summary>
        /// The address lists use Item wrappers, while the switch* and TransmissionMode lists are
        /// plain integers. Mixing up the two forms makes deserialization fail for that key. String
        /// members have no default and stay null when their key is absent.
        /// </summary>
        [DeviceMessage(RsPInvoke.DeviceMessage.MsgParamNetworkBase)]
        [JsonObject(MemberSerialization.OptOut)]
        public class MsgParamNetworkBase
        {

            /// <summary>
            /// Gets or sets the value of the a pn
            /// </summary>
            [JsonProperty(PropertyName = "APN")]
            public string APN { get; set; }

            /// <summary>
            /// Gets or sets the value of the band width
            /// </summary>
            [JsonProperty(PropertyName = "BandWidth")]
            public int BandWidth { get; set; }

            /// <summary>
            /// Gets or sets the value of the client auto ext port
            /// </summary>
            [JsonProperty(PropertyName = "ClientAutoExtPort")]
            public int ClientAutoExtPort { get; set; }

            /// <summary>
            /// Gets or sets the value of the client ext port
            /// </summary>
            [JsonProperty(PropertyName = "ClientExtPort")]
            public int ClientExtPort { get; set; }

            /// <summary>
            /// Gets or sets the value of the connect_ procotol
            /// </summary>
            [JsonProperty(PropertyName = "Connect_Procotol")]
            public int Connect_Procotol { get; set; }

            /// <summary>
            /// Gets or sets the value of the dial code
            /// </summary>
            [JsonProperty(PropertyName = "DialCode")]
            public string DialCode { get; set; }

            /// <summary>
            /// Gets or sets the value of the dns type
            /// </summary>
            [JsonProperty(PropertyName = "DnsType")]
            public int DnsType { get; set; }

            /// <summary>
            /// Gets or sets the value of the download speed
            /// </summary>
            [JsonProperty(PropertyName = "DownloadSpeed")]
            public int DownloadSpeed { get; set; }

            /// <summary>
            /// Gets or sets the value of the enable3 g
            /// </summary>
            [JsonProperty(PropertyName = "Enable3G")]
            public int Enable3G { get; set; }

            /// <summary>
            /// Gets or sets the value of the enable dhcp
            /// </summary>
            [JsonProperty(PropertyName = "EnableDHCP")]
            public int EnableDHCP { get; set; }

            /// <summary>
            /// Gets or sets the value of the enable ppoe
            /// </summary>
            [JsonProperty(PropertyName = "EnablePPPOE")]
            public int EnablePPPOE { get; set; }

            /// <summary>
            /// Gets or sets the value of the enable wifi
            /// </summary>
            [JsonProperty(PropertyName = "EnableWifi")]
            public int EnableWifi { get; set; }

            /// <summary>
            /// Gets or sets the value of the encode flag
            /// </summary>
            [JsonProperty(PropertyName = "EncodeFlag")]
            public int EncodeFlag { get; set; }

            /// <summary>
            /// Gets or sets the value of the extern https port status
            /// </summary>
            [JsonProperty(PropertyName = "ExternHttpsPortStatus")]
            public int ExternHttpsPortStatus { get; set; }

            /// <summary>
            /// Gets or sets the value of the extern ip
            /// </summary>
            [JsonProperty(PropertyName = "ExternIP")]
            public string ExternIP { get; set; }

            /// <summary>
            /// Gets or sets the value of the extern mobile port status
            /// </summary>
            [JsonProperty(PropertyName = "ExternMobilePortStatus")]
            public int ExternMobilePortStatus { get; set; }

            /// <summary>
            /// Gets or sets the value of the extern port status
            /// </summary>
            [JsonProperty(PropertyName = "ExternPortStatus")]
            public int ExternPortStatus { get; set; }

            /// <summary>
            /// Gets or sets the value of the extern rtsp port status
            /// </summary>
            [JsonProperty(PropertyName = "ExternRtspPortStatus")]
            public int ExternRtspPortStatus { get; set; }

            /// <summary>
            /// Gets or sets the value of the extern web port status
            /// </summary>
            [JsonProperty(PropertyName = "ExternWebPortStatus")]
            public int ExternWebPortStatus { get; set; }

            /// <summary>
            /// Gets or sets the global ipv6 addr
            /// </summary>
            [JsonProperty(PropertyName = "Global_ipv6_addr")]
            public string Global_ipv6_addr { get; set; }

            /// <summary>
            /// Gets or sets the value of the https ext port
            /// </summary>
            [JsonProperty(PropertyName = "HttpsExtPort")]
            public int HttpsExtPort { get; set; }

            /// <summary>
            /// Gets or sets the value of the https int port
            /// </summary>
            [JsonProperty(PropertyName = "HttpsIntPort")]
            public int HttpsIntPort { get; set; }

            /// <summary>
            /// Gets or sets the value of the ip eye enable
            /// </summary>
            [JsonProperty(PropertyName = "IpEyeEnable")]
            public int IpEyeEnable { get; set; }

            /// <summary>
            /// Gets or sets the value of the ip kb port
            /// </summary>
            [JsonProperty(PropertyName = "IpKBPort")]
            public int IpKBPort { get; set; }

            /// <summary>
            /// Gets or sets the local ipv6 addr
            /// </summary>
            [JsonProperty(PropertyName = "Local_ipv6_addr")]
            public string Local_ipv6_addr { get; set; }

            /// <summary>
            /// Gets or sets the value of the mobile ext port
            /// </summary>
            [JsonProperty(PropertyName = "MobileExtPort")]
            public int MobileExtPort { get; set; }

            /// <summary>
            /// Gets or sets the value of the mobile port
            /// </summary>
            [JsonProperty(PropertyName = "MobilePort")]
            public int MobilePort { get; set; }

            /// <summary>
            /// Gets or sets the value of the network mode
            /// </summary>
            [JsonProperty(PropertyName = "NetworkMode")]
            public int NetworkMode { get; set; }

            /// <summary>
            /// Gets or sets the value of the p2 pswitch
            /// </summary>
            [JsonProperty(PropertyName = "P2Pswitch")]
            public int P2Pswitch { get; set; }

            /// <summary>
            /// Gets or sets the pppo euser
            /// </summary>
            [JsonProperty(PropertyName = "PPPOEuser")]
            public string PPPOEuser { get; set; }

            /// <summary>
            /// Gets or sets the psp o estate
            /// </summary>
            [JsonProperty(PropertyName = "PPPoEState")]
            public int PPPoEState { get; set; }

            /// <summary>
            /// Gets or sets the value of the password
            /// </summary>
            [JsonProperty(PropertyName = "Password")]
            public string Password { get; set; }

            /// <summary>
            /// Gets or sets the value of the port
            /// </summary>
            [JsonProperty(PropertyName = "Port")]
            public int Port { get; set; }

            /// <summary>
            /// Gets or sets the pwd3 g
            /// </summary>
            [JsonProperty(PropertyName = "Pwd3G")]
            public string Pwd3G { get; set; }

            /// <summary>
            /// Gets or sets the value of the rtsp ext port
            /// </summary>
            [JsonProperty(PropertyName = "RtspExtPort")]
            public int RtspExtPort { get; set; }

            /// <summary>
            /// Gets or sets the value of the rtsp port
            /// </summary>
            [JsonProperty(PropertyName = "RtspPort")]
            public int RtspPort { get; set; }

            /// <summary>
            /// Gets or sets the value of the switch mode
            /// </summary>
            [JsonProperty(PropertyName = "SwitchMode")]
            public int SwitchMode { get; set; }

            /// <summary>
            /// Gets or sets the value of the TOE flag
            /// </summary>
            [JsonProperty(PropertyName = "TOEFlag")]
            public int TOEFlag { get; set; }

            /// <summary>
            /// Gets or sets the value of the use upn pauto switch
            /// </summary>
            [JsonProperty(PropertyName = "UPnPAutoSwitch")]
            public int UPnPAutoSwitch { get; set; }

            /// <summary>
            /// Gets or sets the value of the use ipv6
            /// </summary>
            [JsonProperty(PropertyName = "UseIPV6")]
            public int UseIPV6 { get; set; }

            /// <summary>
            /// Gets or sets the value of the use upnp
            /// </summary>
            [JsonProperty(PropertyName = "UseUPNP")]
            public int UseUPNP { get; set; }

            /// <summary>
            /// Gets or sets the user3 g
            /// </summary>
            [JsonProperty(PropertyName = "User3G")]
            public string User3G { get; set; }

            /// <summary>
            /// Gets or sets the value of the web auto ext port
            /// </summary>
            [JsonProperty(PropertyName = "WebAutoExtPort")]
            public int WebAutoExtPort { get; set; }

            /// <summary>
            /// Gets or sets the value of the web ext port
            /// </summary>
            [JsonProperty(PropertyName = "WebExtPort")]
            public int WebExtPort { get; set; }

            /// <summary>
            /// Gets or sets the value of the web port
            /// </summary>
            [JsonProperty(PropertyName = "WebPort")]
            public int WebPort { get; set; }

            /// <summary>
            /// Gets or sets the value of the wifi station
            /// </summary>
            [JsonProperty(PropertyName = "WifiStation")]
            public int WifiStation { get; set; }

            /// <summary>
            /// Gets or sets the wireless pwd
            /// </summary>
            [JsonProperty(PropertyName = "WirelessPwd")]
            public string WirelessPwd { get; set; }

            /// <summary>
            /// Gets or sets the wireless user
            /// </summary>
            [JsonProperty(PropertyName = "WirelessUser")]
            public string WirelessUser { get; set; }

            /// <summary>
            /// Gets or sets the ipv6_dns_addr
            /// </summary>
            [JsonProperty(PropertyName = "ipv6_dns_addr")]
            public string ipv6_dns_addr { get; set; }

            /// <summary>
            /// Gets or sets the value of the prefixlen
            /// </summary>
            [JsonProperty(PropertyName = "prefixlen")]
            public int prefixlen { get; set; }

            /// <summary>
            /// Gets or sets the value of the use u pn pstrategy
            /// </summary>
            [JsonProperty(PropertyName = "useUPnPStrategy")]
            public int useUPnPStrategy { get; set; }

            /// <summary>
            /// Gets or sets the value of the gate way
            /// </summary>
            [JsonProperty(PropertyName = "GateWay")]
            public List<Item> GateWay { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the ipaddr
            /// </summary>
            [JsonProperty(PropertyName = "IPAddr")]
            public List<Item> IPAddr { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the net mask
            /// </summary>
            [JsonProperty(PropertyName = "NetMask")]
            public List<Item> NetMask { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the psp o eipaddr
            /// </summary>
            [JsonProperty(PropertyName = "PPPoEIPaddr")]
            public List<Item> PPPoEIPaddr { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the transmission mode
            /// </summary>
            [JsonProperty(PropertyName = "TransmissionMode")]
            public List<int> TransmissionMode { get; set; } = new List<int>();

            /// <summary>
            /// Gets or sets the value of the use upnpsingle
            /// </summary>
            [JsonProperty(PropertyName = "UseUPNPsingle")]
            public List<int> UseUPNPsingle { get; set; } = new List<int>();

            /// <summary>
            /// Gets or sets the value of the wifi IP adrr
            /// </summary>
            [JsonProperty(PropertyName = "WifiIPAdrr")]
            public List<Item> WifiIPAdrr { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the dns1
            /// </summary>
            [JsonProperty(PropertyName = "dns1")]
            public List<Item> dns1 { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the dns2
            /// </summary>
            [JsonProperty(PropertyName = "dns2")]
            public List<Item> dns2 { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the switch gate way
            /// </summary>
            [JsonProperty(PropertyName = "switchGateWay")]
            public List<int> switchGateWay { get; set; } = new List<int>();

            /// <summary>
            /// Gets or sets the value of the switch IPAddr
            /// </summary>
            [JsonProperty(PropertyName = "switchIPAddr")]
            public List<int> switchIPAddr { get; set; } = new List<int>();

            /// <summary>
            /// Gets or sets the value of the switch net mask
            /// </summary>
            [JsonProperty(PropertyName = "switchNetMask")]
            public List<int> switchNetMask { get; set; } = new List<int>();
        }

        /// <summary>
        /// The list members start empty rather than null, so reading Count is possible even when
        /// the JSON omits those keys.
        /// </summary>
        [DeviceMessage(RsPInvoke.DeviceMessage.MsgParamRecord)]
        [JsonObject(MemberSerialization.OptOut)]
        public class MsgParamRecord
        {

            /// <summary>
            /// Gets or sets the value of the chn close or open
            /// </summary>
            [JsonProperty(PropertyName = "ChnCloseOrOpen")]
            public int ChnCloseOrOpen { get; set; }

            /// <summary>
            /// Gets or sets the value of the enc type list
            /// </summary>
            [JsonProperty(PropertyName = "EncTypeList")]
            public int EncTypeList { get; set; }

            /// <summary>
            /// Gets or sets the value of the enc type val
            /// </summary>
            [JsonProperty(PropertyName = "EncTypeVal")]
            public int EncTypeVal { get; set; }

            /// <summary>
            /// Gets or sets the value of the num
            /// </summary>
            [JsonProperty(PropertyName = "Num")]
            public int Num { get; set; }

            /// <summary>
            /// Gets or sets the value of the off line rec switch
            /// </summary>
            [JsonProperty(PropertyName = "OffLineRecSwitch")]
            public int OffLineRecSwitch { get; set; }

            /// <summary>
            /// Gets or sets the value of the pack time
            /// </summary>
            [JsonProperty(PropertyName = "PackTime")]
            public int PackTime { get; set; }

            /// <summary>
            /// Gets or sets the value of the pre rec switch
            /// </summary>
            [JsonProperty(PropertyName = "PreRecSwitch")]
            public int PreRecSwitch { get; set; }

            /// <summary>
            /// Gets or sets the value of the pre record time
            /// </summary>
            [JsonProperty(PropertyName = "PreRecordTime")]
            public int PreRecordTime { get; set; }

            /// <summary>
            /// Gets or sets the value of the record audio enable
            /// </summary>
            [JsonProperty(PropertyName = "RecordAudioEnable")]
            public int RecordAudioEnable { get; set; }

            /// <summary>
            /// Gets or sets the value of the record mode
            /// </summary>
            [JsonProperty(PropertyName = "RecordMode")]
            public int RecordMode { get; set; }

            /// <summary>
            /// Gets or sets the value of the record stream mode
            /// </summary>
            [JsonProperty(PropertyName = "RecordStreamMode")]
            public int RecordStreamMode { get; set; }

            /// <summary>
            /// Gets or sets the value of the redundance rec
            /// </summary>
            [JsonProperty(PropertyName = "RedundanceRec")]
            public int RedundanceRec { get; set; }

            /// <summary>
            /// Gets or sets the value of the resolution index
            /// </summary>
            [JsonProperty(PropertyName = "ResolutionIndex")]
            public int ResolutionIndex { get; set; }

            /// <summary>
            /// Gets or sets the value of the ch
            /// </summary>
            [JsonProperty(PropertyName = "ch")]
            public int Ch { get; set; }

            /// <summary>
            /// Gets or sets the value of the page bit
            /// </summary>
            [JsonProperty(PropertyName = "pageBit")]
            public int PageBit { get; set; }

            /// <summary>
            /// Gets or sets the value of the bitrate range
            /// </summary>
            [JsonProperty(PropertyName = "BitrateRange")]
            public List<Item> BitrateRange { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the frame rate max
            /// </summary>
            [JsonProperty(PropertyName = "FrameRateMax")]
            public List<Item> FrameRateMax { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the frame rate min
            /// </summary>
            [JsonProperty(PropertyName = "FrameRateMin")]
            public List<Item> FrameRateMin { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the resolution hight
            /// </summary>
            [JsonProperty(PropertyName = "ResolutionHight")]
            public List<Item> ResolutionHight { get; set; } = new List<Item>();

            /// <summary>
            /// Gets or sets the value of the resolution width
            /// </summary>
            [JsonProperty(PropertyName = "ResolutionWidth")]
            public List<Item> ResolutionWidth { get; set; } = new List<Item>();
        }

        /// <summary>
        /// Resolution is text here, unlike the index-based resolution fields in the stream models.
        /// </summary>
        [DeviceMessage(RsPInvoke.DeviceMessage.MsgParamRecInfo)]
        [JsonObject(MemberSerialization.OptOut)]
        public class MsgParamRecInfo
        {

            /// <summary>
            /// Gets or sets the value of the ch
            /// </summary>
            [JsonProperty(PropertyName = "ch")]
            public int Ch { get; set; }

            /// <summary>
            /// Gets or sets the value of the bitrate
            /// </summary>
            [JsonProperty(PropertyName = "Bitrate")]
            public int Bitrate { get; set; }

            /// <summary>
            /// Gets or sets the value of the chn no
            /// </summary>
            [JsonProperty(PropertyName = "ChnNo")]
            public int ChnNo { get; set; }

            /// <summary>
            /// Gets or sets the value of the fps
            /// </summary>
            [JsonProperty(PropertyName = "Fps")]
            public int Fps { get; set; }

            /// <summary>
            /// Gets or sets the value of the rec status
            /// </summary>
            [JsonProperty(PropertyName = "RecStatus")]
            public int RecStatus { get; set; }

            /// <summary>
            /// Gets or sets the value of the rec stream mode
            /// </summary>
            [JsonProperty(PropertyName = "RecStreamMode")]
            public int RecStreamMode { get; set; }

            /// <summary>
            /// Gets or sets the value of the rec type
            /// </summary>
            [JsonProperty(PropertyName = "RecType")]
            public int RecType { get; set; }

            /// <summary>
            /// Gets or sets the value of the record switch
            /// </summary>
            [JsonProperty(PropertyName = "RecordSwitch")]
            public int RecordSwitch { get; set; }

            /// <summary>
            /// Gets or sets the value of the resolution
            /// </summary>
            [JsonProperty(PropertyName = "Resolution")]
            public string Resolution { get; set; }
        }


        /// <summary>
        /// DSTSet and NtpSet are nested objects with no default, so they stay null when the JSON
        /// omits them. Check for null before using them.
        /// </summary>
        [DeviceMessage(RsPInvoke.DeviceMessage.MsgParamGeneral)]
        [JsonObject(MemberSerialization.OptOut)]
        public class general_info
        {
            /// <summary>
            /// Gets or sets the value of the auto logout
            /// </summary>
            [JsonProperty(PropertyName = "AutoLogout")]
            public int AutoLogout { get; set; }

            /// <summary>
            /// Gets or sets the value of the client auto logout time
            /// </summary>
            [JsonProperty(PropertyName = "ClientAutoLogoutTime")]
            public int ClientAutoLogoutTime { get; set; }

            /// <summary>
            /// Gets or sets the dst set
            /// </summary>
            [JsonProperty(PropertyName = "DSTSet")]
            public DstSet DSTSet { get; set; }

            /// <summary>
            /// Gets or sets the value of the date mode
            /// </summary>
            [JsonProperty(PropertyName = "DateMode")]
            public int DateMode { get; set; }

            /// <summary>
            /// Gets or sets the value of the hybird enable
            /// </summary>
            [JsonProperty(PropertyName = "hybirdEnable")]
            public int hybirdEnable { get; set; }

            /// <summary>
            /// Gets or sets the value of the extend language mask
            /// </summary>
            [JsonProperty(PropertyName = "ExtendLanguageMask")]
            public int ExtendLanguageMask { get; set; }

            /// <summary>
            /// Gets or sets the value of the fish or face
            /// </summary>
            [JsonProperty(PropertyName = "FishOrFace")]
            public int FishOrFace { get; set; }

            /// <summary>
            /// Gets or sets the value of the language
            /// </summary>
            [JsonProperty(PropertyName = "Language")]
            public int Language { get; set; }

            /// <summary>
            /// Gets or sets the value of the language mask
            /// </summary>
            [JsonProperty(PropertyName = "LanguageMask")]
            public int LanguageMask { get; set; }

            /// <summary>
            /// Gets or sets the ntp serv addr
            /// </summary>
            [JsonProperty(PropertyName = "NtpServAddr")]
            public string NtpServAddr { get; set; }
            /// <summary>
            /// Gets or sets the ntp set
            /// </summary>
            [JsonProperty(PropertyName = "NtpSet")]
            public NtpSet NtpSet { get; set; }
            /// <summary>
            /// Gets or sets the service URL
            /// </summary>
            [JsonProperty(PropertyName = "ServiceUrl")]
            public string ServiceUrl { get; set; }

            /// <summary>
            /// Gets or sets the value of the show wizard
            /// </summary>
            [JsonProperty(PropertyName = "ShowWizard")]
            public int ShowWizard { get; set; }

            /// <summary>
            /// Gets or sets the value of the site number
            /// </summary>
            [JsonProperty(PropertyName = "SiteNumber")]
            public int SiteNumber { get; set; }
            /// <summary>
            /// Gets or sets the value of the time mode
            /// </summary>
            [JsonProperty(PropertyName = "TimeMode")]
            public int TimeMode { get; set; }
            /// <summary>
            /// Gets or sets the value of the time zone EX
            /// </summary>
            [JsonProperty(PropertyName = "TimeZone_EX")]
            public int TimeZone_EX { get; set; }
            /// <summary>
            /// Gets or sets the value of the video format
            /// </summary>
            [JsonProperty(PropertyName = "VideoFormat")]
            public int VideoFormat { get; set; }
            /// <summary>
            /// Gets or sets the value of the water mark
            /// </summary>
            [JsonProperty(PropertyName = "WaterMark")]
            public int WaterMark { get; set; }
            /// <summary>
            /// Gets or sets the value of the vgaresolution
            /// </summary>
            [JsonProperty(PropertyName = "vgaresolution")]
            public int vgaresolution { get; set; }
        }

        /// <summary>
        /// The date arrays EndDate, EndHour, StartDate and StartHour have no default and remain
        /// null unless the JSON supplies them.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class DstSet
        {
            /// <summary>
            /// Gets or sets the value of the date mode
            /// </summary>
            [JsonProperty(PropertyName = "DateMode")]
            public int DateMode { get; set; }
            /// <summary>
            /// Gets or sets the value of the day
            /// </summary>
            [JsonProperty(PropertyName = "Day")]
            public int Day { get; set; }
            /// <summary>
            /// Gets or sets the value of the dst
            /// </summary>
            [JsonProperty(PropertyName = "Dst")]
            public int Dst { get; set; }
            /// <summary>
            /// Gets or sets the value of the DST mode
            /// </summary>
            [JsonProperty(PropertyName = "DstMode")]
            public int DstMode { get; set; }
            /// <summary>
            /// Gets or sets the value of the end date
            /// </summary>
            [JsonProperty(PropertyName = "EndDate")]
            public int[] EndDate { get; set; }
            /// <summary>
            /// Gets or sets the value of the end hour
            /// </summary>
            [JsonProperty(PropertyName = "EndHour")]
            public int[] EndHour { get; set; }
            /// <summary>
            /// Gets or sets the value of the end month
            /// </summary>
            [JsonProperty(PropertyName = "EndMonth")]
            public int EndMonth { get; set; }
            /// <summary>
            /// Gets or sets the value of the end second
            /// </summary>
            [JsonProperty(PropertyName = "EndSecond")]
            public int EndSecond { get; set; }
            /// <summary>
            /// Gets or sets the value of the end week
            /// </summary>
            [JsonProperty(PropertyName = "EndWeek")]
            public int EndWeek { get; set; }
            /// <summary>
            /// Gets or sets the value of the end week day
            /// </summary>
            [JsonProperty(PropertyName = "EndWeekDay")]
            public int EndWeekDay { get; set; }
            /// <summary>
            /// Gets or sets the value of the hour
            /// </summary>
            [JsonProperty(PropertyName = "Hour")]
            public int Hour { get; set; }
            /// <summary>
            /// Gets or sets the value of the minute
            /// </summary>
            [JsonProperty(PropertyName = "Minute")]
            public int Minute { get; set; }
            /// <summary>
            /// Gets or sets the value of the month
            /// </summary>
            [JsonProperty(PropertyName = "Month")]
            public int Month { get; set; }
            /// <summary>
            /// Gets or sets the value of the offset
            /// </summary>
            [JsonProperty(PropertyName = "Offset")]
            public int Offset { get; set; }
            /// <summary>
            /// Gets or sets the value of the second
            /// </summary>
            [JsonProperty(PropertyName = "Second")]
            public int Second { get; set; }
            /// <summary>
            /// Gets or sets the start date
            /// </summary>
            [JsonProperty(PropertyName = "StartDate")]
            public int[] StartDate { get; set; }
            /// <summary>
            /// Gets or sets the start hour
            /// </summary>
            [JsonProperty(PropertyName = "StartHour")]
            public int[] StartHour { get; set; }
            /// <summary>
            /// Gets or sets the value of the start month
            /// </summary>
            [JsonProperty(PropertyName = "StartMonth")]
            public int StartMonth { get; set; }
            /// <summary>
            /// Gets or sets the value of the start second
            /// </summary>
            [JsonProperty(PropertyName = "StartSecond")]
            public int StartSecond { get; set; }
            /// <summary>
            /// Gets or sets the value of the start week
            /// </summary>
            [JsonProperty(PropertyName = "StartWeek")]
            public int StartWeek { get; set; }
            /// <summary>
            /// Gets or sets the value of the start week day
            /// </summary>
            [JsonProperty(PropertyName = "StartWeekDay")]
            public int StartWeekDay { get; set; }
            /// <summary>
            /// Gets or sets the value of the time mode
            /// </summary>
            [JsonProperty(PropertyName = "TimeMode")]
            public int TimeMode { get; set; }
            /// <summary>
            /// Gets or sets the value of the year
            /// </summary>
            [JsonProperty(PropertyName = "Year")]
            public int Year { get; set; }
            /// <summary>
            /// Gets or sets the date time value
            /// </summary>
            /// <value>The date time value.</value>
            [JsonIgnore]
            public DateTime DateTimeValue
            {
                // Reads never throw: any field combination that DateTime rejects, such as Month
                // 13, Hour 24 or 31 February, yields DateTime.MinValue, so callers must treat
                // MinValue as "no valid date" rather than as a real moment.
                get
                {
                    try
                    {
                        // Year is stored either as an offset from 2000 or as a full year. Values
                        // below 100 are offsets, so 24 becomes 2024, while 2024 stays 2024.
                        // Because the setter always writes the offset form, a round trip of 2024
                        // stores 24 and reads back 2024.
                        int realYear = Year < 100 ? 2000 + Year : Year;
                        // Zero Month or Day is read as 1, so an unset date such as Year 0, Month
                        // 0, Day 0 reads as 1 January 2000 at the stored time rather than failing.
                        // Hour, Minute and Second get no such adjustment and go through unchanged.
                        return new DateTime(realYear, Month == 0 ? 1 : Month, Day == 0 ? 1 : Day, Hour, Minute, Second);
                    }
                    catch
                    {
                        // The catch is bare and swallows every exception, including out-of-range
                        // arguments from the DateTime constructor. That is the only failure the
                        // constructor call can raise.
                        return DateTime.MinValue;
                    }
                }
                set
                {
                    // Storing value.Year - 2000 means years before 2000 become negative and years
                    // from 2100 on become 100 or more. The getter reads any value of 100 or more
                    // as a full year, so 2150 stored as 150 reads back as year 150, and a negative
                    // stored year makes the getter return MinValue. The round trip is exact only
                    // for the years 2000 through 2099.
                    Year = value.Year - 2000;
                    Month = value.Month;
                    Day = value.Day;
                    Hour = value.Hour;
                    Minute = value.Minute;
                    Second = value.Second;
                }
            }
        }
        /// <summary>
        /// This is the nested time-sync block of general_info.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class NtpSet
        {
            /// <summary>
            /// Gets or sets the value of the ntp IP addr
            /// </summary>
            [JsonProperty(PropertyName = "NtpIPAddr")]
            public int NtpIPAddr { get; set; }
            /// <summary>
            /// Gets or sets the value of the sync period
            /// </summary>
            [JsonProperty(PropertyName = "SyncPeriod")]
            public int SyncPeriod { get; set; }
            /// <summary>
            /// Gets or sets the value of the time zone
            /// </summary>
            [JsonProperty(PropertyName = "TimeZone")]
            public int TimeZone { get; set; }
            /// <summary>
            /// Gets or sets the value of the use ntp
            /// </summary>
            [JsonProperty(PropertyName = "UseNtp")]
            public int UseNtp { get; set; }
        }
        /// <summary>
        /// The wire name contains a space, so it must be written exactly as "oem type".
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class search_device_json
        {
            [JsonProperty(PropertyName = "oem type")]
            public string oemType { get; set; }
        }

        /// <summary>
        /// The defaults of 200 and 3000 are written out whenever the caller leaves them unset. The
        /// unit is not shown here.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class rs_start_multi_search_json
        {
            [JsonProperty(PropertyName = "delay")]
            public int delay { get; set; } = 200;

            [JsonProperty(PropertyName = "timeout")]
            public int timeout { get; set; } = 3000;
        }

        /// <summary>
        /// Many wire names contain spaces, such as "original ip" and "change ip". "original ip"
        /// identifies the device to change, and "change ip" is the new value.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class modify_device_json
        {
            [JsonProperty(PropertyName = "user")]
            public string user { get; set; }

            [JsonProperty(PropertyName = "password")]
            public string password { get; set; }

            [JsonProperty(PropertyName = "original ip")]
            public string original_ip { get; set; }

            [JsonProperty(PropertyName = "change ip")]
            public string change_ip { get; set; }

            [JsonProperty(PropertyName = "netmask")]
            public string netmask { get; set; }

            [JsonProperty(PropertyName = "gateway")]
            public string gateway { get; set; }

            [JsonProperty(PropertyName = "dns1")]
            public string dns1 { get; set; }

            [JsonProperty(PropertyName = "dns2")]
            public string dns2 { get; set; }

            [JsonProperty(PropertyName = "mac addr")]
            public string mac_addr { get; set; }

            [JsonProperty(PropertyName = "device type ull")]
            public ulong device_type_ull { get; set; }

            [JsonProperty(PropertyName = "media port")]
            public int media_port { get; set; }

            [JsonProperty(PropertyName = "web port")]
            public int web_port { get; set; }

            [JsonProperty(PropertyName = "network mode")]
            public string network_mode { get; set; }

            [JsonProperty(PropertyName = "point to point")]
            public bool p2p { get; set; }
        }

        /// <summary>
        /// The key "analogy channel number" is spelled that way on the wire, even though the member
        /// is named AnalogChannelNumber.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class search_device_cb_json
        {
            /// <summary>
            /// Gets or sets the analog channel number
            /// </summary>
            [JsonProperty(PropertyName = "analogy channel number")]
            public int AnalogChannelNumber { get; set; }

            /// <summary>
            /// Gets or sets the channel number
            /// </summary>
            [JsonProperty(PropertyName = "channel number")]
            public int channelNumber { get; set; }

            /// <summary>
            /// Gets or sets the name of the device
            /// </summary>
            [JsonProperty(PropertyName = "device name")]
            public string deviceName { get; set; }

            /// <summary>
            /// Gets or sets the type of the device
            /// </summary>
            [JsonProperty(PropertyName = "device type")]
            public string deviceType { get; set; }

            /// <summary>
            /// Gets or sets the type of the device ull
            /// </summary>
            [JsonProperty(PropertyName = "device type ull")]
            public ulong deviceTypeULL { get; set; }

            /// <summary>
            /// Gets or sets the device version
            /// </summary>
            [JsonProperty(PropertyName = "device version")]
            public string deviceVersion { get; set; }

            /// <summary>
            /// Gets or sets the dns1
            /// </summary>
            [JsonProperty(PropertyName = "dns1")]
            public string dns1 { get; set; }

            /// <summary>
            /// Gets or sets the dns2
            /// </summary>
            [JsonProperty(PropertyName = "dns2")]
            public string dns2 { get; set; }

            /// <summary>
            /// Gets or sets the gateway
            /// </summary>
            [JsonProperty(PropertyName = "gateway")]
            public string gateway { get; set; }

            /// <summary>
            /// Gets or sets the ip
            /// </summary>
            [JsonProperty(PropertyName = "ip")]
            public string ip { get; set; }

            /// <summary>
            /// Gets or sets the mac addr
            /// </summary>
            [JsonProperty(PropertyName = "mac addr")]
            public string macAddr { get; set; }

            /// <summary>
            /// Gets or sets the media port
            /// </summary>
            [JsonProperty(PropertyName = "media port")]
            public int mediaPort { get; set; }

            /// <summary>
            /// Gets or sets the netmask
            /// </summary>
            [JsonProperty(PropertyName = "netmask")]
            public string netmask { get; set; }

            /// <summary>
            /// Gets or sets the network mode
            /// </summary>
            [JsonProperty(PropertyName = "network mode")]
            public string networkMode { get; set; }

            /// <summary>
            /// Gets or sets the p2p identifier
            /// </summary>
            [JsonProperty(PropertyName = "p2p id")]
            public string p2pId { get; set; }

            /// <summary>
            /// Gets or sets the web port
            /// </summary>
            [JsonProperty(PropertyName = "web port")]
            public int WebPort { get; set; }
        }

        /// <summary>
        /// Boolean keys that are absent deserialize as false, so an absent flag and an explicit
        /// false cannot be told apart.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class multi_search_device_cb_json
        {
            /// <summary>
            /// Gets or sets a value indicating whether the activated
            /// </summary>
            [JsonProperty(PropertyName = "activated")]
            public bool activated { get; set; }

            /// <summary>
            /// Gets or sets the analog num
            /// </summary>
            [JsonProperty(PropertyName = "analog num")]
            public int analog_num { get; set; }

            /// <summary>
            /// Gets or sets the category
            /// </summary>
            [JsonProperty(PropertyName = "category")]
            public string category { get; set; }

            /// <summary>
            /// Gets or sets the channel num
            /// </summary>
            [JsonProperty(PropertyName = "channel num")]
            public int channel_num { get; set; }

            /// <summary>
            /// Gets or sets the cloud identifier
            /// </summary>
            [JsonProperty(PropertyName = "cloud id")]
            public string cloud_id { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the cloud switch
            /// </summary>
            [JsonProperty(PropertyName = "cloud switch")]
            public bool cloud_switch { get; set; }

            /// <summary>
            /// Gets or sets the dev data
            /// </summary>
            [JsonProperty(PropertyName = "dev data")]
            public string dev_data { get; set; }

            /// <summary>
            /// Gets or sets the dev enc
            /// </summary>
            [JsonProperty(PropertyName = "dev enc")]
            public string dev_enc { get; set; }

            /// <summary>
            /// Gets or sets the dev identifier
            /// </summary>
            [JsonProperty(PropertyName = "dev id")]
            public string dev_id { get; set; }

            /// <summary>
            /// Gets or sets the name of the dev
            /// </summary>
            [JsonProperty(PropertyName = "dev name")]
            public string dev_name { get; set; }

            /// <summary>
            /// Gets or sets the type of the dev
            /// </summary>
            [JsonProperty(PropertyName = "dev type")]
            public string dev_type { get; set; }

            /// <summary>
            /// Gets or sets the dhcp
            /// </summary>
            [JsonProperty(PropertyName = "dhcp")]
            public string dhcp { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the enable wifi
            /// </summary>
            [JsonProperty(PropertyName = "enable wifi")]
            public bool enable_wifi { get; set; }

            /// <summary>
            /// Gets or sets the ipv6
            /// </summary>
            [JsonProperty(PropertyName = "ipv6")]
            public string ipv6 { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the added
            /// </summary>
            [JsonProperty(PropertyName = "is added")]
            public bool is_added { get; set; }

            /// <summary>
            /// Gets or sets the mac
            /// </summary>
            [JsonProperty(PropertyName = "mac")]
            public string mac { get; set; }

            /// <summary>
            /// Gets or sets the manufacture
            /// </summary>
            [JsonProperty(PropertyName = "manufacture")]
            public string manufacture { get; set; }

            /// <summary>
            /// Gets or sets the media port
            /// </summary>
            [JsonProperty(PropertyName = "media port")]
            public int media_port { get; set; }

            /// <summary>
            /// Gets or sets the net card
            /// </summary>
            [JsonProperty(PropertyName = "net card")]
            public string net_card { get; set; }

            /// <summary>
            /// Gets or sets the p2pid
            /// </summary>
            [JsonProperty(PropertyName = "p2pid")]
            public string p2pid { get; set; }

            /// <summary>
            /// Gets or sets the phy
            /// </summary>
            [JsonProperty(PropertyName = "phy")]
            public string phy { get; set; }

            /// <summary>
            /// Gets or sets the product code
            /// </summary>
            [JsonProperty(PropertyName = "product code")]
            public string product_code { get; set; }

            /// <summary>
            /// Gets or sets the rtsp port
            /// </summary>
            [JsonProperty(PropertyName = "rtsp port")]
            public int rtsp_port { get; set; }

            /// <summary>
            /// Gets or sets the serial number
            /// </summary>
            [JsonProperty(PropertyName = "serial number")]
            public string serial_number { get; set; }

            /// <summary>
            /// Gets or sets the software
            /// </summary>
            [JsonProperty(PropertyName = "software")]
            public string software { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the support ap
            /// </summary>
            [JsonProperty(PropertyName = "support ap")]
            public bool support_ap { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the support sta
            /// </summary>
            [JsonProperty(PropertyName = "support sta")]
            public bool support_sta { get; set; }

            /// <summary>
            /// Gets or sets the sys channel num
            /// </summary>
            [JsonProperty(PropertyName = "sys channel num")]
            public int sys_channel_num { get; set; }

            /// <summary>
            /// Gets or sets the web port
            /// </summary>
            [JsonProperty(PropertyName = "web port")]
            public int web_port { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the wifi connect
            /// </summary>
            [JsonProperty(PropertyName = "wifi connect")]
            public bool wifi_connect { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the wired connect
            /// </summary>
            [JsonProperty(PropertyName = "wired connect")]
            public bool wired_connect { get; set; }

            /// <summary>
            /// Gets or sets the wired dns1
            /// </summary>
            [JsonProperty(PropertyName = "wired dns1")]
            public string wired_dns1 { get; set; }

            /// <summary>
            /// Gets or sets the wired dns2
            /// </summary>
            [JsonProperty(PropertyName = "wired dns2")]
            public string wired_dns2 { get; set; }

            /// <summary>
            /// Gets or sets the wired gateway
            /// </summary>
            [JsonProperty(PropertyName = "wired gateway")]
            public string wired_gateway { get; set; }

            /// <summary>
            /// Gets or sets the wired ip
            /// </summary>
            [JsonProperty(PropertyName = "wired ip")]
            public string wired_ip { get; set; }

            /// <summary>
            /// Gets or sets the wired mask
            /// </summary>
            [JsonProperty(PropertyName = "wired mask")]
            public string wired_mask { get; set; }

            /// <summary>
            /// Gets or sets the wireless ip
            /// </summary>
            [JsonProperty(PropertyName = "wireless ip")]
            public string wireless_ip { get; set; }
        }

        [JsonObject(MemberSerialization.OptOut)]
        public class dev_extra_info_json
        {
            /// <summary>
            /// Gets or sets the hardware version
            /// </summary>
            [JsonProperty(PropertyName = "HardwareVer")]
            public string HardwareVersion { get; set; }

            /// <summary>
            /// Gets or sets the hdd status
            /// </summary>
            [JsonProperty(PropertyName = "HddStatus")]
            public string HddStatus { get; set; }
        }

        /// <summary>
        /// The hybirdDVRFlag key maps to IsHybridDVR. The spelling of the JSON key must stay as it
        /// is.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class dev_info_json
        {
            /// <summary>
            /// Gets or sets the device version
            /// </summary>
            [JsonProperty(PropertyName = "DevVer")]
            public string DevVer { get; set; }

            /// <summary>
            /// Gets or sets the number of analog channels
            /// </summary>
            [JsonProperty(PropertyName = "AnalogChNum")]
            public int AnalogChNum { get; set; } = 0;

            /// <summary>
            /// Gets or sets the name of the device
            /// </summary>
            [JsonProperty(PropertyName = "DeviceName")]
            public string DevName { get; set; }

            /// <summary>
            /// Gets or sets the alarm in number
            /// </summary>
            [JsonProperty(PropertyName = "AlarmInNum")]
            public int AlarmInNum { get; set; }

            /// <summary>
            /// Gets or sets the alarm out number
            /// </summary>
            [JsonProperty(PropertyName = "AlarmOutNum")]
            public int AlarmOutNum { get; set; }

            /// <summary>
            /// Gets or sets the channel number
            /// </summary>
            [JsonProperty(PropertyName = "ChannelNum")]
            public int ChannelNum { get; set; }

            /// <summary>
            /// Gets or sets the audio number
            /// </summary>
            [JsonProperty(PropertyName = "AudioNum")]
            public int AudioNum { get; set; }

            /// <summary>
            /// Gets or sets the mac addr
            /// </summary>
            [JsonProperty(PropertyName = "MacAddr")]
            public string MacAddr { get; set; }

            /// <summary>
            /// Gets or sets the name of the product
            /// </summary>
            [JsonProperty(PropertyName = "ProductName")]
            public string ProductName { get; set; }

            /// <summary>
            /// Gets or sets the hybird DVR flag
            /// </summary>
            [JsonProperty(PropertyName = "hybirdDVRFlag")]
            public int IsHybridDVR { get; set; } = 0;
        }

        [JsonObject(MemberSerialization.OptOut)]
        public class dev_info_query_extra_param_json
        {
            /// <summary>
            /// Gets or sets a value indicating whether the query second param
            /// </summary>
            [JsonProperty(PropertyName = "bQuerySecondParam")]
            public bool bQuerySecondParam { get; set; }
        }

        /// <summary>
        /// Message and Type are carried as plain integers, and Data holds a string payload.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class info_query_json
        {
            /// <summary>
            /// Gets or sets the message
            /// </summary>
            [JsonProperty(PropertyName = "message")]
            public int Message { get; set; }

            /// <summary>
            /// Gets or sets the type
            /// </summary>
            [JsonProperty(PropertyName = "type")]
            public int Type { get; set; }

            /// <summary>
            /// Gets or sets the data
            /// </summary>
            [JsonProperty(PropertyName = "data")]
            public string Data { get; set; }
        }

        [JsonObject(MemberSerialization.OptOut)]
        public class rec_info_result_json
        {
            /// <summary>
            /// Gets or sets the record stream mode
            /// </summary>
            [JsonProperty(PropertyName = "RecordStreamMode")]
            public int RecordStreamMode { get; set; }
        }

        [JsonObject(MemberSerialization.OptOut)]
        public class callback_status_json
        {
            /// <summary>
            /// Gets or sets the status
            /// </summary>
            [JsonProperty(PropertyName = "status")]
            public string status { get; set; }

            /// <summary>
            /// Gets or sets the channel
            /// </summary>
            [JsonProperty(PropertyName = "channel")]
            public int channel { get; set; }
        }

        [JsonObject(MemberSerialization.OptOut)]
        public class day_status_json
        {
            /// <summary>
            /// Gets or sets the day
            /// </summary>
            [JsonProperty(PropertyName = "day")]
            public int day { get; set; }
        }

        [JsonObject(MemberSerialization.OptOut)]
        public class ptz_control_json
        {
            /// <summary>
            /// Gets or sets the type of the ptz
            /// </summary>
            [JsonProperty(PropertyName = "ptz type")]
            public string ptz_type { get; set; }

            /// <summary>
            /// Gets or sets the channel
            /// </summary>
            [JsonProperty(PropertyName = "channel")]
            public int channel { get; set; }

            /// <summary>
            /// Gets or sets the operation
            /// </summary>
            [JsonProperty(PropertyName = "operation")]
            public string operation { get; set; }

            /// <summary>
            /// Gets or sets the flag
            /// </summary>
            [JsonProperty(PropertyName = "flag")]
            public string flag { get; set; }

            /// <summary>
            /// Gets or sets the speed
            /// </summary>
            [JsonProperty(PropertyName = "speed")]
            public int speed { get; set; }

            /// <summary>
            /// Gets or sets the index
            /// </summary>
            [JsonProperty(PropertyName = "index")]
            public int index { get; set; }

            /// <summary>
            /// Gets or sets the time
            /// </summary>
            [JsonProperty(PropertyName = "time")]
            public int time { get; set; }
        }

        /// <summary>
        /// The time field holds a range parsed by From and To. The numeric fields are long to hold
        /// large sizes and indexes.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class details_status_json
        {
            /// <summary>
            /// Gets or sets the index
            /// </summary>
            [JsonProperty(PropertyName = "index")]
            public long index { get; set; }

            /// <summary>
            /// Gets or sets the size
            /// </summary>
            [JsonProperty(PropertyName = "size")]
            public long size { get; set; }

            /// <summary>
            /// Gets or sets the time
            /// </summary>
            [JsonProperty(PropertyName = "time")]
            public string time { get; set; }

            /// <summary>
            /// Gets or sets the type
            /// </summary>
            [JsonProperty(PropertyName = "type")]
            public long type { get; set; }

            /// <summary>
            /// Froms this instance
            /// </summary>
            public DateTime From()
            {
                // The time field is expected to hold "start - end", with the separator being
                // space, hyphen, space. The first part must match yyyy-MM-dd HH:mm:ss exactly, for
                // example "2024-01-05 08:00:00 - 2024-01-05 09:30:00" gives 08:00:00. A null time
                // throws NullReferenceException, and a malformed first part throws
                // FormatException.
                string[] splitted = this.time.Split(new string[] { " - " }, StringSplitOptions.None);
                // The invariant culture is used, so the separators in the pattern match the
                // literal characters in the string whatever the current culture is.
                // The result has DateTimeKind.Unspecified, and no time zone is applied.
                return DateTime.ParseExact(splitted[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// This returns the end of the range in the same time field. If the separator " - " is
            /// missing, Split returns a single element and indexing [1] throws
            /// IndexOutOfRangeException, even when From() would succeed. Any text after a second
            /// separator is ignored.
            /// </summary>
            public DateTime To()
            {
                string[] splitted = this.time.Split(new string[] { " - " }, StringSplitOptions.None);
                // The same exact format and culture rules as From() apply to the second part.
                return DateTime.ParseExact(splitted[1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
        }

        [JsonObject(MemberSerialization.OptOut)]
        public class search_by_month_json
        {
            /// <summary>
            /// Gets or sets the channel
            /// </summary>
            [JsonProperty(PropertyName = "channel")]
            public string channel { get; set; }

            /// <summary>
            /// Gets or sets the type of the stream
            /// </summary>
            [JsonProperty(PropertyName = "stream type")]
            public string stream_type { get; set; }

            /// <summary>
            /// Gets or sets the type of the record
            /// </summary>
            [JsonProperty(PropertyName = "record type")]
            public uint record_type { get; set; }

            /// <summary>
            /// Gets or sets the time
            /// </summary>
            [JsonProperty(PropertyName = "time")]
            public string time { get; set; }
        }

        /// <summary>
        /// Here channel is unsigned, while in search_by_month_json it is text, so the two requests
        /// are not interchangeable.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class search_by_day_json
        {
            /// <summary>
            /// Gets or sets the channel
            /// </summary>
            [JsonProperty(PropertyName = "channel")]
            public uint channel { get; set; }

            /// <summary>
            /// Gets or sets the type of the stream
            /// </summary>
            [JsonProperty(PropertyName = "stream type")]
            public string stream_type { get; set; }

            /// <summary>
            /// Gets or sets the type of the record
            /// </summary>
            [JsonProperty(PropertyName = "record type")]
            public uint record_type { get; set; }

            /// <summary>
            /// Gets or sets the begin time
            /// </summary>
            [JsonProperty(PropertyName = "begin time")]
            public string begin_time { get; set; }

            /// <summary>
            /// Gets or sets the end time
            /// </summary>
            [JsonProperty(PropertyName = "end time")]
            public string end_time { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the detail info
            /// </summary>
            [JsonProperty(PropertyName = "detail info")]
            public bool detail_info { get; set; }

            /// <summary>
            /// Gets or sets the count
            /// </summary>
            [JsonProperty(PropertyName = "count")]
            public uint count { get; set; }
        }

        [JsonObject(MemberSerialization.OptOut)]
        public class alarm_channel_status_json
        {
            /// <summary>
            /// Gets or sets a value indicating whether the ad
            /// </summary>
            [JsonProperty(PropertyName = "ad")]
            public bool Ad { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the cd
            /// </summary>
            [JsonProperty(PropertyName = "cd")]
            public bool Cd { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the hdd
            /// </summary>
            [JsonProperty(PropertyName = "hdd")]
            public bool Hdd { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the io
            /// </summary>
            [JsonProperty(PropertyName = "io")]
            public bool Io { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the lcd
            /// </summary>
            [JsonProperty(PropertyName = "lcd")]
            public bool Lcd { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the lens cover
            /// </summary>
            [JsonProperty(PropertyName = "lens cover")]
            public bool LensCover { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the lpd
            /// </summary>
            [JsonProperty(PropertyName = "lpd")]
            public bool Lpd { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the motion
            /// </summary>
            [JsonProperty(PropertyName = "motion")]
            public bool Motion { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the pid
            /// </summary>
            [JsonProperty(PropertyName = "pid")]
            public bool Pid { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the pir
            /// </summary>
            [JsonProperty(PropertyName = "pir")]
            public bool Pir { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the pvd
            /// </summary>
            [JsonProperty(PropertyName = "pvd")]
            public bool Pvd { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the qd
            /// </summary>
            [JsonProperty(PropertyName = "qd")]
            public bool Qd { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the record
            /// </summary>
            [JsonProperty(PropertyName = "record")]
            public bool Record { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the rsd
            /// </summary>
            [JsonProperty(PropertyName = "rsd")]
            public bool Rsd { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the smart
            /// </summary>
            [JsonProperty(PropertyName = "smart")]
            public bool Smart { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the smart cc
            /// </summary>
            [JsonProperty(PropertyName = "smart cc")]
            public bool SmartCC { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the smart fd
            /// </summary>
            [JsonProperty(PropertyName = "smart fd")]
            public bool SmartFd { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the smart lcd
            /// </summary>
            [JsonProperty(PropertyName = "smart lcd")]
            public bool SmartLcd { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the smart pd
            /// </summary>
            [JsonProperty(PropertyName = "smart pd")]
            public bool SmartPd { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the smart pid
            /// </summary>
            [JsonProperty(PropertyName = "smart pid")]
            public bool SmartPid { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the smart sod
            /// </summary>
            [JsonProperty(PropertyName = "smart sod")]
            public bool SmartSod { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the sod
            /// </summary>
            [JsonProperty(PropertyName = "sod")]
            public bool Sod { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the sound
            /// </summary>
            [JsonProperty(PropertyName = "sound")]
            public bool Sound { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the vt
            /// </summary>
            [JsonProperty(PropertyName = "vt")]
            public bool Vt { get; set; }
        }

        /// <summary>
        /// Every numeric field is long, and the wire keys are PascalCase, unlike the camel-case
        /// member names.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class callback_SabotageStatus_json
        {
            /// <summary>
            /// Gets or sets the abilities
            /// </summary>
            [JsonProperty(PropertyName = "Abilities")]
            public long abilities { get; set; }

            /// <summary>
            /// Gets or sets the abilities ex
            /// </summary>
            [JsonProperty(PropertyName = "AbilitiesEx")]
            public long abilitiesEx { get; set; }

            /// <summary>
            /// Gets or sets the alarm time
            /// </summary>
            [JsonProperty(PropertyName = "AlarmTime")]
            public string alarmTime { get; set; }

            /// <summary>
            /// Gets or sets the type of the alarm
            /// </summary>
            [JsonProperty(PropertyName = "AlarmType")]
            public long alarmType { get; set; }

            /// <summary>
            /// Gets or sets the channel
            /// </summary>
            [JsonProperty(PropertyName = "Channel")]
            public long channel { get; set; }

            /// <summary>
            /// Gets or sets the i PC dev type flag
            /// </summary>
            [JsonProperty(PropertyName = "IPCDevTypeFlag")]
            public long iPCDevTypeFlag { get; set; }

            /// <summary>
            /// Gets or sets the msg valid flag IPC web
            /// </summary>
            [JsonProperty(PropertyName = "MsgValidFlagIPCWeb")]
            public long msgValidFlagIPCWeb { get; set; }

            /// <summary>
            /// Gets or sets the type of the protocol
            /// </summary>
            [JsonProperty(PropertyName = "ProtocolType")]
            public long protocolType { get; set; }

            /// <summary>
            /// Gets or sets the state
            /// </summary>
            [JsonProperty(PropertyName = "Status")]
            public long state { get; set; }
        }

        [JsonObject(MemberSerialization.OptOut)]
        public class callback_AlarmStatus_json
        {
            /// <summary>
            /// Gets or sets the ch
            /// </summary>
            [JsonProperty(PropertyName = "ch")]
            public int ch { get; set; }

            /// <summary>
            /// Gets or sets the state
            /// </summary>
            [JsonProperty(PropertyName = "state")]
            public bool state { get; set; }
        }

        /// <summary>
        /// Both arrays stay null when absent.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class msgDevAllStatusReq_json
        {
            /// <summary>
            /// Gets or sets the HDD status
            /// </summary>
            [JsonProperty(PropertyName = "HddStatus")]
            public int[] HddStatus { get; set; }

            /// <summary>
            /// Gets or sets the record all status
            /// </summary>
            [JsonProperty(PropertyName = "RecordAllStatus")]
            public int[] RecordAllStatus { get; set; }
        }

        [JsonObject(MemberSerialization.OptOut)]
        public class channel_online_status_json
        {
            /// <summary>
            /// Gets or sets a value indicating whether the online
            /// </summary>
            [JsonProperty(PropertyName = "online")]
            public bool online { get; set; }
        }

        [JsonObject(MemberSerialization.OptOut)]
        public class channel_online_statusEx_json
        {
            /// <summary>
            /// Gets or sets the online
            /// </summary>
            [JsonProperty(PropertyName = "online")]
            public long online { get; set; }
        }

        [JsonObject(MemberSerialization.OptOut)]
        public class remote_channel_status_json
        {
            /// <summary>
            /// Gets or sets the Abilities
            /// </summary>
            [JsonProperty(PropertyName = "Abilities")]
            public long Abilities { get; set; }

            /// <summary>
            /// Gets or sets the AbilitiesEx
            /// </summary>
            [JsonProperty(PropertyName = "AbilitiesEx")]
            public long AbilitiesEx { get; set; }

            /// <summary>
            /// Gets or sets the AlarmSchedule
            /// </summary>
            [JsonProperty(PropertyName = "AlarmSchedule")]
            public long AlarmSchedule { get; set; }

            /// <summary>
            /// Gets or sets the ChannelNum
            /// </summary>
            [JsonProperty(PropertyName = "ChannelNum")]
            public long ChannelNum { get; set; }

            /// <summary>
            /// Gets or sets the CurChnName
            /// </summary>
            [JsonProperty(PropertyName = "CurChnName")]
            public string CurChnName { get; set; }

            /// <summary>
            /// Gets or sets the CurChnState
            /// </summary>
            [JsonProperty(PropertyName = "CurChnState")]
            public long CurChnState { get; set; }

            /// <summary>
            /// Gets or sets the CurRecType
            /// </summary>
            [JsonProperty(PropertyName = "CurRecType")]
            public long CurRecType { get; set; }

            /// <summary>
            /// Gets or sets the DevTypeH
            /// </summary>
            [JsonProperty(PropertyName = "DevTypeH")]
            public long DevTypeH { get; set; }

            /// <summary>
            /// Gets or sets the DevTypeL
            /// </summary>
            [JsonProperty(PropertyName = "DevTypeL")]
            public long DevTypeL { get; set; }

            /// <summary>
            /// Gets or sets the HddState
            /// </summary>
            [JsonProperty(PropertyName = "HddState")]
            public long HddState { get; set; }

            /// <summary>
            /// Gets or sets the IOState
            /// </summary>
            [JsonProperty(PropertyName = "IOState")]
            public long IOState { get; set; }

            /// <summary>
            /// Gets or sets the IPCDevTypeFlag
            /// </summary>
            [JsonProperty(PropertyName = "IPCDevTypeFlag")]
            public long IPCDevTypeFlag { get; set; }

            /// <summary>
            /// Gets or sets the MDSchedule
            /// </summary>
            [JsonProperty(PropertyName = "MDSchedule")]
            public long MDSchedule { get; set; }

            /// <summary>
            /// Gets or sets the MDState
            /// </summary>
            [JsonProperty(PropertyName = "MDState")]
            public long MDState { get; set; }

            /// <summary>
            /// Gets or sets the ProtocolType
            /// </summary>
            [JsonProperty(PropertyName = "ProtocolType")]
            public long ProtocolType { get; set; }

            /// <summary>
            /// Gets or sets the RecState
            /// </summary>
            [JsonProperty(PropertyName = "RecState")]
            public long RecState { get; set; }

            /// <summary>
            /// Gets or sets the VLossState
            /// </summary>
            [JsonProperty(PropertyName = "VLossState")]
            public long VLossState { get; set; }

            /// <summary>
            /// Gets or sets the chnMode
            /// </summary>
            [JsonProperty(PropertyName = "chnMode")]
            public long chnMode { get; set; }

            /// <summary>
            /// Gets or sets the chnName_EX
            /// </summary>
            [JsonProperty(PropertyName = "chnName_EX")]
            public string chnName_EX { get; set; }

            /// <summary>
            /// Gets or sets the u8WirelessIpcType
            /// </summary>
            [JsonProperty(PropertyName = "u8WirelessIpcType")]
            public long u8WirelessIpcType { get; set; }
        }

        /// <summary>
        /// The field "ip or id" carries either an address or an identifier in one string.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class device_login_json
        {
            /// <summary>
            /// Gets or sets the ip or identifier
            /// </summary>
            [JsonProperty(PropertyName = "ip or id")]
            public string ip_or_id { get; set; }

            /// <summary>
            /// Gets or sets the media port
            /// </summary>
            [JsonProperty(PropertyName = "media port")]
            public int media_port { get; set; }

            /// <summary>
            /// Gets or sets the user
            /// </summary>
            [JsonProperty(PropertyName = "user")]
            public string user { get; set; }

            /// <summary>
            /// Gets or sets the password
            /// </summary>
            [JsonProperty(PropertyName = "password")]
            public string password { get; set; }

            /// <summary>
            /// Gets or sets the DDNS identifier server address
            /// </summary>
            [JsonProperty(PropertyName = "ddns id server addr")]
            public string ddns_id_server_addr { get; set; }

            /// <summary>
            /// Gets or sets the type of the p2p
            /// </summary>
            [JsonProperty(PropertyName = "p2p type")]
            public string p2p_type { get; set; }

            /// <summary>
            /// Gets or sets the type of the oem
            /// </summary>
            [JsonProperty(PropertyName = "oem type")]
            public string oem_type { get; set; }
        }

        [JsonObject(MemberSerialization.OptOut)]
        public class start_preview_json
        {
            /// <summary>
            /// Gets or sets the channel
            /// </summary>
            [JsonProperty(PropertyName = "channel")]
            public int channel { get; set; }

            /// <summary>
            /// Gets or sets the type of the stream
            /// </summary>
            [JsonProperty(PropertyName = "stream type")]
            public string stream_type { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the auto connect
            /// </summary>
            [JsonProperty(PropertyName = "auto connect")]
            public bool auto_connect { get; set; }

            /// <summary>
            /// Gets or sets the cached decoded frame.
            /// </summary>
            [JsonProperty(PropertyName = "cached decoded frame")]
            public int cached_decoded_frame { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether hardware decoding is to be disabled.
            /// </summary>
            [JsonProperty(PropertyName = "disable hardware decode")]
            public bool disable_hardware_decode { get; set; }
        }

        /// <summary>
        /// The begin and end times are strings that are passed through unparsed.
        /// </summary>
        [JsonObject(MemberSerialization.OptOut)]
        public class start_playback_json
        {
            /// <summary>
            /// Gets or sets the channel
            /// </summary>
            [JsonProperty(PropertyName = "channel")]
            public int channel { get; set; }

            /// <summary>
            /// Gets or sets the type of the stream
            /// </summary>
            [JsonProperty(PropertyName = "stream type")]
            public string stream_type { get; set; }

            /// <summary>
            /// Gets or sets the begin time
            /// </summary>
            [JsonProperty(PropertyName = "begin time")]
            public string begin_time { get; set; }

            /// <summary>
            /// Gets or sets the end time
            /// </summary>
            [JsonProperty(PropertyName = "end time")]
            public string end_time { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether the sync play
            /// </summary>
            [JsonProperty(PropertyName = "sync play")]
            public bool sync_play { get; set; }

            /// <summary>
            /// Gets or sets the type of the record
            /// </summary>
            [JsonProperty(PropertyName = "record type")]
            public uint record_type { get; set; }
        }
    }
}
