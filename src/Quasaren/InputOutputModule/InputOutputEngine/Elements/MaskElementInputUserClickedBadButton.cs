using System;

using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System.Xml.Serialization;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputUserClickedBadButton: MaskElementInputBool, IMaskInputUserClickedBadButton
    {
        /// <summary>
        /// NonSerialized and XmlIgnore'd, so deserialized elements start without a reference and
        /// IsOn answers U until RefElement is assigned.
        /// </summary>
        [NonSerialized]
        private IInput_UserClickedBadButton refElement=null;

        [XmlIgnore]
        public IInput_UserClickedBadButton RefElement
        {
            get
            {
                return refElement;
            }
            set
            {
                refElement=  value;
                // Keeps the typed reference for IsOn and Equals and passes the same object to the
                // base class.
                base.RefElement = value;
            }
        }

        public MaskElementInputUserClickedBadButton()
             
        {
        }

        public MaskElementInputUserClickedBadButton(IInput_UserClickedBadButton _refElement)
             
        {
            RefElement = _refElement;
        }

        public MaskElementInputUserClickedBadButton(IInput_UserClickedBadButton _refElement, int _level)
             
        {
            RefElement = _refElement;
            level = _level;
        }

        /// <summary>
        /// Return current state IL(prohozeny).
        /// 
        /// </summary>
        public override InputOutputState IsOn()
        {
            if (refElement == null)
                return InputOutputState.U;
            else

            if (refElement.IsOn == InputOutputState.I && enabled)
                return InputOutputState.I;
            else
                return InputOutputState.IL;
        }

        /// <summary>
        /// Exact runtime type and equal enabled, lastReadStamp, level and referenced input are all
        /// required for equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (!obj.GetType().Equals(this.GetType()))
                return false;

            MaskElementInputUserClickedBadButton objIn = (MaskElementInputUserClickedBadButton)obj;

            if (objIn == null)
                return false;

            if (objIn.enabled != enabled)
                return false;

            if (objIn.lastReadStamp != lastReadStamp)
                return false;

            if (objIn.level != level)
                return false;

            if (!object.Equals(objIn.refElement, refElement))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    } 
}
