using System;

namespace Quasaren.Common.Base
{
	/// <summary>
	/// Base type giving every object an untyped parent reference.
	/// </summary>
	[Serializable]
	public abstract class HierarchyObject
    {
        /// <summary>
        /// Parrent object, can be any type.
        /// </summary>
        protected object parent;

        /// <summary>
        /// Left out of XML serialization so that following the parent does not cycle back to the
        /// children.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual object Parent
        {
            get { return parent; }
            set { parent = value; }
        }
    }
}
