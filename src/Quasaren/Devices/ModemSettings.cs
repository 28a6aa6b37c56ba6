using System;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;

namespace Quasaren.Devices
{
    /// <summary>
    /// Serial port of the GSM modem that sends the SMS messages: COM port number and speed. Saved
    /// by the configuration (SMS Modem page) as ModemSettings.xml; ATModemCom reads it.
    /// </summary>
    [Serializable]
    public class ModemSettings : IConfigurationSave
    {
        public int ComPortNumber { get; set; } = 1;

        public Baudrate Rate { get; set; } = Baudrate.B9600;
    }
}
