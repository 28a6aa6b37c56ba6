/*
 * Extends the device info with a MAC address and with multimedia details for each stream, all
 * fetched from the device. CheckDevice runs the base check first. Only if that passes does it
 * query GetMAC.cgi with the device's credentials and resolve the stream info for each video
 * channel.
 */
using System;
using System.Net;
using System.Text;
using Quasaren.Common.Base;

namespace Quasaren.Devices.Hunt.HuntIP
{
  [Serializable]
  public class HuntAdvanceInfo : HuntDeviceInfo
  {
    [NonSerialized]
    HuntDevice device;
    string macAddress;

    public string MacAddress
    {
      get { return macAddress; }
      set { macAddress = value; }
    }

    public HuntAdvanceInfo(HuntDevice dev)
    {
      device = dev;
    }


    /// <summary>
    /// Переопределнннное свойство класса DeviceInfo описывающее IP-адрес устройства
    /// </summary>
    public override AddressIP Address
    {
      // Reads come from the owning device, while writes go to the base class property.
      get { return device.Address; }
      set { base.Address = value; }
    }


    public override bool CheckDevice()
    {
      if (base.CheckDevice())
      {
        string url = HuntDevice.MakeAddressUrl(Address);

        string Descrip = HuntDevice.SendRequest(string.Format("{0}/GetMAC.cgi", url), new NetworkCredential(device.Login, device.Password), 2000, null);

        if (!string.IsNullOrEmpty(Descrip))
        {
          // If the reply has no LMAC_address value, ParseMAC returns false and leaves macAddress
          // unchanged.
          ParseMAC(Descrip);
        }
        else
        {
          // An empty or failed reply sets a fixed all-zero string.
          macAddress = "00:00:00:00:00:00:00:00";
        }

        Encoding enc = Encoding.GetEncoding(1252);

        Descrip = "";

        for (int i = 0; i < VideoChannels; i++)
        {
          // Multimedia info is created once per stream and then reused, but ResolveInfo runs on
          // every check.
          if (Streams[i].multimedia == null)
            Streams[i].multimedia = new HuntMultimediaInfo(device, i);
          Streams[i].multimedia.ResolveInfo();
        }
      }

      return IsInitialized;
    }

    /// <summary>
    /// Метод парсинга MAC-адреса из ответа устройства
    /// </summary>
    bool ParseMAC(string desc)
    {
      string tmp = ParserHelper.GetValue("LMAC_address", desc);

      if (!string.IsNullOrEmpty(tmp))
      {
        macAddress = tmp;
        return true;
      }

      return false;
    }
  }
}
