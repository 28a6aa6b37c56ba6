/*
 * Abstract base for input and output map elements. It holds an IP device reference that subclasses
 * override to resolve their channel, plus a device address that subclasses add to their label
 * text. Changing the address marks the element as changed.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Map.Maps.Elements
{
    [Serializable]
    public abstract class InputOutputElement : CalsavexImageElement
    {
        [NonSerialized]
        private IDeviceIP deviceIp;

        [XmlIgnore]
        public virtual IDeviceIP DeviceIp
        {
            get => deviceIp;
            set => deviceIp = value;
        }

        public string Address
        {
            get => address;
            set
            {
                address = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Protected so that subclasses can read it directly when they build the draw string.
        /// </summary>
        protected string address = "";
    }
}
