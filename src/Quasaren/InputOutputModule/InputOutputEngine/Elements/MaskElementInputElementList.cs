/*
 * Masks a list of inputs. It keeps child masks in a dictionary keyed by int, a logical operation
 * for combining them, and a trigger type and trigger inputs. Those last two come either from
 * stored values or from the live list and the enabled children. ApplyConfig pushes a configured
 * list's trigger inputs onto the children of the same runtime type, and turns the list on when any
 * child ends up enabled. IsOn looks only at the list's own reference and enabled flag, never at
 * the children.
 */
using Quasaren.Common.Enums.InputOutput;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputElementList : MaskElementInputBase, IMaskInputElementList
    {
        Quasaren.Common.Interfaces.InputOutput.IInputElementList refElement;
        /// <summary>
        /// Child masks keyed by int. Every constructor creates the dictionary empty. Its property
        /// is XmlIgnore, so an XML serializer writes the children through TriggerInputs instead.
        /// </summary>
        Dictionary<int, IMaskInputBase> keyList;
        LogicalOperation operation;
        string _triggerType;
        /// <summary>
        /// Trigger inputs assigned through the setter. While this stays null, TriggerInputs is
        /// rebuilt from keyList on each read.
        /// </summary>
        MaskElementInputBase[] _triggerInputsConfig;

        [XmlIgnore]
        public Dictionary<int, IMaskInputBase> KeyList { get => keyList; set => keyList = value; }


        public MaskElementInputBase[] TriggerInputs
        {
            get
            {
                // A stored array wins over the live children, even when it is empty.
                if (this._triggerInputsConfig != null) return this._triggerInputsConfig;

                // Otherwise returns only the enabled children, cast to MaskElementInputBase, or
                // null when keyList is null. Cast throws if an enabled child is some other
                // IMaskInputBase type.
                return this.keyList?.Values.Where(x => x.Enabled == true).Cast<MaskElementInputBase>().ToArray();
            }

            set
            {
                this._triggerInputsConfig = value;
            }
        }
        
        public string TriggerType
        {
            get
            {
                // The live list's NameElement takes priority. The stored _triggerType is returned
                // only when there is no reference or its name is null, so setting TriggerType has
                // no visible effect while a named reference exists.
                var v = this.RefElement?.NameElement;
                if (v == null) return _triggerType;
                return v;
            }
            set
            {
                this._triggerType = value;
            }
        }

        public MaskElementInputElementList()
        {
            // The parameterless constructor also creates the dictionary, so KeyList and
            // TriggerInputs never meet a null keyList from this path.
            keyList = new Dictionary<int, IMaskInputBase>();
        }

        public MaskElementInputElementList(Quasaren.Common.Interfaces.InputOutput.IInputElementList _refElement)
        {
            RefElement = _refElement;
            keyList = new Dictionary<int, IMaskInputBase>();
        }
        public MaskElementInputElementList(Quasaren.Common.Interfaces.InputOutput.IInputElementList _refElement, int _level)
        {
            RefElement = _refElement;
            keyList = new Dictionary<int, IMaskInputBase>();
            level = _level;
        }

        /// <summary>
        /// Same double write as the single-element masks: the typed field and the base reference
        /// always hold the same list.
        /// </summary>
        [XmlIgnore]
        public new Common.Interfaces.InputOutput.IInputElementList RefElement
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

        public LogicalOperation Operation
        {
            get
            {
                return operation;
            }

            set
            {
                this.operation = value;
            }
        }

        /// <summary>
        /// Returns Broken without a live list. Otherwise only this list's enabled flag decides
        /// Enabled or Disabled; the children's states are not combined here.
        /// </summary>
        public override InputOutputState IsOn()
        {
            if (refElement == null) return InputOutputState.Broken;
            if (enabled) return InputOutputState.Enabled;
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
                MaskElementInputElementList other = (MaskElementInputElementList)obj;
                if (other == null) return false;
                if (other.enabled != this.enabled) return false;
                // Children are compared by looking up keys 0 to Count-1. Both dictionaries must
                // therefore use consecutive keys starting at 0; for example, with Count 2, keys 0
                // and 1 are compared. A missing key throws KeyNotFoundException.
                if (other.keyList.Count != this.keyList.Count) return false;
                for (int i = 0; i < keyList.Count; i++)
                {
                    if (!other.keyList[i].Equals(this.keyList[i])) return false;
                }
                if (other.lastReadStamp != this.lastReadStamp) return false;
                if (other.level != this.level) return false;
                if (other.operation != this.operation) return false;
                if (!Equals(other.refElement, this.refElement)) return false;

                return true;
            }
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Runs the base copy first, then applies each of the source's trigger inputs to every
        /// child of exactly the same runtime type. If the source has no stored array, its
        /// TriggerInputs holds only its enabled children, so disabled ones are not copied.
        /// </summary>
        public override void ApplyConfig(MaskElementInputOutputBase source)
        {
            base.ApplyConfig(source);

            if (source as MaskElementInputElementList is MaskElementInputElementList inputElementList)
            {
                foreach (var input in inputElementList.TriggerInputs)
                {
                    // The match is by exact runtime type, so several children of one kind all
                    // receive the same input. The cast cannot fail because matched children share
                    // the input's type, which derives from MaskElementInputBase.
                    var filteredList = this.keyList.Values.Where(x => x.GetType() == input.GetType()).Cast<MaskElementInputBase>().ToList();
                    if (filteredList == null)
                    {
                        continue;
                    }
                    filteredList.ForEach((t) =>
                    {
                        t.ApplyConfig(input);
                        // The result is OR-ed in, so applying configuration can switch the list on
                        // but never off. For example, if one matching child ends enabled and
                        // another disabled, Enabled becomes true.
                        this.Enabled |= t.Enabled;
                    });
                }
            }
        }
    }
}
