/*
 * Turns an IInput_UserIsNotSleeping source into a boolean mask reading. With no source it reports
 * NotConnected, it reports Off only while the source is Off and the mask is enabled, and it
 * reports On in every other case. The typed reference lives in its own field, and the RefElement
 * setter also writes it into the base class; every constructor goes through that property rather
 * than the field so both copies agree. Equals compares the exact type, the enabled flag, the read
 * stamp, the level and the reference.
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
    public class MaskElementInputUserIsNotSleeping : MaskElementInputBool, IMaskInputUserIsNotSleeping
    {
        #region Fields

        /// <summary>
        /// Excluded from binary serialization, so a deserialized mask reports NotConnected until
        /// RefElement is assigned again.
        /// </summary>
        [NonSerialized]
        private IInput_UserIsNotSleeping refElement;

        #endregion

        #region Constructors

        public MaskElementInputUserIsNotSleeping()
        {
        }

        public MaskElementInputUserIsNotSleeping(IInput_UserIsNotSleeping _refElement)
        {
            this.RefElement = _refElement;
        }

        public MaskElementInputUserIsNotSleeping(IInput_UserIsNotSleeping _refElement, int _level)
        {
            this.RefElement = _refElement;
            // level is inherited and takes part in Equals.
            this.level = _level;
        }

        #endregion

        #region Properties

        [XmlIgnore]
        public IInput_UserIsNotSleeping RefElement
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

            // A disabled mask never yields Off: with enabled false, an Off source gives On. A
            // source in any state other than Off also gives On.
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

            MaskElementInputUserIsNotSleeping c = (MaskElementInputUserIsNotSleeping)obj;

            if (c == null)
            {
                return false;
            }

            if (c.enabled != this.enabled)
            {
                return false;
            }

            // The read stamp is compared too, so two masks on the same source stop being equal
            // once their stamps differ.
            if (c.lastReadStamp != this.lastReadStamp)
            {
                return false;
            }

            if (c.level != this.level)
            {
                return false;
            }

            // object.Equals counts two null references as equal, so two masks with no source can
            // pass this check.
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
