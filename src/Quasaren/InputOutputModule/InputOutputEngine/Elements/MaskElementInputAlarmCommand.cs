/*
 * Masks an alarm command input. IsOn reports _active only when the referenced command is active
 * and the mask is enabled, _unkonwn when no command is attached, and _inactive otherwise. It
 * derives straight from MaskElementInputBool, so configs apply to it without an Id match.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputAlarmCommand : MaskElementInputBool, IMaskInputAlarmCommand
    {
        [NonSerialized]
        private IInput_AlarmCommand refElement;

        public MaskElementInputAlarmCommand() : base() { }
        public MaskElementInputAlarmCommand(IInput_AlarmCommand _refElement) : base()
        {
            RefElement = _refElement;
        }

        public MaskElementInputAlarmCommand(IInput_AlarmCommand _refElement, int _level) : base()
        {
            RefElement = _refElement;
            level = _level;
        }

        #region Get Set
        [XmlIgnore]
        public IInput_AlarmCommand RefElement
        {
            get { return refElement; }
            set
            {
                refElement = value;
                // Writing the base property as well keeps the base class's reference pointing at
                // the same element as this typed field.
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

        public override bool Equals(object obj)
        {
            // The runtime types must match exactly, so an instance never equals a mask of another
            // class, even one with identical fields. Referenced elements are compared with
            // object.Equals, where two nulls count as equal.
            if (obj == null || !obj.GetType().Equals(this.GetType())) return false;

            MaskElementInputAlarmCommand m = (MaskElementInputAlarmCommand)obj;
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
