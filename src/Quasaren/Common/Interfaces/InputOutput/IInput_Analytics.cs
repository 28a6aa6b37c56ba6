/*
 * Boolean input carrying IDetectionData, with GetTypeOfData returning a Type for that data.
 */
using Quasaren.Common.VssCommon.VideoEvents;
using System;

namespace Quasaren.Common.Interfaces.InputOutput
{
    public interface IInput_Analytics : IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement, IInputId
   {
       IDetectionData Data { get; }
       Type GetTypeOfData();
   }
}
