/*
 * Internal generic mask contract that types RefElement as a device input T, layered over
 * IMaskInputBool.
 */
using Quasaren.Common.Interfaces.InputOutput.Common;
using System.Xml.Serialization;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using Quasaren.Common.Interfaces.InputOutput;


    internal interface IMaskElement_InputSignal_Device<T>
        : IMaskInputBool
        where T : IInput_Device
    {
        T RefElement { get; set; }

    }
}
