/*
 * Extends IMaskInputBool and binds the mask to an IInput_RecordInfo element through a settable
 * RefElement.
 */
using Quasaren.Common.Interfaces.InputOutput;

namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask
{
    public interface IMaskInputRecordInfo : IMaskInputBool
    {
        IInput_RecordInfo RefElement { get; set; }
    }
}
