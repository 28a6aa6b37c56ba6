/*
 * Defines a generic ONVIF device whose streams can be added and removed while it runs, with each
 * stream kept as a camera channel so that the stream count follows the channel list.
 */
namespace Quasaren.Devices.OnvifDevice;

using Common.Base;
using Common.Base.Devices;
using Common.Enums;
using Common.Enums.Devices;
using Common.Interfaces.Devices;

using System.Xml.Serialization;

[Serializable]
[XmlType("OnvifDevice")]
public class GenericOnvifDevice : OnvifDevice, IDynamicStreams
{
    #region Constructor

    public GenericOnvifDevice() : base(null, 2)
    {
        this.Type = DeviceType.ONVIF_GENERIC;

        // The display name is looked up from the table of supported device types.
        this.Name = DeviceTypeSupported.Dictionary[DeviceType.ONVIF_GENERIC];

        Devices.Device.ConfigureStreamMode(this, DeviceStreamMode.ALL);
    }

    #endregion // Constructor

    #region IDynamicStreams Properties

    /// <summary>
    /// Derived from Cameras, so every ChannelAdd or ChannelRemove changes this value.
    /// </summary>
    public int Count => this.Cameras.Count;
    public int MaxCount => 1000;
    #endregion // IDynamicStreams Properties

    #region IDynamicStreams Methods

    public bool AddStream(string name)
    {
        var channel = CreateDefaultCamera();
        // Each new stream starts from a default camera and only its name differs.
        channel.Name = name;
        this.ChannelAdd(channel);
        this.UpdateChannelsConfiguration();
        return true;
    }

    public void RemoveStream(ICameraStream stream)
    {
        this.ChannelRemove(stream);
    }
    #endregion // IDynamicStreams Methods
}
