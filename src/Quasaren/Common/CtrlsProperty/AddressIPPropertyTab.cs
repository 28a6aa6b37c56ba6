/*
 * Supplies a property-grid tab that shows an AddressIP as six editable entries, one for each
 * AddressIP.EFields part: A, B, C, D, Port and Address. GetProperties records the inspected
 * AddressIP in target and builds a fresh descriptor for each part. Each descriptor reads its part
 * through GetPartAddres. When asked for a UITypeEditor, a descriptor lazily builds an
 * AddressIPUIEditor bound to the tab's target at that moment. Components that are not AddressIP
 * fall through to their type converter or to TypeDescriptor, so the tab lists them as any other
 * grid would.
 */
using System.Windows.Forms.Design;
using System.Collections;
using System.ComponentModel;
using System;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Quasaren.Common.Base;


namespace Quasaren.Common.CtrlsProperty
{
    public class AddressIPPropertyTab : PropertyTab 
    {
        public override string TabName 
        {
            get { return "AddressIP Tab"; }
        }

        internal AddressIP target;

        /// <summary>
        /// Delegates to the overload that takes a context, passing a null context, so both entry
        /// points share one path.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attrs) 
        {
            return GetProperties(null, component, attrs);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component, Attribute[] attrs)
        {
            // Anything other than an AddressIP, including null, gets its ordinary property list:
            // the type converter's if one is found, otherwise TypeDescriptor's.
            AddressIP t = component as AddressIP;
            if (t == null)
            {
                TypeConverter tc = TypeDescriptor.GetConverter(component);
                if (tc != null)
                {
                    return tc.GetProperties(context, component, attrs);
                }
                else
                {
                    return TypeDescriptor.GetProperties(component, attrs);
                }
            }

            // Stored before the descriptors are built because their GetEditor reads owner.target;
            // it holds whichever AddressIP was inspected last.
            target = t;
            // The descriptors go into the returned collection in the order they are added here.
            ArrayList propArray = new ArrayList();
                propArray.Add(new AddressIPPropertyDescriptor(this,AddressIP.EFields.A)); 
                propArray.Add(new AddressIPPropertyDescriptor(this,AddressIP.EFields.B));
                propArray.Add(new AddressIPPropertyDescriptor(this, AddressIP.EFields.C));
                propArray.Add(new AddressIPPropertyDescriptor(this, AddressIP.EFields.D));
                propArray.Add(new AddressIPPropertyDescriptor(this, AddressIP.EFields.Port));
                propArray.Add(new AddressIPPropertyDescriptor(this, AddressIP.EFields.Address));
                PropertyDescriptor[] properties = (PropertyDescriptor[])propArray.ToArray(typeof(PropertyDescriptor));
                return new PropertyDescriptorCollection(properties);
        }

        /// <summary>
        /// Describes one AddressIP part for the grid, pairing the owning tab, whose target the
        /// editor is built from, with the part to read.
        /// </summary>
        private class AddressIPPropertyDescriptor : PropertyDescriptor
        {
            private AddressIPPropertyTab owner;
            private AddressIP.EFields part;
            /// <summary>
            /// Cached for each descriptor; since GetProperties creates new descriptors on each
            /// call, a cached editor lives only as long as that collection.
            /// </summary>
            private UITypeEditor editor;
            
            public override object GetEditor(Type editorBaseType)
            {               

                if (editorBaseType == typeof(UITypeEditor))
                {
                    if (editor == null)
                    {
                        // Captures owner.target at the first request, so later changes to the
                        // tab's target do not reach an editor already cached here.
                        editor = new AddressIPUIEditor(owner.target);
                    }
                    return editor;
                }
                else return base.GetEditor(editorBaseType);
                              
            }

            /// <summary>
            /// The display name is built from the part, e.g. EFields.Port gives "Addres IP part:
            /// Port", and every part is placed in the Data category.
            /// </summary>
            public AddressIPPropertyDescriptor(AddressIPPropertyTab owner, AddressIP.EFields part)
                : base("Addres IP part: " + part.ToString() , new Attribute[] {CategoryAttribute.Data})
            {                
                this.owner = owner;
                this.part = part;
            }

            public override Type ComponentType
            {
                get
                {
                    return typeof(AddressIP);
                }
            }

            public override bool IsReadOnly
            {
                get
                {
                    return false;
                }
            }

            public override Type PropertyType
            {
                get
                {
                    return typeof(AddressIP.EFields);
                }
            }

            /// <summary>
            /// Casts o directly, so a component that is not an AddressIP throws
            /// InvalidCastException.
            /// </summary>
            public override object GetValue(object o)
            {
                return ((AddressIP)o).GetPartAddres(this.part);
            }

            public override void SetValue(object o, object value)
            {
                AddressIP addr = o as AddressIP;
                IComponentChangeService cc = null;
                PropertyDescriptor pd = null;

                if (cc!=null)
                {
                    cc.OnComponentChanged(addr, pd, null, null);
                }
            }

            /// <summary>
            /// Reset is unsupported and ShouldSerializeValue is false, so the designer writes no
            /// code for these parts.
            /// </summary>
            public override void ResetValue(object o) { }
            public override bool CanResetValue(object o) { return false; }
            public override bool ShouldSerializeValue(object o) { return false; }            
        }
    }
}
