/*
 * Holds a panel's zone list together with a link to the source alarm system. Its OpenInit and
 * CloseInit do nothing and return empty strings.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices.Alarm;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quasaren.Devices.Alarm
{
	[Serializable]
	public class DeviceZoneCollection : QuasarenObject, IDeviceZoneCollection
	{
		/// <summary>
		/// Kept out of binary serialization, and the property is XmlIgnore too.
		/// </summary>
		[NonSerialized]
		private ISourceAlarmSystem sourceAlarmSystem;

		/// <summary>
		/// Starts as an empty list, but the setter accepts any value, including null.
		/// </summary>
		private List<IDeviceZone> deviceZoneList = new List<IDeviceZone>();

		[XmlIgnore]
		public List<IDeviceZone> DeviceZoneList
		{
			get
			{
				return deviceZoneList;
			}
			set
			{
				deviceZoneList = value;
			}
		}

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

		public DeviceZoneCollection()
			: this(null)
		{
		}

		public DeviceZoneCollection(ISourceAlarmSystem sourceAlarmSystem)
		{
			SourceAlarmSystem = sourceAlarmSystem;
			Name = "Zones";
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
