/*
 * Holds the outputs of one alarm-system source in a list and carries a reference to that source.
 * XML serialization skips the list through its property, and the source reference is excluded from
 * both binary and XML serialization. Code that loads a configuration must therefore refill the
 * list and reassign the source. The two init hooks do nothing here.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Structs.Devices.Alarm;

namespace Quasaren.Devices.Alarm
{
    /// <summary>
    /// Reprezentuje listę wyjść
    /// </summary>
    [Serializable]
    public class DeviceOutputCollection : QuasarenObject, IDeviceOutputCollection
    {
        #region Manage parent (SourceAlarmSystem)

        [NonSerialized]
        private ISourceAlarmSystem sourceAlarmSystem;
        [XmlIgnore]        public ISourceAlarmSystem SourceAlarmSystem
        {
            get { return sourceAlarmSystem; }
            set { sourceAlarmSystem = value; }
        }

        #endregion

        /// <summary>
        /// lista wyjść
        /// </summary>
        private List<IDeviceOutput> deviceOutputList = new List<IDeviceOutput>();
        /// <summary>
        /// The setter replaces the whole list, so references held to the previous list no longer
        /// see later changes.
        /// </summary>
        [XmlIgnore]        public List<IDeviceOutput> DeviceOutputList { get { return deviceOutputList; } set { deviceOutputList = value; } }


        /// <summary>
        /// Needed by serializers; it chains with a null source, so SourceAlarmSystem must be set
        /// before anything uses it.
        /// </summary>
        public DeviceOutputCollection() : this(null) { }

        public DeviceOutputCollection(ISourceAlarmSystem sourceAlarmSystem)
        {
            Name = "Outputs";
            SourceAlarmSystem = sourceAlarmSystem;
        }

        public override string OpenInit(ICmd cmd)
        {
            return "";
        }

        public override string CloseInit(ICmd cmd)
        {
            return "";
        }

    }
}
