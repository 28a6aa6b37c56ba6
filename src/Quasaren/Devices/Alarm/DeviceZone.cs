/*
 * Models one alarm-panel zone whose state sits in zoneData and exposes it as three inputs: alarm,
 * open, and tamper-or-fault. Each input fires once per rising edge. Bypass and unbypass requests
 * go to the source alarm system by zone number, and any failure comes back as false. The nested
 * input classes read zoneData and write the zone's isInAlarm, isOpen and isInTamper latch fields.
 * GetInputsCollection builds a keyed dictionary of those inputs once and returns the same instance
 * afterwards.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Static;
using Quasaren.Common.Structs.Devices.Alarm;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quasaren.Devices.Alarm
{
	[Serializable]
	public class DeviceZone : QuasarenObject, IDeviceZone, IInputElementList
	{

		/// <summary>
		/// Fault and tamper are merged into one condition, which the Tamper input reports as a
		/// single edge.
		/// </summary>
		public bool IsFaultOrTamper => zoneData.tamper || zoneData.fault;

		/// <summary>
		/// NonSerialized keeps the live alarm-system link out of binary serialization, and
		/// XmlIgnore on the property keeps it out of XML.
		/// </summary>
		[NonSerialized]
		private ISourceAlarmSystem sourceAlarmSystem;

		[XmlIgnore]
		public ISourceAlarmSystem SourceAlarmSystem
		{
			get
			{
				return sourceAlarmSystem;
			}
			set
			{
				sourceAlarmSystem = value;
			}
		}

		private DateTime configStamp;

		public DateTime ConfigStamp
		{
			get
			{
				return configStamp;
			}
			set
			{
				configStamp = value;
			}
		}

		private IDevice owner;

		/// <summary>
		/// The nested inputs read this field directly, so writing it bypasses ConfigStamp, while
		/// assigning through ZoneData refreshes the stamp.
		/// </summary>
		public StructZone zoneData;


		/// <summary>
		/// Any exception becomes false, including the NullReferenceException thrown when no source
		/// alarm system is attached.
		/// </summary>
		public bool Bypass()
		{
			try
			{
				SourceAlarmSystem.BypassZone(zoneData.num);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public bool UnBypass()
		{
			try
			{
				SourceAlarmSystem.UnBypassZone(zoneData.num);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Chains with no source, no owner and zone number 0, so the three inputs still exist.
		/// </summary>
		public DeviceZone()
			: this(null, null, 0)
		{
		}

		/// <summary>
		/// Latches: one is set when its input has reported open, and is cleared on the next read
		/// after the underlying flag goes false.
		/// </summary>
		[NonSerialized]
		public bool isInAlarm = false;
		[NonSerialized]
		public bool isInTamper = false;
		[NonSerialized]
		public bool isOpen = false;

		[NonSerialized]
		Alarm alarm;
		[NonSerialized]
		Tamper tamper;
		[NonSerialized]
		Open open;
		/// <summary>
		/// Not serialized, so after binary deserialization this is null again and
		/// GetInputsCollection rebuilds it.
		/// </summary>
		[NonSerialized]
		private Dictionary<int, IInputBaseElement> keyList = null;
		

		public DeviceZone(ISourceAlarmSystem sourceAlarmSystem, IDevice devOwner, int num)
		{
			SourceAlarmSystem = sourceAlarmSystem;
			owner = devOwner;

			zoneData.num = num;

			// Name and description are copied before anything but the number is set, so they take
			// zoneData's existing values.
			Name = zoneData.name;
			Description = zoneData.description;
			ConfigStamp = DateTime.Now;
			InitInputs();
		}

		public DeviceZone(ISourceAlarmSystem sourceAlarmSystem, IDevice devOwner, int num, string name)
		{
			SourceAlarmSystem = sourceAlarmSystem;
			owner = devOwner;

			zoneData.num = num;
			zoneData.name = name;
			// Unlike the other constructor, this one sets the status to Closed explicitly.
			zoneData.status = (int)ZoneStatus.Closed;

			Name = zoneData.name;
			Description = zoneData.description;
			ConfigStamp = DateTime.Now;
			InitInputs();
		}

		public bool Hidden { get; set; }

		/// <summary>
		/// Always reports visible; the setter still passes the value on to the base class.
		/// </summary>
		public override bool Visible { get => true; set => base.Visible = value; }

		[XmlIgnore]
		public IDevice Owner
		{
			get { return owner; }
			set { owner = value; }
		}

		public StructZone ZoneData
		{
			get
			{
				return zoneData;
			}
			set
			{
				zoneData = value;
				ConfigStamp = DateTime.Now;
			}
		}

		public override string OpenInit(ICmd cmd)
		{
			InitInputs();
			return "";
		}

		public override string CloseInit(ICmd cmd)
		{
			return "";
		}

		/// <summary>
		/// Keys come from Count at insertion: 0 is alarm, 1 is open, 2 is tamper.
		/// </summary>
		public Dictionary<int, IInputBaseElement> GetInputsCollection()
		{
			if (keyList == null)
			{
				// The input fields are NonSerialized, so after deserialization they are null and
				// are recreated here before being cached.
				if (alarm == null || tamper == null || open == null)
				{
					InitInputs();
				}
				keyList = new Dictionary<int, IInputBaseElement>();
				keyList.Add(keyList.Count, alarm);
				keyList.Add(keyList.Count, open);
				keyList.Add(keyList.Count, tamper);
			}
			return keyList;

		}		

		
		/// <summary>
		/// For zone 7, this gives text_zone followed by " 7".
		/// </summary>
		public string NameElement { get { return StaticTexts.text_zone + " " + zoneData.num; } }

		public string DescriptionElement {get{return null;} }


		private void InitInputs()
		{
			alarm = new Alarm(this);
			open = new Open(this);
			tamper = new Tamper(this);
		}

		[Serializable]
		class Alarm : IInput_DSCZoneAlarm
		{
			public DeviceZone Zone { get; set; }
			public Alarm() { }
			public Alarm(DeviceZone Zone)
			{
				this.Zone = Zone;
			}
			/// <summary>
			/// Reports open only on the first read after alarm turns true; later reads return
			/// closed. The latch resets once alarm clears, so a later alarm is reported again.
			/// </summary>
			public InputOutputState IsOn
			{
				get
				{
					if (!Zone.zoneData.alarm) Zone.isInAlarm = false;
					if (Zone.zoneData.alarm == true && Zone.isInAlarm != Zone.zoneData.alarm)
					{
						Zone.isInAlarm = Zone.zoneData.alarm;
						return InputOutputState.open;
					}
					else
					return InputOutputState.closed;
				}
			}
			public DateTime LastOnStamp { get => Zone.zoneData.LastAlarmStamp; }
			public string NameElement { get => StaticTexts.text_alarm; }
			public string DescriptionElement { get { return null; } }
			public int Id { get { return Zone.zoneData.num; } }
		}

		[Serializable]
		class Tamper : IInput_DSCZoneTamper
		{
			public DeviceZone Zone { get; set; }
			public Tamper() { }
			public Tamper(DeviceZone Zone)
			{
				this.Zone = Zone;
			}
			public InputOutputState IsOn
			{
				get
				{
					// Example: fault goes true while tamper is false, so the first read returns
					// open and sets the latch, and later reads return closed. Switching from fault
					// to tamper while either stays true reports nothing new, and only both
					// clearing resets the latch.
					if (!Zone.IsFaultOrTamper) Zone.isInTamper = false;
					if (Zone.IsFaultOrTamper == true && Zone.isInTamper != Zone.IsFaultOrTamper)
					{
						Zone.isInTamper = Zone.IsFaultOrTamper;
						return InputOutputState.open;
					}
					else
					return InputOutputState.closed;
				}
			}
			/// <summary>
			/// The timestamp comes straight from zoneData and is independent of the latch.
			/// </summary>
			public DateTime LastOnStamp { get => Zone.zoneData.LastTamperStamp; }
			public string NameElement { get => StaticTexts.text_tamper; }
			public string DescriptionElement { get { return null; } }
			/// <summary>
			/// All three inputs return the zone number as Id, so they are told apart by dictionary
			/// key and type, not by Id.
			/// </summary>
			public int Id { get { return Zone.zoneData.num; } }

		}

		[Serializable]
		class Open : IInput_DSCZoneOpen
		{
			public DeviceZone Zone { get; set; }
			public Open() { }
			public Open(DeviceZone Zone)
			{
				this.Zone = Zone;
			}

			public InputOutputState IsOn
			{
				get
				{
					if (!Zone.zoneData.open) Zone.isOpen = false;
					if (Zone.zoneData.open == true && Zone.isOpen != Zone.zoneData.open)
					{
						Zone.isOpen = Zone.zoneData.open;
						return InputOutputState.open;
					}
					else
					return InputOutputState.closed;
				}
			}
			public DateTime LastOnStamp { get => Zone.zoneData.LastOpenStamp; }
			public string NameElement { get => StaticTexts.text_zoneOpened; }
			public string DescriptionElement { get { return null; } }
			public int Id { get { return Zone.zoneData.num; } }
		}
	}

}
