/*
 * Closes the device mask contract over IInput_Device itself, restating RefElement with that type.
 */
using Quasaren.Common.Interfaces.InputOutput.Common;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    internal interface IMaskElement_InputSignal_DeviceMain : 
        IMaskElement_InputSignal_Device<IInput_Device>
    {
        IInput_Device RefElement { get; set; }

    }
}
