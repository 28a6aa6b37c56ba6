/*
 * Masks a communication detection input. The typed element is mirrored into the base and its Id is
 * copied, so configs are matched by Id. IsOn yields _active only when the element is active and
 * the mask is enabled, and _unkonwn when there is no element.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputComunicateDetection : MaskElementInputBoolWithId, IMaskInputComunicateDetection
    {
        [NonSerialized]
        private IInput_ComunicateDetection refElement;

        public MaskElementInputComunicateDetection() : base() { }
        public MaskElementInputComunicateDetection(IInput_ComunicateDetection _refElement) : base()
        {
            RefElement = _refElement;
            // Id is copied after RefElement is set, so it reflects the element passed in; with a
            // null element it stays -1.
            if (refElement != null) Id = refElement.Id;
        }

        public MaskElementInputComunicateDetection(IInput_ComunicateDetection _refElement, int _level) : base()
        {
            RefElement = _refElement;
            // level is written after the base constructor has run, replacing the default it left.
            level = _level;
            if (refElement != null) Id = refElement.Id;
        }

        #region Get Set
        [XmlIgnore]
        public IInput_ComunicateDetection RefElement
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
            if (refElement == null)
                return InputOutputState._unkonwn;
            else if (refElement.IsOn == InputOutputState._active && enabled)
                return InputOutputState._active;
            else
                return InputOutputState._inactive;
        }

        /// <summary>
        /// Compares enabled, lastReadStamp, level and the element through an exact type check;
        /// unlike MaskElementInputDigitalInput, Id is not part of the comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !obj.GetType().Equals(this.GetType())) return false;

            MaskElementInputComunicateDetection m = (MaskElementInputComunicateDetection)obj;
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

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
