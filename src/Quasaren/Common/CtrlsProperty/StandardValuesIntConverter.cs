using System.Collections;
using System.ComponentModel;

namespace Quasaren.Common.CtrlsProperty
{
    /// <summary>
    /// Int converter for the property grid that offers a list of standard values; a derived
    /// converter fills values. Other numbers can still be typed in.
    /// </summary>
    public class StandardValuesIntConverter : Int32Converter
    {
        protected ArrayList values = new ArrayList();

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => false;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(values);
        }
    }
}
