/*
 * Base of the mask hierarchy. It holds a level that constructors may set and Equals compares, and
 * a virtual ApplyConfig that does nothing here. Subclasses override ApplyConfig to copy settings
 * from another mask.
 */
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using System;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElementInputOutputBase : IMaskInputOutputBase, Common.Interfaces.IConfigurationSave
    {
        protected int level;
        public MaskElementInputOutputBase()
        {
        }

        public MaskElementInputOutputBase(int _level)
        {
            this.level = _level;
        }

        /// <summary>
        /// Read-only from outside; subclasses assign the protected field directly, as their
        /// constructors do.
        /// </summary>
        public int Level
        {
            get
            {
                return level;
            }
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
                // Equal when the runtime types match and the levels are equal; subclasses add
                // their own fields on top of this.
                MaskElementInputOutputBase other = (MaskElementInputOutputBase)obj;
                if (other == null) return false;
                if (other.level != this.level) return false;

                return true;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Empty default. Overrides such as the list mask call it first, so it stays the start of
        /// the copy chain.
        /// </summary>
        public virtual void ApplyConfig(MaskElementInputOutputBase source)
        {
        }
    }
}
