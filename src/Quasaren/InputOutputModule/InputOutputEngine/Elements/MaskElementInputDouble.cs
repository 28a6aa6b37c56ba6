/*
 * Masks a numeric input by range. IsOn reports _active while the element's Value lies between Min
 * and Max inclusive, _unkonwn without an element, and _inactive otherwise. The range bounds take
 * part in equality together with the usual base fields.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    public class MaskElementInputDouble : MaskElementInputElement, IMaskInputDouble
    {
        [NonSerialized]
        private IInputDoubleElement refElement;

        /// <summary>
        /// Both bounds default to 0, so an unconfigured mask is active only when Value is exactly
        /// 0.
        /// </summary>
        private double min = 0;
        private double max = 0;
        
        #region constructors
        public MaskElementInputDouble() : base() { }
        public MaskElementInputDouble(IInputDoubleElement _refElement) : base()
        {
            RefElement = _refElement;
        }
        public MaskElementInputDouble(IInputDoubleElement _refElement, int _level) : base()
        {
            RefElement = _refElement;
            level = _level;
        }
        #endregion
        #region Get Set
        [XmlIgnore]
        public IInputDoubleElement RefElement
        {
            get { return refElement; }
            set
            {
                // Mirrors the element into the base class's reference so both levels hold the same
                // input.
                refElement = value;
                base.RefElement = value;
            }
        }

        public double Min
        {
            get { return min; }
            set { min = value; }
        }

        public double Max
        {
            get { return max; }
            set { max = value; }
        }
        #endregion

        public override InputOutputState IsOn()
        {
            if (refElement == null)
                return InputOutputState._unkonwn;
            else if (refElement.Value >= Min && refElement.Value <= Max)
                return InputOutputState._active;
            return InputOutputState._inactive;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !obj.GetType().Equals(this.GetType())) return false;

            MaskElementInputDouble m = (MaskElementInputDouble)obj;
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

            // Bounds are compared with !=, so a NaN bound makes two masks unequal even when both
            // hold NaN.
            if (m.min != this.min)
                return false;
            if (m.max != this.max)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
