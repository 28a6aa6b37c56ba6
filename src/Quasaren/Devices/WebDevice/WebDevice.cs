/*
 * Describes an HTTP camera device with one WebCamera channel, keeping the address in http form
 * with a default port and passing its path to that camera.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.WebDevice
{
  [Serializable]
  public class WebDevice : VideoEncoderIP
  {
    public WebDevice() : base(null, 1)
    {
      Type     = DeviceType.Web;
      Name     = DeviceTypeSupported.Dictionary[DeviceType.Web];
      // Sets default credentials; ReceiveThread sends Login and Password with each request.
      this.Login    = "root";
      this.Password = "pass";

    }

    protected override ReturnCode DoConnect()
    {
      return base.DoConnect();
    }
    
    protected override void OnAddressChanged()
    {
      base.OnAddressChanged();
      if (Address != null)
      {
        // Forces the http type, copies a non-empty address path to the first camera, and
        // substitutes port 80 when none is set.
        Address.TypeUrl = "http://";
        if (!String.IsNullOrEmpty(Address.Path))
        {
          ((WebCamera)Cameras[0]).Path = Address.Path;
        }

        if (Address.Port == 0)
        {
          Address.Port = 80;
        }

      }

    }

    protected override ICamera CreateDefaultCamera()
    {
      WebCamera camera = new WebCamera();
      // Links the camera back to this device.
      camera.Parent = this;
      return camera;
    }
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);

    }
  }
}
