/*
 * Masks a missing-directory input. The element is stored here and mirrored into the base class,
 * IsOn gates its active state by the enabled flag, and equality is compared field by field.
 * Configs apply to it without any Id match, since it derives from MaskElementInputBool directly.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using Quasaren.Common.Interfaces.InputOutput.Recorder;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputDirectoryNotExist : MaskElementInputBool, IMaskInputDirectoryNotExist
    {
        [NonSerialized]
        private IInput_DirectoryNotExist refElement;

        #region constructors
        public MaskElementInputDirectoryNotExist() : base() { }
        public MaskElementInputDirectoryNotExist(IInput_DirectoryNotExist _refElement) : base()
        {
            RefElement = _refElement;
        }
        public MaskElementInputDirectoryNotExist(IInput_DirectoryNotExist _refElement, int _level) : base()
        {
            RefElement = _refElement;
            level = _level;
        }
        #endregion
        #region Get Set
        [XmlIgnore]
        public IInput_DirectoryNotExist RefElement
        {
            get { return refElement; }
            set
            {
                refElement = value;
                // Keeps the base reference in step, so the base class sees the same element as
                // this field.
                base.RefElement = value;
            }
        }
        #endregion

        public override InputOutputState IsOn()
        {
            // Without an element this returns _unkonwn, which callers can tell apart from an
            // attached but idle input reporting _inactive.
            if (refElement == null)
                return InputOutputState._unkonwn;
            else if (refElement.IsOn == InputOutputState._active && enabled)
                return InputOutputState._active;
            else
                return InputOutputState._inactive;
        }
        public override bool Equals(object obj)
        {
            // The exact runtime type must match; then enabled, lastReadStamp, level and the
            // element are compared, and two null elements count as equal.
            if (obj == null || !obj.GetType().Equals(this.GetType())) return false;

            MaskElementInputDirectoryNotExist m = (MaskElementInputDirectoryNotExist)obj;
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
