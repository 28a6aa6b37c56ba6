/*
 * Holds the video panel's display settings and saves them as XML through the ISaveSettings
 * members: the decoder for each codec type, refresh and decode rates, buffering, frame and overlay
 * colours, four on-screen text boxes and a shared font setup. LoadConfig reads a stored file or
 * falls back to defaults, then copies the result into a fresh instance so that CopyValuesFrom
 * normalises it. Many getters create missing parts on first access, so reading a property can
 * change state. Colour and visibility setters raise change events or push the value to
 * Root.PosssEngine, and Refresh replays them all by assigning each property to itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Quasaren.Common;
using Quasaren.Common.Interfaces;
using static Quasaren.Vss.Configuration;
using Quasaren.Vss;
using System.Drawing;
using Quasaren.Forms.NBase_GUI;

namespace Quasaren.Video
{
    using Root = global::Quasaren.Common.Root;
	[Serializable]
	public class DisplayConfig : ISaveSettings, ICloneable, IConfigurationSave
	{
		/// <summary>
		/// Upper bound for DisplayFps, shared by all instances; LoadConfig raises it to 200 in test
		/// mode, which widens the range DisplayFps accepts for every config from then on.
		/// </summary>
		public static int MAX_REFRESH_FPS = 100;

		/// <summary>
		/// Tries "display_main.xml", then "display_default.xml", and uses built-in defaults if both
		/// loads fail; the object created on the next line is replaced by the out argument of
		/// Storage.Load.
		/// </summary>
		public static DisplayConfig LoadConfig()
		{
			DisplayConfig config = new DisplayConfig();
			var blLoaded = Storage.Load("display_main.xml", out config);
			if (!blLoaded)
			{
				if (!Storage.Load("display_default.xml", out config))
					config = new DisplayConfig();
			}
			// Through the SecondName setter this also sets the file name to "display_main.xml", so
			// a later save targets the main file even when the defaults were loaded.
			config.SecondName = "main";
			if (Common.Static.Version.TestMode)
				MAX_REFRESH_FPS = 200;

			// Copying into a new instance runs the constructor's codec defaults and
			// CopyValuesFrom's clean-up: undefined codec keys are dropped, the text boxes take the
			// font colours, and the buffer value is migrated.
			var result = new DisplayConfig();
			result.CopyValuesFrom(config);

			return result;
		}
		private float minBuffer = 99;
		private int maxDecodeFPS = 0;
		private bool bShowOnlyIFrameMPEG4 = false;
		private bool bForceDecodeSameStreams = false;
		private bool bShowMotionRegions = false;
		private bool bShowDiagWindow = false;
		private bool bShowOsdStreamGeneral = true;
		private bool bShowOsdStreamAddditional = true;
		private bool bShowCrashedFrames = false;

		private Color colorFrame = Color.FromArgb(0xff, 100, 100, 100);
		private Color colorFrameFocused = Color.FromArgb(0xff, 255, 255, 255);
		private Color colorFrameSelected = Color.FromArgb(0xff, 0, 100, 0);
		private Color colorBufferFirst = Color.FromArgb(0x80, 255, 150, 50);
		private Color colorBufferSecond = Color.FromArgb(0x80, 100, 100, 100);
		private Color colorMotionRegions = Color.FromArgb(0x46, 0xe7, 214, 010);

		/// <summary>
		/// Maps each codec type to the decoder chosen for it; InitDefaultCodecs fills in any
		/// supported type that has no entry.
		/// </summary>
		private Dictionary<CodecType, CodecInfo> codecAssociate = new Dictionary<CodecType, CodecInfo>();

		private ScreenScale videoScale = ScreenScale.Stretch;

		/// <summary>
		/// Not serialised; the setter also forwards the colour to Root.PosssEngine when that engine
		/// exists, and the constructor seeds the field from the same engine.
		/// </summary>
		[XmlIgnore]
		public Colour ColorPos
		{
			get { return colorPos; }
			set
			{
				colorPos = value;
				if (Root.PosssEngine != null)
					Root.PosssEngine.SetColor(colorPos);
			}
		}

		private string secname = "default";
		private string filename = "display_default.xml";
		private int displayFps = 50;
		private ColorSpaces forceColorSpace = ColorSpaces.YV12;

		/// <summary>
		/// Fills every supported codec type with the default decoder before any loaded values are
		/// copied in.
		/// </summary>
		public DisplayConfig()
		{
			InitDefaultCodecs();
			if (Root.PosssEngine != null)
				colorPos = Root.PosssEngine.GetColor();
		}

		private FontSettings fontSettings;
		public FontSettings FontSetup
		{
			get
			{
				// On first access the font setup is seeded from the camera text box's colours and
				// shadow flag, which in turn creates that text box if it does not exist yet.
				if (fontSettings == null)
				{
					fontSettings = new FontSettings();
					fontSettings.TextColor = TxtBoxCamera.ColorText;
					fontSettings.BackgroundColor = TxtBoxCamera.ColorBackground;
					fontSettings.Shadow = TxtBoxCamera.EnableTextShadow;
				}
				return fontSettings;
			}
			set
			{
				fontSettings = value;
			}
		}
		#region 配置设置

		[XmlIgnore]
		public Dictionary<CodecType, CodecInfo> CodecSelectionList
		{
			get
			{
				// A null map, or a count that differs from the supported list, triggers
				// InitDefaultCodecs, which only adds missing types and leaves existing or extra
				// entries untouched.
				if (codecAssociate == null || !(codecAssociate.Count == CodecTypeSupported.Supported.Count))
					InitDefaultCodecs();
				return codecAssociate;
			}
			set
			{
				codecAssociate = value;
			}
		}

		/// <summary>
		/// Serialisable view used for XML; the getter returns a new copy each time, so changes to
		/// the returned dictionary do not reach this config unless it is assigned back.
		/// </summary>
		public SerializableDictionary<CodecType, CodecInfo> CodecList
		{
			get { return new SerializableDictionary<CodecType, CodecInfo>(CodecSelectionList); }
			set { CodecSelectionList = value; }
		}

		public ScreenScale VideoScale
		{
			get { return videoScale; }
			set { videoScale = value; }
		}
		private OsdIcons showOsdIcons;
		public OsdIcons ShowOsdIcons
		{
			get
			{
				if (showOsdIcons == null)
					showOsdIcons = new OsdIcons();
				return showOsdIcons;
			}
			set { showOsdIcons = value; }
		}

		#endregion
		// 文字标签
		private TextBoxConfig txtBoxCamera;
		/// <summary>
		/// Each of the four text-box getters creates its box with a fixed anchor on first use and
		/// then gives it a text list of its own kind if it has none. Assigning that list also
		/// merges lines read from older files into it; see TextBoxConfig.TextList.
		/// </summary>
		public TextBoxConfig TxtBoxCamera
		{
			get
			{
				if (txtBoxCamera == null)
				{
					txtBoxCamera = new TextBoxConfig();
					txtBoxCamera.Anchor = TextBoxAnchor.LeftTop;
				}
				if (txtBoxCamera.TextList==null)
					txtBoxCamera.TextList = new CameraOsdTextList();
				return txtBoxCamera;
			}
			set { txtBoxCamera = value; }
		}

		private TextBoxConfig txtBoxStat;
		public TextBoxConfig TxtBoxStat
		{
			get
			{
				if (txtBoxStat == null)
				{
					txtBoxStat = new TextBoxConfig();
					txtBoxStat.Anchor = TextBoxAnchor.LeftBottom;
				}
				if (txtBoxStat.TextList==null)
					txtBoxStat.TextList = new StreamOsdTextList();
				return txtBoxStat;
			}
			set { txtBoxStat = value; }
		}

		private TextBoxConfig txtBoxDiag;
		public TextBoxConfig TxtBoxDiag
		{
			get
			{
				if (txtBoxDiag == null)
				{
					txtBoxDiag = new TextBoxConfig();
					txtBoxDiag.Anchor = TextBoxAnchor.RightBottom;
				}
				if (txtBoxDiag.TextList == null)
					txtBoxDiag.TextList = new GeneralOsdTextList();
				return txtBoxDiag;
			}
			set { txtBoxDiag = value; }
		}

		private TextBoxConfig txtBoxPos;
		private Color colorPos;
		public TextBoxConfig TxtBoxPOS
		{
			get
			{
				if (txtBoxPos == null)
				{
					txtBoxPos = new TextBoxConfig();
					txtBoxPos.Anchor = TextBoxAnchor.RightTop;
					txtBoxPos.Name = "POS";
					// Applies the font setup to all four boxes. The nested read of this getter
					// inside that call returns the new box without recursing, because txtBoxPos is
					// already set, but its text list is still null at that moment.
					UpdateTextBoxes();
				}
				if (txtBoxPos.TextList==null)
				{
					txtBoxPos.TextList = new PosOsdTextList();
				}
				return txtBoxPos;
			}
			set { txtBoxPos = value; }
		}

		private Color colorACounter;
		/// <summary>
		/// Not serialised, not copied by CopyValuesFrom and not compared by Equals; the setter
		/// forwards the value to the engine's header line colour.
		/// </summary>
		[XmlIgnore]
		public Colour ColorACounter
		{
			get
			{
				return colorACounter;
			}
			set
			{
				colorACounter = value;
				
				if (Root.PosssEngine != null)
					Root.PosssEngine.HeaderlineColor = value;
			}
		}
		/// <summary>
		/// Hard cast, which throws InvalidCastException if the camera box holds a text list of
		/// another type; OsdPOS below uses as and yields null instead.
		/// </summary>
		[XmlIgnore]
		public CameraOsdTextList OsdCamera
		{
			get
			{
				return (CameraOsdTextList)TxtBoxCamera.TextList;
			}
		}
		[XmlIgnore]
		public StreamOsdTextList OsdStream
		{
			get
			{
				return (StreamOsdTextList)TxtBoxStat.TextList;
			}
		}
		[XmlIgnore]
		public GeneralOsdTextList OsdGeneral
		{
			get
			{
				return (GeneralOsdTextList)TxtBoxDiag.TextList;
			}
		}
		[XmlIgnore]
		public PosOsdTextList OsdPOS
		{
			get
			{
				return (TxtBoxPOS.TextList as PosOsdTextList);
			}
		}
		public int MaxDecodeFPS
		{
			get { return maxDecodeFPS; }
			set { maxDecodeFPS = value; }
		}

		public bool ShowOnlyIFrameMPEG4
		{
			get { return bShowOnlyIFrameMPEG4; }
			set { bShowOnlyIFrameMPEG4 = value; }
		}
		public bool ShowCrashedFrames
		{
			get { return false; }
			set { bShowCrashedFrames = value; }
		}
		/// <summary>
		/// These two flags read and write the Enabled state of the camera and statistics text
		/// boxes, not the bShowOsd fields, which are only copied and compared.
		/// </summary>
		public bool ShowOsdStreamGeneral
		{
			get { return TxtBoxCamera.Enabled; }
			set { TxtBoxCamera.Enabled = value; }
		}
		public bool ShowOsdStreamAddditional
		{
			get { return TxtBoxStat.Enabled; }
			set { TxtBoxStat.Enabled = value; }
		}
		public bool ForceDecodeAll
		{
			get { return bForceDecodeSameStreams; }
			set { bForceDecodeSameStreams = value; }
		}

		/// <summary>
		/// Handlers are excluded from serialisation, so saving a config does not try to persist its
		/// subscribers.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler DidCopyValues;

		[field: NonSerialized]
		public event EventHandler MinBufferChanged;
		public float MinBuffer
		{
			get
			{
				return minBuffer;
			}
			set
			{
				minBuffer = value;
			}
		}
		private void OnMinBufferChanged(EventArgs e)
		{
			if (MinBufferChanged != null)
				MinBufferChanged(this, e);
		}


		/// <summary>
		/// Replaces the older MinBuffer value. Example: with bufferTime 0 and minBuffer 99 (the
		/// field default), the first read returns 100 and sets MinBuffer to 0. Later reads return
		/// the stored bufferTime, including 0 if it is set to 0 afterwards.
		/// </summary>
		public int BufferTime
		{
			get
			{
				if (bufferTime==0 && MinBuffer!=0)
				{
					bufferTime = 100;
					MinBuffer = 0;
				}
				return bufferTime;
			}
			set
			{
				bufferTime = value;
				// Any explicit assignment clears MinBuffer, so the migration in the getter does
				// not run again.
				MinBuffer = 0;
			}
		}
		private int bufferTime;

		[field: NonSerialized]
		public event System.EventHandler ShowMotionRegionsChanged;
		/// <summary>
		/// The setter raises its event even when the value is unchanged, and Refresh relies on
		/// that.
		/// </summary>
		public bool ShowMotionRegions
		{
			get { return bShowMotionRegions; }
			set
			{
				bShowMotionRegions = value;
				OnShowMotionRegionsChanged(new EventArgs());
			}
		}
		private void OnShowMotionRegionsChanged(EventArgs e)
		{
			if (ShowMotionRegionsChanged != null)
				ShowMotionRegionsChanged(this, e);
		}

		[field: NonSerialized]
		public event System.EventHandler ShowDiagWindowChanged;
		public bool ShowDiagWindow
		{
			get { return TxtBoxDiag.Enabled; }
			set {
					TxtBoxDiag.Enabled=value;
					OnShowDiagWindowChanged(new EventArgs()); }
		}
		private void OnShowDiagWindowChanged(EventArgs e)
		{
			if (ShowDiagWindowChanged != null)
				ShowDiagWindowChanged(this, e);
		}
		#region EventHandlers
		/// <summary>
		/// Carries the colour just assigned to a frame, buffer or motion-region colour property to
		/// that property's change handlers.
		/// </summary>
		public class ColorEventArgs : EventArgs
		{
			private Color color;
			public Color NewColor
			{
				get { return color; }
			}
			public ColorEventArgs(Color c)
			{
				color = c;
			}
		}
		/// <summary>
		/// The delegation for the color event.
		/// </summary>
		public delegate void ColorEventHandler(object sender, ColorEventArgs e);
		[field: NonSerialized]
		public event ColorEventHandler ColorFrameChanged;
		public Colour ColorFrame
		{
			get { return colorFrame; }
			set
			{
				colorFrame = value;
				OnColorFrameChanged(new ColorEventArgs(value));
			}
		}
		private void OnColorFrameChanged(ColorEventArgs e)
		{
			if (ColorFrameChanged != null)
				ColorFrameChanged(this, e);
		}
		[field: NonSerialized]
		public event ColorEventHandler ColorFrameFocusedChanged;
		public Colour ColorFrameFocused
		{
			get { return colorFrameFocused; }
			set
			{
				colorFrameFocused = value;
				OnColorFrameFocusedChanged(new ColorEventArgs(value));
			}
		}
		private void OnColorFrameFocusedChanged(ColorEventArgs e)
		{
			if (ColorFrameFocusedChanged != null)
				ColorFrameFocusedChanged(this, e);
		}
		[field: NonSerialized]
		public event ColorEventHandler ColorFrameSelectedChanged;
		public Colour ColorFrameSelected
		{
			get { return colorFrameSelected; }
			set
			{
				colorFrameSelected = value;
				OnColorFrameSelectedChanged(new ColorEventArgs(value));
			}
		}
		private void OnColorFrameSelectedChanged(ColorEventArgs e)
		{
			if (ColorFrameSelectedChanged != null)
				ColorFrameSelectedChanged(this, e);
		}
		[field: NonSerialized]
		public event ColorEventHandler ColorBufferFirstChanged;
		public Colour ColorBufferFirst
		{
			get { return colorBufferFirst; }
			set
			{
				colorBufferFirst = value;
				OnColorBufferFirstChanged(new ColorEventArgs(value));
			}
		}
		private void OnColorBufferFirstChanged(ColorEventArgs e)
		{
			if (ColorBufferFirstChanged != null)
				ColorBufferFirstChanged(this, e);
		}
		[field: NonSerialized]
		public event ColorEventHandler ColorBufferSecondChanged;
		public Colour ColorBufferSecond
		{
			get { return colorBufferSecond; }
			set
			{
				colorBufferSecond = value;
				OnColorBufferSecondChanged(new ColorEventArgs(value));
			}
		}
		private void OnColorBufferSecondChanged(ColorEventArgs e)
		{
			if (ColorBufferSecondChanged != null)
				ColorBufferSecondChanged(this, e);
		}
		[field: NonSerialized]
		public event ColorEventHandler ColorMotionRegionsChanged;
		public Colour ColorMotionRegions
		{
			get { return colorMotionRegions; }
			set
			{
				colorMotionRegions = value;
				OnColorMotionRegionsChanged(new ColorEventArgs(value));
			}
		}
		private void OnColorMotionRegionsChanged(ColorEventArgs e)
		{
			if (ColorMotionRegionsChanged != null)
				ColorMotionRegionsChanged(this, e);
		}
		#endregion

		/// <summary>
		/// Adds the default decoder only for supported types that have no entry, so a choice
		/// already made for a type is kept.
		/// </summary>
		private void InitDefaultCodecs()
		{
			if (codecAssociate == null)
				codecAssociate = new Dictionary<CodecType, CodecInfo>();
			foreach (CodecType c in CodecTypeSupported.Supported)
			{
				if (!codecAssociate.ContainsKey(c)) codecAssociate[c] = CodecInfo.GetCalsavexAVDecoder();
			}
		}

		/// <summary>
		/// Copies every persisted value from conf, reading conf's parts through its getters, so any
		/// missing parts of conf are created along the way. No per-property change events are
		/// raised; only DidCopyValues fires at the end, and Refresh can be called to replay the
		/// rest.
		/// </summary>
		public void CopyValuesFrom(DisplayConfig conf)
		{
			maxDecodeFPS = conf.maxDecodeFPS;
			bShowOnlyIFrameMPEG4 = conf.bShowOnlyIFrameMPEG4;
			bShowCrashedFrames = conf.bShowCrashedFrames;
			bForceDecodeSameStreams = conf.bForceDecodeSameStreams;
			bShowDiagWindow = conf.bShowDiagWindow;
			bShowMotionRegions = conf.bShowMotionRegions;
			// Built fresh so this config does not share conf's dictionary; keys whose value is not
			// a defined CodecType member are skipped.
			codecAssociate = new Dictionary<CodecType, CodecInfo>();
			if (conf.codecAssociate != null)
			{
				foreach (var c in conf.codecAssociate.Keys)
					if (Enum.IsDefined(typeof(CodecType), c))
						codecAssociate[c] = conf.codecAssociate[c];
			}
			colorBufferFirst = conf.colorBufferFirst;
			colorBufferSecond = conf.colorBufferSecond;
			colorPos = conf.colorPos;
			colorFrame = conf.colorFrame;
			colorFrameFocused = conf.colorFrameFocused;
			colorFrameSelected = conf.colorFrameSelected;
			colorMotionRegions = conf.colorMotionRegions;
			filename = conf.filename;
			secname = conf.secname;
			minBuffer = conf.minBuffer;

			// new options
			bShowOsdStreamGeneral = conf.bShowOsdStreamGeneral;
			bShowOsdStreamAddditional = conf.bShowOsdStreamAddditional;

			// The text boxes are copied in place rather than replaced, and each copy clones its
			// source's text list.
			TxtBoxCamera.CopyValuesFrom(conf.TxtBoxCamera);
			TxtBoxDiag.CopyValuesFrom(conf.TxtBoxDiag);
			TxtBoxStat.CopyValuesFrom(conf.TxtBoxStat);
			TxtBoxPOS.CopyValuesFrom(conf.TxtBoxPOS);

			
			videoScale = conf.VideoScale;
			displayFps = conf.DisplayFps;
			forceColorSpace = conf.ForceColorSpace;
			// Reading conf.BufferTime may migrate conf's own values, and the setter resets
			// MinBuffer, so after a copy minBuffer is 0 even though it was copied above.
			BufferTime = conf.BufferTime;
			KeepAspectRatio = conf.KeepAspectRatio;

			ShowOsdIcons.ShowAllIcons = conf.ShowOsdIcons.ShowAllIcons;
			FontSetup.CopyValuesFrom(conf.FontSetup);

			// Runs after the box copies, so the font setup's colours and shadow flag replace the
			// text and background colours the source boxes carried.
			UpdateTextBoxes();

			if (DidCopyValues != null) DidCopyValues(this, new EventArgs());
		}
		/// <summary>
		/// Assigns each observed property to itself so that its setter raises the change event or
		/// pushes the colour to the engine again, letting listeners resync with the current values.
		/// </summary>
		public void Refresh()
		{
			ShowMotionRegions = ShowMotionRegions;
			ShowDiagWindow = ShowDiagWindow;
			ColorFrame = ColorFrame;
			ColorFrameFocused = ColorFrameFocused;
			ColorFrameSelected = ColorFrameSelected;
			ColorBufferFirst = ColorBufferFirst;
			ColorBufferSecond = ColorBufferSecond;
			ColorMotionRegions = ColorMotionRegions;
			ColorPos = ColorPos;
			
		}
		public void Initialize()
		{
			OsdCamera.InitializeList();
			OsdGeneral.InitializeList();
			OsdStream.InitializeList();
		}
		#region ISaveSettings Members

		public string Filename
		{
			get { return filename; }
			set { filename = value; }
		}

		public string Path
		{
			get { return ""; }
		}

		public string Name
		{
			get { return "display"; }
		}

		public string Description
		{
			get { return "Configuration file for VideoPanel"; }
		}

		public SaveFileFormat Format
		{
			get { return SaveFileFormat.XML; }
		}

		#endregion

		#region ICloneable Members
		/// <summary>
		/// Null or empty names become "default", and the file name follows as Name + "_" + secname
		/// + ".xml"; for example "main" gives "display_main.xml".
		/// </summary>
		public string SecondName
		{
			get { return secname; }
			set { 
				secname = value;
				if (secname == null || secname == "")
					secname = "default";
				filename = Name + "_" + secname + ".xml";
			}
		}
		/// <summary>
		/// Built through CopyValuesFrom, so the clone gets the same normalisation and starts with
		/// no event subscribers.
		/// </summary>
		public object Clone()
		{
			var res = new DisplayConfig();
			res.CopyValuesFrom(this);
			return res;
		}
		#endregion

		public int DisplayFps
		{
			get { 
				// Zero, or a value above MAX_REFRESH_FPS, is replaced by 50 and stored. For
				// example, 150 becomes 50 when the limit is 100 but is kept when test mode has
				// raised the limit to 200. Negative values are returned unchanged.
				if(displayFps == 0 || displayFps > MAX_REFRESH_FPS)
					displayFps = 50;
				return displayFps; 
			}
			set { displayFps = value; }
		}

		public ColorSpaces ForceColorSpace
		{
			get { return forceColorSpace; }
			set { forceColorSpace = value; }
		}
		/// <summary>
		/// The three text properties below read and write FontSetup directly; the text boxes pick
		/// up new values only when UpdateTextBoxes runs.
		/// </summary>
		[XmlIgnore]
		public Colour ColorText
		{
			get { return FontSetup.TextColor; }
			set { FontSetup.TextColor = value; }
		}
		public Colour ColorTextBackground
		{
			get { return FontSetup.BackgroundColor; }
			set { FontSetup.BackgroundColor = value; }
		}
		public bool IsTextShadows
		{
			get { return FontSetup.Shadow; }
			set { FontSetup.Shadow = value; }
		}

		private bool keepAspectRatio;

		public bool KeepAspectRatio
		{
			get { return keepAspectRatio; }
			set { keepAspectRatio = value; }
		}

		/// <summary>
		/// Pushes the shared font colours and shadow flag into all four boxes; reading each box
		/// property creates that box if it is missing.
		/// </summary>
		private void UpdateTextBoxes()
		{
			TxtBoxCamera.ColorBackground = FontSetup.BackgroundColor;
			TxtBoxDiag.ColorBackground = FontSetup.BackgroundColor;
			TxtBoxStat.ColorBackground = FontSetup.BackgroundColor;
			TxtBoxPOS.ColorBackground = FontSetup.BackgroundColor;

			TxtBoxCamera.ColorText = FontSetup.TextColor;
			TxtBoxDiag.ColorText = FontSetup.TextColor;
			TxtBoxStat.ColorText = FontSetup.TextColor;
			TxtBoxPOS.ColorText = FontSetup.TextColor;

			TxtBoxCamera.EnableTextShadow = FontSetup.Shadow;
			TxtBoxDiag.EnableTextShadow = FontSetup.Shadow;
			TxtBoxStat.EnableTextShadow = FontSetup.Shadow;
			TxtBoxPOS.EnableTextShadow = FontSetup.Shadow;
		}

		#region IEquatable<DisplayConfig> Members
		/// <summary>
		/// Compares codec entries, flags, colours, rates, file and section names, then the text
		/// boxes, font setup and buffer time. The later checks go through getters, which can create
		/// default parts or migrate buffer values on either object.
		/// </summary>
		public bool Equals(DisplayConfig dc)
		{
			if (dc == null)
				return false;
			if (codecAssociate.Count != dc.codecAssociate.Count)
				return false;
			// Counts are already equal here, and each of dc's keys is looked up in this map so the
			// two decoders can be compared.
			foreach (var kv in dc.codecAssociate)
			{
				if (!kv.Value.Equals(codecAssociate[kv.Key]))
					return false;
			}
			if (bForceDecodeSameStreams != dc.bForceDecodeSameStreams)
				return false;
			if (bShowCrashedFrames != dc.bShowCrashedFrames)
				return false;
			if (bShowDiagWindow != dc.bShowDiagWindow)
				return false;
			if (bShowMotionRegions != dc.bShowMotionRegions)
				return false;
			if (bShowOnlyIFrameMPEG4 != dc.bShowOnlyIFrameMPEG4)
				return false;
			if (bShowOsdStreamAddditional != dc.bShowOsdStreamAddditional)
				return false;
			if (bShowOsdStreamGeneral != dc.bShowOsdStreamGeneral)
				return false;
			if (colorBufferFirst != dc.colorBufferFirst)
				return false;
			if (colorBufferSecond != dc.colorBufferSecond)
				return false;
			if (colorPos != dc.colorPos)
				return false;
			if (colorFrame != dc.colorFrame)
				return false;
			if (colorFrameFocused != dc.colorFrameFocused)
				return false;
			if (colorFrameSelected != dc.colorFrameSelected)
				return false;
			if (colorMotionRegions != dc.colorMotionRegions)
				return false;
			if (displayFps != dc.displayFps)
				return false;
			if (filename != dc.filename)
				return false;
			if (forceColorSpace != dc.forceColorSpace)
				return false;
			if (maxDecodeFPS != dc.maxDecodeFPS)
				return false;
			if (minBuffer != dc.minBuffer)
				return false;
			if (secname != dc.secname)
				return false;
			if (videoScale != dc.videoScale)
				return false;
			if (!TxtBoxCamera.Equals(dc.TxtBoxCamera))
				return false;
			if (!TxtBoxDiag.Equals(dc.TxtBoxDiag))
				return false;
			if (!TxtBoxStat.Equals(dc.TxtBoxStat))
				return false;
			if (!TxtBoxPOS.Equals(dc.TxtBoxPOS))
				return false;
			if (!FontSetup.Equals(dc.FontSetup))
				return false;
			if (!ColorText.Equals(dc.ColorText))
				return false;
			if (!ColorTextBackground.Equals(dc.ColorTextBackground))
				return false;
			if (BufferTime != dc.BufferTime)
				return false;
			if (KeepAspectRatio != dc.KeepAspectRatio)
				return false;
			return true;
		}
		#endregion

		#region override Object Members
		/// <summary>
		/// Requires exactly the same runtime type, so an instance of a derived class never equals a
		/// DisplayConfig.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || !obj.GetType().Equals(this.GetType()))
				return false;
			var dci = obj as DisplayConfig;
			if (dci == null)
				return false;
			return this.Equals(dci);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^ codecAssociate.GetHashCode();
		}
		#endregion

	}
}
