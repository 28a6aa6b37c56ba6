/*
 * Wraps an action counter input for a mask. The typed reference is stored here and mirrored into
 * the base class, and the element's Id is copied at construction. IsOn combines the counter's own
 * state with the mask's enabled flag.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputActionCounter : MaskElementInputBoolWithId, IMaskInputActionCounter
    {
        [NonSerialized]
        private IInput_ActionCounter refElement;
       
        #region Constructors
        public MaskElementInputActionCounter() : base() { }

        public MaskElementInputActionCounter(IInput_ActionCounter _refElement) : base()
        {
            RefElement = _refElement;
            // Id keeps its default of -1 when no element is given, so OnApplyConfig in the base
            // applies only configs that also carry -1.
            if (refElement != null) Id = refElement.Id;
        }
        #endregion

        public override InputOutputState IsOn()
        {
            if (refElement == null)
                return InputOutputState._unkonwn;
            else if (refElement.IsOn == InputOutputState._active && enabled)
                return InputOutputState._active;
            else
                return InputOutputState._inactive;
        }
        

        #region Get Set
        [XmlIgnore]
        public IInput_ActionCounter RefElement
        {
            get { return refElement; }
            set
            {
                refElement = value;
                base.RefElement = value;
            }
        }
        #endregion

    }
}
