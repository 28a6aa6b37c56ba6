/*
 * Models one partition of an alarm panel: its status struct, arm and disarm requests forwarded to
 * the alarm-system source, and five pseudo-inputs (alarm, armed, disarmed, fault, tamper) exposed
 * as a keyed list. Each pseudo-input is a nested class that reads the partition's struct and
 * reports CLOSED only once per rising edge of its flag. It remembers what it has reported in one
 * of the partition's public is* fields. Because reading IsOn changes that shared field, whoever
 * polls an input first consumes the edge, and any later reader sees OPENED. The inputs and their
 * cache are not serialized and are created lazily on the first GetInputsCollection call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Base;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Enums.Devices.Alarm;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Static;
using Quasaren.Common.Structs.Devices.Alarm;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Enums.Devices;

namespace Quasaren.Devices.Alarm
{
    /// <summary>
    /// class representing one partition of the alarm system
    /// </summary>
    [Serializable]
    public class DevicePartition : QuasarenObject, IDevicePartition, IInputElementList
    {
        private DateTime configStamp;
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
        /// XML output skips the owner through the Owner property, but binary serialization keeps
        /// this field.
        /// </summary>
        private IDevice owner;
        // dane strefy
        public StructPartition partitionData;

        #region inputs
        /// <summary>
        /// Created by InitInputs and skipped by binary serialization, so after loading these inputs
        /// are null until GetInputsCollection rebuilds them.
        /// </summary>
        [NonSerialized]
        Alarm alarm;

        [NonSerialized]
        Tamper tamper;

        [NonSerialized]
        Armed armed;

        [NonSerialized]
        Disarmed disarmed;

        [NonSerialized]
        Fault fault;
        #endregion


        /// <summary>
        /// Asks the source to arm the partition with this partition's number. True only means the
        /// call did not throw; a missing source or any other exception yields false.
        /// </summary>
        public bool Arm()
        {
            try
            {
                SourceAlarmSystem.ArmPartition(PartitionData.num);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Mirror of Arm for disarming, with the same meaning of true and false.
        /// </summary>
        public bool DisArm()
        {
            try
            {
                SourceAlarmSystem.DisarmPartition(PartitionData.num);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Counts the partition as armed while an entry or exit delay runs as well as when fully
        /// armed, e.g. exitDelay true with armed false still gives true.
        /// </summary>
        public bool IsArmed
        { 
            get 
            {
                return (partitionData.entryDelay || partitionData.exitDelay) || partitionData.armed;
            } 
        }

        public bool Hidden { get; set; }
        public DateTime ConfigStamp { get { return configStamp; } set { configStamp = value; } }

        /// <summary>
        /// Edge memory for the nested inputs: each field records whether its rising edge has
        /// already been reported. The fields are public so the nested classes can write them. They
        /// are not serialized, so a loaded partition starts with all of them false and reports any
        /// flag already set on its first poll.
        /// </summary>
        [NonSerialized]
        public bool isInAlarm = false;
        [NonSerialized]
        public bool isInTamper = false;
        [NonSerialized]
        public bool isFault = false;
        [NonSerialized]
        public bool isInArmedState = false;
        [NonSerialized]
        public bool isDisarmed = false;

        /// <summary>
        /// Cache filled on the first GetInputsCollection call; because it is not serialized, it is
        /// rebuilt after loading.
        /// </summary>
        [NonSerialized]
        Dictionary<int, IInputBaseElement> keyList = null;


        /// <summary>
        /// Serializer constructor with partition number 0 and no source or owner.
        /// </summary>
        public DevicePartition() : this(null, null, 0) { }

        public DevicePartition(ISourceAlarmSystem sourceAlarmSystem, IDevice devOwner, int num)
        {
            SourceAlarmSystem = sourceAlarmSystem;
            owner = devOwner;
            // Written through the field, not the PartitionData property: the property returns a
            // copy of the struct, so a member cannot be assigned through it, and this path also
            // leaves ConfigStamp alone.
            partitionData.num = num;
            // Only num has been set so far, so Name and Description take the struct's default
            // values here.
            Name = partitionData.name;
            Description = partitionData.description;
            ConfigStamp = DateTime.Now;
        }

        /// <summary>
        /// konstruktor wykorzystywany do rekonstrukcji obiektu z konfiguracji
        /// </summary>
        public DevicePartition(ISourceAlarmSystem sourceAlarmSystem, IDevice devOwner, int num, string name)
        {
            SourceAlarmSystem = sourceAlarmSystem;
            owner = devOwner;
            partitionData.num = num;
            partitionData.name = name;
			// Status is set to 0 explicitly; apart from num and name, the struct keeps its default
			// values.
			partitionData.status = 0;
            Name = partitionData.name;
            Description = partitionData.description;
            ConfigStamp = DateTime.Now;
        }

        public override bool Visible { get { return true; } set { base.Visible=value;} }  // zawsze widoczny

        public override string OpenInit(ICmd cmd)
        {
            return "";
        }

        public override string CloseInit(ICmd cmd)
        {
            return "";
        }

        [XmlIgnore]        public IDevice Owner { get { return owner; } set { owner = value; } }

        /// <summary>
        /// Replacing the struct also refreshes ConfigStamp; reading returns a copy, so outside code
        /// must assign a whole struct to change any member.
        /// </summary>
        public StructPartition PartitionData { get { return partitionData; } set { partitionData = value; ConfigStamp = DateTime.Now; } }

        /// <summary>
        /// zwraca lista elementów strefy jako filte do wyszukiwania
        /// </summary>
        public Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            // The dictionary is built once and the same instance is returned on every later call.
            if (keyList == null)
            {
                // If any input is missing, all five are recreated, because InitInputs replaces
                // each one.
                if (alarm == null || tamper == null || armed == null || disarmed == null || fault == null)
                    InitInputs();

                keyList = new Dictionary<int, IInputBaseElement>();
                // Keys come from the growing count, so the insertion order fixes them: alarm 0,
                // armed 1, disarmed 2, fault 3, tamper 4.
                keyList.Add(keyList.Count, alarm);
                keyList.Add(keyList.Count, armed);
                keyList.Add(keyList.Count, disarmed);
                keyList.Add(keyList.Count, fault);
                keyList.Add(keyList.Count, tamper);
            }

            return keyList;
        }

        /// <summary>
        /// inicjuje zmienne obsługujące wejścia
        /// </summary>
        void InitInputs()
        {
            // Each input receives this partition and uses it for its number, its status struct and
            // its edge flag.
            alarm = new Alarm(this);
            tamper = new Tamper(this);
            armed = new Armed(this);
            disarmed = new Disarmed(this);
            fault = new Fault(this);
        }

        #region IInput3ElementList Members

        public string NameElement
        {
            // Built from a shared text and the partition number, e.g. number 2 gives that text
            // followed by " 2".
            get { return StaticTexts.text_partition + " " +partitionData.num.ToString(); }
        }

        public string DescriptionElement
        {
            get { return null; }
        }

        #endregion

        [Serializable]
        class Alarm : IInput_DSCPartitionAlarm
        {
            #region Manage owner (Partition)

            public DevicePartition Partition { get; set; }

            #endregion

            /// <summary>
            /// Leaves Partition null, so every member of this input throws until Partition is
            /// assigned.
            /// </summary>
            public Alarm() { }

            public Alarm(DevicePartition _partition) { Partition = _partition; }

            #region IInput3Element Members

            /// <summary>
            /// All five inputs report the partition number as Id, so within one partition only the
            /// dictionary key tells them apart.
            /// </summary>
            public int Id
            {
                get { return Partition.PartitionData.num; }
            }

            [XmlIgnore]
            public InputOutputState IsOn
            {
                get {
                    // When the alarm clears, isInAlarm is reset here, so the next alarm is reported.
                    if (!Partition.partitionData.IsInAlarm())
                        Partition.isInAlarm = false;
                    // Worked case: the alarm flag is true and isInAlarm is false, so this read
                    // gives CLOSED and sets isInAlarm. The next read finds the two equal and gives
                    // OPENED until the flag clears and rises again.
                    if (Partition.PartitionData.IsInAlarm() && Partition.isInAlarm != Partition.partitionData.IsInAlarm())
                    {
                        Partition.isInAlarm=Partition.partitionData.IsInAlarm();
                        return InputOutputState.CLOSED; 
                    }
                    else
                        return InputOutputState.OPENED;
                }
            }

            /// <summary>
            /// Taken from the struct's stored time stamp, not from when IsOn last returned CLOSED.
            /// </summary>
            public System.DateTime LastOnStamp
            {
                get { return Partition.PartitionData.LastAlarmStamp; }
            }

            #endregion

            #region IInput3ElementList Members

            public string NameElement
            {
                get { return StaticTexts.text_alarm; }
            }

            public string DescriptionElement
            {
                get { return null; }
            }

            #endregion
        }

        [Serializable]
        class Tamper : IInput_DSCPartitionTamper
        {
            #region Manage owner (Partition)

            public DevicePartition Partition { get; set; }

            #endregion

            public Tamper() { }

            public Tamper(DevicePartition _partition) { Partition = _partition; }

            #region IInput3Element Members

            public int Id
            {
                get { return Partition.PartitionData.num; }
            }

            /// <summary>
            /// Edge-triggered like Alarm: CLOSED once per rising tamper flag; the stored flag is
            /// set back to false when the tamper flag clears.
            /// </summary>
            public InputOutputState IsOn
            {
                get {
                    if (!Partition.partitionData.tamper)
                        Partition.isInTamper = false;
                    if (Partition.PartitionData.tamper && Partition.isInTamper != Partition.partitionData.tamper)
                    {
                        Partition.isInTamper = Partition.partitionData.tamper;
                        return InputOutputState.CLOSED;
                    }
                    else
                        return InputOutputState.OPENED;
                }
            }

            public System.DateTime LastOnStamp
            {
                get { return Partition.PartitionData.LastTamperStamp; }
            }

            #endregion

            #region IInput3ElementList Members

            public string NameElement
            {
                get { return StaticTexts.text_tamper; }
            }

            public string DescriptionElement
            {
                get { return null; }
            }

            #endregion
        }

        [Serializable]
        class Armed : IInput_DSCPartitionArmed
        {
            #region Manage owner (Partition)

            public DevicePartition Partition { get; set; }

            #endregion

            public Armed() { }

            public Armed(DevicePartition _partition) { Partition = _partition; }

            #region IInput3Element Members

            public int Id
            {
                get { return Partition.PartitionData.num; }
            }

            [XmlIgnore]
            public InputOutputState IsOn
            {
                get {
                    // Same edge scheme on the armed flag only; the entry and exit delays that make
                    // IsArmed true do not count here.
                    if (!Partition.partitionData.armed)
                        Partition.isInArmedState = false;
                    if (Partition.PartitionData.armed && Partition.isInArmedState != Partition.partitionData.armed)
                    {
                        Partition.isInArmedState = Partition.partitionData.armed;
                        return InputOutputState.CLOSED; 
                    }
                    else
                        return InputOutputState.OPENED; 
                }
            }
            #endregion

            public System.DateTime LastOnStamp
            {
                get { return Partition.PartitionData.LastArmedStamp; }
            }

            #region IInput3ElementList Members

            public string NameElement
            {
                get { return StaticTexts.text_arm; }
            }

            public string DescriptionElement
            {
                get { return null; }
            }

            #endregion
        }

        [Serializable]
        class Disarmed : IInput_DSCPartitionDisarmed
        {
            #region Manage owner (Partition)

            public DevicePartition Partition { get; set; }

            #endregion

            public Disarmed() { }

            public Disarmed(DevicePartition _partition) { Partition = _partition; }

            #region IInput3Element Members

            public int Id
            {
                get { return Partition.PartitionData.num; }
            }

            [XmlIgnore]
            public InputOutputState IsOn
            {
                get {
                    // Inverted edge: the stored flag clears while the partition is armed, and
                    // CLOSED is returned once when armed turns false. For example, armed true then
                    // false gives OPENED then CLOSED, then OPENED on later reads. A freshly
                    // created partition with armed false reports CLOSED on its first poll.
                    if (Partition.partitionData.armed)
                        Partition.isDisarmed = false;
                    if (!Partition.PartitionData.armed && Partition.isDisarmed != !Partition.partitionData.armed)
                    {
                        Partition.isDisarmed = !Partition.partitionData.armed;
                        return InputOutputState.CLOSED; 
                    }
                    else
                        return InputOutputState.OPENED;
                }
            }

            public System.DateTime LastOnStamp
            {
                get { return Partition.PartitionData.LastDisarmedStamp; }
            }

            #endregion

            #region IInput3ElementList Members

            public string NameElement
            {
                get { return StaticTexts.text_disarm; }
            }

            public string DescriptionElement
            {
                get { return null; }
            }

            #endregion
        }

        [Serializable]
        class Fault : IInput_DSCPartitionFault
        {
            #region Manage owner (Partition)

            public DevicePartition Partition { get; set; }

            #endregion

            public Fault() { }

            public Fault(DevicePartition _partition) { Partition = _partition; }

            #region IInput3Element Members

            public int Id
            {
                get { return Partition.PartitionData.num; }
            }

            [XmlIgnore]
            public InputOutputState IsOn
            {
                get {
                    // Same rising-edge scheme on the fault flag, with isFault as its memory.
                    if (!Partition.partitionData.fault)
                        Partition.isFault = false;
                    if (Partition.PartitionData.fault && Partition.isFault != Partition.partitionData.fault)
                    {
                        Partition.isFault = Partition.partitionData.fault;
                        return InputOutputState.CLOSED; 
                    }
                    else
                        return InputOutputState.OPENED;
                }
            }

            public System.DateTime LastOnStamp
            {
                get { return Partition.PartitionData.LastFaultStamp; }
            }

            #endregion

            #region IInput3ElementList Members

            public string NameElement
            {
                get { return StaticTexts.text_fault; }
            }

            public string DescriptionElement
            {
                get { return null; }
            }

            #endregion
        }
    }
}
