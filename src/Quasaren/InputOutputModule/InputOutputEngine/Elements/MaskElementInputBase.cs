/*
 * Holds the base state of an input mask: a reference to an input element, an enabled flag, a read
 * stamp and the level inherited from MaskElementInputOutputBase. IsOn here depends on enabled
 * alone, and derived masks override it to consult their element.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputBase : MaskElementInputOutputBase, IMaskInputBase
    {
        [NonSerialized]
        private IInputBaseElement refElement;

        [NonSerialized]
        protected DateTime lastReadStamp;
        
        /// <summary>
        /// Defaults to false, so a newly built mask reports _inactive until Enabled is set.
        /// </summary>
        protected bool enabled = false;

        #region constructors
        public MaskElementInputBase() : base() { }
        /// <summary>
        /// This constructor leaves level at its default; use the two-argument form to set it.
        /// </summary>
        public MaskElementInputBase(IInputBaseElement _refElement) : base()
        {
            this.refElement = _refElement;            
        }
        public MaskElementInputBase(IInputBaseElement _refElement, int _level) : base()
        {
            this.refElement = _refElement;
            this.level = _level;
        }
        #endregion

        #region Get Set
        [XmlIgnore]
        public IInputBaseElement RefElement
        {
            get { return refElement; }
            set { refElement = value; }
        }

        [XmlIgnore]
        public DateTime LastReadStamp
        {
            get { return lastReadStamp; }
            set { lastReadStamp = value; }
        }
        #endregion

        #region virtual overrides
        public virtual InputOutputState IsOn()
        {
            if (enabled)
                return InputOutputState._active;
            return InputOutputState._inactive;
        }
        #endregion

        #region IMaskInputBase Members
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// This property is read-only; the value comes from the constructor taking _level or from
        /// derived classes that write the field.
        /// </summary>
        public int Level
        {
            get { return level; }
        }
        #endregion

        /// <summary>
        /// Requires the exact same runtime type, then compares enabled, lastReadStamp, level and
        /// the element via object.Equals, where two null references count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !obj.GetType().Equals(this.GetType())) return false;

            MaskElementInputBase m = (MaskElementInputBase)obj;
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
