/*
 * Holds serial-port settings for XML configuration; the parameterless constructor leaves them
 * unset for the serializer to fill, while the bool constructor supplies defaults.
 */
using System;
using System.IO.Ports;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces;

namespace Quasaren.Pos
{
    [XmlType("ComPort")]
    [Serializable]
    public class ComPort : IConfigurationSave
    {
        private string port_name;
        private int baudrate;
        private Parity parity;
        private StopBits stop_bits;
        private int data_bits;

        public ComPort() {; }

        /// <summary>
        /// The argument is ignored and only selects this overload: COM1, 9600 baud, no parity, one
        /// stop bit, 8 data bits.
        /// </summary>
        public ComPort(bool x)
        {
            port_name = "COM1";
            baudrate = 9600;
            parity = Parity.None;
            stop_bits = StopBits.One;
            data_bits = 8;
        }

        public string _PortName { get { return port_name; } set { port_name = value; } }
        public int _BaudRate { get { return baudrate; } set { baudrate = value; } }
        public int _DataBits{ get { return data_bits; } set { data_bits = value; } }
        public Parity _Parity { get { return parity; } set { parity = value; } }
        public StopBits _StopBits { get { return stop_bits; } set { stop_bits = value; } }
    }
}
