/*
 * Holds the partitions of one alarm-system source in a list and keeps a reference to that source.
 * XML serialization skips the list through its property, and the source is excluded from both
 * binary and XML serialization, so loading code has to fill the list and reassign the source. Its
 * init hooks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Structs;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Enums.Devices;

namespace Quasaren.Devices.Alarm
{
    /// <summary>
    /// Reprezentuje listę stref centralki systemu alarmowego
    /// </summary>
    [Serializable]
    public class DevicePartitionCollection : QuasarenObject, IDevicePartitionCollection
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
        /// lista stref
        /// </summary>
        private List<IDevicePartition> devicePartitionList = new List<IDevicePartition>();
        /// <summary>
        /// The setter swaps the list instance, so earlier references keep pointing at the old list.
        /// </summary>
        [XmlIgnore]        public List<IDevicePartition> DevicePartitionList { get { return devicePartitionList; } set { devicePartitionList = value; } }


        /// <summary>
        /// Serializer constructor; the source stays null until it is assigned.
        /// </summary>
        public DevicePartitionCollection() : this(null) { }

        public DevicePartitionCollection(ISourceAlarmSystem sourceAlarmSystem)
        {
            SourceAlarmSystem = sourceAlarmSystem;
            Name = "Partitions";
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
