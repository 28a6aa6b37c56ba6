/*
 * Models an alarm control panel as a device. It holds the panel's raw state in a data struct and a
 * check value paired with the previous one for change detection. Its partitions and zones are
 * created at construction and numbered from 1. Alarm state, visibility and alarm resets act across
 * the panel data and each partition and zone. Partitions and zones are also exposed as two lazily
 * built input groups. Output commands go to the attached alarm source, and resets and sent
 * commands are logged.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Interfaces.InputOutput;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Common.Structs.Devices.Alarm;
using Quasaren.Vss.Enums;

namespace Quasaren.Devices.Alarm
{
    [Serializable]
    public class DeviceCentral : Device, IDeviceCentral, IInputElementList
    {
        /// <summary>
        /// Not serialized, so after deserialization it is null until assigned. Partitions and zones
        /// receive the source only when they are constructed, so assigning this property later does
        /// not update them.
        /// </summary>
        [NonSerialized] private ISourceAlarmSystem sourceAlarmSystem;
        [XmlIgnore]
        public ISourceAlarmSystem SourceAlarmSystem {
            get { return sourceAlarmSystem; }
            set { sourceAlarmSystem = value; } }

        private IDeviceZoneCollection deviceZoneCollection;
        private IDevicePartitionCollection devicePartitionCollection;
        /// <summary>
        /// Public field that can be written directly. Only the Data setter refreshes ConfigStamp,
        /// so direct writes such as those in ResetAlarms leave the stamp unchanged.
        /// </summary>
        public StructCentralAll data;
        /// <summary>
        /// Holds the value Check had before its most recent assignment; the IsChanged properties
        /// compare it with check.
        /// </summary>
        private StructCentralCheck checkOld;
        private StructCentralCheck check;



        /// <summary>
        /// Hides each partition whose PartitionData.num is greater than num and shows the rest. For
        /// example, num = 4 over partitions numbered 1 to 8 leaves 1 to 4 visible and hides 5 to 8,
        /// and num = 0 hides them all.
        /// </summary>
        public void SetVisiblePartitions(int num)
        {
            foreach (IDevicePartition partition in devicePartitionCollection.DevicePartitionList)
            {
                if (partition.PartitionData.num > num)
                    partition.Hidden = true;
                else partition.Hidden = false;                    
            } 
        }

        /// <summary>
        /// Same rule for zones: a zone is hidden when ZoneData.num exceeds num, so num = 10 hides
        /// zone 11 and up.
        /// </summary>
        public void SetVisibleZones(int num)
        {
            foreach (IDeviceZone partition in deviceZoneCollection.DeviceZoneList)
            {
                if (partition.ZoneData.num > num)
                    partition.Hidden = true;
                else partition.Hidden = false;                    
            } 
        }

        /// <summary>
        /// True when the panel-level data reports an alarm or at least one partition does. The loop
        /// visits every partition without stopping early.
        /// </summary>
        public bool IsAlarm()
        {
            bool byPart = false;
            foreach (var p in DevicePartitionCollection.DevicePartitionList) if (p.PartitionData.IsInAlarm()) byPart = true;

            return data.IsAlarm() || byPart;
        }

        /// <summary>
        /// Owner and the alarm source are null here, so they are unset; the data starts empty.
        /// </summary>
        public DeviceCentral() : this(null, null, new StructCentralAll()) { }
        /// <summary>
        /// Stored as Device, though both constructors take DeviceSystemSerial. It is exposed
        /// through Owner and passed to the log calls, and it is null when the panel is built
        /// through the parameterless constructor.
        /// </summary>
        Device owner = null;
        public bool isCheckChanged = false;

        /// <summary>
        /// Built on the first GetInputsCollection call and not serialized, so after binary
        /// deserialization it is null and is built again on the next call.
        /// </summary>
        [NonSerialized] protected Dictionary<int, IInputBaseElement> keyList = null;

        /// <summary>
        /// Builds the panel from an existing data struct. The three flag arrays are replaced by new
        /// all-false arrays of lengths 1500, 16 and 4, so values already in them are dropped. Name
        /// and Description both take CENTRALA_TYP.
        /// </summary>
        public DeviceCentral(DeviceSystemSerial owner, ISourceAlarmSystem sourceAlarmSystem, StructCentralAll data)
        {
            this.owner = owner;
            SourceAlarmSystem = sourceAlarmSystem;
            this.data = data;
            this.data.DuressAlarm = new bool[1500]; 
            this.data.WirelessLowBattery = new bool[16];    
            this.data.HKeypadLowBattery = new bool[4];                    

            isCheckChanged = false;

            Name = this.data.CENTRALA_TYP;
            Description = this.data.CENTRALA_TYP;

            //Create partition objects
            devicePartitionCollection = new DevicePartitionCollection(sourceAlarmSystem);
            // Creates PARTITION_MAX partitions numbered from 1, each with this panel as parent and
            // the source passed in here; a zero or negative maximum creates none.
            for (int i=0; i<data.PARTITION_MAX; ++i)
            {
                devicePartitionCollection.DevicePartitionList.Add(new DevicePartition(sourceAlarmSystem, this, i + 1));
            }
            //Create Zone objects
            deviceZoneCollection = new DeviceZoneCollection(sourceAlarmSystem);
            // Zones follow the same rule with ZONE_MAX, so ZONE_MAX = 3 gives zones 1, 2 and 3.
            for (int i = 0; i < data.ZONE_MAX; ++i)
            {
                deviceZoneCollection.DeviceZoneList.Add(new DeviceZone(sourceAlarmSystem, this, i + 1));
            }

            ConfigStamp = DateTime.Now;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DeviceCentral(DeviceSystemSerial owner, ISourceAlarmSystem sourceAlarmSystem, string type, string version, string name, int numZones, int numPartitions, int numRelay, int numUsers)
        {
            // Builds a new data struct from separate arguments holding the type, version and the
            // partition, zone and user counts. Name comes from the name argument and Description
            // from the type.
            this.owner = owner;
            SourceAlarmSystem = sourceAlarmSystem;
            Name = name;
            data = new StructCentralAll();
            data.DuressAlarm = new bool[1500]; 
            data.WirelessLowBattery = new bool[16];    
            data.HKeypadLowBattery = new bool[4];     
            data.CENTRALA_TYP = type;
            data.CENTRALA_VERSION = version;
            data.PARTITION_MAX = numPartitions;
            data.ZONE_MAX = numZones;
            data.USERS_MAX = numUsers;
            data.NAZWA_OBIEKTU = "";

            isCheckChanged = false;

            //Nazwa i opis modułu
            Name = name;
            Description = data.CENTRALA_TYP;

            //Create partition objects
            devicePartitionCollection = new DevicePartitionCollection(sourceAlarmSystem);
            // Unlike the struct-based constructor, partitions and zones here also get default
            // labels such as Partition 1 and Zone 1.
            for (int i = 0; i < numPartitions; ++i)
            {
                devicePartitionCollection.DevicePartitionList.Add(new DevicePartition(sourceAlarmSystem, this, i + 1, "Partition " + (i + 1)));
            }
            //Create Zone objects
            deviceZoneCollection = new DeviceZoneCollection(sourceAlarmSystem);
            for (int i = 0; i < numZones; ++i)
            {
                deviceZoneCollection.DeviceZoneList.Add(new DeviceZone(sourceAlarmSystem, this, i + 1, "Zone " + (i + 1)));
            }

            ConfigStamp = DateTime.Now;
        }

        /// <summary>
        /// Returns the fixed text Central regardless of Name.
        /// </summary>
        public override string ToString()
        {
            return "Central";
        }

        /// <summary>
        /// The getter always reports true. The setter still passes the value to the base class, but
        /// that value does not change what this property returns.
        /// </summary>
        public override bool Visible
        {
            get { return true; }
            set { base.Visible = value; }
        }

        #region Private and public properties.
        /// <summary>
        /// Collection of Device Zones.
        /// </summary>
        [XmlIgnore]
        public IDeviceZoneCollection DeviceZoneCollection
        {
            get { return deviceZoneCollection; }
            set { deviceZoneCollection = value; }
        }
        [XmlIgnore]
        public IDevicePartitionCollection DevicePartitionCollection
        {
            get { return devicePartitionCollection; }
            set { devicePartitionCollection = value; }
        }

        /// <summary>
        /// Assigning through this setter also refreshes ConfigStamp.
        /// </summary>
        public StructCentralAll Data
        {
            get { return data; }
            set
            {
                data = value;
                ConfigStamp = DateTime.Now;
            }
        }

        /// <summary>
        /// Each assignment moves the current check into checkOld before storing the new one, so
        /// change detection compares the last two assignments. Assigning an equal value twice in a
        /// row therefore reports no change.
        /// </summary>
        public StructCentralCheck Check
        {
            get { return check; }
            set
            {
                checkOld = check;
                check = value;
                ConfigStamp = DateTime.Now;
            }
        }

        /// <summary>
        /// IsCheckCentralbChanged.
        /// </summary>
        bool IDeviceCentral.IsChangedCheckCentral
        {
            // Compares the whole check value with Equals, whereas the IsChangedDVS properties
            // below compare one field each. This property is reachable only through
            // IDeviceCentral.
            get
            {
                return !check.Equals(checkOld);
            }
        }


        #endregion



        #region IDevice Members

        [XmlIgnore]
        public override List<ICameraStream> Channels
        {
            // A panel has no camera streams, so this returns null rather than an empty list, and
            // callers have to check for null.
            get { return null; }
        }

        public override ReturnCode InitDevice()
        {
            return ReturnCode.OK;
        }

        /// <summary>
        /// IsChangedDVSCheckStatusLinii.
        /// </summary>
        public bool IsChangedDVSCheckStatusLinii
        {
            // True only when this field differs between the two most recent Check assignments. The
            // four properties below follow the same pattern for their own fields.
            get
            {
                if (check.DVSCheckStatusLinii == checkOld.DVSCheckStatusLinii)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// IsChangedDVSCheckStatusPodsystemow.
        /// </summary>
        public bool IsChangedDVSCheckStatusPodsystemow
        {
            get
            {
                if (check.DVSCheckStatusPodsystemow == checkOld.DVSCheckStatusPodsystemow)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// IsChangedDVSCheckStatusAlarmow.
        /// </summary>
        public bool IsChangedDVSCheckStatusAlarmow
        {
            get
            {
                if (check.DVSCheckStatusAlarmow == checkOld.DVSCheckStatusAlarmow)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// IsChangedDVSCheckStatusUsterek.
        /// </summary>
        public bool IsChangedDVSCheckStatusUsterek
        {
            get
            {
                if (check.DVSCheckStatusUsterek == checkOld.DVSCheckStatusUsterek)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// IsChangedDVSCheckOpisyObiektu.
        /// </summary>
        public bool IsChangedDVSCheckOpisyObiektu
        {
            get
            {
                if (check.DVSCheckOpisyObiektu == checkOld.DVSCheckOpisyObiektu)
                    return false;
                return true;
            }
        }

        #endregion

        #region IQuasarenObject Members

        /// <summary>
        /// Searches partitions only and returns the first whose QuasarenId matches, or null; zones
        /// are not searched. The foreach cast throws if the list holds a partition type other than
        /// DevicePartition.
        /// </summary>
        public override IQuasarenObject GetQuasarenObject(int _quasarenId)
        {
            foreach (DevicePartition part in devicePartitionCollection.DevicePartitionList)
            {
                if (part.QuasarenId == _quasarenId)
                    return part;
            }
            return null;
        }

        public IDevice Owner
        {
            get { return owner; }
        }
        #endregion

        #region IInputElementList Members

        /// <summary>
        /// Builds the map once, with key 0 wrapping the partition collection and key 1 the zone
        /// collection, each keyed by the count at insertion. The wrappers keep the collection
        /// objects present at that first call, so collections assigned later through the setters
        /// are not seen.
        /// </summary>
        Dictionary<int, IInputBaseElement> IInputElementList.GetInputsCollection()
        {
            if (keyList == null)
            {
                keyList = new Dictionary<int, IInputBaseElement>();

                keyList.Add(keyList.Count, new Partitions(devicePartitionCollection));
                keyList.Add(keyList.Count, new Zones(deviceZoneCollection));
            }
            return keyList;
        }

        string IInputOutputBaseElement.NameElement
        {
            get { return Name; }
        }

        string IInputOutputBaseElement.DescriptionElement
        {
            get { return null; }
        }

        /// <summary>
        /// Input group over the zone collection, whose map holds each zone keyed 0 to n-1 in list
        /// order. The map is taken once, on the first call, so zones added afterwards are missing
        /// from it. With the parameterless constructor, DeviceZoneCollection must be set before
        /// GetInputsCollection is called.
        /// </summary>
        [Serializable]
        class Zones : IInputElementList
        {
            #region IInputElementList Members
            [XmlIgnore]
            public IDeviceZoneCollection DeviceZoneCollection { get; set; }
            [NonSerialized]
            protected Dictionary<int, IInputBaseElement> keyList = null;
            public Zones()
            {
            }
            public Zones(IDeviceZoneCollection _deviceZoneCollection)
            {
                DeviceZoneCollection = _deviceZoneCollection;
            }
            public Dictionary<int, IInputBaseElement> GetInputsCollection()
            {
                if (keyList == null)
                {
                    keyList = new Dictionary<int, IInputBaseElement>();

                    foreach (DeviceZone obj in DeviceZoneCollection.DeviceZoneList)
                    {
                        keyList.Add(keyList.Count, obj);
                    }
                }
                return keyList;
            }
            #region IInputBaseElement Members

            public String NameElement
            {
                get { return StaticTexts.text_zones; }
            }

            public string DescriptionElement
            {
                get { return null; }
            }

            #endregion
            #endregion
        }

        /// <summary>
        /// Same scheme as Zones, applied to partitions and labelled with the partition text.
        /// </summary>
        [Serializable]
        class Partitions : IInputElementList
        {
            #region IInputElementList Members
            [XmlIgnore]
            public IDevicePartitionCollection DevicePartitionCollection { get; set; }
            [NonSerialized]
            protected Dictionary<int, IInputBaseElement> keyList = null;
            public Partitions()
            {

            }
            public Partitions(IDevicePartitionCollection _devicePartitionCollection)
            {
                DevicePartitionCollection = _devicePartitionCollection;
            }
            public Dictionary<int, IInputBaseElement> GetInputsCollection()
            {
                if (keyList == null)
                {
                    keyList = new Dictionary<int, IInputBaseElement>();

                    foreach (DevicePartition obj in DevicePartitionCollection.DevicePartitionList)
                    {
                        keyList.Add(keyList.Count, obj);
                    }
                }
                return keyList;
            }
            #region IInputBaseElement Members

            public String NameElement
            {
                get { return StaticTexts.text_partition; }
            }

            public string DescriptionElement
            {
                get { return null; }
            }

            #endregion
            #endregion
        }

        /// <summary>
        /// Clears the panel-level smoke, waterflow and key alarms, each partition's alarm and key
        /// flags, and each zone's alarm and door flags. Duress and low-battery arrays are left as
        /// they are. It logs the reset with the current login and owner and always returns true.
        /// </summary>
        public Boolean ResetAlarms()
        {
            data.Wire2SmokeAlarm = false;
            data.WaterflowAlarm = false;
            data.PKeyAlarm = false;
            data.FKeyAlarm = false;
            data.AKeyAlarm = false;

            foreach (DevicePartition part in devicePartitionCollection.DevicePartitionList)
            {
                if (part.partitionData.alarm) part.partitionData.alarm = false;
                if (part.partitionData.AKeyAlarm) part.partitionData.AKeyAlarm = false;
                if (part.partitionData.FKeyAlarm) part.partitionData.FKeyAlarm = false;
                if (part.partitionData.PKeyAlarm) part.partitionData.PKeyAlarm = false;
            }

            foreach (DeviceZone z in deviceZoneCollection.DeviceZoneList)
            {
                if (z.zoneData.alarm) z.zoneData.alarm = false;
                if (z.zoneData.DoorForcedAlarm) z.zoneData.DoorForcedAlarm = false;
                if (z.zoneData.DoorOpenToLongAlarm) z.zoneData.DoorOpenToLongAlarm = false;
            }
            
            //Dodaj log
            BaseQuasarenRoot.LogSystemObject.AddLogDevice(LogType.DeviceEvent_Action_AlarmReset, Priority.INFORMATION, Common.Enums.LogSystem.DevTypes.Alarm, Confirm.AskConfirm,
                            BaseQuasarenRoot.CurrentLogin, owner, null, StaticTexts.text_alarmReset + ": " + Name);

            return true;
        }

        /// <summary>
        /// Forwards the output change to the alarm source and logs it. With no source, nothing is
        /// sent or logged, yet true is still returned.
        /// </summary>
        public Boolean SetCommandOutput(int partitionIdx, int outputIdx)
        {
            if (sourceAlarmSystem != null)
            {
                sourceAlarmSystem.ChangeOutputState(partitionIdx, outputIdx);
                //Dodaj log
              BaseQuasarenRoot.LogSystemObject.AddLogDevice(LogType.OutputEvent_Action_On_Off, Priority.INFORMATION, Common.Enums.LogSystem.DevTypes.Alarm, Confirm.AskConfirm,
                            BaseQuasarenRoot.CurrentLogin, owner, null, Name);
            }

            return true;
        }


        #endregion
    }
}
