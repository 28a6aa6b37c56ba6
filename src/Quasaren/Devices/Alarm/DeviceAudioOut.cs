using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.Alarm
{
    /// <summary>
    /// The alarm system's audio output device: a device without video streams (the device page shows it no
    /// stream choice).
    /// </summary>
    [Serializable]
    public class DeviceAudioOut : DeviceIP
    {
        [XmlIgnore]
        public override List<ICameraStream> Channels
        {
            get
            {
                return null;
            }
        }

        public override ReturnCode InitDevice()
        {
            return ReturnCode.OK;
        }
    }
}
