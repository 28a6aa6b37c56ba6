/*
 * Produces a boolean mask reading from an IInput_UserIsSleeping source. It returns NotConnected if
 * no source is attached, Off only when the source reads Off and the mask is enabled, and On
 * otherwise. The RefElement setter stores the typed reference and passes it to the base class as
 * well, and all constructors use that setter so both copies agree. Two masks are equal only with
 * the same exact type, enabled flag, read stamp, level and reference.
 */
namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    using System;
    using System.Xml.Serialization;

    using Quasaren.Common.Interfaces.InputOutput;

    using Quasaren.Common.Enums.InputOutput;

    using Interfaces;
    using Interfaces.Mask;

    [Serializable]
    public class MaskElementInputUserIsSleeping : MaskElementInputBool, IMaskInputUserIsSleeping
    {
        #region Fields

        /// <summary>
        /// Not binary-serialized, so after deserialization IsOn returns NotConnected until a
        /// reference is set again.
        /// </summary>
        [NonSerialized]
        private IInput_UserIsSleeping refElement;

        #endregion

        #region Constructors

        public MaskElementInputUserIsSleeping()
        {
        }

        public MaskElementInputUserIsSleeping(IInput_UserIsSleeping _refElement)
        {
            this.RefElement = _refElement;
        }

        public MaskElementInputUserIsSleeping(IInput_UserIsSleeping _refElement, int _level)
        {
            this.RefElement = _refElement;
            // Inherited level, also compared by Equals.
            this.level = _level;
        }

        #endregion

        #region Properties

        [XmlIgnore]
        public IInput_UserIsSleeping RefElement
        {
            get
            {
                return this.refElement;
            }
            set
            {
                this.refElement = value;
                base.RefElement = value;
            }
        }

        #endregion

        #region Public Methods and Operators

        public override InputOutputState IsOn()
        {
            if (this.refElement == null)
            {
                return InputOutputState.NotConnected;
            }

            // With the mask disabled this branch is skipped, so an Off source still yields On; a
            // source in any state other than Off also yields On.
            if (this.refElement.IsOn == InputOutputState.Off && this.enabled)
            {
                return InputOutputState.Off;
            }

            return InputOutputState.On;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !obj.GetType().Equals(this.GetType()))
            {
                return false;
            }

            MaskElementInputUserIsSleeping c = (MaskElementInputUserIsSleeping)obj;

            if (c == null)
            {
                return false;
            }

            if (c.enabled != this.enabled)
            {
                return false;
            }

            // Differing read stamps make otherwise identical masks unequal.
            if (c.lastReadStamp != this.lastReadStamp)
            {
                return false;
            }

            if (c.level != this.level)
            {
                return false;
            }

            // Two masks with no reference pass this check, since object.Equals treats two nulls as
            // equal.
            if (!object.Equals(c.refElement, this.refElement))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
