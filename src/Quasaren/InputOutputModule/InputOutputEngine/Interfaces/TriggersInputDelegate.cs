/*
 * Delegate with the same signature as IOutputAction.Action: a collection of mask inputs.
 */
namespace Quasaren.InputOutputModule.InputOutputEngine.Interfaces
{
    using System.Collections.Generic;
    using Mask;
    public delegate void TriggersInputDelegate(ICollection<IMaskInputBase> fireInputs);
}
