/*
 * Holds one device event as a type, an info text and a timestamp; its open and close
 * initialisation overrides ignore the command and return an empty string.
 */
using System;

using static Quasaren.Vss.Configuration;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Enums;

namespace Quasaren.Devices
{
	public class EventLog : QuasarenObject
	{
		#region TypeAndEnums
		/// <summary>
		/// Each kind has an explicit number, so its value stays the same if members are reordered.
		/// </summary>
		public enum QUASARENEventType
		{
			MoveDetection = 0,
			Disconnected = 1,	//Link down
			Connected = 2,
			Alarm = 3,
			VideoSettingsChanged = 4,
			IO = 5,
		}
		#endregion

		#region Members
		protected QUASARENEventType eventType;
		protected string info;
		protected DateTime timeStamp;
		#endregion

		#region Methods
		public override string OpenInit(ICmd cmd)
		{
			return "";
		}
		public override string CloseInit(ICmd cmd)
		{
			return "";
		}
		#endregion
	}
}
