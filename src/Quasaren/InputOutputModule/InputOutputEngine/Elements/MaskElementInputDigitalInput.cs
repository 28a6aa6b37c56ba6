/*
 * Masks a digital input. The element's Id is copied at construction so that configs are applied by
 * matching Id. IsOn passes the input's _active state through only while the mask is enabled,
 * returning _unkonwn without an element and _inactive otherwise.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputDigitalInput : MaskElementInputBoolWithId, IMaskInputDigitalInput
    {
        [NonSerialized]
        private IInput_DigitalInput refElement;

        public MaskElementInputDigitalInput() : base() { }
        public MaskElementInputDigitalInput(IInput_DigitalInput _refElement) : base()
        {
            RefElement = _refElement;
            // Without an element, Id stays at -1, so only configs that also carry -1 are applied
            // to this mask.
            if (refElement != null) Id = refElement.Id;
        }

        public MaskElementInputDigitalInput(IInput_DigitalInput _refElement, int _level) : base()
        {
            RefElement = _refElement;
            level = _level;
            if (refElement != null) Id = refElement.Id;
        }

        #region Get Set
        [XmlIgnore]
        public IInput_DigitalInput RefElement
        {
            get { return refElement; }
            set
            {
                refElement = value;
                base.RefElement = value;
            }
        }
        #endregion

        public override InputOutputState IsOn()
        {
            // Example: an active element with enabled false gives _inactive; the same element with
            // enabled true gives _active.
            if (refElement == null)
                return InputOutputState._unkonwn;
            else if (refElement.IsOn == InputOutputState._active && enabled)
                return InputOutputState._active;
            else
                return InputOutputState._inactive;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !obj.GetType().Equals(this.GetType())) return false;

            MaskElementInputDigitalInput m = (MaskElementInputDigitalInput)obj;
            if (m == null)
                return false;

            if (m.enabled != this.enabled)
                return false;
            if (m.lastReadStamp != this.lastReadStamp)
                return false;
            if (m.level != this.level)
                return false;

            if (!object.Equals(m.refElement, this.refElement))
                return false;
            
            // Id is compared as well, so masks on equal elements still differ if their Ids were
            // later set differently through the Id setter.
            if (m.Id != this.Id)
                return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
