/*
 * Boolean mask with no state of its own, bound to a plain IInputBoolElement; IsOn and equality
 * come from MaskElementInputBool.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System;
using System.Xml.Serialization;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputOnOff : MaskElementInputBool
    {

        public MaskElementInputOnOff()
        {
        }

        public MaskElementInputOnOff(Common.Interfaces.InputOutput.IInputBoolElement _refElement)
        {
            this.RefElement = _refElement;
        }
    }
}
