/*
 * Binds the generic boolean mask to an IInputSignal_QuasarenStartUp source and publishes it as a
 * device mask. Reference storage and the NotConnected, Off or On result are inherited unchanged.
 */
using Quasaren.Common.Interfaces.InputOutput.Common;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    using System;
    
    [Serializable]
    public class MaskElement_InputSignal_QuasarenStartUp
	: MaskElement_InputSignal_Bool<IInputSignal_QuasarenStartUp>
        , IMaskElement_InputSignal_Device<IInputSignal_QuasarenStartUp>
    {
        public MaskElement_InputSignal_QuasarenStartUp()
        {
        }

        public MaskElement_InputSignal_QuasarenStartUp(IInputSignal_QuasarenStartUp _refElement)
            : base(_refElement)
        {
        }
    }
}
