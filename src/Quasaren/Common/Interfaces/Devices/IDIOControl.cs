/*
 * Gives digital I/O access by channel number: inputs can only be read, outputs can be read and
 * set, and InputsCount and OutputsCount give how many of each there are.
 */
using Quasaren.Common.Base.DIO;
using System.Xml.Serialization;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface IDIOControl
    {
        bool GetInput(int ch);
        bool GetOutput(int ch);

        void SetOutput(int ch, bool state);

        int InputsCount { get; }
        int OutputsCount { get; }

        [XmlIgnore]
        DInOut DIO { get; set; }
    }
}
