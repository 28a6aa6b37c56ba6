/*
 * Holds an alarm map element's link to a device, which neither binary nor XML serialization
 * stores; assigning it raises the static change flag that all elements share.
 */
namespace Quasaren.Map.Maps.Elements
{
    using Quasaren.Common.Interfaces.Devices;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class AlarmElement : BaseElements
    {
        [NonSerialized]
        IDevice device = null;

        public AlarmElement() { }

        [XmlIgnore]
        public IDevice Device
        {
            get { return device; }
            set
            {
                device = value;
                IsChanged = true;
            }
        }

        private void Test()
        {

        }


    }
}
