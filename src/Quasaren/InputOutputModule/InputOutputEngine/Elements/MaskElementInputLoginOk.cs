/*
 * Masks a successful login by one named user. IsOn requires an attached input and an enabled mask.
 * It then checks the shared Root.IsLoginOk flag and compares the current login's user name with
 * UserName. A match clears the flag, so a single login event makes at most one IsOn call return
 * Enabled across all readers. The input's own state is not consulted beyond its presence, and
 * UserName is not compared in Equals.
 */
using Quasaren.Common;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System;
using System.Xml.Serialization;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    using Root = global::Quasaren.Common.Root;
    [Serializable]
    public class MaskElementInputLoginOk : MaskElementInputBool, IMaskInputLoginOk
    {
        Common.Interfaces.InputOutput.IInput_LoginOk refElement;
        /// <summary>
        /// The user whose login this mask watches. It is compared with == against the current
        /// login's name, so the match is ordinal and case-sensitive.
        /// </summary>
        string user;

        public string UserName
        {
            get
            {
                return user;
            }

            set
            {
                this.user = value;
            }
        }

        public MaskElementInputLoginOk()
        {
        }

        public MaskElementInputLoginOk(Common.Interfaces.InputOutput.IInput_LoginOk _refElement)
        {
            this.RefElement = _refElement;
        }
        public MaskElementInputLoginOk(Common.Interfaces.InputOutput.IInput_LoginOk _refElement, int _level)
        {
            this.RefElement = _refElement;
            level = _level;
        }

        /// <summary>
        /// Writes both this typed field and base.RefElement so the two references stay the same.
        /// </summary>
        [XmlIgnore]
        public new Common.Interfaces.InputOutput.IInput_LoginOk RefElement
        {
            get
            {
                return refElement;
            }

            set
            {
                this.refElement = value;
                base.RefElement = value;
            }
        }
        public override InputOutputState IsOn()
        {
            if (refElement == null) return InputOutputState.Broken;
            if (!enabled) return InputOutputState.Disabled;
            // The flag is checked first, so CurrentLogin is dereferenced only when IsLoginOk is
            // true.
            if (Root.IsLoginOk && Root.BaseQuasarenRoot.CurrentLogin.User.Name == UserName)
            {
                // Clearing the shared flag consumes the event: a later IsOn, on this or any other
                // LoginOk mask, returns Disabled until the flag is set again.
                Root.IsLoginOk = false;
                return InputOutputState.Enabled;
            }
            return InputOutputState.Disabled;
        }

        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if (obj == null || !obj.GetType().Equals(GetType()))
            {
                return false;
            }
            else
            {
                // Equal with the same runtime type and matching enabled, lastReadStamp, level and
                // reference. UserName does not take part.
                MaskElementInputLoginOk other = (MaskElementInputLoginOk)obj;
                if (other == null) return false;
                if (other.enabled != this.enabled) return false;
                if (other.lastReadStamp != this.lastReadStamp) return false;
                if (other.level != this.level) return false;
                if (!object.Equals(other.refElement, this.refElement)) return false;

                return true;
            }
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
