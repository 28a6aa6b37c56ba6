/*
 * Holds a time-stamped record of per-second state frames and converts it to and from bytes.
 * SecondsTable is the stored content. GetStates ORs every slot's RecordState together, and the
 * IsIn* predicates test that combined value against fixed flag masks. ToBinary always writes
 * MessagePack. FromBinary tries BinaryFormatter (only for an unspecified format with a matching
 * lead byte pair), then MessagePack, then XML, and returns the first result that decodes. The
 * IDataItem members return fixed empty values, so the record can be handed to code that expects
 * stream items.
 */
using MessagePack;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Enums;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace Quasaren.FileSystem.Recorder
{
	/// <summary>
	/// MessagePack stores only DataTimeStamp (key 1) and SecondsTable (key 2); every other member
	/// is marked IgnoreMember.
	/// </summary>
	[Serializable]
	[MessagePackObject]
	public class MinInfoFrame : Quasaren.Common.Interfaces.NBuffer.IDataItem, IMinInfoFrame
	{
		private SecInfoFrame[] seconds;
		/// <summary>
		/// Starts as the local time at construction with Local kind; only values passed through the
		/// DataTimeStamp setter lose their kind.
		/// </summary>
		private DateTime timestamp = DateTime.Now;
		private bool isRec;

		[Key(1)]
		public DateTime DataTimeStamp
		{
			get
			{
				return timestamp;
			}
			set
			{
				// Keeps the ticks but drops the kind, so a UTC or local value becomes Unspecified
				// with the same clock reading; for example, 12:00 UTC is stored as 12:00
				// Unspecified.
				timestamp = new DateTime(value.Ticks, DateTimeKind.Unspecified);
			}
		}

		[Key(2)]
		public SecInfoFrame[] SecondsTable
        {
			set => seconds = value;
            get => seconds;
        }

		/// <summary>
		/// Exposes the same array as SecondsTable through the interface type; the setter keeps an
		/// array only when its runtime type is SecInfoFrame[], so any other ISecInfoFrame array
		/// leaves the table null.
		/// </summary>
		[XmlIgnore]
		[IgnoreMember]
		public ISecInfoFrame[] Seconds
        {
            get
            {
				return seconds;
            }
            set
            {
				seconds = value as SecInfoFrame[];
            }
        }

		[IgnoreMember]
		public DefaultStates GetStates
        {
            // Returns None when the table is null or every slot is empty; null slots are skipped,
            // so a partly filled record still yields the union of the filled seconds.
            get
            {
				DefaultStates ret = DefaultStates.None;
				if (seconds!= null)
				{

				foreach (SecInfoFrame s in seconds)
				{
					if(s!= null)
					ret|= s.RecordState;
				}
				}
				return ret;
            }
        }

        [XmlIgnore]
		[IgnoreMember]
		public bool IsInMotion
		{
			get
			{
				DefaultStates states = GetStates;
				// Any one of these flags in any second makes the record count as in motion; the
				// empty setter discards assignments, as do the setters of the other IsIn*
				// properties.
				DefaultStates mask = DefaultStates.VirtualMotion |DefaultStates.Motion| DefaultStates.UseMotion ;
				if ((states & mask) > 0)
					return true;
				else
					return false;
			}
			set { }
		}

		[XmlIgnore]
		[IgnoreMember]
		public bool IsInThermalDetection
		{
			get
			{
				DefaultStates states = GetStates;
				DefaultStates mask = DefaultStates.MotionThermal;
				if ((states & mask) > 0)
					return true;
				else
					return false;
			}
			set { }
		}

		[XmlIgnore]
		[IgnoreMember]
		public bool IsInAnalyticDetection
		{
			get
			{
				DefaultStates states = GetStates;
				DefaultStates mask = DefaultStates.MotionIntel;
				if ((states & mask) > 0)
					return true;
				else
					return false;
			}
			set { }
		}

		[XmlIgnore]
		[IgnoreMember]
		public bool IsInComunicate
		{
			get
			{
				DefaultStates states = GetStates;
				DefaultStates mask = DefaultStates.UseComunication;
				if ((states & mask) > 0)
					return true;
				else
					return false;
			}
			set { }
		}

		[XmlIgnore]
		[IgnoreMember]
		public bool IsInAlarm
		{
			get
			{
				DefaultStates states = GetStates;
				// Shares UseMotion with the IsInMotion mask, so a second flagged only with
				// UseMotion makes both IsInMotion and IsInAlarm true.
				DefaultStates mask = DefaultStates.VirtualMotionNoMask | DefaultStates.MotionNoMask | DefaultStates.UseMotion | DefaultStates.UseMotionNotMask;
				if ((states & mask) > 0)
					return true;
				else
					return false;
			}
			set { }
		}

		[XmlIgnore]
		[IgnoreMember]
		public bool IsInPanic
		{
			get
			{
				DefaultStates states = GetStates;
				DefaultStates mask = DefaultStates.Panic;
				if ((states & mask) > 0)
					return true;
				else
					return false;
			}
			set { }
		}

		#region IDataItem Members
		/// <summary>
		/// The IDataItem members below are constants: no frame id, size, stamp or buffer, and every
		/// frame-kind test is false.
		/// </summary>
		[IgnoreMember]
		public uint FrameId
        {
            get { return 0; }
        }


		/// <summary>
		/// Has no setter and no constructor here assigns it, so it stays false.
		/// </summary>
		[IgnoreMember]
		public bool IsVirtualKeyFrame { get; }

		[IgnoreMember]
		public int BuffSize
        {
            get { return 0; }
        }


		[IgnoreMember]
		public bool IsFullFrame
        {
            get { return false; }
        }

		[IgnoreMember]
		public bool IsVideoFrame
        {
            get { return false; }
        }

		[IgnoreMember]
		public bool IsMotionDetectedFrame
        {
            get { return false; }
        }

		[IgnoreMember]
		public bool IsPcmFrame
        {
            get { return false; }
        }

		[XmlIgnore]
		[IgnoreMember]
		public int Size
        {
            get { return 0; }
            set { }
        }

		[XmlIgnore]
		[IgnoreMember]
		public int NrFrame
        {
            get { return 0; }
            set { }
        }

		[XmlIgnore]
		[IgnoreMember]
		public long Stamp
        {
            get { return 0; }
            set { }
        }

		[IgnoreMember]
		public byte[] Buff
        {
            get { return null; }
        }

		[IgnoreMember]
		public bool IsControlFrame
        {
            get { return false; }
        }

        #endregion

		/// <summary>
		/// Excluded from MessagePack output, so a record read back through MessagePack has IsRec
		/// false.
		/// </summary>
		[IgnoreMember]
		public bool IsRec
		{
			get
			{
				return isRec;
			}

			set
			{
				isRec = value;
			}
		}

		public MinInfoFrame()
		{
			// Allocates sixty slots that all start null; GetStates and Clean both skip null
			// entries.
			seconds = new SecInfoFrame[60];
		}

		public MinInfoFrame(DateTime time) : this()
		{
			this.DataTimeStamp = time;
		}

		public static MinInfoFrame FromBinary(byte[] data, DataFormatType format = DataFormatType.Unspecified)
		{
			using (MemoryStream ms = new MemoryStream(data))
			{
				// The lead-byte test sits outside any try, so with an Unspecified format data must
				// hold at least two bytes; any other format skips only the BinaryFormatter attempt
				// and still tries MessagePack and XML.
				if ((format == DataFormatType.Unspecified) && (data[0] == 0) && (data[1] == 1))
				{
					try
					{
						ms.Position = 0;
						BinaryFormatter formatter = new BinaryFormatter();
						// The binder limits which types the formatter may create; a rejected type
						// throws SerializationException, the catch below swallows it, and decoding
						// falls through to MessagePack.
						formatter.Binder = new FrameBinder();
						MinInfoFrame res= formatter.Deserialize(ms) as MinInfoFrame;
						if (res != null)
							return res;
					}
					catch (Exception)
					{

					}
				}
				// Each attempt rewinds to the start because a failed attempt may have consumed
				// part of the stream.
				try
				{
					ms.Position = 0;
					var res= MessagePackSerializer.Deserialize(typeof(MinInfoFrame),ms ) as MinInfoFrame;
					if (res != null)
						return res;
				}
				catch (Exception)
				{

				}
				try
				{
					ms.Position = 0;
					var serializer = new System.Xml.Serialization.XmlSerializer(typeof(MinInfoFrame));
					var res = serializer.Deserialize(ms);
					if (res != null)
						return (res as MinInfoFrame);
				}
				catch (Exception)
				{

				}
			}
			// Null means no format produced a MinInfoFrame; exceptions from every attempt are
			// swallowed.
			return null;
		}

		private sealed class FrameBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == null || !IsAllowed(type))
					throw new SerializationException("Type not allowed: " + typeName);
				return type;
			}

			/// <summary>
			/// Unwraps nested arrays to their element type first, so int[][] is judged as int;
			/// beyond primitives, enums and a few value types it accepts only non-generic types
			/// whose namespace starts with "Quasaren.", so generic types are refused even inside
			/// that namespace.
			/// </summary>
			private static bool IsAllowed(Type type)
			{
				while (type.IsArray)
					type = type.GetElementType();
				return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime)
					|| type == typeof(TimeSpan) || type == typeof(decimal) || type == typeof(Guid)
					|| (!type.IsGenericType && type.Namespace != null && type.Namespace.StartsWith("Quasaren.", StringComparison.Ordinal));
			}
		}

		public byte[] ToBinary()
		{
			// Always MessagePack, which is the second format FromBinary tries.
			return ToMessagePackArray();
		}

		public byte[] ToXMLArray()
		{
			System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(MinInfoFrame));
			using (MemoryStream ms = new MemoryStream())
			{
				ser.Serialize(ms, this);
				return ms.ToArray();
			}
		}

		public byte[] ToMessagePackArray()
        {
			// Serializes by the runtime type, so a subclass instance is written with its own
			// contract.
			return MessagePackSerializer.Serialize(GetType(), this);
        }

		[Obsolete]
		public byte[] ToBinaryFormatterArray()
		{
			BinaryFormatter ser = new BinaryFormatter();
			using (MemoryStream ms = new MemoryStream())
			{
				ser.Serialize(ms, this);
				return ms.ToArray();
			}
		}

		public void Clean()
        {
            // Clears each present second in place and leaves empty slots null; the array and
            // timestamp are kept.
            for (int n = 0; n < seconds.Length; n++)
            {
				if (seconds[n] != null)
					seconds[n].Clear();
            }
        }
	}
}
