using System;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Reflection;
using Quasaren.Globalizator;

namespace Quasaren.Video
{
	/// <summary>
	/// One overlay line. Only TextId, id and enabled are serialized; name, hideName and Text are
	/// XmlIgnore, so name comes back from UpdateNames and Text is refilled at run time.
	/// </summary>
	[Serializable]
	public class OsdText : IConfigurationSave
	{
		[XmlIgnore]
		public string Text
		{
			get { return text; }
			set
			{
				text = value;
			}
		}

		/// <summary>
		/// Identifier of the line. The named constructor sets it to the name.
		/// </summary>
		public string TextId { set; get; }

		/// <summary>
		/// If true, the name of the line is not shown in OSD.
		/// </summary>
		[XmlIgnore]
		public bool hideName = false;

		/// <summary>
		/// This description of OSD line will be inserted in OSD as first.
		/// </summary>
		[XmlIgnore]
		public string name = "";

		/// <summary>
		/// Identify the place in list where this OsdLine will be inserted.
		/// </summary>
		public int id = 0;

		/// <summary>
		/// Enable or disable of OSD line.
		/// </summary>
		public bool enabled = false;

		/// <summary>
		/// Value of the Osd
		/// </summary>
		protected string text = "";

		/// <summary>
		/// Implicit constructor.
		/// </summary>
		public OsdText()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">'Name' of the OSD (it is used for printing OSD lines by colon (name + ":" + text)</param>
		/// <param name="enable">Enable or disable of this OSD</param>
		/// <param name="hideName">hide the 'name' of the OSD line</param>
		public OsdText(string name, bool enable, bool hideName = false)
		{
			this.name = name;
			enabled = enable;
			this.hideName = hideName;
			TextId = name;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">'Name' of the OSD (it is used for printing OSD lines by colon (name + ":" + text)</param>
		/// <param name="text">Text of the OSD line</param>
		/// <param name="enable">Enable or disable of this OSD</param>
		public OsdText(string name, string text, bool enable)
		{
			// This constructor leaves TextId null, so ToString falls back to id when name is
			// empty.
			this.name = name; this.text = text; enabled = enable;
		}

		/// <summary>
		/// Construcor.
		/// </summary>
		public OsdText(string text)
		{
			// TextId and name stay unset, so ToString shows the id; the line starts enabled.
			this.text = text;
			enabled = true;
		}

		/// <summary>
		/// Copies everything except TextId; a null source leaves this object unchanged.
		/// </summary>
		public void CopyFrom(OsdText osd)
		{
			if (osd != null)
			{
				id = osd.id;
				enabled = osd.enabled;
				name = osd.name;
				hideName = osd.hideName;
				text = osd.Text;
			}
		}

		/// <summary>
		/// Label for lists: name first, then TextId, then the numeric id.
		/// </summary>
		public override string ToString()
		{
			if (!string.IsNullOrEmpty(name))
				return name;
			else if (!string.IsNullOrEmpty(TextId))
				return TextId;

			return id.ToString();
		}

		public override bool Equals(object obj)
		{
			// Exact runtime type must match, so a subclass instance never equals a base instance.
			if (obj == null || !obj.GetType().Equals(GetType()))
				return false;

			OsdText osd = obj as OsdText;
			if (osd == null)
				return false;

			bool ret = true;
			if (hideName != osd.hideName)
				ret = false;

			if (enabled != osd.enabled)
				ret = false;

			if (id != osd.id)
				ret = false;

			if (!Methods.CompareStrings(name, osd.name))
				ret = false;

			if (!Methods.CompareStrings(osd.Text, text))
				ret = false;

			return ret;
		}

		/// <summary>
		/// Hash is by reference while Equals is by value, so equal lines may hash differently in a
		/// dictionary or set.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// Base for the fixed overlay line sets. Each subclass exposes its lines as properties, and the
	/// constructor collects them into the list so that list contents and properties share the same
	/// objects.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(CameraOsdTextList))]
	[XmlInclude(typeof(StreamOsdTextList))]
	[XmlInclude(typeof(GeneralOsdTextList))]
	[XmlInclude(typeof(OsdTextOneLine))]
	[XmlInclude(typeof(PosOsdTextList))]
	public abstract class OsdTextList : List<OsdText>, ICloneable, IConfigurationSave
	{
		/// <summary>
		/// Subclasses clone by creating a fresh instance and copying field values into the lines it
		/// already owns.
		/// </summary>
		public abstract object Clone();


		/// <summary>
		/// Constructor
		/// </summary>
		public OsdTextList() { InitializeList(); }

		/// <summary>
		/// Constructor based on list of lines
		/// </summary>
		/// <param name="lines">List of lines</param>
		public OsdTextList(List<string> lines)
		{
			// Null input gives an empty list. This constructor does not call InitializeList, so
			// property-backed lines are not added.
			if (lines != null)
			{
				foreach (string s in lines)
				{
					Add(new OsdText(s));
				}
			}
		}

		/// <summary>
		/// Also skips InitializeList; the list holds only the anonymous, enabled lines created by
		/// SetSize.
		/// </summary>
		public OsdTextList(int size)
		{
			SetSize(size);
		}

		/// <summary>
		/// Update identification number of each line, based on index, 
		/// where the line is inserted
		/// </summary>
		public void UpdateIds()
		{
			// IndexOf is linear, so this is quadratic; a line present twice gets the index of its
			// first occurrence.
			foreach (OsdText o in this)
				o.id = IndexOf(o);
		}

		/// <summary>
		/// This method is used if explicit sorting is needed
		/// </summary>
		internal  void SortById()
		{
			// Sorting by stored id restores the saved user order, after which ids are renumbered
			// 0..Count-1 so gaps and duplicates disappear.
			Sort(CompareId);
			for (int i = 0; i < Count; i++)
				this[i].id = i;
		}

		/// <summary>
		/// Compares two OsdText objects
		/// </summary>
		private int CompareId(OsdText a, OsdText b)
		{
			// Equal ids keep their current relative order, since List.Sort is not stable on its
			// own.
			int i = a.id.CompareTo(b.id);
			if (i == 0)
				i = IndexOf(a).CompareTo(IndexOf(b));
			return i;
		}

		/// <summary>
		/// Copies all OsdText fields from a list of the same type.
		/// </summary>
		/// <param name="osdList">Object from which the values are copied</param>
		public bool CopyFrom(OsdTextList osdList)
		{
			// Works only between identical types, because it pairs up fields by reflection; false
			// means nothing was copied.
			Type tOsdTextList = osdList.GetType();
			Type thisType = GetType();
			if (tOsdTextList != thisType)
				return false;

			BindingFlags bf = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			FieldInfo[] fiOsdTextList = tOsdTextList.GetFields(bf);

			foreach (FieldInfo fiSource in fiOsdTextList)
			{
				OsdText osdSource = fiSource.GetValue(osdList) as OsdText;
				if (osdSource != null)
				{
					// Copies into the existing target line instead of swapping in the reference,
					// so the lines already in this list stay current.
					OsdText osd = (OsdText)fiSource.GetValue(this);
					osd.CopyFrom(osdSource);
				}
			}

			return true;
		}

		/// <summary>
		/// Update static TextId value to nonstatic Text.
		/// </summary>
		public virtual void UpdateNames() { }

		/// <summary>
		/// Method can create new 'Empty' OsdTextLine with 'Name'
		/// if osd paramter is null. Method then insert created
		/// OsdTextLine into string list (this instance of OsdTextLine).
		/// </summary>
		/// <param name="osd">Reference to OsdTextLine object. In is if is empty
		/// (is beeing initialized), it will be also inserted into 'this' list)</param>
		/// <param name="name">Name of new OsdTextLine</param>
		/// <returns>Always true</returns>
		protected bool CreateIfEmpty(ref OsdText osd, string name)
		{
			// A line created here is appended to the list, so a getter reached before construction
			// has finished still ends up in the list.
			if (osd == null)
			{
				osd = new OsdText(name, false, false);
				Add(osd);
			}

			return true;
		}

		/// <summary>
		/// VAZNO: Ora OsdText nece biti u listi OsdTextList, ako nije u konstruktoru instancirana !!!
		/// If not specified in constructor, OsdText objects wont show in 'this' list. (ponavlja se ista
		/// stvar u CreateIfEmpty(...). Tj. Ako prvi put kreiram objekat nase klase, nece sadrzati nista, 
		/// a ako napravim 'osd' objekat unutar konstruktora, onda ce se nalaziti unutar 'this' instance, 
		/// ovoga razreda).
		/// Called when object is created.
		/// </summary>
		public void InitializeList()
		{
			// Runs in the base constructor, after the subclass field initializers, so every line
			// field already holds an object when the getters read it.
			Clear();
			Type tOsdTextList = GetType();

			// DeclaredOnly limits the search to properties of the concrete subclass, leaving out
			// those inherited from List<T>.
			BindingFlags bf = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly; // Declared only to exclude properties from top classes
			PropertyInfo[] piOsdTextList = tOsdTextList.GetProperties(bf);
			foreach (PropertyInfo pi in piOsdTextList)
			{
				OsdText osd = pi.GetValue(this, null) as OsdText;
				if (osd != null)
				{
					// Remove before Add keeps each line in the list once, even if a getter already
					// added it through CreateIfEmpty.
					Remove(osd);
					Add(osd);
				}
			}

			// Sorting comes before renaming so the ids follow the saved order, and the names are
			// then set from the translated static texts.
			SortById();
			UpdateNames();
		}

		/// <summary>
		/// Disables all osd variable lines
		/// </summary>
		public void DisableAll()
		{
			foreach (OsdText t in this)
				t.enabled = false;
		}

		/// <summary>
		/// Enables all osd variable lines
		/// </summary>
		public void EnableAll()
		{
			foreach (OsdText t in this)
				t.enabled = true;
		}

		/// <summary>
		/// Adding appends enabled empty lines at the end; shrinking drops lines from the front, so
		/// the newest lines are kept. Example: Count 7, size 5 removes indexes 0 and 1.
		/// </summary>
		public void SetSize(int size)
		{
			if (size > Count)
			{
				int sizeToCreate = size - Count;
				// A do-while is safe here because the branch guarantees at least one line to add.
				do
				{
					sizeToCreate--;
					OsdText o = new OsdText();
					o.enabled = true;
					Add(o);
				} while (sizeToCreate > 0);
			}
			else if (size < Count)
			{
				int sizeToRemove = Count - size;
				do
				{
					sizeToRemove--;
					RemoveAt(0);
				} while (sizeToRemove > 0);
			}
		}

		/// <summary>
		/// Compares element by element in order, so the same lines in a different order are not
		/// equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || !obj.GetType().Equals(this.GetType()))
				return false;

			OsdTextList osdList = (OsdTextList)obj;
			if (Count != osdList.Count)
				return false;

			for (int i = 0; i < Count; i++)
				if (!this[i].Equals(osdList[i]))
					return false;

			return true;
		}
	}

	/// <summary>
	/// Class implements OSD strings which will be showed on video 
	/// </summary>
	[Serializable]
	public class CameraOsdTextList : OsdTextList
	{
		public static string text_CameraName;
		public static string text_DeviceName;
		public static string text_Resolution;
		public static string text_Fps;
		public static string text_Time;

		/// <summary>
		/// Default English labels, which the translation call may then replace. It runs once per
		/// type, before the first instance exists.
		/// </summary>
		static CameraOsdTextList()
		{
			text_CameraName = "Camera name";
			text_DeviceName = "Device name";
			text_Resolution = "Resolution";
			text_Fps = "Fps";
			text_Time = "Time";

			Globalizator.Globalizator.TranslateStaticStrings(typeof(CameraOsdTextList), "");
		}

		internal OsdText lineCameraName = new OsdText("Camera Name", true, true);
		public OsdText LineCameraName
		{
			get
			{
				// The label passed in is used only when the field is null; UpdateNames sets the
				// translated name afterwards.
				CreateIfEmpty(ref lineCameraName, text_CameraName);
				// Forced on every read, so a loaded or copied value of false does not last for
				// this line.
				lineCameraName.hideName = true;
				return lineCameraName;
			}
		}

		internal OsdText lineDeviceName = new OsdText("Device Name", true, true);
		public OsdText LineDeviceName
		{
			get
			{
				CreateIfEmpty(ref lineDeviceName, text_DeviceName);
				lineDeviceName.hideName = true;
				return lineDeviceName;
			}
		}

		internal OsdText lineResolution = new OsdText("Resolution", true, false);
		public OsdText LineResolution
		{
			get
			{
				CreateIfEmpty(ref lineResolution, text_Resolution);
				return lineResolution;
			}
		}


		internal OsdText lineFps = new OsdText("Fps", true, false);
		public OsdText LineFps
		{
			get
			{
				CreateIfEmpty(ref lineFps, text_Fps);
				return lineFps;
			}
		}

		internal OsdText lineTime = new OsdText("Time", true, false);
		public OsdText LineTime
		{
			get
			{
				CreateIfEmpty(ref lineTime, text_Time);
				return lineTime;
			}
		}

		public CameraOsdTextList() { }
		/// <summary>
		/// CopyFrom carries over the ids, and SortById then puts the clone in the source's order.
		/// </summary>
		public override object Clone()
		{
			CameraOsdTextList o = new CameraOsdTextList();
			o.CopyFrom(this);
			o.SortById();
			return o;
		}

		public override void UpdateNames()
		{
			base.UpdateNames();
			LineCameraName.name = text_CameraName;
			LineDeviceName.name = text_DeviceName;
			LineFps.name = text_Fps;
			LineResolution.name = text_Resolution;		
			LineTime.name = text_Time;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	[Serializable]
	public class StreamOsdTextList : OsdTextList
	{
		public static string text_Bandwidth;
		public static string text_BandwidthAudio;
		public static string text_BandwidthVideo;
		public static string text_DecoderVideo;
		public static string text_DecoderAudio; 
		public static string text_VideoCompression; 
		public static string text_AudioCompression;		
		public static string text_Buffer;
		public static string text_FrameSize;
		public static string text_FrameID;
		public static string text_FrameType;

		static StreamOsdTextList()
		{
			text_Bandwidth  = "Bandwidth";
			text_BandwidthAudio  = "Bandwidth audio";
			text_BandwidthVideo  = "Bandwidth video";
			text_DecoderVideo  = "Video decoder";
			text_DecoderAudio  = "Audio decoder"; 
			text_VideoCompression  = "Video codec"; 
			text_AudioCompression  = "Audio codec";		
			text_Buffer  = "Buffer";
			text_FrameSize  = "Frame size";
			text_FrameID = "Frame ID";
			text_FrameType = "Frame type";

			Globalizator.Globalizator.TranslateStaticStrings(typeof(StreamOsdTextList), "");

		}

		private OsdText lineBandwidth = new OsdText("Bandwidth", true, false);
		public OsdText LineBandwidth
		{
			get
			{
				CreateIfEmpty(ref lineBandwidth, text_Bandwidth);
				return lineBandwidth;
			}
		}

		private OsdText lineBandwidthAudio = new OsdText("BandwidthAudio", false, false);
		public OsdText LineBandwidthAudio
		{
			get
			{
				CreateIfEmpty(ref lineBandwidthAudio, text_BandwidthAudio);
				return lineBandwidthAudio;
			}
		}

		private OsdText lineBandwidthVideo = new OsdText("BandwidthVideo", false, false);
		public OsdText LineBandwidthVideo
		{
			get
			{
				CreateIfEmpty(ref lineBandwidthVideo, text_BandwidthVideo);
				return lineBandwidthVideo;
			}
		}

		private OsdText lineDecoderVideo = new OsdText("DecoderVideo", true, false);
		public OsdText LineDecoderVideo
		{
			get
			{
				CreateIfEmpty(ref lineDecoderVideo, text_DecoderVideo);
				return lineDecoderVideo;
			}
		}

		private OsdText lineDecoderAudio = new OsdText("DecoderAudio", false, false);
		public OsdText LineDecoderAudio
		{
			get
			{
				CreateIfEmpty(ref lineDecoderAudio, text_DecoderAudio);
				return lineDecoderAudio;
			}
		}
		
		private OsdText lineVideoCompression = new OsdText("VideoCompression", true, false);
		public OsdText LineVideoCompression
		{
			get
			{
				CreateIfEmpty(ref lineVideoCompression, text_VideoCompression);
				return lineVideoCompression;
			}
		}

		private OsdText lineAudioCompression = new OsdText("AudioCompression", true, false);
		public OsdText LineAudioCompression
		{
			get
			{
				CreateIfEmpty(ref lineAudioCompression, text_AudioCompression);
				return lineAudioCompression;
			}
		}

		private OsdText lineBuffer = new OsdText("Buffer", true, false);
		public OsdText LineBuffer
		{
			get
			{
				CreateIfEmpty(ref lineBuffer, text_Buffer);
				return lineBuffer;
			}
		}

		private OsdText lineFrameSize = new OsdText("FrameSize", false, false);
		public OsdText LineFrameSize
		{
			get
			{
				CreateIfEmpty(ref lineFrameSize, text_FrameSize);
				return lineFrameSize;
			}
		}

		private OsdText lineFrameID = new OsdText("FrameID", false, false);
		public OsdText LineFrameID
		{
			get
			{
				CreateIfEmpty(ref lineFrameID, text_FrameID);
				return lineFrameID;
			}
		}

		private OsdText lineFrameType = new OsdText("Frame type", false, false);
		public OsdText LineFrameType
		{
			get
			{
				CreateIfEmpty(ref lineFrameType, text_FrameType);
				return lineFrameType;
			}
		}

		public StreamOsdTextList() { }
		public override object Clone()
		{
			StreamOsdTextList o = new StreamOsdTextList();
			o.CopyFrom(this);
			o.SortById();
			return o;
		}

		public override void UpdateNames()
		{
			base.UpdateNames();
			LineBandwidth.name = text_Bandwidth;
			LineBandwidthAudio.name = text_BandwidthAudio;
			LineBandwidthVideo.name = text_BandwidthVideo;
			LineDecoderVideo.name = text_DecoderVideo;
			LineDecoderAudio.name = text_DecoderAudio;
			LineVideoCompression.name = text_VideoCompression;
			LineAudioCompression.name =	text_AudioCompression;
			LineBuffer.name = text_Buffer;
			LineFrameSize.name = text_FrameSize;
			LineFrameID.name = text_FrameID;
			LineFrameType.name = text_FrameType;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	[Serializable]
	public class GeneralOsdTextList : OsdTextList
	{
		public static string text_FrameId;
		public static string text_DiplayFPS;
		public static string text_DecodeFPS;
		public static string text_QuasarenCPU;
		public static string text_TotalCPU;
		public static string text_StreamsCount;
		public static string text_SystemTime;
		public static string text_SystemDate;
		public static string text_Pixels;
		public static string text_PixelsPerSec;

		static GeneralOsdTextList()
		{
			text_FrameId = "FrameId";
			text_DiplayFPS = "Display FPS";
			text_DecodeFPS = "Decoding FPS";
			text_QuasarenCPU = "Quasaren CPU";
			text_TotalCPU = "Total CPU";
			text_StreamsCount = "Streams count";
			text_SystemTime = "System time";
			text_SystemDate = "System date";
			text_Pixels = "Pixels";
			text_PixelsPerSec = "Pixels process";
			Globalizator.Globalizator.TranslateStaticStrings(typeof(GeneralOsdTextList), "");
		}

		private OsdText lineFrameId = new OsdText("FrameId", false, false);
		public OsdText LineFrameId
		{
			get
			{
				CreateIfEmpty(ref lineFrameId, text_FrameId);
				return lineFrameId;
			}
		}

		private OsdText lineDiplayFPS = new OsdText("DiplayFPS", true, false);
		public OsdText LineDiplayFPS
		{
			get
			{
				CreateIfEmpty(ref lineDiplayFPS, text_DiplayFPS);
				return lineDiplayFPS;
			}
		}

		private OsdText lineDecodeFPS = new OsdText("DecodeFPS", true, false);
		public OsdText LineDecodeFPS
		{
			get
			{
				CreateIfEmpty(ref lineDecodeFPS, text_DecodeFPS);
				return lineDecodeFPS;
			}
		}

		private OsdText lineQuasarenCPU = new OsdText("QuasarenCPU", true, false);
		public OsdText LineQuasarenCPU
		{
			get
			{
				CreateIfEmpty(ref lineQuasarenCPU, text_QuasarenCPU);
				return lineQuasarenCPU;
			}
		}

		private OsdText lineTotalCPU = new OsdText("TotalCPU", true, false);
		public OsdText LineTotalCPU
		{
			get
			{
				CreateIfEmpty(ref lineTotalCPU, text_TotalCPU);
				return lineTotalCPU;
			}
		}

		private OsdText lineStreamsCount = new OsdText("StreamsCount", true, false);
		public OsdText LineStreamsCount
		{
			get
			{
				CreateIfEmpty(ref lineStreamsCount, text_StreamsCount);
				return lineStreamsCount;
			}
		}

		private OsdText lineSystemTime = new OsdText("SystemTime", true, false);
		public OsdText LineSystemTime
		{
			get
			{
				CreateIfEmpty(ref lineSystemTime, text_SystemTime);
				return lineSystemTime;
			}
		}

		private OsdText lineSystemDate = new OsdText("SystemDate", true, false);
		public OsdText LineSystemDate
		{
			get
			{
				CreateIfEmpty(ref lineSystemDate, text_SystemDate);
				return lineSystemDate;
			}
		}

		private OsdText linePixels = new OsdText("Pixels", true, false);
		public OsdText LinePixels
		{
			get
			{
				CreateIfEmpty(ref linePixels, text_Pixels);
				return linePixels;
			}
		}

		private OsdText lineVideoState = new OsdText("State", true, false);
		public OsdText LineVideoState
		{
			get
			{
				// This label comes from the shared StaticTexts and not from the static fields of
				// this class.
				CreateIfEmpty(ref lineVideoState, StaticTexts.text_state);
				return lineVideoState;
			}
		}

		public GeneralOsdTextList() { }
		public override object Clone()
		{
			GeneralOsdTextList o = new GeneralOsdTextList();
			o.CopyFrom(this);
			o.SortById();
			return o;
		}

		public override void UpdateNames()
		{
			base.UpdateNames();
			LineFrameId.name = text_FrameId;
			LineDiplayFPS.name = text_DiplayFPS;
			LineDecodeFPS.name = text_DecodeFPS;
			LineQuasarenCPU.name = text_QuasarenCPU;
			LineTotalCPU.name = text_TotalCPU;
			LineStreamsCount.name = text_StreamsCount;
			LineSystemTime.name = text_SystemTime;
			LineSystemDate.name = text_SystemDate;
			LinePixels.name = text_Pixels;
			LineVideoState.name = StaticTexts.text_state;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	[Serializable]
	public class OsdTextOneLine : OsdTextList
	{
		static OsdTextOneLine()
		{
			Globalizator.Globalizator.TranslateStaticStrings(typeof(OsdTextOneLine), "");

		}

		/// <summary>
		/// InitializeList runs before this body, so the getter sees null, adds a fresh empty line
		/// and replaces the field with it; this body then puts its own line in the list in place
		/// of that one, so the list and the property share the same object.
		/// </summary>
		public OsdTextOneLine()
		{
			line = new OsdText("", true, false);
			Clear();
			Add(line);
		}

		public OsdTextOneLine(string text)
		{
			line = new OsdText(text);
			Clear();
			Add(line);
		}

		private OsdText line;
		public OsdText Line
		{
			get
			{
				CreateIfEmpty(ref line, "");
				// The single line is always kept enabled, whatever was loaded or copied.
				line.enabled = true;
				return line;
			}
		}

		public override object Clone()
		{
			OsdTextOneLine o = new OsdTextOneLine();
			o.CopyFrom(this);
			o.SortById();
			return o;
		}

		public override void UpdateNames()
		{
			base.UpdateNames();
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	[Serializable]
	public class PosOsdTextList : OsdTextList
	{
		static PosOsdTextList()
		{
			Globalizator.Globalizator.TranslateStaticStrings(typeof(PosOsdTextList), "");

		}

		/// <summary>
		/// Holds five anonymous enabled lines and has no named line properties.
		/// </summary>
		public PosOsdTextList():base(5)
		{}

		public override object Clone()
		{
			PosOsdTextList o = new PosOsdTextList();
			o.CopyFrom(this);
			o.SetSize(Count);
			for (int i = 0; i < Count; i++)
				o[i].CopyFrom(this[i]);
			o.SortById();
			return o;
		}

		public override void UpdateNames()
		{
			base.UpdateNames();
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
