/*
 * Base for masks over boolean inputs. Each derived class stores its own typed element and passes
 * it up through RefElement, and IsOn gates the element's state by the enabled flag. ApplyConfig
 * copies settings from another mask in two stages: the base copy first, then the overridable
 * OnApplyConfig hook.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public abstract class MaskElementInputBool : MaskElementInputElement, IMaskInputBool
    {
        [NonSerialized]
        private IInputBoolElement refElement;
        
        #region constructors
        public MaskElementInputBool() : base() { }
        public MaskElementInputBool(IInputBoolElement _refElement) : base()
        {
            this.RefElement = _refElement;            
        }
        public MaskElementInputBool(IInputBoolElement _refElement, int _level) : base()
        {
            this.RefElement = _refElement;
            this.level = _level;
        }
        #endregion
        
        #region Get Set
        [XmlIgnore]
        public IInputBoolElement RefElement
        {
            get { return refElement; }
            set 
            { 
                refElement = value;
                // Forwards the element to the base class so that base members see the same
                // reference as this field.
                base.RefElement = value;
            }
        }
        #endregion

        #region overrides
        public override InputOutputState IsOn()
        {
            // A missing element reads as _inactive here, while the overrides in derived masks such
            // as MaskElementInputDigitalInput return _unkonwn in the same case.
            if (refElement == null)
                return InputOutputState._inactive;
            else if (refElement.IsOn == InputOutputState._active && enabled)
                return InputOutputState._active;
            else
                return InputOutputState._inactive;
        }

        /// <summary>
        /// Sealed, so derived classes customise only through OnApplyConfig; a source that is not a
        /// MaskElementInputBool gets just the base copy.
        /// </summary>
        public sealed override void ApplyConfig(MaskElementInputOutputBase source)
        {
            base.ApplyConfig(source);
            MaskElementInputBool m = source as MaskElementInputBool;
            if (m != null) OnApplyConfig(m);
        }

        /// <summary>
        /// Copies Enabled and returns true; ApplyConfig discards the return value.
        /// </summary>
        protected virtual bool OnApplyConfig(MaskElementInputBool config)
        {
            if (config != null) Enabled = config.Enabled;
            return true;
        }

        #endregion

        public override bool Equals(object obj)
        {
            if (obj == null || !obj.GetType().Equals(this.GetType())) return false;

            MaskElementInputBool m = (MaskElementInputBool)obj;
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
