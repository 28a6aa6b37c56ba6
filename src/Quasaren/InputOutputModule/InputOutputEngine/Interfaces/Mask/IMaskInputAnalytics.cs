/*
 * Boolean mask contract narrowing RefElement to an IInput_Analytics source, and nothing more.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    using System.Xml.Serialization;

    public interface IMaskInputAnalytics : IMaskInputBool
    {
        IInput_Analytics RefElement { get; set; }

    }
}
