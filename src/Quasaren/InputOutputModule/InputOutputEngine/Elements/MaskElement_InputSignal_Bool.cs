/*
 * Generic boolean masks over any IInputBoolElement type, in three forms. The base form keeps its
 * typed reference out of binary serialization, a second form keeps its own serialized copy of the
 * reference, and a third builds on an Id-carrying base. Each form hides the inherited RefElement
 * with a typed property whose setter also writes the base property, so the typed and untyped views
 * hold the same object. All three apply one rule in IsOn: NotConnected without a reference, Off
 * only when enabled and the source is Off, otherwise On.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElement_InputSignal_Bool<T> : MaskElementInputBool where T : IInputBoolElement
    {
        /// <summary>
        /// Typed reference behind RefElement; binary serialization drops it.
        /// </summary>
        [NonSerialized]
        protected T z;

        public MaskElement_InputSignal_Bool()
        {
        }

        public MaskElement_InputSignal_Bool(T _refElement)
        {
            RefElement = _refElement;
        }
        
        /// <summary>
        /// Hides the base property, so code holding the base type sees the value only because the
        /// setter forwards it.
        /// </summary>
        [XmlIgnore]
        public new T RefElement
        {
            get { return z; }
            set
            {
                this.z = value;
                base.RefElement = value;
            }
        }
        
        public override InputOutputState IsOn()
        {
            if (RefElement == null) return InputOutputState.NotConnected;
            if (enabled && RefElement.IsOn == InputOutputState.Off) return InputOutputState.Off;
            return InputOutputState.On;
        }
    }

    /// <summary>
    /// Its refElement field is not marked NonSerialized, unlike z, so binary serialization keeps
    /// the reference.
    /// </summary>
    [Serializable]
    public class MaskElement_InputSignal_BoolFullSerialized<T> : MaskElement_InputSignal_Bool<T>
        where T : IInputBoolElement
    {
        protected T refElement;
        
        public MaskElement_InputSignal_BoolFullSerialized()
        {
        }

        public MaskElement_InputSignal_BoolFullSerialized(T _refElement)
        {
            this.RefElement = _refElement;
        }

        [XmlIgnore]
        public new T RefElement
        {
            get { return refElement; }
            set
            {
                refElement = value;
                // Forwarding sets the inherited z and the untyped base reference, so three fields
                // end up holding the same value.
                base.RefElement = value;
            }
        }

        public override InputOutputState IsOn()
        {
            if (RefElement == null) return InputOutputState.NotConnected;
            if (enabled && RefElement.IsOn == InputOutputState.Off) return InputOutputState.Off;
            return InputOutputState.On;
        }
    }

    [Serializable]
    public class MaskElement_InputSignal_BoolWithId<T> : MaskElementInputBoolWithId where T : IInputBoolElement
    {
        [NonSerialized]
        protected T refElement;

        public MaskElement_InputSignal_BoolWithId()
        {
        }

        public MaskElement_InputSignal_BoolWithId(T _refElement, int id)
        {
            this.RefElement = _refElement;
            // The caller supplies the Id, which is assigned after the reference and is not read
            // from it here.
            this.Id = id;
        }

        [XmlIgnore]
        public new T RefElement
        {
            get { return this.refElement; }
            set
            {
                this.refElement = value;
                base.RefElement = value;
            }
        }

        public override InputOutputState IsOn()
        {
            if (this.RefElement == null) return InputOutputState.NotConnected;
            if (this.enabled && this.RefElement.IsOn == InputOutputState.Off) return InputOutputState.Off;
            return InputOutputState.On;
        }
    }
}
