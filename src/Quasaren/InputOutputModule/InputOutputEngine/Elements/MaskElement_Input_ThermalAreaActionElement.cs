/*
 * Id-carrying boolean mask for a thermal area action, keyed by two numbers: the area index, stored
 * as Id, and a thermal analytic index. Both come from the source at construction, and together
 * they decide whether a configuration applies to this mask.
 */
using Quasaren.Common.Interfaces.InputOutput.Common;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    using System;

    [Serializable]
    public class MaskElement_Input_ThermalAreaActionElement
	: MaskElement_InputSignal_BoolWithId<IInput_ThermalAreaActionElement>
        , IMaskElement_Input_ThermalAreaActionElement
    {
        /// <summary>
        /// Stays -1 when the mask is built without a source.
        /// </summary>
        private int thermalAnalyticIndex = -1;

        public MaskElement_Input_ThermalAreaActionElement()
        {
        }

        public MaskElement_Input_ThermalAreaActionElement(IInput_ThermalAreaActionElement _refElement)
            : base(_refElement, _refElement != null ? _refElement.AreaIndex : -1)
        {
            if (this.refElement != null)
            {
                this.thermalAnalyticIndex = refElement.ThermalAnalyticIndex;
            }
        }
        
        public int ThermalAnalyticIndex 
        {
            get { return this.thermalAnalyticIndex; }
            set { this.thermalAnalyticIndex = value; }
        }
        
        public int AreaIndex
        {
            get { return this.Id; }
        }

        protected override bool OnApplyConfig(MaskElementInputBool config)
        {
            MaskElement_Input_ThermalAreaActionElement mc = config as MaskElement_Input_ThermalAreaActionElement;
            // Both keys must match. For example, a config with Id 2 and analytic index 1, checked
            // against this mask's 2 and 0, returns false and copies nothing.
            if (mc != null && mc.Id == this.Id && mc.ThermalAnalyticIndex == this.ThermalAnalyticIndex)
            {
                Enabled = mc.Enabled;
                return true;
            }
            return false;
        }
    }
}
