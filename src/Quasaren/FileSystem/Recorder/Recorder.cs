/*
 * Records one camera's frames into a ring of preallocated data files under a root folder. The ring
 * also carries a per-minute summary, an index of recordings in a database, and on-disk state used
 * for recovery. OpenInit runs PrepartToStart, which loads make.conf, opens the database, checks
 * the message file for an unclean close and positions the first data stream. Rec and RecNoTry then
 * append a header and payload per frame, roll to the next file named in the .nres chain when one
 * fills, and flush each finished minute to the database. Close and CloseInit write the pending
 * minute, the clean-close byte and the settings. While isChangingSpace is set, space creation and
 * resizing add or remove files and writes are refused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Recorder;
using Quasaren.Common.Base.Time;
using Quasaren.Common.Calculate;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Interfaces.InputOutput.Recorder;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Static;
using Quasaren.FileSystem.NRecorderDataBase;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Globalizator;
using Quasaren.Vss;
using Quasaren.Vss.Enums;

namespace Quasaren.FileSystem.Recorder
{
    using Root = global::Quasaren.Common.Root;
	[Serializable]
	[XmlInclude(typeof(SRecorder))]
	public partial class Recorder : QuasarenObject, IRecorder, IDataReceiver, IInit, IInputElementList, IInputBaseElement, IInputOutputBaseElement
	{
		/// <summary>
		/// Backing store for RootFolder. Code that reads this field directly, such as Open,
		/// GetRandomIndexFromDirectory and PathToReserveFile, still sees the stored path in Player
		/// mode, where the RootFolder getter returns null.
		/// </summary>
		private string rootFolder = "";

		/// <summary>
		/// Database file inside the root folder. CreateDataBaseFile copies it from the
		/// application's Source folder, OpenDataBase passes the name to Dbm, and SetVariables
		/// resets it.
		/// </summary>
		[NonSerialized]
		private string MetaFileName = "rec3.fdb";

		/// <summary>
		/// Several methods build the path from the literal "\\make.conf" instead of this constant,
		/// so renaming the settings file means changing those strings as well.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		public const string SettingFileName = "make.conf";

		[NonSerialized]
		[XmlIgnore]
		public string SettingBackupFileName = "make_backup.conf";

		/// <summary>
		/// One-byte state file. Close and CloseMessageFile write 97 and PrepartToStart writes 98
		/// once the space is opened, so at the next start 98 means the previous session ended
		/// without Close and triggers RestoreRecordsImproperlyClosed.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		public string MessageFileName = "mess.mdat";

		[NonSerialized]
		[XmlIgnore]
		public string LoginsFileName = "log.mtxt";

		/// <summary>
		/// OpenLockFile holds this file with FileShare.None for as long as the recorder is open,
		/// and IsLockFolder detects that hold by failing to open it.
		/// </summary>
		[NonSerialized]
		public const string LockFileName = "lock.mdat";

		/// <summary>
		/// Each data file DataN.ndat has a companion DataN.nres, an XML BackUpFileHeader with prev,
		/// current and next indices. These reserve files, not the numbering, define the order in
		/// which files are written.
		/// </summary>
		public const string reserveExtension = ".nres";

		[NonSerialized]
		[XmlIgnore]
		public string baseName = "Data";

		[NonSerialized]
		[XmlIgnore]
		public string baseExtension = ".ndat";

		/// <summary>
		/// Header of the active data file. OpenDataFile loads it, RecNoTry updates its begin and
		/// end times and full-frame addresses, and FinishWritingData and OpenNextStream write it
		/// back.
		/// </summary>
		[NonSerialized]
		private FileHeader fileHeader;

		/// <summary>
		/// First and last frame stamps written to the active file. OpenNextStream resets both to
		/// MinValue, so the first frame in the next file sets its BeginTime.
		/// </summary>
		private DateTime firstTimeInFile = DateTime.MinValue;

		private DateTime lastTimeInFile = DateTime.MinValue;

		private DateTime beginDataTime = DateTime.MinValue;

		private DateTime endDataTime = DateTime.MinValue;

		/// <summary>
		/// Recording index. BuildDataBase creates it on first need, and the repair paths cast it to
		/// the concrete NRecorderDataBase, so another implementation would fail those casts.
		/// </summary>
		[NonSerialized]
		protected IRecDataBaseMethod? dbm = null;

		[NonSerialized]
		private ICameraStream? cameraChannel = null;

		[NonSerialized]
		private bool isLoaded = false;

		[NonSerialized]
		protected Settings? setting = null;

		/// <summary>
		/// A single header instance reused for every frame and MinInfoFrame write. Each write sets
		/// length, previous length, time, type and back-link before its Head bytes go to the
		/// stream.
		/// </summary>
		private Header Nheader;

		private int NheaderSize = 0;

		/// <summary>
		/// Used only by WriteEndHeader to mark the end of a file's frame data.
		/// </summary>
		private Header tmp = new Header();

		private bool recording = false;

		/// <summary>
		/// Stream position of the last frame header written. WriteLastPosition stores it at offset
		/// 18 of the data file.
		/// </summary>
		[NonSerialized]
		private long lastAddressFrame = -1L;

		/// <summary>
		/// Position of the newest full frame. It is stamped into every later header as a back-link,
		/// and it is reset to -1 whenever another data file is opened.
		/// </summary>
		[NonSerialized]
		private long lastAdderssFullFrame = -1L;

		/// <summary>
		/// Set once per file by the first full frame and copied into
		/// fileHeader.AddressFirstFullFrame. A value of -1 means the current file has no full frame
		/// yet.
		/// </summary>
		[NonSerialized]
		private long firstAddressFullFrame = -1L;

		/// <summary>
		/// Open handle on lock.mdat. It is non-null exactly while this recorder holds the folder
		/// lock.
		/// </summary>
		[NonSerialized]
		protected FileStream? fsLock = null;

		private int last_minute = -1;

		/// <summary>
		/// Minute, clipped, of the last flushed MinInfoFrame. RecNoTry flushes whenever an incoming
		/// frame's clipped minute differs from it.
		/// </summary>
		private DateTime lastMinuteStamp = DateTime.MinValue;

		/// <summary>
		/// Per-minute counters that AddMinInfo resets to 0 after each flush. IsAlarm also rises
		/// when the device's digital input at the camera's number is set.
		/// </summary>
		[NonSerialized]
		private int IsMotionDetectedAddLog = 0;

		[NonSerialized]
		private int IsAlarm = 0;

		private DateTime dt;

		[NonSerialized]
		private DateTime LastTimeAddLog;

		[NonSerialized]
		private int LastFileIndexAddLog;

		[NonSerialized]
		private long LastFilePositionAddLog;

		[NonSerialized]
		private bool isLeastOneOpen = false;

		[NonSerialized]
		private bool isOpen = false;

		private bool isRecordFrameNow = false;

		[NonSerialized]
		private FileStream? activeFileStream = null;

		[NonSerialized]
		private StreamWriter? streamWriter = null;

		/// <summary>
		/// Timestamp of the last MinInfoFrame written by WriteMinInfoFrame.
		/// </summary>
		[NonSerialized]
		private DateTime Last_WriteSecInfoFrame_Stamp = DateTime.Now;

		/// <summary>
		/// Summary of the minute being recorded, with one SecInfoFrame slot per second of the
		/// minute. AddMinInfo sets it to null after a flush, and the next frame creates a fresh
		/// one. The initial empty instance is flushed by the very first frame, because
		/// lastMinuteStamp starts at MinValue.
		/// </summary>
		[NonSerialized]
		private MinInfoFrame minInfoFrame = new MinInfoFrame();

		/// <summary>
		/// Stamp of the first frame in the current minute. MinValue means no frame has been seen
		/// since the last flush or open.
		/// </summary>
		[NonSerialized]
		private DateTime minuteBegin;

		[NonSerialized]
		private DateTime minuteEnd;

		/// <summary>
		/// Root folders opened by any recorder in the process, shared through this static list.
		/// IsExistInUsedPath and AddToUsedPath lock on the list itself.
		/// </summary>
		[NonSerialized]
		public static List<string> UsedPath;

		[NonSerialized]
		private IDataItem? lastRecVideoFrame;

		/// <summary>
		/// While true, Rec and RecNoTry return false without writing, and Input_DirectoryChangeSize
		/// reports OFF.
		/// </summary>
		[NonSerialized]
		private bool isChangingSpace = false;

		private int createDateFilesProcent = 0;

		/// <summary>
		/// Diagnostics switch. The counters below grow in RecNoTry only while it is true,
		/// StartDiagnostic zeroes them, and the rate properties divide writeB by the elapsed ticks
		/// since startTimeDiagnostic.
		/// </summary>
		[NonSerialized]
		private bool isDiagnostic = false;

		[NonSerialized]
		private double NowWriteBToS;

		[NonSerialized]
		private double NowWriteKBToS;

		[NonSerialized]
		private double NowWriteMBToS;

		[NonSerialized]
		private DateTime startTimeDiagnostic = DateTime.Now;

		[NonSerialized]
		private long writeB = 0L;

		[NonSerialized]
		private double noUsingB = 0.0;

		[NonSerialized]
		private long motionDetectedCount = 0L;

		[NonSerialized]
		private long motionDetectedSize = 0L;

		[NonSerialized]
		private long mPEG4_pCount = 0L;

		[NonSerialized]
		private long mPEG4_pSize = 0L;

		[NonSerialized]
		private long mPEG4_iCount = 0L;

		[NonSerialized]
		private long mPEG4_iSize = 0L;

		[NonSerialized]
		private long audioPcmCount = 0L;

		[NonSerialized]
		private long audioPcmSize = 0L;

		[NonSerialized]
		private long mJpegCount = 0L;

		[NonSerialized]
		private long mJpegSize = 0L;

		[NonSerialized]
		private long otherFrameCount = 0L;

		[NonSerialized]
		private long otherFrameSize = 0L;

		[NonSerialized]
		private double timeDiagnostic = 0.0;

		/// <summary>
		/// Cache for GetRecordedDate. It is reused only while its count equals the database count
		/// and it was loaded on the current calendar day.
		/// </summary>
		[NonSerialized]
		private List<DateTimeAndCount>? cacheRecordedDate = null;

		[NonSerialized]
		private DateTime cacheRecordedDateStamp = DateTime.MinValue;

		/// <summary>
		/// Reading IsOpen writes 0 here when open and 1 when closed. Input_DirectoryNotExist
		/// reports ON only when it sees the value 1.
		/// </summary>
		protected int checkCount = 0;

		/// <summary>
		/// Time at which the root folder was first found missing. Open sets it only while it is
		/// MinValue and clears it once the folder exists again, so it marks the start of an outage.
		/// LastOnStamp exposes it.
		/// </summary>
		private DateTime lastStampDirectoryNotExist = DateTime.MinValue;

		[NonSerialized]
		private Dictionary<int, IInputBaseElement>? keyList = null;

		/// <summary>
		/// Retention in days. RemoveOldRecordings deletes entries older than now plus (1 -
		/// deleteAfter) days, and OpenDataBaseFile and OpenDataBase copy it to Dbm.
		/// </summary>
		private int deleteAfter;

		[NonSerialized]
		private Input_DirectoryNotExist input_DirectoryNotExist;

		private DateTime lastStampDirectoryChangeSize;

		[NonSerialized]
		private Input_DirectoryChangeSize input_DirectoryChangeSize;

		/// <summary>
		/// Process-wide recorder options loaded in the static constructor. Its buffering flags
		/// decide whether data, reserve and new box files are forced to disk.
		/// </summary>
		[NonSerialized]
		private static RecorderSettings recSettings = null;

		[NonSerialized]
		private static ModuleVersion version = new ModuleVersion(1, 4, 0, 1);

		/// <summary>
		/// Shared by every Recorder instance. Assigning it changes the write options of all of
		/// them.
		/// </summary>
		public static RecorderSettings RecSettings
		{
			get
			{
				return recSettings;
			}
			set
			{
				recSettings = value;
			}
		}

		/// <summary>
		/// A constant true, so every checksum branch guarded by it runs.
		/// </summary>
		public static bool RecoderCheckSum => true;

		/// <summary>
		/// Keeps the first three characters untouched so that a drive prefix such as "C:\" keeps
		/// its colon. Colons after that, the characters *, ", &lt;, &gt;, | and ?, are replaced by
		/// '_', and line breaks are removed. Example: "C:\cam:1\a?b" becomes "C:\cam_1\a_b". Paths
		/// shorter than three characters throw from Substring.
		/// </summary>
		public static string ConvertToLegalPath(string path)
		{
			string s = path;
			string text = s.Substring(0, 3);
			string text2 = s.Substring(3, s.Length - 3);
			text2 = text2.Replace(":", "_");
			s = text + text2;
			// One pass of Replace collapses each doubled backslash pair, so "\\\\" becomes "\\",
			// not "\".
			s = s.Replace("\\\\", "\\");
			s = s.Replace("*", "_");
			s = s.Replace("\"", "_");
			s = s.Replace("<", "_");
			s = s.Replace(">", "_");
			s = s.Replace("|", "_");
			s = s.Replace("?", "_");
			s = s.Replace("\r", "");
			s = s.Replace("\n", "");
			return s;
		}

		/// <summary>
		/// Runs once before the first use of the type, so RecSettings is loaded before any instance
		/// opens a data file.
		/// </summary>
		static Recorder()
		{
			recSettings = null;
			version = new ModuleVersion(1, 4, 0, 1);
			RecSettings = RecorderSettings.Load();
		}

		public static ModuleVersion Version
		{
			get
			{
				return version;
			}
		}

		public string RootFolder
		{
			get
			{
				// A player has no recording space of its own, so callers get null here. Paths
				// built by concatenating RootFolder then start with the separator alone.
				if (Root.ModeRun == ApplicationMode.Player)
				{
					return null;
				}
				return rootFolder;
			}
			set
			{
				rootFolder = value;
			}
		}

		/// <summary>
		/// Negative input is stored as 0, so -5 becomes 0. Any other int is kept as given.
		/// </summary>
		public int DeleteAfter
		{
			get
			{
				return deleteAfter;
			}
			set
			{
				if (value >= 0 && value <= int.MaxValue)
				{
					deleteAfter = value;
				}
				else if (value > int.MaxValue)
				{
					deleteAfter = int.MaxValue;
				}
				else if (value < 0)
				{
					deleteAfter = 0;
				}
			}
		}

		[XmlIgnore]
		public string? Name { get; set; }

		[XmlIgnore]
		public string? Description { get; set; }

		[XmlIgnore]
		public bool Enabled { get; set; }

		[XmlIgnore]
		public IRecDataBaseMethod? Dbm
		{
			get
			{
				return dbm;
			}
			set
			{
				dbm = value;
			}
		}

		[XmlIgnore]
		public ICameraStream? CameraChannel
		{
			get
			{
				return cameraChannel;
			}
			set
			{
				cameraChannel = value;
			}
		}

		/// <summary>
		/// Always reports "Recorder", and the setter discards its value.
		/// </summary>
		[XmlIgnore]
		public string? DeviceName
		{
			get
			{
				return "Recorder";
			}
			set
			{
			}
		}

		/// <summary>
		/// Stored inside Setting, so it is saved to make.conf. It also reverts to the default
		/// whenever Setting is replaced or rebuilt, which is why OpenInit sets it again after
		/// loading.
		/// </summary>
		[XmlIgnore]
		public virtual bool AllowWriter
		{
			get
			{
				return Setting.AllowWriter;
			}
			set
			{
				Setting.AllowWriter = value;
			}
		}

		/// <summary>
		/// The getter creates a default Settings when the field is null, so the property never
		/// returns null. Methods that read the field setting directly, such as SaveSettingsFile,
		/// need it to have been assigned or touched through this property first.
		/// </summary>
		[XmlIgnore]
		public Settings? Setting
		{
			get
			{
				if (setting == null)
				{
					setting = new Settings();
				}
				return setting;
			}
			set
			{
				setting = value;
			}
		}

		/// <summary>
		/// The getter records the state in checkCount for Input_DirectoryNotExist. The setter acts
		/// only on a real change. It logs "directory regained" or "directory lost" only after the
		/// recorder has been open at least once, and only while writing is allowed, so the first
		/// open and deliberate closes made after AllowWriter is cleared stay silent.
		/// </summary>
		[XmlIgnore]
		public virtual bool IsOpen
		{
			get
			{
				if (isOpen)
				{
					checkCount = 0;
				}
				else
				{
					checkCount = 1;
				}
				return isOpen;
			}
			private set
			{
				if (isOpen != value)
				{
					isOpen = value;
					if (CameraChannel != null && isLeastOneOpen)
					{
						if (AllowWriter && Root.AllowREC)
						{
							if (value)
							{
								Root.LogCamera(LogType.CAMERA_STORAGE_STOP, Priority.NORMAL, Confirm.NONE, CameraChannel, $"{StaticTexts.text_RecordDirectoryRegain} ({RootFolder})");
							}
							else
							{
								Root.LogCamera(LogType.CAMERA_STORAGE_STOP, Priority.NORMAL, Confirm.NONE, CameraChannel, $"{StaticTexts.text_RecordDirectoryLost} ({RootFolder})");
							}
						}
					}
					// isLeastOneOpen is set after the logging check, so the very first transition
					// to open produces no log entry.
					if (isOpen)
					{
						isLeastOneOpen = true;
					}
				}
			}
		}

		public Recorder()
			: this((QuasarenObject?)null)
		{
		}

		/// <summary>
		/// Translates strings, prepares the frame header and creates the two input objects. The
		/// database is not created here. OpenDataBaseFile and OpenDataBase build it when first
		/// needed.
		/// </summary>
		protected Recorder(QuasarenObject? owner)
			: base(owner)
		{
			Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
			Nheader = new Header();
			NheaderSize = Nheader.Size();
			InitInputs();
		}

		~Recorder()
		{
		}

		protected void BuildDataBase()
		{
			dbm = new Quasaren.FileSystem.NRecorderDataBase.NRecorderDataBase();
		}

		/// <summary>
		/// Unlike the other constructors, this one builds and opens the database at once, and it
		/// does not call InitInputs. Its input objects exist only after OpenInit runs.
		/// </summary>
		public Recorder(string devName, DeviceType devTypeId, int channelNb)
		{
			Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
			Nheader = new Header();
			NheaderSize = Nheader.Size();
			BuildDataBase();
			dbm.Open();
		}

		/// <summary>
		/// While open, the order matters: the pending minute is written into the data file and
		/// database first. Then IsOpen is cleared, the playback camera dropped, the clean-close
		/// byte written and the settings saved. The data file and the lock are closed even when the
		/// recorder was not open.
		/// </summary>
		private void Close()
		{
			if (IsOpen)
			{
				try
				{
					// The pending minute is written before the message file is marked clean. A
					// failure is swallowed so that the close still completes.
					AddMinInfo();
				}
				catch
				{
				}
				IsOpen = false;
				Root.PlaybackContainer.DestroyVirtualCamera(this);
				// The clean-close byte is written only after the minute has been flushed, so a
				// crash in between still leaves the "open" byte for the next start to repair.
				CloseMessageFile();
				SaveSettingsFile();
				AddLog("Close");
			}
			try
			{
				CloseDataFile();
			}
			catch
			{
			}
			CloseLockFile();
		}

		/// <summary>
		/// Unlike Close, this also clears RootFolder and Setting and closes the database. dbm must
		/// exist, because its Close call is outside any try.
		/// </summary>
		public void Disconnect()
		{
			try
			{
				Close();
			}
			catch
			{
			}
			try
			{
				CloseDataFile();
			}
			catch
			{
			}
			RootFolder = "";
			Setting = null;
			dbm.Close();
		}

		private void OpenDataBase()
		{
			if (dbm == null)
			{
				BuildDataBase();
			}
			dbm.Open();
		}

		/// <summary>
		/// Serializes to tmp.dat first and then copies it over make.conf, so an interrupted write
		/// never leaves make.conf half written. LoadSettingsFile falls back to tmp.dat when
		/// make.conf cannot be read.
		/// </summary>
		public virtual void SaveSettingsFile()
		{
			XmlSerializer xmlSerializer = new XmlSerializer(setting.GetType());
			string text = RootFolder + "\\make.conf";
			string text2 = RootFolder + "\\tmp.dat";
			using (StreamWriter streamWriter = new StreamWriter(text2))
			{
				xmlSerializer.Serialize(streamWriter.BaseStream, Setting);
				streamWriter.Flush();
			}
			File.Copy(text2, text, overwrite: true);
		}

		/// <summary>
		/// XML deserialization of Settings. A missing or malformed file throws to the caller.
		/// </summary>
		protected Settings LoadSettings(string path)
		{
			using (StreamReader streamReader = new StreamReader(path))
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(Settings));
				return (Settings)xmlSerializer.Deserialize(streamReader.BaseStream);
			}
		}

		protected void AddTextToCmd(ICmd? cmd, string text, WarningsCode code)
		{
			if (cmd != null)
			{
				cmd.AddText(text, code, this);
			}
		}

		/// <summary>
		/// Runs only when the root folder exists. The repair itself is RestoreSettings with a
		/// throwaway progress object, and cmd receives only the start and result messages.
		/// </summary>
		private bool RebuildSettings(ICmd? cmd)
		{
			if (Directory.Exists(RootFolder))
			{
				AddTextToCmd(cmd, "Restoring file system in " + RootFolder, WarningsCode.WARNING);
				if (RestoreSettings(null))
				{
					AddTextToCmd(cmd, $"File system in {RootFolder} is repaired", WarningsCode.WARNING);
					return true;
				}
				AddTextToCmd(cmd, $"File system in {RootFolder} can't be repaired", WarningsCode.ERROR);
			}
			return false;
		}

		/// <summary>
		/// Rebuilds Settings from the files and the database instead of make.conf. The lowest
		/// numeric suffix among Data*.ndat names gives MinUsingIndex, and the file count gives
		/// Count. The newest recorded day's last log gives LastFileIndex, LastPosition and
		/// ToRecordFrame, and the oldest day's first log gives FromRecordFrame and MinUsingIndex.
		/// The settings are saved only when both times are set and From precedes To. Any exception,
		/// such as no data files or an empty database, leaves settings null and returns false.
		/// </summary>
		public bool RestoreSettings(IProgress? cmd)
		{
			if (cmd == null)
			{
				cmd = new TaskProgress();
			}
			cmd.ProgressInfo = "Restoring recorder settings...";
			Settings settings = null;
			if (Directory.Exists(RootFolder))
			{
				cmd.ProgressState = RootFolder;
				if (OpenDataBaseFile())
				{
					try
					{
						settings = new Settings();
						DirectoryInfo directoryInfo = new DirectoryInfo(RootFolder);
						// Count includes .ndat files whose names do not parse as numbers, while
						// sortedList holds only the parsable ones.
						FileInfo[] files = directoryInfo.GetFiles("*.ndat");
						int val = -1;
						IEnumerator enumerator = files.GetEnumerator();
						SortedList<int, string> sortedList = new SortedList<int, string>();
						while (enumerator.MoveNext())
						{
							FileInfo fileInfo = (FileInfo)enumerator.Current;
							string text = fileInfo.Name.Replace("Data", "");
							text = text.Replace(".ndat", "");
							try
							{
								val = Convert.ToInt32(text);
								sortedList[val] = fileInfo.Name;
							}
							catch
							{
							}
						}
						cmd.ProgressState = $"Data files: {sortedList.Count}";
						cmd.ProgressValue = 10.0;
						settings.MinUsingIndex = sortedList.Keys[0];
						settings.Count = files.Length;
						Quasaren.FileSystem.NRecorderDataBase.NRecorderDataBase nRecorderDataBase = (Quasaren.FileSystem.NRecorderDataBase.NRecorderDataBase)Dbm;
						List<DateTimeAndCount> recordedDate = nRecorderDataBase.GetRecordedDate();
						// Logs are keyed by BeginTime, so two logs with the same begin time
						// collapse and the later one in the list wins.
						List<RecLog> list = nRecorderDataBase.File.GetAllLines(nRecorderDataBase.RootFolder, recordedDate[recordedDate.Count - 1].Stamp);
						SortedList<DateTime, RecLog> sortedList2 = new SortedList<DateTime, RecLog>();
						foreach (RecLog item in list)
						{
							sortedList2[item.BeginTime] = item;
						}
						RecLog value = sortedList2.Values[sortedList2.Values.Count - 1];
						list = nRecorderDataBase.File.GetAllLines(nRecorderDataBase.RootFolder, recordedDate[0].Stamp);
						sortedList2 = new SortedList<DateTime, RecLog>();
						foreach (RecLog item2 in list)
						{
							sortedList2[item2.BeginTime] = item2;
						}
						RecLog value2 = sortedList2.Values[0];
						settings.LastFileIndex = value.EndFileIndex;
						RawReader rawReader = new RawReader(PathToDataFileIndex(value.EndFileIndex));
						RawFrame rawFrame = rawReader.GetFrame(value.EndFilePosition);
						// Resume offset: a fixed 8192 + 50 = 8242 bytes past the start position of
						// the last logged frame.
						settings.LastPosition = value.EndFilePosition + 8192 + 50;
						rawReader.CloseFile();
						if (FileHeader.IsCorrectRecordingTime(value.EndTime))
						{
							settings.ToRecordFrame = value.EndTime;
						}
						if (FileHeader.IsCorrectRecordingTime(value2.BeginTime))
						{
							settings.FromRecordFrame = value2.BeginTime;
						}
						settings.MinUsingIndex = value2.BeginFileIndex;
						settings.DeleteAfter = nRecorderDataBase.DeleteAfter;
						cmd.ProgressValue = 100.0;
						// A failed time check returns here without saving anything, so the
						// existing setting object stays in place.
						if (settings.FromRecordFrame != DateTime.MinValue && settings.ToRecordFrame != DateTime.MinValue && settings.FromRecordFrame < settings.ToRecordFrame)
						{
							cmd.ProgressState = $"Settings restored successful";
						}
						else
						{
							cmd.ProgressState = $"Failed to restore recording settings";
							return false;
						}
					}
					catch (Exception)
					{
						settings = null;
					}
				}
				else
				{
					cmd.ProgressState = $"Failed to open recorder database";
				}
			}
			else
			{
				cmd.ProgressState = $"Directory doesn't exist: {RootFolder}";
			}
			if (settings != null)
			{
				setting = settings;
				SaveSettingsFile();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Full rebuild from raw data. Every data file is scanned with RecoverFile, the database is
		/// wiped and refilled from the MinInfoFrames found, the .nres ring is rewritten in
		/// recording order, and then the message file, settings and unclean tail are restored.
		/// Progress starts at 10 and shares the remaining 90 among the files, so 3 files advance 30
		/// each.
		/// </summary>
		public bool RepairFileSystem(IProgress cmd)
		{
			if (cmd == null)
			{
				cmd = new TaskProgress();
			}
			Settings settings = null;
			try
			{
				cmd.ProgressInfo = "Reapairing file system...";
				settings = new Settings();
				DirectoryInfo directoryInfo = new DirectoryInfo(RootFolder);
				FileInfo[] files = directoryInfo.GetFiles("*.ndat");
				int num = -1;
				int num2 = -1;
				IEnumerator enumerator = files.GetEnumerator();
				SortedList<int, string> sortedList = new SortedList<int, string>();
				Dictionary<int, DateTime> dictionary = new Dictionary<int, DateTime>();
				OpenDataBaseFile();
				while (enumerator.MoveNext())
				{
					FileInfo fileInfo = (FileInfo)enumerator.Current;
					string text = fileInfo.Name.Replace("Data", "");
					text = text.Replace(".ndat", "");
					try
					{
						num2 = Convert.ToInt32(text);
						sortedList[num2] = fileInfo.Name;
					}
					catch
					{
					}
				}
				if (sortedList.Count >= 1)
				{
					cmd.ProgressState = $"Data files: {sortedList.Count}";
					cmd.ProgressValue = 10.0;
					settings.MinUsingIndex = sortedList.Keys[0];
					settings.Count = files.Length;
					DateTime dateTime = DateTime.MinValue;
					DateTime dateTime2 = DateTime.MinValue;
					DateTime dateTime3 = DateTime.MaxValue;
					// Progress share per file, for example 90 / 4 = 22.5 with four files.
					double num3 = 90.0 / (double)sortedList.Count;
					Quasaren.FileSystem.NRecorderDataBase.NRecorderDataBase nRecorderDataBase = (Quasaren.FileSystem.NRecorderDataBase.NRecorderDataBase)Dbm;
					// The database is emptied before scanning, so an aborted or failed run leaves
					// it holding only the files scanned so far.
					nRecorderDataBase.DeleteAll();
					List<RecLog> list = new List<RecLog>();
					foreach (int key in sortedList.Keys)
					{
						if (cmd.Abort)
						{
							return false;
						}
						using RecoverFile recoverFile = new RecoverFile();
						recoverFile.SetFile(Path.Combine(RootFolder, sortedList[key]));
						recoverFile.Start();
						cmd.ProgressState = $"Scanning file: {sortedList[key]}";
						double progressValue = cmd.ProgressValue;
						// A scan that ends in Error stops running without reaching 100.
						while (recoverFile.IsRunning && recoverFile.Progress < 100.0)
						{
							// Scales the scanner's 0–100 progress into this file's share of the
							// overall bar.
							cmd.ProgressValue = progressValue + num3 * recoverFile.Progress / 100.0;
							Thread.Sleep(100);
						}
						cmd.ProgressValue = progressValue + num3;
						int num4 = 0;
						foreach (RawReader.FrameInfo frameHeader in recoverFile.FrameHeaderList)
						{
							if (frameHeader.TimeStamp < dateTime3)
							{
								dateTime3 = frameHeader.TimeStamp;
							}
							if (frameHeader.TimeStamp > dateTime2)
							{
								dateTime2 = frameHeader.TimeStamp;
							}
							// Logs are held until the frame day changes, then sorted and written
							// as one batch. dateTime starts at MinValue, so the first frame
							// flushes an empty list.
							if (Date.ClipToDay(dateTime) != Date.ClipToDay(frameHeader.TimeStamp))
							{
								list.Sort();
								foreach (RecLog item in list)
								{
									AddRecordLog(item);
								}
								list.Clear();
							}
							// Each MinInfoFrame becomes log entries. The last entry is turned into
							// a RECORDING entry that ends at the previous frame's stamp and at
							// this MinInfoFrame's position in the current file.
							if (frameHeader.RawHeader.GetFrameType == StreamFrameType.MinInfoFrame)
							{
								MinInfoFrame minInfoFrame = recoverFile.ReadData(frameHeader) as MinInfoFrame;
								num4++;
								List<RecLog> list2 = CreateLogsAboutMin(minInfoFrame);
								if (list2.Count > 0)
								{
									// Overwritten for every MinInfoFrame that yields logs, so each
									// file ends up keyed by the begin time of its last such
									// minute. That time orders the ring below.
									dictionary[key] = list2[0].BeginTime;
									RecLog obj = list2[list2.Count - 1];
									obj.EndTime = dateTime;
									obj.EndFileIndex = key;
									obj.EndFilePosition = frameHeader.Position;
									obj.LogType = LogInfoType.RECORDING;
								}
								list.AddRange(list2);
							}
							dateTime = frameHeader.TimeStamp;
						}
					}
					list.Sort();
					foreach (RecLog item2 in list)
					{
						AddRecordLog(item2);
					}
					list.Clear();
					cmd.ProgressState = "Build files relations";
					// Files with logs are ordered by that time. Files without logs are appended
					// afterwards in index order, so every data file gets a place in the ring.
					dictionary = dictionary.OrderBy((KeyValuePair<int, DateTime> x) => x.Value).ToDictionary((KeyValuePair<int, DateTime> x) => x.Key, (KeyValuePair<int, DateTime> x) => x.Value);
					List<int> list3 = dictionary.Keys.ToList();
					if (list3.Count < sortedList.Keys.Count)
					{
						foreach (int key2 in sortedList.Keys)
						{
							if (!dictionary.ContainsKey(key2))
							{
								list3.Add(key2);
							}
						}
					}
					int count = list3.Count;
					int num5 = 0;
					// Each file's neighbours wrap around the list. For the order [4, 1, 7], file 4
					// gets prev 7 and next 1, file 1 gets 4 and 7, and file 7 gets 1 and 4.
					while (num5 < list3.Count)
					{
						int prevIndex = ((num5 > 0) ? list3[num5 - 1] : list3[count - 1]);
						int currentIndex = list3[num5];
						int nextIndex = ((num5 < count - 1) ? list3[num5 + 1] : list3[0]);
						AddReserveFileHeader(prevIndex, currentIndex, nextIndex);
						cmd.ProgressState = $"Index: Prev={prevIndex} Current={currentIndex} Next={nextIndex}";
						num5++;
					}
					// The order matters. RestoreSettings reads the rebuilt database, and
					// RestoreRecordsImproperlyClosed starts from the LastFileIndex and
					// LastPosition that RestoreSettings produced.
					CreateMessageFile();
					RestoreSettings(cmd);
					RestoreRecordsImproperlyClosed(cmd);
					return true;
				}
				return false;
			}
			catch (Exception)
			{
				settings = null;
			}
			return false;
		}

		/// <summary>
		/// Verifies the .nres ring. The walk starts at the lowest-numbered reserve file and follows
		/// NextIndex until every file has been visited. A missing next file returns false,
		/// revisiting an index stops the walk, and a prev index that does not point back is
		/// reported while the walk continues. True is returned only when the walk reached as many
		/// files as exist, and the files it skipped are listed otherwise.
		/// </summary>
		public bool CheckNRES(IProgress cmd)
		{
			if (cmd == null)
			{
				cmd = new TaskProgress();
			}
			try
			{
				cmd.ProgressInfo = "Scanning nres..";
				DirectoryInfo directoryInfo = new DirectoryInfo(RootFolder);
				FileInfo[] files = directoryInfo.GetFiles("*.nres");
				int num = -1;
				int num2 = -1;
				IEnumerator enumerator = files.GetEnumerator();
				SortedList<int, string> sortedList = new SortedList<int, string>();
				while (enumerator.MoveNext())
				{
					FileInfo fileInfo = (FileInfo)enumerator.Current;
					string text = fileInfo.Name.Replace("Data", "");
					text = text.Replace(reserveExtension, "");
					try
					{
						num2 = Convert.ToInt32(text);
						sortedList[num2] = fileInfo.Name;
					}
					catch
					{
					}
				}
				if (sortedList.Count < 1)
				{
					return false;
				}
				cmd.ProgressState = $"NRES files: {sortedList.Count}";
				cmd.ProgressValue = 10.0;
				DateTime dateTime = DateTime.MinValue;
				DateTime dateTime2 = DateTime.MinValue;
				DateTime dateTime3 = DateTime.MaxValue;
				double num3 = 90.0 / (double)sortedList.Count;
				int num4 = 0;
				BackUpFileHeader backUpFileHeader = null;
				Dictionary<int, BackUpFileHeader> dictionary = new Dictionary<int, BackUpFileHeader>();
				if (sortedList.Keys.Count > 0)
				{
					BackUpFileHeader backUpFileHeader2 = ReadNRESFile(sortedList.Keys[0]);
					dictionary[backUpFileHeader2.CurrentIndex] = backUpFileHeader2;
					do
					{
						if (cmd.Abort)
						{
							return false;
						}
						backUpFileHeader = backUpFileHeader2;
						// ReadNRESFile returns null for an index whose reserve file does not
						// exist, which ends the check at once.
						backUpFileHeader2 = ReadNRESFile(backUpFileHeader2.NextIndex);
						if (backUpFileHeader2 == null)
						{
							cmd.ProgressInfo = $"Error index not found: {backUpFileHeader.NextIndex}";
							cmd.ProgressInfo = $"NRES{backUpFileHeader.CurrentIndex}: p{backUpFileHeader.PrevIndex} c{backUpFileHeader.CurrentIndex} n{backUpFileHeader.NextIndex}";
							return false;
						}
						if (dictionary.ContainsKey(backUpFileHeader2.CurrentIndex))
						{
							cmd.ProgressInfo = $"Error index alraedy exist: {backUpFileHeader2.CurrentIndex}";
							cmd.ProgressInfo = $"NRES{backUpFileHeader.CurrentIndex}: p{backUpFileHeader.PrevIndex} c{backUpFileHeader.CurrentIndex} n{backUpFileHeader.NextIndex}";
							cmd.ProgressInfo = $"NRES{backUpFileHeader2.CurrentIndex}: p{backUpFileHeader2.PrevIndex} c{backUpFileHeader2.CurrentIndex} n{backUpFileHeader2.NextIndex}";
							break;
						}
						dictionary[backUpFileHeader2.CurrentIndex] = backUpFileHeader2;
						if (backUpFileHeader2.PrevIndex != backUpFileHeader.CurrentIndex)
						{
							cmd.ProgressInfo = $"Error prev index: {backUpFileHeader2.CurrentIndex}";
							cmd.ProgressInfo = $"NRES{backUpFileHeader.CurrentIndex}: p{backUpFileHeader.PrevIndex} c{backUpFileHeader.CurrentIndex} n{backUpFileHeader.NextIndex}";
							cmd.ProgressInfo = $"NRES{backUpFileHeader2.CurrentIndex}: p{backUpFileHeader2.PrevIndex} c{backUpFileHeader2.CurrentIndex} n{backUpFileHeader2.NextIndex}";
						}
						cmd.ProgressValue += num3;
					}
					while (dictionary.Count < sortedList.Count);
				}
				// Success means the chain from the first file reached every reserve file exactly
				// once.
				if (sortedList.Keys.Count == dictionary.Count)
				{
					cmd.ProgressInfo = $"OK: {dictionary.Count}";
					return true;
				}
				foreach (int key in sortedList.Keys)
				{
					if (cmd.Abort)
					{
						return false;
					}
					if (!dictionary.ContainsKey(key))
					{
						BackUpFileHeader backUpFileHeader3 = ReadNRESFile(key);
						if (backUpFileHeader3 != null)
						{
							cmd.ProgressInfo = $"Error skipped: {backUpFileHeader3.CurrentIndex}";
							cmd.ProgressInfo = $"NRES{backUpFileHeader3.CurrentIndex}: p{backUpFileHeader3.PrevIndex} c{backUpFileHeader3.CurrentIndex} n{backUpFileHeader3.NextIndex}";
						}
						else
						{
							cmd.ProgressInfo = $"Not found: {key}";
						}
						cmd.ProgressValue += num3;
					}
				}
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// One above the highest numeric suffix among the data files, or 0 when none parse. Data0,
		/// Data3 and Data5 give 6.
		/// </summary>
		private int FindNextEmptyIndex()
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(RootFolder);
			FileInfo[] files = directoryInfo.GetFiles("*.ndat");
			IEnumerator enumerator = files.GetEnumerator();
			SortedList<int, string> sortedList = new SortedList<int, string>();
			int num = 0;
			int num2 = -1;
			while (enumerator.MoveNext())
			{
				FileInfo fileInfo = (FileInfo)enumerator.Current;
				string text = fileInfo.Name.Replace("Data", "");
				text = text.Replace(".ndat", "");
				if (int.TryParse(text, out num) && num > num2)
				{
					num2 = num;
				}
			}
			return ++num2;
		}

		/// <summary>
		/// Recovers the minute that was being recorded when the previous session ended uncleanly.
		/// Frames are read forward from the saved LastFileIndex and LastPosition into one
		/// MinInfoFrame. Reading stops at the first frame that fails the 61000 ms timeout check
		/// against ToRecordFrame, or that falls in a different minute. The rebuilt MinInfoFrame is
		/// then written after the last frame, logged, and the settings are advanced. Negative saved
		/// positions are reset to 0 and return false.
		/// </summary>
		private bool RestoreRecordsImproperlyClosed(IProgress cmd)
		{
			if (cmd == null)
			{
				cmd = new TaskProgress();
			}
			if (!(Setting.Count > 0))
			{
				cmd.ProgressState = StaticTexts.text_NoRecorderSettingsFound;
				return false;
			}
			cmd.ProgressState = StaticTexts.text_RestoringImproperlyClosedRecordings;
			int num2 = 0;
			int num3 = 0;
			// Negative values are reset and saved back to 0 in memory, but the method returns
			// false without reading anything.
			if (Setting.LastPosition < 0)
			{
				Setting.LastPosition = 0L;
				return false;
			}
			if (Setting.LastFileIndex < 0)
			{
				Setting.LastFileIndex = 0;
				return false;
			}
			try
			{
				Reader reader = new Reader(this);
				reader.Initialize(setting.LastFileIndex, setting.LastPosition);
				DateTime dateTime = Setting.ToRecordFrame;
				DateTime dateTime2 = dateTime;
				MinInfoFrame minInfoFrame = null;
				int num7 = 0;
				long lastPositionInFile = 0L;
				int lastIndexFile = 0;
				bool flag2 = false;
				cmd.ProgressState = $"{StaticTexts.text_StartSearchingForRecordings}: {dateTime}";
				while (true)
				{
					RawFrame nextRawFrame = reader.GetNextRawFrame(DateTime.MinValue);
					IDataItem dataItem = null;
					// flag2 latches once a frame from another minute appears. From then on every
					// iteration falls through to the writing block below, so only one minute is
					// restored.
					if (!flag2 && nextRawFrame != null && !Seldelor.Utilities.Date.DateTimeExtension.IsTimeout(dateTime, 61000, nextRawFrame.Header.Timestamp))
					{
						num2++;
						DateTime dateTime3 = nextRawFrame.Header.Timestamp;
						num7 = dateTime3.Second;
						dataItem = nextRawFrame.Data;
						if (minInfoFrame == null)
						{
							minInfoFrame = new MinInfoFrame(dateTime3);
						}
						if (minInfoFrame.DataTimeStamp.Minute != dateTime3.Minute)
						{
							flag2 = true;
							continue;
						}
						// The running checksum continues over the restored frames, as it would
						// have during recording.
						Setting.LastCheckSum = ArrayFunctions.RecorderCheckSum(Setting.LastCheckSum, nextRawFrame.Header?.Head);
						Setting.LastCheckSum = ArrayFunctions.RecorderCheckSum(Setting.LastCheckSum, nextRawFrame.Data?.Buff);
						if (minInfoFrame.Seconds[num7] == null)
						{
							minInfoFrame.Seconds[num7] = new SecInfoFrame();
						}
						SecInfoFrame secInfoFrame = (SecInfoFrame)minInfoFrame.Seconds[num7];
						secInfoFrame.IsUsed = true;
						// As in RecNoTry, the first frame of each second fixes that second's
						// position and stamp. The file index here is replaced only when it is 0 or
						// less.
						if (secInfoFrame.Position <= 0)
						{
							secInfoFrame.Position = nextRawFrame.PositionInFile;
							secInfoFrame.Stamp = nextRawFrame.Header.Timestamp;
						}
						if (secInfoFrame.FileIndex <= 0)
						{
							secInfoFrame.FileIndex = reader.ActiveFileIndex;
						}
						if (dataItem.IsMotionDetectedFrame)
						{
							secInfoFrame.RecordState |= DefaultStates.MOTION_DETECTED;
						}
						lastIndexFile = reader.ActiveFileIndex;
						lastPositionInFile = reader.ActivePosition;
						dateTime2 = dateTime3;
						if (dataItem is DataFrame dataFrame)
						{
							if (dataFrame.IsVideoFrame)
							{
								secInfoFrame.VideoFrame++;
								num3++;
							}
							else if (dataFrame.IsAudioFrame)
							{
								secInfoFrame.AudioFrame++;
							}
							else if (dataFrame.IsInMotion)
							{
								secInfoFrame.MotionDetectionFrame++;
							}
							else if (dataFrame.IsInAlarm)
							{
								secInfoFrame.AlarmFrame++;
							}
						}
						continue;
					}
					// Reached when reading ends. If no frame was collected, minInfoFrame is null,
					// CreateLogsAboutMin returns an empty list and the loop ends with "no data
					// found".
					cmd.ProgressValue = 50.0;
					List<RecLog> list = CreateLogsAboutMin(minInfoFrame);
					if (list.Count <= 0)
					{
						break;
					}
					cmd.ProgressState = StaticTexts.text_RepairingRecordingIndexes;
					RecLog obj = list[list.Count - 1];
					obj.EndTime = dateTime2;
					obj.EndFileIndex = lastIndexFile;
					obj.EndFilePosition = lastPositionInFile;
					obj.LogType = LogInfoType.RECORDING;
					string activeFileName = reader.ActiveFileName;
					reader.Release();
					// The reader is released first so that the same file can be opened for
					// writing. The MinInfoFrame is appended at the position after the last
					// recovered frame.
					if (OpenDataFile(activeFileName))
					{
						activeFileStream.Position = lastPositionInFile;
						WriteMinInfoFrame(activeFileStream, minInfoFrame);
						lastPositionInFile = activeFileStream.Position;
						CloseDataFile();
					}
					foreach (RecLog item in list)
					{
						AddRecordLog(item);
					}
					Dbm?.Flush();
					// The saved resume point moves past the written MinInfoFrame, so the next
					// session appends after it.
					Setting.LastFileIndex = lastIndexFile;
					Setting.LastPosition = lastPositionInFile;
					Setting.ToRecordFrame = dateTime2;
					SaveSettingsFile();
					cmd.ProgressValue = 100.0;
					cmd.ProgressState = $"{StaticTexts.text_TotalRestoredVideoFrames}: {num3}  ({(int)(dateTime2 - dateTime).TotalSeconds}s)";
					cmd.ProgressState = $"{StaticTexts.text_EndRecords}: {dateTime2}";
					return true;
				}
				cmd.ProgressState = StaticTexts.text_NoDataFoundToRestore;
				return true;
			}
			catch (Exception ex)
			{
				cmd.ProgressState = StaticTexts.text_FailedToRepairImproperlyClosedRecords + ": " + ex.Message;
			}
			return false;
		}

		/// <summary>
		/// Returns true whenever tmp.dat deserializes, even when its Count is 0. That case is only
		/// reported as an error.
		/// </summary>
		protected bool LoadSettingsFileTmp(ICmd? cmd, string path)
		{
			try
			{
				setting = LoadSettings(path);
				AddTextToCmd(cmd, StaticTexts.text_TryLoadTempSettingFile + path, WarningsCode.WARNING);
				if (setting.Count > 0)
				{
					AddTextToCmd(cmd, StaticTexts.text_LoadedTempSettingFile + path, WarningsCode.INFO);
				}
				else
				{
					AddTextToCmd(cmd, StaticTexts.text_NoLoadedTempSettingFile + path, WarningsCode.ERROR);
				}
				return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Always leaves setting non-null and returns true only when the file existed and parsed. A
		/// parse exception is not caught here, so LoadSettingsFile's catch handles it, and tmp.dat
		/// is then not tried.
		/// </summary>
		protected bool TryReadSettingsFile(string path)
		{
			bool result = false;
			if (File.Exists(path))
			{
				setting = LoadSettings(path);
				if (setting != null)
				{
					result = true;
				}
			}
			if (setting == null)
			{
				setting = new Settings();
			}
			return result;
		}

		/// <summary>
		/// Loads make.conf or falls back to tmp.dat. An invalid FromRecordFrame becomes now minus
		/// ten years and an invalid ToRecordFrame becomes DateTime.MaxValue. The camera address and
		/// number are then forced to match CameraChannel. Nothing is saved here. PrepartToStart
		/// saves once the first stream is open.
		/// </summary>
		public virtual bool LoadSettingsFile(ICmd? cmd)
		{
			string path = RootFolder + "\\make.conf";
			string path2 = RootFolder + "\\tmp.dat";
			AddTextToCmd(cmd, StaticTexts.text_LoadSettingFile + path, WarningsCode.INFO);
			try
			{
				if (!TryReadSettingsFile(path))
				{
					AddTextToCmd(cmd, StaticTexts.text_ErrorSettingFile + path, WarningsCode.ERROR);
					if (!LoadSettingsFileTmp(cmd, path2))
					{
						return false;
					}
				}
				if (!FileHeader.IsCorrectRecordingTime(setting.FromRecordFrame))
				{
					AddTextToCmd(cmd, $"[Recorder] Fix wrong date={setting.FromRecordFrame} in {path}", WarningsCode.WARNING);
					setting.FromRecordFrame = DateTime.Now.AddYears(-10);
				}
				if (!FileHeader.IsCorrectRecordingTime(setting.ToRecordFrame))
				{
					AddTextToCmd(cmd, $"[Recorder] Fix wrong date={setting.ToRecordFrame} in {path}", WarningsCode.WARNING);
					setting.ToRecordFrame = DateTime.MaxValue;
				}
				// The live channel wins over the stored values, so moving a space to another
				// camera rewrites its identity on the next save.
				if (CameraChannel != null)
				{
					if (Setting.CameraIp != CameraChannel.Device.ToString())
					{
						AddTextToCmd(cmd, StaticTexts.text_DeviceAddressIsDifferentFromStoredInSettingsFile + "<" + CameraChannel.Device.ToString() + "> Setings file<" + Setting.CameraIp + ">", WarningsCode.ERROR);
						setting.CameraIp = CameraChannel.Device.ToString();
						AddTextToCmd(cmd, StaticTexts.text_SetingNewAddress + CameraChannel.Device.ToString(), WarningsCode.WARNING);
					}
					if (Setting.CameraNr != CameraChannel.Number)
					{
						AddTextToCmd(cmd, StaticTexts.text_CameraNumberIsDifferentFromStoredInSettingsFile + "<" + CameraChannel.Number.ToString() + "> Setings file<" + Setting.CameraNr.ToString() + ">", WarningsCode.ERROR);
						Setting.CameraNr = CameraChannel.Number;
						AddTextToCmd(cmd, StaticTexts.text_SettingsNewNumber + CameraChannel.Number.ToString(), WarningsCode.WARNING);
					}
				}
				return true;
			}
			catch
			{
				AddTextToCmd(cmd, StaticTexts.text_IncompatibileFileVersion + path, WarningsCode.ERROR);
				AddTextToCmd(cmd, StaticTexts.text_FatalErrorInRecorderDirectory + RootFolder, WarningsCode.ERROR);
			}
			return false;
		}

		/// <summary>
		/// Only warns in a message box when make.conf is absent. It creates nothing.
		/// </summary>
		private void ChecSettingFile()
		{
			string text = RootFolder + "\\make.conf";
			if (!File.Exists(text))
			{
				MessageBox.Show(StaticTexts.text_CreatingNewMetaFile + text);
			}
		}

		/// <summary>
		/// Builds "&lt;device&gt;_&lt;name&gt;_" with characters that are illegal in paths
		/// replaced. For example, device "dev:2" and name "A/B" give "dev_2_A_B_". cameraChannel
		/// must be set. The first line of the body is not used in the result.
		/// </summary>
		public string GetDefaultFolderName()
		{
			int num = cameraChannel.Number + 1;
			string text = cameraChannel.Device.ToString() + "_" + cameraChannel.Name + "_";
			text = text.Replace("\\\\", "\\");
			text = text.Replace("*", "_");
			text = text.Replace("\"", "_");
			text = text.Replace("<", "_");
			text = text.Replace(">", "_");
			text = text.Replace("|", "_");
			text = text.Replace("?", "_");
			text = text.Replace("/", "_");
			return text.Replace(":", "_");
		}

		/// <summary>
		/// A non-empty manual name is returned as is, without an existence check. Otherwise the
		/// first suffix from 0 to 9999 whose folder does not exist is used, and null is returned if
		/// all of them exist.
		/// </summary>
		public string? GetFirstFreeFolder(string path, string manual)
		{
			if (manual != null && manual != "")
			{
				return path + "\\" + manual;
			}
			string defaultFolderName = GetDefaultFolderName();
			for (int i = 0; i < 10000; i++)
			{
				string text = i.ToString();
				string text2 = path + "\\" + defaultFolderName + text;
				if (!Directory.Exists(text2))
				{
					return text2;
				}
			}
			return null;
		}

		/// <summary>
		/// Tries suffixes 0 to 999999 and creates the first free folder, which then becomes
		/// RootFolder. Any creation error returns false at once rather than trying the next suffix.
		/// </summary>
		public bool CreateFolder(string path)
		{
			string defaultFolderName = GetDefaultFolderName();
			for (int i = 0; i < 1000000; i++)
			{
				string text = i.ToString();
				string text2 = path + "\\" + defaultFolderName + text;
				if (!Directory.Exists(text2))
				{
					try
					{
						DirectoryInfo directoryInfo = Directory.CreateDirectory(text2);
						RootFolder = text2;
						AddLog("Create folder in: " + text2);
					}
					catch (Exception)
					{
						return false;
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Refuses a folder that already exists and shows a message box for both refusal and
		/// failure. On success the new folder becomes RootFolder.
		/// </summary>
		public bool CreateDirectory(string path)
		{
			if (!Directory.Exists(path))
			{
				try
				{
					DirectoryInfo directoryInfo = Directory.CreateDirectory(path);
					RootFolder = path;
					AddLog("Create folder in: " + path);
				}
				catch (Exception ex)
				{
					NMessageBox.ShowF("Can't create directory " + path + "." + ex.ToString());
					return false;
				}
				return true;
			}
			NMessageBox.ShowF("The folder " + path + "exists");
			return false;
		}

		/// <summary>
		/// Opens only when the root folder exists, through OpenInit, and returns IsOpen as set by
		/// PrepartToStart. Rec calls this on every write attempt while closed, so the recorder
		/// reopens by itself once the folder returns.
		/// </summary>
		public virtual bool Open()
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(rootFolder))
				{
					if (Directory.Exists(rootFolder))
					{
						OpenInit(null);
						lastStampDirectoryNotExist = DateTime.MinValue;
						return IsOpen;
					}
					// Only the first failed check in an outage records the time, because later
					// checks find it already set.
					if (lastStampDirectoryNotExist <= DateTime.MinValue)
					{
						lastStampDirectoryNotExist = DateTime.Now;
					}
				}
			}
			catch
			{
			}
			return false;
		}

		protected virtual bool OpenFolder(string path)
		{
			RootFolder = path;
			AddLog("Open folder:  " + RootFolder);
			return true;
		}

		/// <summary>
		/// Preallocates the file to size bytes by setting its length. The position is unchanged.
		/// </summary>
		protected static bool SetSize(FileStream fs, int size)
		{
			byte[] value = new byte[1];
			fs.SetLength(size);
			return true;
		}

		/// <summary>
		/// Neighbours are taken modulo count. Index 0 of 5 gets next 1, and (0 - 1) % 5 = -1 is
		/// mapped to prev 4. The indices go into the data file at offsets 50 and 54 and into the
		/// reserve file.
		/// </summary>
		protected void SetNextPrevAndSize(FileStream fs, int index, int count, int size)
		{
			byte[] value = new byte[1];
			int num = (index + 1) % count;
			int num2 = (index - 1) % count;
			if (num2 < 0)
			{
				num2 = count - 1;
			}
			SetSize(fs, size);
			WriteNextFileIndex(num, fs);
			WritePrevFileIndex(num2, fs);
			AddReserveFileHeader(num2, index, num);
		}

		public bool CreateBoxSpace(string path, double size, IProgress? progress)
		{
			return CreateBoxSpace(path, size, progress, adddDefaultFolder: true);
		}

		/// <summary>
		/// Builds a new recording space. The code picks a free suffixed folder or uses path as
		/// given, which must be empty or absent. It then writes the logins file, settings, data
		/// files, lock, message file and database template, and opens the space. isChangingSpace
		/// blocks writes throughout and is cleared by finally, even on early returns. A size of 0
		/// or less returns false at once.
		/// </summary>
		public bool CreateBoxSpace(string path, double size, IProgress? progress, bool adddDefaultFolder)
		{
			if (size <= 0.0)
			{
				return false;
			}
			IsChangingSpace = true;
			try
			{
				// If all 1000 suffixed names already exist, text is the last one, which exists, so
				// the method gives up.
				if (adddDefaultFolder)
				{
					string defaultFolderName = GetDefaultFolderName();
					string text = path;
					for (int i = 0; i < 1000; i++)
					{
						text = Path.Combine(path, defaultFolderName + i);
						if (!Directory.Exists(text))
						{
							break;
						}
					}
					if (Directory.Exists(text))
					{
						return false;
					}
					path = text;
				}
				DirectoryInfo directoryInfo = new DirectoryInfo(path);
				if (!directoryInfo.Exists)
				{
					bool num = CreateDirectory(path);
					if (!num)
					{
						return num;
					}
				}
				else
				{
					FileInfo[] files = directoryInfo.GetFiles();
					DirectoryInfo[] directories = directoryInfo.GetDirectories();
					if (files.Length != 0 || directories.Length != 0)
					{
						NMessageBox.ShowF(Root.WindowMain, "Folder :" + path + " " + StaticTexts.text_isntEmpty);
						return false;
					}
				}
				RootFolder = path;
				bool flag = CreateLoginsFile();
				if (!flag)
				{
					return flag;
				}
				Settings settings = new Settings();
				// The file count derives from the requested size through Settings.GetCount.
				int count = Settings.GetCount(size);
				flag = CreateSettingsFile(settings, CameraChannel);
				if (!flag)
				{
					return flag;
				}
				flag = CreateDataFiles(progress, count);
				if (!flag)
				{
					return flag;
				}
				CreateLockFile();
				CreateMessageFile();
				CreateDataBaseFile();
			}
			finally
			{
				IsChangingSpace = false;
			}
			// Reached only when every creation step succeeded. It opens the new space like a
			// normal start.
			OpenInit(null);
			return true;
		}

		/// <summary>
		/// Closes the current data file and reloads make.conf. It returns true even if loading
		/// fails.
		/// </summary>
		private bool OpenFiles()
		{
			CloseDataFile();
			LoadSettingsFile(null);
			return true;
		}

		/// <summary>
		/// Configures the folder and retention only when the database is not open yet. An already
		/// open database returns true and keeps whatever folder it had.
		/// </summary>
		public virtual bool OpenDataBaseFile()
		{
			if (dbm == null)
			{
				BuildDataBase();
			}
			if (Dbm != null)
			{
				if (!Dbm.IsOpen())
				{
					Dbm.RootFolder = RootFolder;
					Dbm.DeleteAfter = DeleteAfter;
					return Dbm.Open();
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes the clean-close marker 97, creating the file first if needed. The StreamWriter
		/// replaces the content, so the file holds that single byte.
		/// </summary>
		protected virtual bool CloseMessageFile()
		{
			string path = RootFolder + "\\" + MessageFileName;
			if (!File.Exists(path))
			{
				File.Create(path).Dispose();
			}
			using (StreamWriter streamWriter = new StreamWriter(path))
			{
				try
				{
					streamWriter.BaseStream.WriteByte(97);
					streamWriter.Flush();
				}
				catch
				{
				}
			}
			return true;
		}

		/// <summary>
		/// Overwrites the message file with the single byte znak. Write errors are swallowed.
		/// </summary>
		protected void WriteMessageFile(byte znak)
		{
			string path = RootFolder + "\\" + MessageFileName;
			using StreamWriter streamWriter = new StreamWriter(path);
			try
			{
				streamWriter.BaseStream.WriteByte(znak);
				streamWriter.Flush();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Turns a clean file (97) into "in use" (98) and returns true. A file already at 98, any
		/// other value or a missing file returns false, which Open(string) only logs. The player
		/// application skips the check.
		/// </summary>
		protected virtual bool OpenMessageFile()
		{
			if (Root.AppName == "NMSplayer")
			{
				return true;
			}
			string text = RootFolder + "\\" + MessageFileName;
			if (File.Exists(text))
			{
				int num;
				using (StreamReader streamReader = new StreamReader(text))
				{
					num = streamReader.BaseStream.ReadByte();
				}
				switch (num)
				{
				case 97:
					WriteMessageFile(98);
					return true;
				case 98:
					return false;
				default:
					return false;
				}
			}
			return false;
		}

		/// <summary>
		/// FileMode.Create truncates the file and FileShare.None keeps every other opener out until
		/// CloseLockFile. A call made while the handle is already held returns true without
		/// touching it.
		/// </summary>
		protected virtual bool OpenLockFile()
		{
			string path = RootFolder + "\\lock.mdat";
			try
			{
				if (fsLock == null)
				{
					fsLock = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
					fsLock.Position = 0L;
					fsLock.WriteByte(79);
					fsLock.Flush(flushToDisk: true);
				}
				return true;
			}
			catch
			{
				CloseLockFile();
			}
			return false;
		}

		/// <summary>
		/// Writes the closed marker 67 and then releases the handle. Each step swallows its own
		/// errors, so fsLock is null afterwards in every case.
		/// </summary>
		protected void CloseLockFile()
		{
			try
			{
				if (fsLock != null)
				{
					fsLock.Position = 0L;
					fsLock.WriteByte(67);
					fsLock.Flush(flushToDisk: true);
				}
			}
			catch
			{
			}
			try
			{
				if (fsLock != null)
				{
					fsLock.Close();
					fsLock.Dispose();
				}
			}
			catch
			{
			}
			fsLock = null;
		}

		/// <summary>
		/// Explicit open of a folder. The steps are set root, take lock, open database, load
		/// settings, check message file. Lock failure shows a message box and returns false, and
		/// the other failures throw. The data stream is not opened here, because RecNoTry opens the
		/// first stream on demand. cameraChannel must be set.
		/// </summary>
		public bool Open(string path)
		{
			activeFileStream = null;
			string text = cameraChannel.ToString();
			// Forcing IsOpen false first makes the final assignment a real transition, so the
			// regain event can be logged.
			IsOpen = false;
			if (!OpenFolder(path))
			{
				AddLog(StaticTexts.text_errorInFileSystem + " -> OpenFolder(path) " + text);
				throw new Exception(StaticTexts.text_cantCreateDirectoryInSpecifiedLocation + " : " + path);
			}
			if (!OpenLockFile())
			{
				AddLog(StaticTexts.text_errorInFileSystem + " -> IsOpenLockFile() " + text);
				MessageBox.Show(StaticTexts.text_ThisFolderIsUsing);
				return false;
			}
			if (!OpenDataBaseFile())
			{
				AddLog(StaticTexts.text_errorInFileSystem + " -> OpenDataBaseFile() " + text);
				throw new Exception(StaticTexts.text_cantInitializeDatabaseFile + ": " + path);
			}
			if (!OpenFiles())
			{
				AddLog(StaticTexts.text_errorInFileSystem + " -> OpenFiles() " + text);
				throw new Exception(StaticTexts.text_cantInitializeSpaceInLocation + ": " + path);
			}
			if (!OpenMessageFile())
			{
				AddLog(StaticTexts.text_errorInFileSystem + ": " + text);
			}
			IsOpen = true;
			isLoaded = true;
			return true;
		}

		/// <summary>
		/// Older repair path. It starts from the saved position, steps back 20 frames, then walks
		/// forward until a read fails or a timestamp goes backward. It logs one recording from
		/// ToRecordFrame to that point and saves the new resume position.
		/// </summary>
		private void RepairFileSystem(ICmd? cmd)
		{
			AddLog("Start repair file system.");
			if (Setting.Count <= 0)
			{
				AddLog("File count is 0. File count musst be more by 0.");
				AddTextToCmd(cmd, "File count is 0. File count musst be more by 0.", WarningsCode.ERROR);
				return;
			}
			if (Setting.LastPosition < 0)
			{
				AddTextToCmd(cmd, "Last position in file was low by zero.", WarningsCode.WARNING);
				Setting.LastPosition = 0L;
				AddTextToCmd(cmd, "Set new cursor position in file to zero.", WarningsCode.INFO);
			}
			else
			{
				AddTextToCmd(cmd, "Last cursor position in file: " + Setting.LastPosition.ToString("D"), WarningsCode.INFO);
			}
			if (Setting.LastFileIndex < 0)
			{
				AddTextToCmd(cmd, "Wrong file index: " + Setting.LastFileIndex + " You never start record.", WarningsCode.WARNING);
				Setting.LastFileIndex = 0;
				AddTextToCmd(cmd, "Set new file index = 0.", WarningsCode.INFO);
			}
			else
			{
				AddTextToCmd(cmd, "File index = " + Setting.LastFileIndex.ToString("D"), WarningsCode.INFO);
			}
			Reader reader = new Reader(this);
			reader.Initialize(setting.LastFileIndex, setting.LastPosition);
			IDataItem item = null;
			reader.GetNextFrame(ref item, DateTime.MinValue);
			// Stepping back 20 frames lets the scan cross the last saved position before looking
			// for the end of the data.
			for (int i = 0; i < 20; i++)
			{
				reader.GetPrevFrame(ref item);
			}
			int nextFrame = reader.GetNextFrame(ref item, DateTime.MinValue);
			_ = item.DataTimeStamp;
			int num = 0;
			DateTime dateTime = new DateTime(1L);
			while (true)
			{
				nextFrame = reader.GetNextFrame(ref item, DateTime.MinValue);
				DateTime dataTimeStamp = item.DataTimeStamp;
				// A return code of -9 disconnects the recorder and stops without writing any log.
				if (nextFrame == -9)
				{
					Disconnect();
					break;
				}
				// The first comparison always passes, because dateTime starts at one tick.
				if (nextFrame < 0 || dataTimeStamp < dateTime)
				{
					RecLog obj = new RecLog();
					obj.BeginTime = setting.ToRecordFrame;
					obj.BeginFileIndex = setting.LastFileIndex;
					obj.BeginFilePosition = setting.LastPosition;
					obj.EndTime = item.DataTimeStamp;
					obj.EndFileIndex = reader.ActiveFileIndex;
					obj.EndFilePosition = reader.ActivePosition;
					obj.IsMotionDetected = num;
					obj.IsVideo = true;
					Dbm.AddLog(ref obj, "Recive date");
					Setting.LastFileIndex = reader.ActiveFileIndex;
					Setting.LastPosition = reader.ActivePosition;
					SaveSettingsFile();
					break;
				}
				// Byte 14 of each frame buffer holds its FrameType. CommandRecorde frames are
				// counted into the log's IsMotionDetected.
				FrameType frameType = (FrameType)item.Buff[14];
				if (frameType == FrameType.CommandRecorde)
				{
					num++;
				}
				dateTime = dataTimeStamp;
			}
		}

		/// <summary>
		/// Shutdown used by CloseInit and RemoveSpace. Every step has its own try, so one failure
		/// does not stop the rest. The message file and settings are written only if the recorder
		/// was still open. The pending minute is not flushed here; Close does that.
		/// </summary>
		private void PrepartToStop(ICmd? cmd)
		{
			if (IsOpen)
			{
				IsOpen = false;
				try
				{
					CloseMessageFile();
				}
				catch
				{
				}
				try
				{
					SaveSettingsFile();
				}
				catch
				{
				}
				try
				{
					if (activeFileStream != null && activeFileStream.CanRead)
					{
						AddLog("PreClose");
					}
				}
				catch
				{
				}
			}
			try
			{
				CloseDataFile();
			}
			catch
			{
			}
			activeFileStream = null;
			// A database close error is logged with the camera name, so cameraChannel must be set
			// at that point.
			if (dbm != null)
			{
				try
				{
					dbm.Close();
				}
				catch (Exception ex)
				{
					Root.LogSystemObject.AddLogException("Recorder: function " + ex.TargetSite?.ToString() + "\nfrom " + cameraChannel.Device.Name + " -> camera: " + cameraChannel.Name + " \n" + ex.ToString());
				}
			}
			try
			{
				CloseLockFile();
			}
			catch
			{
			}
			if (cmd != null && !string.IsNullOrEmpty(RootFolder))
			{
				AddTextToCmd(cmd, "Recorder closed ( " + RootFolder + " )", WarningsCode.INFO);
			}
		}

		/// <summary>
		/// Restores the default file names that OpenInit and CloseInit rely on.
		/// </summary>
		private void SetVariables()
		{
			MetaFileName = "rec3.fdb";
			SettingBackupFileName = "make_backup.conf";
			MessageFileName = "mess.mdat";
			baseName = "Data";
			baseExtension = ".ndat";
			LoginsFileName = "log.mtxt";
		}

		/// <summary>
		/// Unlike OpenDataBaseFile, this pushes the folder, retention and file name to Dbm and
		/// calls Open every time. It returns false only when that Open fails.
		/// </summary>
		private bool OpenDataBase(ICmd? cmd)
		{
			string text = RootFolder + "\\" + MetaFileName;
			if (dbm == null)
			{
				BuildDataBase();
			}
			if (Dbm != null)
			{
				Dbm.RootFolder = RootFolder;
				Dbm.DeleteAfter = DeleteAfter;
				Dbm.MetaFileName = MetaFileName;
				if (!Dbm.Open())
				{
					return false;
				}
			}
			else
			{
				AddTextToCmd(cmd, StaticTexts.text_Unabletocreatclass, WarningsCode.ERROR);
			}
			return true;
		}

		/// <summary>
		/// Runs Directory.Exists on a task so that an unreachable path blocks for at most
		/// millisecondsTimeout. On timeout false is returned while the task keeps running in the
		/// background.
		/// </summary>
		private bool DirectoryExists(ICmd? cmd, string path, int millisecondsTimeout = 1000)
		{
			Func<bool> function = () => Directory.Exists(path);
			Task<bool> task = new Task<bool>(function);
			task.Start();
			if (task.Wait(millisecondsTimeout))
			{
				return task.Result;
			}
			AddTextToCmd(cmd, StaticTexts.text_directory + RootFolder + StaticTexts.text_doesntexist + "(" + StaticTexts.text_timeoutExpired + ")", WarningsCode.ERROR);
			return false;
		}

		/// <summary>
		/// Start sequence. The steps are: check the folder with a 2 s timeout, take the lock,
		/// register the path, load or rebuild settings, open the database, and read then rewrite
		/// the message byte. Then the first data stream is opened, and only that success sets
		/// IsOpen and saves the settings. Every early return leaves the recorder closed.
		/// </summary>
		private void PrepartToStart(ICmd? cmd)
		{
			IsOpen = false;
			minuteBegin = DateTime.MinValue;
			if (string.IsNullOrEmpty(RootFolder))
			{
				AddTextToCmd(cmd, StaticTexts.text_NoRecordSpaceAvailable, WarningsCode.WARNING);
				return;
			}
			AddTextToCmd(cmd, StaticTexts.text_variableRoot + RootFolder, WarningsCode.INFO);
			// A missing folder also stamps lastStampDirectoryNotExist, which
			// Input_DirectoryNotExist reports.
			if (!DirectoryExists(cmd, RootFolder, 2000))
			{
				AddTextToCmd(cmd, StaticTexts.text_directory + RootFolder + StaticTexts.text_doesntexist, WarningsCode.ERROR);
				lastStampDirectoryNotExist = DateTime.Now;
				return;
			}
			AddTextToCmd(cmd, StaticTexts.text_directory + RootFolder + StaticTexts.text_exists, WarningsCode.INFO);
			if (!OpenLockFile())
			{
				AddTextToCmd(cmd, StaticTexts.text_accessfileopened, WarningsCode.ERROR);
				return;
			}
			AddToUsedPath(rootFolder);
			string path = Path.Combine(RootFolder, "make.conf");
			// Settings are rebuilt from the data only when neither make.conf nor tmp.dat exists.
			if (!File.Exists(path))
			{
				AddTextToCmd(cmd, StaticTexts.text_Settingsfilemissing + path, WarningsCode.ERROR);
				string path2 = RootFolder + "\\tmp.dat";
				if (!File.Exists(path2) && !RebuildSettings(cmd))
				{
					return;
				}
			}
			// If loading fails, a rebuild from the data is tried as a last resort.
			if (!LoadSettingsFile(cmd) && !RestoreSettings(null))
			{
				return;
			}
			bool flag = false;
			if (setting != null && setting.LastFileIndex == -1 && setting.LastPosition == -1)
			{
				flag = true;
			}
			if (!OpenDataBase(cmd))
			{
				AddTextToCmd(cmd, "Hight error in DataBase. Please contact to administrator !!! ", WarningsCode.INFO);
			}
			else
			{
				string text = RootFolder + "\\" + MessageFileName;
				if (File.Exists(text))
				{
					int num = 0;
					using (StreamReader streamReader = new StreamReader(text))
					{
						num = streamReader.BaseStream.ReadByte();
					}
					// 97 means the last session closed cleanly. 98 means it did not, and the
					// unfinished minute is recovered before recording resumes.
					switch (num)
					{
					case 97:
						AddTextToCmd(cmd, StaticTexts.text_Filesystemproperlyclosed, WarningsCode.INFO);
						break;
					case 98:
						AddTextToCmd(cmd, StaticTexts.text_Filesystemimproperlyclosed, WarningsCode.WARNING);
						if (!RestoreRecordsImproperlyClosed(new ProgressCmd(cmd)))
						{
							AddTextToCmd(cmd, StaticTexts.text_FailedToRepairImproperlyClosedRecords, WarningsCode.ERROR);
						}
						break;
					}
					using StreamWriter streamWriter2 = new StreamWriter(text);
					// The byte is set to 98 whatever it was before, so the space counts as unclean
					// until Close or CloseMessageFile writes 97 again.
					streamWriter2.BaseStream.WriteByte(98);
					streamWriter2.Flush();
				}
				else
				{
					AddTextToCmd(cmd, StaticTexts.text_Messagefilemissing + path, WarningsCode.ERROR);
					return;
				}
				// The cached header size is refreshed before any frame is written.
				NheaderSize = Nheader.Size();
				if (OpenFirstStream(cmd))
				{
					IsOpen = true;
					isLoaded = true;
					SaveSettingsFile();
				}
			}
		}

		/// <summary>
		/// Closes off the active file. The order is: end marker at the current position, header
		/// begin time falling back to the file's start time, header written, zero padding, then the
		/// checksum over the header bytes.
		/// </summary>
		private void FinishWritingData()
		{
			if (activeFileStream != null)
			{
				WriteEndHeader();
				try
				{
					if (fileHeader.BeginTime == DateTime.MinValue)
					{
						fileHeader.BeginTime = Setting.StartFileTime;
					}
				}
				catch
				{
				}
				fileHeader.WriteToFile(activeFileStream);
				try
				{
					// Pads with zero bytes from the current position up to offset 50,000,000 when
					// the stream is short of it. The padding is included in the running checksum.
					long num = 50000000 - activeFileStream.Position;
					if (num > 0)
					{
						byte[] array = new byte[num];
						activeFileStream.Write(array, 0, array.Length);
						Setting.LastCheckSum = ArrayFunctions.RecorderCheckSum(Setting.LastCheckSum, array);
					}
				}
				catch
				{
				}
				if (RecoderCheckSum)
				{
					Setting.LastCheckSum = ArrayFunctions.RecorderCheckSum(Setting.LastCheckSum, fileHeader.ToArray());
				}
			}
		}

		/// <summary>
		/// Writes the end-flag header at the current position and adds it to the checksum.
		/// </summary>
		private void WriteEndHeader()
		{
			tmp.SetEndFlag();
			activeFileStream.Write(tmp.Head, 0, Nheader.Size());
			if (RecoderCheckSum)
			{
				Setting.LastCheckSum = ArrayFunctions.RecorderCheckSum(Setting.LastCheckSum, tmp.Head);
			}
		}

		/// <summary>
		/// Writes lastAddressFrame at offset 18 and restores the position, so appending continues
		/// where it was.
		/// </summary>
		private void WriteLastPosition()
		{
			long position = activeFileStream.Position;
			activeFileStream.Position = 18L;
			byte[] array = Serialize.RawSerialize(lastAddressFrame);
			activeFileStream.Write(array, 0, array.Length);
			activeFileStream.Position = position;
		}

		/// <summary>
		/// Stores the next file index at offset 50 of the data file, flushes, and restores the
		/// position.
		/// </summary>
		public static void WriteNextFileIndex(int index, FileStream fs)
		{
			long position = fs.Position;
			fs.Position = 50L;
			byte[] array = Serialize.RawSerialize(index);
			fs.Write(array, 0, array.Length);
			fs.Flush();
			fs.Position = position;
		}

		/// <summary>
		/// Same as WriteNextFileIndex, but writes at offset 54.
		/// </summary>
		public static void WritePrevFileIndex(int index, FileStream fs)
		{
			long position = fs.Position;
			fs.Position = 54L;
			byte[] array = Serialize.RawSerialize(index);
			fs.Write(array, 0, array.Length);
			fs.Flush();
			fs.Position = position;
		}

		/// <summary>
		/// Ring links come from the .nres reserve files, not from the indices stored in the data
		/// files. -1 means no reserve file exists.
		/// </summary>
		public int ReadNextFileIndex2(int currentIndex)
		{
			return GetReserveNextFileIndex(currentIndex);
		}

		public int ReadPrevFileIndex2(int currentIndex)
		{
			return GetReservePrevFileIndex(currentIndex);
		}

		/// <summary>
		/// Reads 8 bytes at offset 26 of data file index as a long. The file is opened shared so
		/// that an active writer is not blocked.
		/// </summary>
		private long ReadIndexInDataBase(int index)
		{
			long num = -1L;
			string path = RootFolder + "\\" + baseName + index + baseExtension;
			byte[] array = new byte[8];
			using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				fileStream.Position = 26L;
				fileStream.Read(array, 0, array.Length);
			}
			num = (long)Serialize.BytesToType(array, num.GetType());
			return num;
		}

		/// <summary>
		/// Returns false on any exception, for example a missing file.
		/// </summary>
		private bool ReadFileHeader(int index, ref FileHeader fh)
		{
			try
			{
				string path = RootFolder + "\\" + baseName + index + baseExtension;
				return fh.ReadFromFile(path);
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Reads the first 8 bytes of the file as a long and returns 0 on any error.
		/// </summary>
		private long ReadEndDataTime(int index)
		{
			try
			{
				string path = RootFolder + "\\" + baseName + index + baseExtension;
				using FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				byte[] array = new byte[8];
				fileStream.Read(array, 0, array.Length);
				return (long)Serialize.BytesToType(array, typeof(long));
			}
			catch
			{
			}
			return 0L;
		}

		/// <summary>
		/// Opens an existing file for writing only, with a 128 KiB buffer, letting other readers
		/// share it. FileMode.Open never creates a file, so a missing index fails. Writes go
		/// straight through to disk unless RecSettings enables buffering.
		/// </summary>
		private bool OpenDataFile(string path)
		{
			if (activeFileStream != null)
			{
				CloseDataFile();
			}
			try
			{
				if (!RecSettings.UseWriteBuffering)
				{
					activeFileStream = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.Read, 131072, FileOptions.WriteThrough);
				}
				else
				{
					activeFileStream = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.Read, 131072);
				}
			}
			catch
			{
				CloseDataFile();
				return false;
			}
			// The header is loaded only after the stream is open, so a failed open leaves the
			// previous header in place.
			fileHeader.ReadFromFile(path);
			return true;
		}

		/// <summary>
		/// Only closes the stream. It writes no end marker, which FinishWritingData does.
		/// </summary>
		protected virtual void CloseDataFile()
		{
			if (activeFileStream != null)
			{
				try
				{
					activeFileStream.Close();
				}
				catch
				{
				}
				activeFileStream = null;
			}
		}

		/// <summary>
		/// Takes the index of the first .nres file the directory listing returns, so the result is
		/// some existing file, not a particular one. It returns -1 when none exist or the name does
		/// not parse.
		/// </summary>
		private int GetRandomIndexFromDirectory()
		{
			if (rootFolder != null)
			{
				try
				{
					DirectoryInfo directoryInfo = new DirectoryInfo(rootFolder);
					FileInfo[] files = directoryInfo.GetFiles("*.nres");
					if (files.Length != 0)
					{
						string text = files[0].Name;
						string text2 = text.Replace("Data", "");
						text2 = text2.Replace(reserveExtension, "");
						return Convert.ToInt32(text2);
					}
				}
				catch
				{
				}
			}
			return -1;
		}

		/// <summary>
		/// Makes Count equal the number of reserve files, so later modulo arithmetic matches the
		/// files on disk.
		/// </summary>
		private bool CheckAndRepairFileCount()
		{
			try
			{
				string[] files = Directory.GetFiles(rootFolder, "*.nres");
				if (files != null && files.Length != setting.Count)
				{
					setting.Count = files.Length;
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Positions the active stream for the first write of a session. It takes LastFileIndex, or
		/// any indexed file when that is negative, syncs Count, and closes any still-open stream
		/// properly. It then seeks to the saved LastPosition. False means no usable file.
		/// </summary>
		private bool OpenFirstStream(ICmd? cmd)
		{
			AddTextToCmd(cmd, StaticTexts.text_OpeningFirstStream, WarningsCode.INFO);
			int num = Setting.LastFileIndex;
			if (num < 0)
			{
				num = GetRandomIndexFromDirectory();
			}
			if (num < 0)
			{
				return false;
			}
			if (!CheckAndRepairFileCount())
			{
				return false;
			}
			AddTextToCmd(cmd, StaticTexts.text_Index + num, WarningsCode.INFO);
			// A stream still open here means a previous session was not closed. It is finished and
			// closed, and the per-file full-frame addresses are reset.
			if (activeFileStream != null)
			{
				AddTextToCmd(cmd, "Stream error code 934320", WarningsCode.ERROR);
				try
				{
					FinishWritingData();
					CloseDataFile();
				}
				catch (Exception)
				{
				}
				lastAdderssFullFrame = -1L;
				firstAddressFullFrame = -1L;
			}
			else
			{
				AddTextToCmd(cmd, StaticTexts.text_StreamOpened, WarningsCode.INFO);
			}
			string text = RootFolder + "\\" + baseName + num + baseExtension;
			if (!File.Exists(text))
			{
				num = GetRandomIndexFromDirectory();
			}
			AddTextToCmd(cmd, "path = " + text, WarningsCode.INFO);
			if (!File.Exists(text))
			{
				return false;
			}
			if (!OpenDataFile(text))
			{
				return false;
			}
			AddTextToCmd(cmd, StaticTexts.text_RecordFrom + RecordFrom, WarningsCode.INFO);
			minuteBegin = DateTime.MinValue;
			// Positions below 100 are raised to 100, the offset RecNoTry treats as the start of a
			// file's frame area.
			if (Setting.LastPosition < 100)
			{
				Setting.LastPosition = 100L;
				if (isDiagnostic)
				{
					writeB += 100;
				}
			}
			// The addLog markers and LastPosition are taken from the actual stream position after
			// the seek.
			activeFileStream.Seek(Setting.LastPosition, SeekOrigin.Begin);
			LastTimeAddLog = DateTime.Now;
			last_minute = LastTimeAddLog.Minute;
			LastFileIndexAddLog = num;
			LastFilePositionAddLog = activeFileStream.Position;
			Setting.LastPosition = activeFileStream.Position;
			Setting.LastFileName = text;
			Setting.LastFileIndex = num;
			return true;
		}

		private string PathToDataFileIndex(int idx)
		{
			return RootFolder + "\\" + baseName + idx + baseExtension;
		}

		/// <summary>
		/// Rolls to the next file in the .nres ring. The current file is finished and closed and
		/// the per-file state reset, then the next file is opened and its header written at the
		/// current position. If the next file already held data, its old end time raises
		/// FromRecordFrame and Overwriting is set. If the next index cannot be opened, the method
		/// returns with no active stream.
		/// </summary>
		private void OpenNextStream()
		{
			int num = Setting.LastFileIndex;
			if (num < 0)
			{
				num = 0;
			}
			int num2 = ReadNextFileIndex2(num);
			int num3 = num2;
			if (activeFileStream != null)
			{
				FinishWritingData();
				CloseDataFile();
			}
			lastAdderssFullFrame = -1L;
			firstAddressFullFrame = -1L;
			firstTimeInFile = (fileHeader.BeginTime = DateTime.MinValue);
			lastTimeInFile = (fileHeader.EndTime = DateTime.MinValue);
			string path = PathToDataFileIndex(num3);
			if (!OpenDataFile(path))
			{
				return;
			}
			if (fileHeader.EndTime != DateTime.MinValue)
			{
				if (Setting.FromRecordFrame < fileHeader.EndTime)
				{
					Setting.FromRecordFrame = fileHeader.EndTime;
				}
				Setting.Overwriting = true;
			}
			// The checksum chain carries across files. The finished file's running value is stored
			// in the new file's header, and counting restarts at 0.
			fileHeader.CheckSum = Setting.LastCheckSum;
			Setting.LastCheckSum = 0;
			fileHeader.WriteToFile(activeFileStream, seek: false);
			if (isDiagnostic)
			{
				writeB += 100;
			}
			Setting.LastPosition = activeFileStream.Position;
			Setting.LastFileName = path;
			Setting.LastFileIndex = num3;
			// FilesWrited counts up until every file has been used once, then stays at Count.
			if (Setting.FilesWrited < Setting.Count)
			{
				Setting.FilesWrited++;
			}
		}

		/// <summary>
		/// When the oldest kept recording is more than two days old, database entries before it are
		/// deleted, because their data has been overwritten.
		/// </summary>
		private void UpdateDatabase()
		{
			if (dbm != null && dbm is Quasaren.FileSystem.NRecorderDataBase.NRecorderDataBase && Setting.FromRecordFrame.AddDays(2.0) < DateTime.Now)
			{
				dbm.DeleteAllDataTimeBefore(Setting.FromRecordFrame);
			}
		}

		/// <summary>
		/// Reads the long at offset 2 of the file numbered after LastFileIndex and returns it as
		/// DateTime.FromBinary. It uses numeric order, not the ring. With LastFileIndex 4 and Count
		/// 5 it reads file 0.
		/// </summary>
		public DateTime FirstDataTime()
		{
			int num = Setting.LastFileIndex;
			if (num < 0)
			{
				num = 0;
			}
			int num2 = (num + 1) % Setting.Count;
			string path = RootFolder + "\\" + baseName + num2 + baseExtension;
			long num3 = 0L;
			using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				fileStream.Position = 2L;
				byte[] array = new byte[8];
				fileStream.Read(array, 0, 8);
				num3 = (long)Serialize.BytesToType(array, num3.GetType());
			}
			return DateTime.FromBinary(num3);
		}

		/// <summary>
		/// Walks files in numeric order, starting after LastFileIndex, and returns the first one
		/// whose begin stamp at offset 2 is later than date. It returns -1 after a full circle.
		/// With LastFileIndex 2 and Count 4, the order is 3, 0, 1.
		/// </summary>
		public int FileIndex(DateTime date)
		{
			int num = Setting.LastFileIndex;
			if (num < 0)
			{
				num = 0;
			}
			int num2 = (num + 1) % Setting.Count;
			do
			{
				string path = RootFolder + "\\" + baseName + num2 + baseExtension;
				DateTime dateTime;
				using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					fileStream.Position = 2L;
					byte[] array = new byte[8];
					fileStream.Read(array, 0, 8);
					long num3 = 0L;
					num3 = (long)Serialize.BytesToType(array, num3.GetType());
					dateTime = DateTime.FromBinary(num3);
				}
				if (date < dateTime)
				{
					return num2;
				}
				num2 = (num2 + 1) % Setting.Count;
			}
			while (num2 != num % Setting.Count);
			return -1;
		}

		/// <summary>
		/// Path of the file numbered after LastFileIndex, modulo Count.
		/// </summary>
		private string FirstFileName()
		{
			int num = Setting.LastFileIndex;
			if (num < 0)
			{
				num = 0;
			}
			int num2 = (num + 1) % Setting.Count;
			return RootFolder + "\\" + baseName + num2 + baseExtension;
		}

		/// <summary>
		/// Leaves room for a margin of 50,000 bytes and two headers. With Size 50,000,000, position
		/// 49,940,000 and a 10,000-byte frame, the total of 50,000,000 plus the headers exceeds
		/// Size, so the file counts as full. Any exception, such as no active stream, returns
		/// false.
		/// </summary>
		public bool IsFileFull(int sizeData)
		{
			try
			{
				if (activeFileStream.Position + sizeData + 50000 + 2 * Nheader.Size() > setting.Size)
				{
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Opens the root folder unless it is empty. Any exception from Open(string) leaves
		/// isLoaded unchanged.
		/// </summary>
		private void LoadSettings()
		{
			if (!(RootFolder == ""))
			{
				try
				{
					Open(RootFolder);
				}
				catch
				{
					return;
				}
				isLoaded = true;
			}
		}

		private static void MakeUsedPath()
		{
			if (UsedPath == null)
			{
				UsedPath = new List<string>();
			}
		}

		/// <summary>
		/// Always false, so OpenInit always closes the lock before starting.
		/// </summary>
		private static bool IsExistPathMoreByOne(string path)
		{
			return false;
		}

		/// <summary>
		/// Linear search under a lock on the shared list.
		/// </summary>
		private static bool IsExistInUsedPath(string path)
		{
			MakeUsedPath();
			lock (UsedPath)
			{
				using List<string>.Enumerator enumerator = UsedPath.GetEnumerator();
				while (enumerator.MoveNext())
				{
					string current = enumerator.Current;
					if (current == path)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Adds each path once. The check and the add take the lock separately.
		/// </summary>
		private static bool AddToUsedPath(string path)
		{
			MakeUsedPath();
			if (!IsExistInUsedPath(path))
			{
				lock (UsedPath)
				{
					UsedPath.Add(path);
				}
			}
			return true;
		}

		public MinInfoFrame MinInfoFrame => minInfoFrame;

		/// <summary>
		/// Starts a new minute summary stamped with the first frame's time.
		/// </summary>
		private void InitMinInfoFrame(DateTime time)
		{
			minInfoFrame = new MinInfoFrame(time);
			minInfoFrame.Clean();
		}

		/// <summary>
		/// Appends a MinInfoFrame record at fs's position, with a MessagePack header and a
		/// back-link to the last full frame, and folds both into the checksum. A null min writes
		/// nothing.
		/// </summary>
		private void WriteMinInfoFrame(FileStream fs, MinInfoFrame? min)
		{
			if (min == null)
			{
				return;
			}
			byte[] array = min.ToBinary();
			long position = fs.Position;
			int lastFileIndex = setting.LastFileIndex;
			Nheader.DataFormat = DataFormatType.MessagePack;
			Nheader.SetDataLenght(array.Length);
			// Each header carries the previous record's payload length from
			// Setting.BeforeDataLenght. This record's length then replaces it for the next record.
			Nheader.SetBeforeDataLenght(Setting.BeforeDataLenght);
			Nheader.SetDateTime(min.DataTimeStamp.Ticks);
			Nheader.SetFrameType(StreamFrameType.MinInfoFrame);
			Nheader.SetAddressPrevFullFrame(lastAdderssFullFrame);
			fs.Write(Nheader.Head, 0, Nheader.Size());
			fs.Write(array, 0, array.Length);
			if (RecoderCheckSum)
			{
				Setting.LastCheckSum = ArrayFunctions.RecorderCheckSum(Setting.LastCheckSum, Nheader.Head);
				Setting.LastCheckSum = ArrayFunctions.RecorderCheckSum(Setting.LastCheckSum, array);
			}
			Setting.BeforeDataLenght = array.Length;
			Setting.LastPosition = activeFileStream.Position;
			Last_WriteSecInfoFrame_Stamp = min.DataTimeStamp;
		}

		private void AddLog(string des)
		{
		}

		/// <summary>
		/// Returns false, and the log is dropped, when the database is missing or closed.
		/// </summary>
		private bool AddRecordLog(RecLog log)
		{
			if (dbm == null)
			{
				return false;
			}
			if (!dbm.IsOpen())
			{
				return false;
			}
			Dbm.AddLog(ref log, "");
			return true;
		}

		/// <summary>
		/// Flushes the current minute. It needs a summary, a camera and an active stream. It builds
		/// log entries, turns the last one into a RECORDING entry ending at RecordTo, and writes
		/// the summary into the data file. It then stores the entries, resets the minute counters
		/// and saves the settings. Setting minInfoFrame to null makes the next frame start a new
		/// minute.
		/// </summary>
		private bool AddMinInfo()
		{
			if (minInfoFrame == null)
			{
				return false;
			}
			if (cameraChannel == null)
			{
				return false;
			}
			long num = 100L;
			if (activeFileStream != null)
			{
				try
				{
					num = activeFileStream.Position;
				}
				catch
				{
				}
			}
			else
			{
				return false;
			}
			// The alarm state also comes from the device's digital input whose index equals the
			// camera number, when that input exists and is set.
			if (IsAlarm <= 0)
			{
				IDevice obj = cameraChannel.Device as IDevice;
				if (obj != null && obj.DIO != null)
				{
					int count = obj.DIO.Inputs.Count;
					int number = cameraChannel.Number;
					if (number < count)
					{
						DI obj2 = obj.DIO.Inputs[number];
						if (obj2 != null && obj2.Value)
						{
							IsAlarm++;
						}
					}
				}
			}
			// The logs are built before the summary is written, so the end position recorded is
			// where the summary record starts.
			List<RecLog> list = CreateLogsAboutMin(minInfoFrame);
			if (list.Count > 0)
			{
				RecLog obj3 = list[list.Count - 1];
				obj3.EndTime = RecordTo;
				obj3.EndFileIndex = setting.LastFileIndex;
				obj3.EndFilePosition = num;
				obj3.LogType = LogInfoType.RECORDING;
			}
			if (activeFileStream != null)
			{
				WriteMinInfoFrame(activeFileStream, minInfoFrame);
			}
			foreach (RecLog item in list)
			{
				AddRecordLog(item);
			}
			Dbm?.Flush();
			IsAlarm = 0;
			IsMotionDetectedAddLog = 0;
			LastTimeAddLog = DateTime.Now;
			LastFileIndexAddLog = setting.LastFileIndex;
			LastFilePositionAddLog = num;
			minInfoFrame = null;
			SaveSettingsFile();
			minuteBegin = DateTime.MinValue;
			return true;
		}

		/// <summary>
		/// Logs for the minute still in memory, or null between a flush and the next frame.
		/// </summary>
		public List<RecLog>? GetLogsFromCache()
		{
			if (minInfoFrame == null)
			{
				return null;
			}
			return CreateLogsAboutMin(minInfoFrame);
		}

		/// <summary>
		/// Splits one minute into log segments of consecutive used seconds. A segment closes at an
		/// empty second, at second 59, or when a second's RecordState differs from the segment's
		/// tracked state. Counters are summed over its seconds, and each log runs from its first to
		/// its last second. Example: seconds 10–12 and 20 used with equal states give two logs,
		/// 10..12 and 20..20. An empty minute gives an empty list.
		/// </summary>
		private List<RecLog> CreateLogsAboutMin(MinInfoFrame? min)
		{
			List<RecLog> list = new List<RecLog>();
			if (min != null && min.Seconds != null)
			{
				SecInfoFrame secInfoFrame = null;
				SecInfoFrame secInfoFrame2 = null;
				int num = 0;
				int num2 = 0;
				int num3 = 0;
				int num4 = 0;
				int num5 = 0;
				int num6 = 0;
				int num7 = 0;
				RecLog recLog = new RecLog();
				DateTime dateTime = Date.ClipToMinute(min.DataTimeStamp);
				bool flag = false;
				DefaultStates defaultStates = DefaultStates.NONE;
				DefaultStates defaultStates2 = DefaultStates.NONE;
				for (int i = 0; i < min.Seconds.Length; i++)
				{
					SecInfoFrame secInfoFrame3 = (SecInfoFrame)min.Seconds[i];
					flag = false;
					// After a segment closes, start follows the current slot, which stays null
					// across empty seconds until a used one appears.
					if (secInfoFrame == null)
					{
						secInfoFrame = secInfoFrame3;
						num = i;
					}
					if (secInfoFrame3 != null)
					{
						if (defaultStates != DefaultStates.NONE && defaultStates != secInfoFrame3.RecordState)
						{
							flag = true;
						}
						if (i == 59)
						{
							flag = secInfoFrame != null;
						}
					}
					else
					{
						flag = secInfoFrame != null;
					}
					// A segment made of a single second has no end yet, so its start also becomes
					// its end.
					if (flag && secInfoFrame2 == null)
					{
						secInfoFrame2 = secInfoFrame;
						num2 = num;
					}
					// Counters of the current end second are added one iteration after it was
					// reached, so each second of a segment is counted exactly once, the last one
					// on the closing iteration.
					if (secInfoFrame2 != null)
					{
						num3 += secInfoFrame2.MotionDetectionFrame;
						num4 += secInfoFrame2.ComunicateDetectionFrame;
						num5 += secInfoFrame2.AlarmFrame;
						defaultStates = secInfoFrame2.RecordState;
						num6 += secInfoFrame2.VideoFrame;
						num7 += secInfoFrame2.AudioFrame;
					}
					if (flag)
					{
						recLog = new RecLog();
						recLog.BeginTime = dateTime.AddSeconds(num);
						recLog.BeginFileIndex = secInfoFrame.FileIndex;
						recLog.BeginFilePosition = secInfoFrame.Position;
						recLog.EndTime = dateTime.AddSeconds(num2);
						recLog.EndFileIndex = secInfoFrame2.FileIndex;
						recLog.EndFilePosition = secInfoFrame2.Position;
						recLog.IsMotionDetected = num3;
						recLog.IsComunicateDetected = num4;
						recLog.IsAlarm = num5;
						recLog.LogType = LogInfoType.MOTION_DETECTED;
						recLog.RecordState = defaultStates;
						recLog.AudioCount = num7;
						recLog.VideoCount = num6;
						recLog.UpdateRecordState();
						list.Add(recLog);
						secInfoFrame = null;
						secInfoFrame2 = null;
						num3 = 0;
						num5 = 0;
						num6 = 0;
						num7 = 0;
						num = 0;
						num2 = 0;
						flag = false;
						defaultStates = DefaultStates.NONE;
						// A state change closes the old segment at the previous second, and the
						// current second opens the next one.
						if (secInfoFrame3 != null)
						{
							secInfoFrame = secInfoFrame3;
							num = i;
							defaultStates = secInfoFrame3.RecordState;
						}
					}
					else if (secInfoFrame3 != null)
					{
						secInfoFrame2 = secInfoFrame3;
						num2 = i;
					}
				}
			}
			return list;
		}

		[XmlIgnore]
		public bool IsChangingSpace
		{
			get
			{
				return isChangingSpace;
			}
			set
			{
				isChangingSpace = value;
			}
		}

		/// <summary>
		/// The entry point for writing a frame. Items already recorded are skipped, writes are
		/// refused while the space changes, and a closed recorder gets one open attempt. Storing
		/// the result in item.IsRec makes a repeated call for the same item a no-op. Any exception
		/// closes the recorder through CloseInit, and later calls retry Open.
		/// </summary>
		public bool Rec(ref IDataItem item)
		{
			if (item.IsRec)
			{
				return false;
			}
			if (isChangingSpace)
			{
				return false;
			}
			if (!IsOpen)
			{
				Open();
			}
			try
			{
				return item.IsRec = RecNoTry(ref item);
			}
			catch (Exception)
			{
				CloseInit(null);
				IsOpen = false;
			}
			return false;
		}

		/// <summary>
		/// Copies obj's marshalled layout, of size Marshal.SizeOf, through unmanaged memory into a
		/// new byte array.
		/// </summary>
		public byte[] StructureToByteArray(object obj)
		{
			int num = Marshal.SizeOf(obj);
			byte[] array = new byte[num];
			IntPtr intPtr = Marshal.AllocHGlobal(num);
			Marshal.StructureToPtr(obj, intPtr, fDeleteOld: true);
			Marshal.Copy(intPtr, array, 0, num);
			Marshal.FreeHGlobal(intPtr);
			return array;
		}

		/// <summary>
		/// Appends one frame. It opens or rolls the data file as needed, flushes the previous
		/// minute at a minute boundary, and marks the frame's second in the summary. It then writes
		/// header and payload, updates the resume point and checksum, and sets state and counters
		/// from the frame type and flags. It returns false without writing while changing space,
		/// with no files, or while closed.
		/// </summary>
		public bool RecNoTry(ref IDataItem item)
		{
			byte[] buff = item.Buff;
			int size = item.Size;
			bool isFullFrame = item.IsFullFrame;
			if (isChangingSpace)
			{
				return false;
			}
			if (Setting.Count <= 0)
			{
				return false;
			}
			if (!IsOpen)
			{
				return false;
			}
			// The stream is opened lazily here, on the first frame after a start or after a failed
			// roll-over.
			if (activeFileStream == null || !activeFileStream.CanWrite)
			{
				OpenFirstStream(null);
			}
			// The roll-over happens before writing, so a frame never straddles two files. In
			// diagnostics the unused tail of the full file counts as written.
			if (IsFileFull(size))
			{
				if (isDiagnostic)
				{
					noUsingB += (double)setting.Size - (double)activeFileStream.Position;
					writeB += setting.Size - activeFileStream.Position;
				}
				OpenNextStream();
				UpdateDatabase();
				SaveSettingsFile();
			}
			// Position 100 means this is the first frame in a fresh file.
			if (activeFileStream.Position == 100)
			{
				Setting.StartFileTime = DateTime.Now;
			}
			int num = Convert.ToInt32(activeFileStream.Position);
			DateTime dataTimeStamp = item.DataTimeStamp;
			int second = dataTimeStamp.Second;
			if (minuteBegin == DateTime.MinValue)
			{
				minuteBegin = dataTimeStamp;
			}
			DateTime dateTime = Date.ClipToMinute(dataTimeStamp);
			// A frame from another minute flushes the previous summary first. For example, frames
			// at 10:00:59 then 10:01:00 flush the 10:00 summary before slot 0 of 10:01 is filled.
			if (lastMinuteStamp != dateTime && minInfoFrame != null)
			{
				AddMinInfo();
				SaveSettingsFile();
				lastMinuteStamp = dateTime;
				minuteBegin = dataTimeStamp;
			}
			if (minInfoFrame == null)
			{
				InitMinInfoFrame(item.DataTimeStamp);
			}
			if (minInfoFrame.Seconds[second] == null)
			{
				minInfoFrame.Seconds[second] = new SecInfoFrame();
			}
			SecInfoFrame secInfoFrame = (SecInfoFrame)minInfoFrame.Seconds[second];
			secInfoFrame.IsUsed = true;
			// Only the first frame of each second sets the position and stamp that the logs use as
			// that second's seek point.
			if (secInfoFrame.Position <= 0)
			{
				secInfoFrame.Position = activeFileStream.Position;
				secInfoFrame.Stamp = dataTimeStamp;
			}
			if (secInfoFrame.FileIndex < 0)
			{
				secInfoFrame.FileIndex = setting.LastFileIndex;
			}
			// ToRecordFrame follows every written frame, so it is the newest recorded time.
			Setting.ToRecordFrame = dataTimeStamp;
			Nheader.DataFormat = DataFormatType.Unspecified;
			Nheader.SetDataLenght(size);
			Nheader.SetBeforeDataLenght(Setting.BeforeDataLenght);
			Header header = Nheader;
			dataTimeStamp = item.DataTimeStamp;
			header.SetDateTime(dataTimeStamp.Ticks);
			Nheader.SetFrameType(StreamFrameType.Stream);
			Nheader.SetAddressPrevFullFrame(lastAdderssFullFrame);
			// Full frames update the per-file first and last full-frame addresses in the header.
			// Later headers link back to the newest one.
			if (isFullFrame)
			{
				if (firstAddressFullFrame < 0)
				{
					firstAddressFullFrame = (fileHeader.AddressFirstFullFrame = activeFileStream.Position);
				}
				lastAdderssFullFrame = (fileHeader.AddressLastFullFrame = activeFileStream.Position);
			}
			lastAddressFrame = activeFileStream.Position;
			// The header is written before the payload, and the position before both is kept as
			// lastAddressFrame.
			activeFileStream.Write(Nheader.Head, 0, Nheader.Size());
			activeFileStream.Write(buff, 0, size);
			if (RecoderCheckSum)
			{
				Setting.LastCheckSum = ArrayFunctions.RecorderCheckSum(Setting.LastCheckSum, Nheader.Head);
				Setting.LastCheckSum = ArrayFunctions.RecorderCheckSum(Setting.LastCheckSum, buff);
			}
			if (firstTimeInFile == DateTime.MinValue)
			{
				firstTimeInFile = (fileHeader.BeginTime = dataTimeStamp);
			}
			// The first frame ever written sets the start of the recorded range.
			if (Setting.FromRecordFrame == DateTime.MinValue)
			{
				Setting.FromRecordFrame = dataTimeStamp;
			}
			lastTimeInFile = (fileHeader.EndTime = dataTimeStamp);
			Setting.BeforeDataLenght = size;
			Setting.LastPosition = activeFileStream.Position;
			// Byte 14 of the payload holds the FrameType. It decides video or audio counting and
			// the alarm or motion flags.
			FrameType frameType = (FrameType)buff[14];
			StreamType streamType = FrameTypeConst.GetStreamType(frameType);
			switch (streamType)
			{
			case StreamType.VIDEO:
				secInfoFrame.VideoFrame++;
				lastRecVideoFrame = item;
				break;
			case StreamType.AUDIO:
				secInfoFrame.AudioFrame++;
				break;
			}
			switch (frameType)
			{
			case FrameType.Alarm:
				IsAlarm++;
				secInfoFrame.AlarmFrame++;
				secInfoFrame.RecordState |= DefaultStates.ALARM;
				break;
			case FrameType.CommandRecorde:
				IsMotionDetectedAddLog++;
				secInfoFrame.MotionDetectionFrame++;
				if (isDiagnostic)
				{
					motionDetectedCount++;
					motionDetectedSize += NheaderSize + size;
				}
				secInfoFrame.RecordState |= DefaultStates.MOTION_DETECTED;
				break;
			case FrameType.AudioPCM:
				if (isDiagnostic)
				{
					audioPcmCount++;
					audioPcmSize += NheaderSize + size;
				}
				break;
			case FrameType.VideoMJPEG:
				if (isDiagnostic)
				{
					mJpegCount++;
					mJpegSize += NheaderSize + size;
				}
				break;
			case FrameType.VideoMpeg4_p:
				if (isDiagnostic)
				{
					mPEG4_pCount++;
					mPEG4_pSize += NheaderSize + size;
				}
				break;
			case FrameType.VideoMpeg4_I_AVC_:
				if (isDiagnostic)
				{
					mPEG4_iCount++;
					mPEG4_iSize += NheaderSize + size;
				}
				break;
			default:
				if (isDiagnostic)
				{
					otherFrameCount++;
					otherFrameSize += NheaderSize + size;
				}
				break;
			}
			// Item flags are OR-ed into the second's state, so a second is flagged if any of its
			// frames had the flag.
			if (item.IsInPanic)
			{
				secInfoFrame.RecordState |= DefaultStates.PANIC;
			}
			if (item.IsInMotion)
			{
				secInfoFrame.RecordState |= DefaultStates.MOTION_DETECTED;
			}
			if (item.IsInThermalDetection)
			{
				secInfoFrame.RecordState |= DefaultStates.THERMAL_DETECTION;
			}
			if (item.IsInAnalyticDetection)
			{
				secInfoFrame.RecordState |= DefaultStates.ANALYTIC_DETECTION;
			}
			if (item.IsInComunicate)
			{
				secInfoFrame.RecordState |= DefaultStates.COMUNICATE;
			}
			if (item.IsInAlarm)
			{
				secInfoFrame.RecordState |= DefaultStates.ALARM;
			}
			if (isDiagnostic)
			{
				writeB += Nheader.Size();
				writeB += size;
			}
			return true;
		}

		/// <summary>
		/// Marks the recorder closed and closes the database. The data stream and the lock stay
		/// open.
		/// </summary>
		public bool BlockNewConnection()
		{
			bool result = false;
			try
			{
				IsOpen = false;
				dbm.Close();
				result = true;
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Closes the data stream and the database without writing an end marker or saving
		/// settings.
		/// </summary>
		public bool DisconnectWithAllFiles()
		{
			bool result = false;
			try
			{
				CloseDataFile();
				Dbm?.Close();
				result = true;
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Copies the database template from the application's Source folder only when the file is
		/// absent. It returns true only when a copy was made.
		/// </summary>
		public bool CreateDataBaseFile()
		{
			try
			{
				if (RootFolder == null)
				{
					return false;
				}
				if (rootFolder == "")
				{
					return false;
				}
				if (Directory.Exists(RootFolder))
				{
					string text = RootFolder + "\\" + MetaFileName;
					if (!File.Exists(text))
					{
						File.Copy(Application.StartupPath + "\\Source\\" + MetaFileName, text);
						return true;
					}
				}
			}
			catch
			{
			}
			return false;
		}

		public bool RemoveDataBaseFile()
		{
			bool result = false;
			try
			{
				string text = RootFolder + "\\" + MetaFileName;
				dbm.Close();
				if (File.Exists(text))
				{
					File.Delete(text);
				}
				result = true;
			}
			catch
			{
			}
			return result;
		}

		public bool CreateMessageFile()
		{
			try
			{
				if (RootFolder == null)
				{
					return false;
				}
				if (rootFolder == "")
				{
					return false;
				}
				if (Directory.Exists(RootFolder))
				{
					string path = RootFolder + "\\" + MessageFileName;
					if (!File.Exists(path))
					{
						using (FileStream fileStream = File.Create(path))
						{
							// A new space starts with the clean-close byte, so its first start
							// counts as properly closed.
							fileStream.WriteByte(97);
						}
						return true;
					}
				}
			}
			catch
			{
			}
			return false;
		}

		public bool RemoveMessageFile()
		{
			bool result = false;
			try
			{
				string text = RootFolder + "\\" + MessageFileName;
				if (File.Exists(text))
				{
					File.Delete(text);
				}
				result = true;
			}
			catch
			{
			}
			return result;
		}

		public bool CreateLockFile()
		{
			try
			{
				if (RootFolder == null)
				{
					return false;
				}
				if (rootFolder == "")
				{
					return false;
				}
				if (Directory.Exists(RootFolder))
				{
					string path = RootFolder + "\\lock.mdat";
					if (!File.Exists(path))
					{
						using (FileStream fileStream = File.Create(path))
						{
							fileStream.WriteByte(79);
						}
						return true;
					}
				}
			}
			catch
			{
			}
			return false;
		}

		public bool RemoveLockFile()
		{
			bool result = false;
			try
			{
				string text = RootFolder + "\\lock.mdat";
				if (File.Exists(text))
				{
					File.Delete(text);
				}
				result = true;
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Progress of the last CreateDataFiles or AddFiles run, from 0 to 100.
		/// </summary>
		public int CreateDateFilesProcent => createDateFilesProcent;

		/// <summary>
		/// Creates count data files chained through AddOneFile, deleting any old Data0 to
		/// Data(count-1) first. If a file cannot be added, the whole space is removed and false
		/// returned. An exception returns false without removing the space.
		/// </summary>
		public bool CreateDataFiles(IProgress? progress, int count)
		{
			byte[] value = new byte[1];
			createDateFilesProcent = 0;
			CloseDataFile();
			if (progress != null)
			{
				progress.ProgressValue = 0.0;
			}
			int idx = -1;
			for (int i = 0; i < count; i++)
			{
				string text = RootFolder + "\\" + baseName + i + baseExtension;
				if (File.Exists(text))
				{
					AddLog("Delete File :  " + text);
					File.Delete(text);
				}
				try
				{
					idx = AddOneFile(idx);
					if (idx < 0)
					{
						if (progress != null)
						{
							progress.ProgressValue = 0.0;
						}
						RemoveSpace();
						return false;
					}
				}
				catch (Exception ex)
				{
					Root.LogSystemObject.AddLogException("Recorder: function " + ex.TargetSite?.ToString() + "\nfrom camera" + cameraChannel.Device.Name + "->" + cameraChannel.Name + "\n" + ex.ToString());
					return false;
				}
				// Progress is reported before the file count is complete. Count 4 gives 0, 25, 50,
				// 75, then 100 after the loop.
				createDateFilesProcent = Convert.ToInt32(i * 100 / count);
				if (progress != null)
				{
					progress.ProgressValue = createDateFilesProcent;
				}
			}
			createDateFilesProcent = 100;
			if (progress != null)
			{
				progress.ProgressValue = 100.0;
			}
			Root.LogCamera(LogType.CAMERA_STORAGE_CREATE, Priority.HIGH, Confirm.NONE, CameraChannel, string.Format("{0} ({1:F2}GB -> {2})", StaticTexts.text_SpaceForRecordingCreated, Setting.SpaceGB, RootFolder));
			return true;
		}

		/// <summary>
		/// Deletes Data0 to Data(Count-1) by number. One failed delete sets the result to false and
		/// the loop continues. The playback camera is destroyed first so that it releases the
		/// files.
		/// </summary>
		public bool RemoveDataFiles()
		{
			bool result = true;
			try
			{
				Root.PlaybackContainer.DestroyVirtualCamera(this);
				for (int i = 0; i < Setting.Count; i++)
				{
					string text = RootFolder + "\\" + baseName + i + baseExtension;
					if (!File.Exists(text))
					{
						continue;
					}
					try
					{
						File.Delete(text);
					}
					catch
					{
						result = false;
					}
				}
				return result;
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Also clears the in-memory settings, so the next Setting access creates defaults.
		/// </summary>
		public bool RemoveSettingsFile()
		{
			bool result = false;
			try
			{
				string text = RootFolder + "\\make.conf";
				if (File.Exists(text))
				{
					File.Delete(text);
				}
				result = true;
				setting = null;
			}
			catch
			{
			}
			return result;
		}

		public bool CreateLoginsFile()
		{
			try
			{
				if (RootFolder == null)
				{
					return false;
				}
				if (rootFolder == "")
				{
					return false;
				}
				if (Directory.Exists(RootFolder))
				{
					string path = RootFolder + "\\" + LoginsFileName;
					if (!File.Exists(path))
					{
						File.Create(path).Dispose();
						return true;
					}
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Writes make.conf for a new recording space: the settings carry the number and address of
		/// the camera they record, which LoadSettingsFile checks on the next start.
		/// </summary>
		public bool CreateSettingsFile(Settings set, ICameraStream cam)
		{
			try
			{
				if (cam != null)
				{
					set.CameraNr = cam.Number;
					set.CameraIp = cam.Device.ToString();
				}
				setting = set;
				SaveSettingsFile();
				return true;
			}
			catch
			{
			}
			return false;
		}

		public bool RemoveLoginsFile()
		{
			bool result = false;
			try
			{
				string text = RootFolder + "\\" + LoginsFileName;
				if (File.Exists(text))
				{
					File.Delete(text);
				}
				result = true;
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Closes the recorder, then deletes the folder only if it holds no files at the top level.
		/// </summary>
		public bool RemoveDirectory()
		{
			bool result = false;
			string path = RootFolder;
			isChangingSpace = true;
			CloseInit(null);
			try
			{
				if (Directory.Exists(path))
				{
					string[] files = Directory.GetFiles(path);
					if (files.Length != 0)
					{
						return false;
					}
					try
					{
						Directory.Delete(path);
					}
					catch
					{
					}
					return true;
				}
				result = false;
			}
			catch
			{
				result = false;
			}
			isChangingSpace = false;
			return result;
		}

		/// <summary>
		/// Forgets the space without touching the disk. The stream reference is dropped without
		/// closing it.
		/// </summary>
		public bool CompletRemoved()
		{
			rootFolder = "";
			Setting = null;
			activeFileStream = null;
			return true;
		}

		/// <summary>
		/// Starts recording by opening the space. Frames still arrive through Rec.
		/// </summary>
		public void Start()
		{
			Open();
			recording = true;
		}

		public void Stop()
		{
			Close();
		}

		/// <summary>
		/// Zeroes every counter and restarts the clock before enabling collection, so the rates
		/// cover only the new run.
		/// </summary>
		public void StartDiagnostic()
		{
			writeB = 0L;
			motionDetectedCount = 0L;
			motionDetectedSize = 0L;
			mPEG4_pCount = 0L;
			mPEG4_pSize = 0L;
			mPEG4_iCount = 0L;
			mPEG4_iSize = 0L;
			audioPcmCount = 0L;
			audioPcmSize = 0L;
			mJpegCount = 0L;
			mJpegSize = 0L;
			otherFrameCount = 0L;
			otherFrameSize = 0L;
			startTimeDiagnostic = DateTime.Now;
			isDiagnostic = true;
		}

		public void StopDiagnostic()
		{
			isDiagnostic = false;
		}

		public long WriteB => writeB;

		public long MotionDetectedCount => motionDetectedCount;

		public long MotionDetectedSize => motionDetectedSize;

		public long MPEG4_pCount => mPEG4_pCount;

		public long MPEG4_pSize => mPEG4_pSize;

		public long MPEG4_iCount => mPEG4_iCount;

		public long MPEG4_iSize => mPEG4_iSize;

		public long AudioPcmCount => audioPcmCount;

		public long AudioPcmSize => audioPcmSize;

		public long MJpegCount => mJpegCount;

		public long MJpegSize => mJpegSize;

		public long OtherFrameCount => otherFrameCount;

		public long OtherFrameSize => otherFrameSize;

		/// <summary>
		/// Bytes per second, since ticks are 100 ns, which makes 10^7 per second. 20,000,000 bytes
		/// over 10 s (10^8 ticks) gives 2,000,000. After StopDiagnostic the end time stays at the
		/// last read, so the value freezes.
		/// </summary>
		public double WriteBToS
		{
			get
			{
				double ticks = startTimeDiagnostic.Ticks;
				if (isDiagnostic)
				{
					NowWriteBToS = DateTime.Now.Ticks;
				}
				double num = NowWriteBToS - ticks;
				double num2 = 10000000.0;
				double result = 0.0;
				if (num != 0.0)
				{
					result = (double)writeB * num2 / num;
				}
				return result;
			}
		}

		/// <summary>
		/// Same formula with factor 9765. 20,000,000 bytes over 10^8 ticks gives 1953.
		/// </summary>
		public double WriteKBToS
		{
			get
			{
				double ticks = startTimeDiagnostic.Ticks;
				if (isDiagnostic)
				{
					NowWriteKBToS = DateTime.Now.Ticks;
				}
				double num = NowWriteKBToS - ticks;
				double num2 = 9765.0;
				double result = 0.0;
				if (num != 0.0)
				{
					result = (double)writeB * num2 / num;
				}
				return result;
			}
		}

		/// <summary>
		/// Same formula with factor 9. 20,000,000 bytes over 10^8 ticks gives 1.8.
		/// </summary>
		public double WriteMBToS
		{
			get
			{
				double ticks = startTimeDiagnostic.Ticks;
				if (isDiagnostic)
				{
					NowWriteMBToS = DateTime.Now.Ticks;
				}
				double num = NowWriteMBToS - ticks;
				double num2 = 9.0;
				double result = 0.0;
				if (num != 0.0)
				{
					result = (double)writeB * num2 / num;
				}
				return result;
			}
		}

		/// <summary>
		/// Write rate as a percentage of Setting.Space.
		/// </summary>
		public double ProcentToS => WriteBToS * 100.0 / (double)Setting.Space;

		/// <summary>
		/// Elapsed seconds of the current run. After StopDiagnostic it keeps the value from the
		/// last read.
		/// </summary>
		public double TimeDiagnostic
		{
			get
			{
				if (isDiagnostic)
				{
					double ticks = startTimeDiagnostic.Ticks;
					double ticks2 = DateTime.Now.Ticks;
					timeDiagnostic = (ticks2 - ticks) / 10000000.0;
				}
				return timeDiagnostic;
			}
		}

		/// <summary>
		/// Setting.Space divided by the current write rate, or 0 when nothing has been written.
		/// </summary>
		public double PropabilityTimeOfRecord
		{
			get
			{
				if (WriteBToS != 0.0)
				{
					double value = Convert.ToDouble(Setting.Space);
					return value / WriteBToS;
				}
				return 0.0;
			}
		}

		public void GetFrame(ref byte[] frame, DateTime begin)
		{
		}

		/// <summary>
		/// Frames do not arrive through this handler. It always returns STOP_HANDLER.
		/// </summary>
		public ReturnCode ProcessData(ref DataFrame data)
		{
			return ReturnCode.STOP_HANDLER;
		}

		public int Release()
		{
			return -1;
		}

		/// <summary>
		/// When the stored start is later than a set end, the end is returned, so the range never
		/// runs backwards.
		/// </summary>
		public DateTime RecordFrom
		{
			get
			{
				if (Setting.FromRecordFrame > Setting.ToRecordFrame && Setting.ToRecordFrame > DateTime.MinValue)
				{
					return Setting.ToRecordFrame;
				}
				return Setting.FromRecordFrame;
			}
		}

		public DateTime RecordTo => Setting.ToRecordFrame;

		public double UsagePercent => Setting.UsagePercent;

		private void InitInputs()
		{
			input_DirectoryNotExist = new Input_DirectoryNotExist(this);
			input_DirectoryChangeSize = new Input_DirectoryChangeSize(this);
			InitInputsCollection();
		}

		/// <summary>
		/// Opens the space and returns false only when OpenInit throws.
		/// </summary>
		public bool InitializeBox()
		{
			try
			{
				OpenInit(null);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Resets the names and inputs, drops any lock held, and runs the start sequence.
		/// AllowWriter is then set to true whatever the outcome, and the recorded-date cache is
		/// cleared.
		/// </summary>
		public override string OpenInit(ICmd? cmd)
		{
			Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
			InitInputs();
			SetVariables();
			if (!IsExistPathMoreByOne(rootFolder))
			{
				CloseLockFile();
			}
			PrepartToStart(cmd);
			AllowWriter = true;
			cacheRecordedDate = null;
			return "";
		}

		/// <summary>
		/// AllowWriter is cleared before Close, so the IsOpen transition of a deliberate close logs
		/// no "directory lost" event. Each remaining step is guarded so that shutdown always
		/// completes.
		/// </summary>
		public override string CloseInit(ICmd? cmd)
		{
			AllowWriter = false;
			Close();
			try
			{
				SetVariables();
			}
			catch
			{
			}
			try
			{
				CloseLockFile();
			}
			catch
			{
			}
			try
			{
				PrepartToStop(cmd);
			}
			catch
			{
			}
			return "";
		}

		/// <summary>
		/// Deletes the whole root folder recursively. Errors are shown in a message box, not
		/// thrown.
		/// </summary>
		private void RemoveFolder()
		{
			if (!Directory.Exists(rootFolder))
			{
				return;
			}
			try
			{
				Directory.Delete(rootFolder, recursive: true);
			}
			catch (Exception ex)
			{
				NMessageBox.ShowF(ex.ToString(), StaticTexts.text_CaptionWarning);
			}
		}

		private void CleanSettings()
		{
			setting = null;
		}

		/// <summary>
		/// The size and folder are captured before shutdown, because the settings and RootFolder
		/// are cleared before the deletion is logged.
		/// </summary>
		public void RemoveSpace()
		{
			double spaceGB = Setting.SpaceGB;
			string removedFolder = RootFolder;
			isChangingSpace = true;
			PrepartToStop(null);
			RemoveFolder();
			CleanSettings();
			rootFolder = "";
			Root.LogCamera(LogType.CAMERA_STORAGE_CREATE, Priority.NORMAL, Confirm.NONE, CameraChannel, $"{StaticTexts.text_RecordsDeleted} ({spaceGB:F1}GB -> {removedFolder})");
		}

		/// <summary>
		/// The minute being recorded exists only in memory until AddMinInfo. Queries for it are
		/// answered from the cache, and every other minute comes from the database.
		/// </summary>
		public DbMinInfo? GetMinInfo(DateTime selectDay)
		{
			MinInfoFrame minInfoFrame = this.minInfoFrame;
			if (minInfoFrame != null && Date.ClipToMinute(selectDay) == Date.ClipToMinute(minInfoFrame.DataTimeStamp))
			{
				return new DbMinInfo
				{
					Parts = GetLogsFromCache()
				};
			}
			return Dbm?.GetMinute(selectDay);
		}

		/// <summary>
		/// False when no information exists for that minute.
		/// </summary>
		public bool IsRecordExist(DateTime time)
		{
			DbMinInfo dbMinInfo = GetMinInfo(time);
			if (dbMinInfo != null)
			{
				return dbMinInfo.IsSecondExist(time.Second);
			}
			return false;
		}

		private string GetFullPath(int index)
		{
			return RootFolder + "\\" + baseName + index + baseExtension;
		}

		/// <summary>
		/// Creates one preallocated file of Setting.Size bytes and forces it to disk unless
		/// buffering while creating is enabled. Failures are logged with the camera name and return
		/// false.
		/// </summary>
		private bool CreateOneDataFile(string path, int nextIndex, int prevIndex)
		{
			try
			{
				using (FileStream fileStream = File.Create(path, 131072))
				{
					SetSize(fileStream, Setting.Size);
					if (!RecSettings.UseWriteBufferingWhileCreatingBox)
					{
						fileStream.Flush(flushToDisk: true);
					}
				}
			}
			catch (Exception ex)
			{
				Root.LogSystemObject.AddLogException("Function " + ex.TargetSite?.ToString() + "\nRecorder from " + cameraChannel.Device.Name + "->" + cameraChannel.Name + "\n" + ex.ToString());
				return false;
			}
			return true;
		}

		/// <summary>
		/// Rewrites a reserve file with a new NextIndex. A missing reserve file is skipped, and
		/// true is still returned.
		/// </summary>
		private bool UpdateNextFile(int index, int nextIndex)
		{
			string path = PathToReserveFile(index);
			if (File.Exists(path))
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(BackUpFileHeader));
				BackUpFileHeader backUpFileHeader = null;
				using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
				{
					backUpFileHeader = (BackUpFileHeader)(xmlSerializer.Deserialize((Stream)stream));
				}
				if (backUpFileHeader != null)
				{
					backUpFileHeader.NextIndex = nextIndex;
				}
				XmlSerializer s = new XmlSerializer(typeof(BackUpFileHeader));
				using FileStream stream2 = File.Create(path);
				xmlSerializer.Serialize((Stream)stream2, backUpFileHeader);
			}
			return true;
		}

		/// <summary>
		/// Rewrites a reserve file with a new PrevIndex, skipping a missing file the same way.
		/// </summary>
		private bool UpdatePrevFile(int index, int prevIndex)
		{
			string path = PathToReserveFile(index);
			if (File.Exists(path))
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(BackUpFileHeader));
				BackUpFileHeader backUpFileHeader = null;
				using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
				{
					backUpFileHeader = (BackUpFileHeader)(xmlSerializer.Deserialize((Stream)stream));
				}
				if (backUpFileHeader != null)
				{
					backUpFileHeader.PrevIndex = prevIndex;
					XmlSerializer s = new XmlSerializer(typeof(BackUpFileHeader));
					using FileStream stream2 = File.Create(path);
					xmlSerializer.Serialize((Stream)stream2, backUpFileHeader);
				}
			}
			return true;
		}

		/// <summary>
		/// Built from the rootFolder field, so it keeps working in Player mode, where RootFolder
		/// returns null.
		/// </summary>
		private string PathToReserveFile(int ind)
		{
			string path = rootFolder + "//" + baseName + ind + reserveExtension;
			return path;
		}

		/// <summary>
		/// If the folder is missing before a reserve file is written, the folder skeleton is
		/// recreated with Count 0, so later additions count up from there.
		/// </summary>
		private void RepairtDirectoryNoExist(string filePath)
		{
			DirectoryInfo parent = Directory.GetParent(filePath);
			if (!parent.Exists)
			{
				CreateDirectory(parent.FullName);
				CreateLoginsFile();
				setting.Count = 0;
				CreateSettingsFile(setting, cameraChannel);
				CreateDataBaseFile();
				CreateMessageFile();
				CreateLockFile();
			}
		}

		/// <summary>
		/// Writes the XML reserve file for current. It recreates the folder skeleton first if
		/// needed.
		/// </summary>
		private void AddReserveFileHeader(int prev, int current, int next)
		{
			BackUpFileHeader backUpFileHeader = new BackUpFileHeader(prev, current, next);
			XmlSerializer s = new XmlSerializer(typeof(BackUpFileHeader));
			string path = PathToReserveFile(current);
			RepairtDirectoryNoExist(path);
			using FileStream stream = File.Create(path, 4096);
			s.Serialize(stream, backUpFileHeader);
			if (!RecSettings.UseWriteBufferingWhileCreatingBox)
			{
				stream.Flush(flushToDisk: true);
			}
		}

		/// <summary>
		/// -1 when the reserve file is missing. A corrupt file throws from Deserialize.
		/// </summary>
		private int GetReserveNextFileIndex(int ind)
		{
			string path = PathToReserveFile(ind);
			if (File.Exists(path))
			{
				int result = -1;
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(BackUpFileHeader));
				BackUpFileHeader backUpFileHeader = null;
				using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					backUpFileHeader = (BackUpFileHeader)(xmlSerializer.Deserialize((Stream)stream));
				}
				if (backUpFileHeader != null)
				{
					result = backUpFileHeader.NextIndex;
				}
				return result;
			}
			return -1;
		}

		private int GetReservePrevFileIndex(int ind)
		{
			string path = PathToReserveFile(ind);
			if (File.Exists(path))
			{
				int result = -1;
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(BackUpFileHeader));
				BackUpFileHeader backUpFileHeader = null;
				using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					backUpFileHeader = (BackUpFileHeader)(xmlSerializer.Deserialize((Stream)stream));
				}
				if (backUpFileHeader != null)
				{
					result = backUpFileHeader.PrevIndex;
				}
				return result;
			}
			return -1;
		}

		/// <summary>
		/// Null when the reserve file is missing or deserializes to null.
		/// </summary>
		private BackUpFileHeader? ReadNRESFile(int id)
		{
			string path = PathToReserveFile(id);
			if (File.Exists(path))
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(BackUpFileHeader));
				BackUpFileHeader backUpFileHeader = null;
				using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					backUpFileHeader = (BackUpFileHeader)(xmlSerializer.Deserialize((Stream)stream));
				}
				if (backUpFileHeader != null)
				{
					return backUpFileHeader;
				}
			}
			return null;
		}

		/// <summary>
		/// Disables the connection option, creating it when absent, and saves only when asked.
		/// </summary>
		private void OffRiscConnections(bool save)
		{
			if (setting.RiscConnections == null)
			{
				setting.RiscConnections = new RiscConnection();
			}
			setting.RiscConnections.IsRisc = false;
			if (save)
			{
				SaveSettingsFile();
			}
		}

		/// <summary>
		/// Starts a ring of one, linked to itself with prev, current and next all 0, and counts the
		/// file.
		/// </summary>
		private int AddFirstFile()
		{
			AddReserveFileHeader(0, 0, 0);
			int minUsingIndex = setting.MinUsingIndex;
			string fullPath = GetFullPath(minUsingIndex);
			CreateOneDataFile(fullPath, 0, 0);
			setting.MinUsingIndex++;
			setting.Count++;
			SaveSettingsFile();
			return 0;
		}

		/// <summary>
		/// Inserts a new file after prevIndex. The new file's next is prevIndex's old next. Its
		/// number is MinUsingIndex, or the first free index if that file exists. Its reserve file
		/// is written, the data file is created with a retry dialog, and both neighbours are
		/// relinked. Example: ring 0→1→0, prevIndex 1, MinUsingIndex 2 gives 0→1→2→0. It returns
		/// the new index, or -1 if creation was abandoned.
		/// </summary>
		private int AddOneFile(int prevIndex)
		{
			if (prevIndex < 0)
			{
				return AddFirstFile();
			}
			string fullPath = GetFullPath(prevIndex);
			int num = -1;
			byte[] value = new byte[1];
			// Only the reserve file is read here. The data-file stream opened alongside is not
			// used.
			if (File.Exists(fullPath))
			{
				using FileStream fileStream = new FileStream(fullPath, FileMode.Open, FileAccess.Read);
				num = ReadNextFileIndex2(prevIndex);
			}
			int active = setting.MinUsingIndex;
			string text = GetFullPath(active);
			if (File.Exists(text))
			{
				setting.MinUsingIndex = FindNextEmptyIndex();
				active = setting.MinUsingIndex;
				text = GetFullPath(active);
			}
			AddReserveFileHeader(prevIndex, active, num);
			bool successfully = false;
			DialogResult dialogResult = DialogResult.No;
			// A failed creation asks the user whether to retry, and it repeats until success or
			// "No".
			do
			{
				successfully = CreateOneDataFile(text, num, prevIndex);
				if (!successfully)
				{
					dialogResult = NMessageBox.ShowF("IO system error. Do you have try again? ", "Error", NMessageBoxButtons.YesNo);
				}
			}
			while (!successfully && dialogResult == DialogResult.Yes);
			// The neighbours are relinked only after the data file exists, so a failure leaves the
			// old ring intact, apart from the new reserve file.
			if (successfully)
			{
				UpdateNextFile(prevIndex, active);
				UpdatePrevFile(num, active);
				setting.MinUsingIndex++;
				setting.Count++;
				OffRiscConnections(save: false);
				SaveSettingsFile();
				return active;
			}
			return -1;
		}

		/// <summary>
		/// Converts a byte difference into whole files, rounding the magnitude up. 2.5 × Size gives
		/// 3. Negative values are then raised by one, so -2.5 × Size gives -2 and -2.0 × Size gives
		/// -1.
		/// </summary>
		private int DeltaFileCount(double space)
		{
			double d = space / setting.Size;
			double num = Math.Abs(d);
			int num2 = Convert.ToInt32(num);
			if (num > (double)num2)
			{
				num2++;
			}
			if (d < 0.0)
			{
				num2 = -num2;
				num2++;
			}
			return num2;
		}

		/// <summary>
		/// Grows or shrinks the space by the file delta. Zero returns false. After a shrink the
		/// start of the recorded range moves to the begin time of the file that will be overwritten
		/// next. The size change is logged in finally, whatever the outcome.
		/// </summary>
		public bool SetNewSpace(double newSpace, IProgress? progress)
		{
			double spaceGB = Setting.SpaceGB;
			try
			{
				double num = newSpace - Setting.Space;
				int num2 = DeltaFileCount(num);
				if (num2 > 0)
				{
					lastStampDirectoryChangeSize = DateTime.Now;
					return AddFiles(num2, progress);
				}
				if (num2 < 0)
				{
					lastStampDirectoryChangeSize = DateTime.Now;
					if (RemoveFiles(-num2, progress))
					{
						// After removal, the file following LastFileIndex holds the oldest data
						// still on disk.
						int num3 = ReadNextFileIndex2(Setting.LastFileIndex);
						FileHeader fileHeader = default(FileHeader);
						string path = PathToDataFileIndex(num3);
						if (fileHeader.ReadFromFile(path) && fileHeader.BeginTime != DateTime.MinValue)
						{
							Setting.FromRecordFrame = fileHeader.BeginTime;
							Setting.Overwriting = true;
						}
						return true;
					}
				}
			}
			finally
			{
				Root.LogCamera(LogType.CAMERA_STORAGE_CREATE, Priority.HIGH, Confirm.NONE, CameraChannel, $"{StaticTexts.text_SizeRecordsSpaceChanged} ({spaceGB:F1}GB -> {Setting.SpaceGB:F1}GB)", null, inTimeSphere: true);
			}
			return false;
		}

		/// <summary>
		/// Requires Size × filecount plus 10 MiB free on the folder's drive. The drive name is the
		/// root without its backslash, so "C:\" becomes "C:". While space is short, a dialog
		/// repeats until the user frees space or cancels.
		/// </summary>
		private bool DiskCheck(int filecount)
		{
			string text = Directory.GetDirectoryRoot(rootFolder).Replace("\\", "").ToUpper();
			double diskSize = DiskSize.GetDiskSize(text);
			double num = (double)Setting.Size * (double)filecount + 10485760.0;
			double num2 = diskSize / 1048576.0;
			double num3 = num / 1048576.0;
			while (diskSize < num)
			{
				if (NMessageBox.ShowF("You have: " + num2.ToString("00") + " [MB]. You need: " + num3.ToString("00") + " [MB]. Please made free space and click OK or Cancel export process.", "Message", NMessageBoxButtons.OKCancel) == DialogResult.Cancel)
				{
					return false;
				}
				diskSize = DiskSize.GetDiskSize(text);
				num2 = diskSize / 1048576.0;
			}
			return true;
		}

		/// <summary>
		/// Adds count files right after LastFileIndex, so they are written next. The recorder is
		/// closed during the change and reopened afterwards, and Overwriting is cleared. An
		/// exception resets isChangingSpace but leaves the recorder closed with writing disabled.
		/// </summary>
		public bool AddFiles(int count, IProgress? progress)
		{
			try
			{
				if (count == 0)
				{
					return false;
				}
				if (rootFolder == "" || rootFolder == null)
				{
					return false;
				}
				isChangingSpace = true;
				// The recorder is fully closed before files are added, so no frame is written into
				// a file whose links are changing.
				CloseInit(null);
				bool flag = AllowWriter;
				AllowWriter = false;
				createDateFilesProcent = 0;
				Thread.Sleep(500);
				if (progress != null)
				{
					progress.ProgressValue = createDateFilesProcent;
				}
				int num = Setting.LastFileIndex;
				// When every file has already been written, FilesWrited is lowered by one before
				// the new files are added.
				if (Setting.Count > 0 && Setting.Count == Setting.FilesWrited)
				{
					Setting.FilesWrited--;
				}
				for (int i = 0; i < count; i++)
				{
					num = AddOneFile(num);
					if (num < 0)
					{
						i = count + 100;
					}
					createDateFilesProcent = Convert.ToInt32(i * 100 / count);
					if (progress != null)
					{
						progress.ProgressValue = createDateFilesProcent;
					}
				}
				createDateFilesProcent = 100;
				if (progress != null)
				{
					progress.ProgressValue = createDateFilesProcent;
				}
				OpenInit(null);
				Setting.Overwriting = false;
				AllowWriter = true;
				isChangingSpace = false;
				return num >= 0;
			}
			catch (Exception ex)
			{
				Root.LogSystemObject.AddLogException("Fucntion " + ex.TargetSite?.ToString() + "\nRecorder from " + cameraChannel.Device.Name + " -> " + cameraChannel.Name + "\n" + ex.ToString());
				isChangingSpace = false;
			}
			return false;
		}

		/// <summary>
		/// Removes the file that follows prevIndex. Its data and reserve files are deleted,
		/// prevIndex is linked to the removed file's successor, its database entries are dropped,
		/// and Count goes down. Example: ring 0→1→2→0 with prevIndex 0 removes 1 and links 0→2. It
		/// returns the removed index.
		/// </summary>
		private int RemoveOneFile(int prevIndex)
		{
			string fullPath = GetFullPath(prevIndex);
			int num = -1;
			int result = -1;
			byte[] value = new byte[1];
			if (File.Exists(fullPath))
			{
				using FileStream fileStream = new FileStream(fullPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
				num = ReadNextFileIndex2(prevIndex);
			}
			string fullPath2 = GetFullPath(num);
			if (File.Exists(fullPath2))
			{
				using (FileStream fileStream2 = new FileStream(fullPath2, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
				{
					result = ReadNextFileIndex2(num);
				}
				File.Delete(fullPath2);
				string path = PathToReserveFile(num);
				if (File.Exists(path))
				{
					try
					{
						File.Delete(path);
					}
					catch
					{
					}
				}
			}
			// The link is updated even if the file was already missing, in which case result stays
			// -1.
			UpdateNextFile(prevIndex, result);
			UpdatePrevFile(result, prevIndex);
			Dbm.DeleteAllFileIndex(num);
			setting.Count--;
			SaveSettingsFile();
			return num;
		}

		/// <summary>
		/// Removes count files following LastFileIndex. These hold the oldest data, because they
		/// are overwritten next. prevIndex stays fixed, so each pass removes the new successor.
		/// </summary>
		public bool RemoveFiles(int count, IProgress? progress)
		{
			if (count == 0)
			{
				return false;
			}
			bool flag = AllowWriter;
			AllowWriter = false;
			isChangingSpace = true;
			createDateFilesProcent = 0;
			if (progress != null)
			{
				progress.ProgressValue = createDateFilesProcent;
			}
			Thread.Sleep(500);
			CloseInit(null);
			// The database is reopened after CloseInit, because RemoveOneFile deletes entries for
			// each removed index.
			OpenDataBase(null);
			int num = Setting.LastFileIndex;
			for (int i = 0; i < count; i++)
			{
				RemoveOneFile(num);
				createDateFilesProcent = Convert.ToInt32(i * 100 / count);
				if (progress != null)
				{
					progress.ProgressValue = createDateFilesProcent;
				}
			}
			createDateFilesProcent = 100;
			if (progress != null)
			{
				progress.ProgressValue = createDateFilesProcent;
			}
			OpenInit(null);
			if (Setting.FilesWrited > Setting.Count)
			{
				Setting.FilesWrited = setting.Count;
			}
			AllowWriter = true;
			isChangingSpace = false;
			return true;
		}

		/// <summary>
		/// Only an explicit dispose closes the recorder. The finalizer path does not.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					CloseInit(null);
				}
				catch
				{
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The recorder label followed by the parent's full name when a parent exists.
		/// </summary>
		public override string ToString()
		{
			string text = StaticTexts.text_RecorderForDevice;
			if (base.Parent != null)
			{
				text += base.Parent.ToFullString();
			}
			return text;
		}

		/// <summary>
		/// Uses the cache while its count matches the database and it was loaded today, and
		/// otherwise reloads. Days before RecordFrom are removed from the list itself, so after
		/// such a removal the cached count falls below the database count and the next call
		/// reloads.
		/// </summary>
		public List<DateTimeAndCount>? GetRecordedDate()
		{
			List<DateTimeAndCount> result = null;
			try
			{
				int? cachedCount = cacheRecordedDate?.Count;
				int? dbCount = dbm?.GetRecordedDateCount();
				if (cachedCount == dbCount && cacheRecordedDateStamp.Date == DateTime.Now.Date)
				{
					result = cacheRecordedDate;
				}
				if (dbm != null && (result == null || result.Count == 0))
				{
					cacheRecordedDate = dbm.GetRecordedDate();
					cacheRecordedDateStamp = DateTime.Now;
					result = cacheRecordedDate;
				}
				result?.RemoveAll((DateTimeAndCount x) => x.Stamp < Date.ClipToDay(RecordFrom));
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// The file is opened without truncating it. Only an exception, such as the file being
		/// held by an open recorder, returns true.
		/// </summary>
		public static bool IsLockFolder(string folderName)
		{
			string path = folderName + "\\lock.mdat";
			if (File.Exists(path))
			{
				try
				{
					using FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite);
					switch (fileStream.ReadByte())
					{
					case 67:
					case 79:
						break;
					}
				}
				catch
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads Space from the folder's make.conf, or -1 when the file is missing or unreadable.
		/// </summary>
		public static double GetSizeFolder(string folderName)
		{
			string path = folderName + "\\make.conf";
			double result = -1.0;
			if (File.Exists(path))
			{
				using StreamReader streamReader = new StreamReader(path);
				try
				{
					XmlSerializer xmlSerializer = new XmlSerializer(typeof(Settings));
					Settings settings = (Settings)xmlSerializer.Deserialize(streamReader.BaseStream);
					result = settings.Space;
				}
				catch
				{
					result = -1.0;
				}
			}
			return result;
		}

		/// <summary>
		/// The first three characters are not checked, which allows a drive prefix. A colon after
		/// them, or any of *, ", &lt;, &gt; | ?, makes the path illegal. "C:\a:b" is rejected and
		/// "C:\data" is accepted. Paths shorter than three characters throw.
		/// </summary>
		public static bool IsLegalPath(string path)
		{
			string text = path;
			string value = text.Substring(0, 3);
			string text2 = text.Substring(3, text.Length - 3);
			if (text2.Contains(":"))
			{
				return false;
			}
			text2 = text2.Replace(":", "_");
			text = value + text2;
			if (text.Contains("*"))
			{
				return false;
			}
			if (text.Contains("\""))
			{
				return false;
			}
			if (text.Contains("<"))
			{
				return false;
			}
			if (text.Contains(">"))
			{
				return false;
			}
			if (text.Contains("|"))
			{
				return false;
			}
			if (text.Contains("?"))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns Directory.Exists(path).
		/// </summary>
		public static bool IsPathExist(string path)
		{
			if (Directory.Exists(path))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// With deleteAfter 7 the cutoff is now minus 6 days. When the database deletes anything,
		/// the recorded range starts at that cutoff's day and the change is saved and logged.
		/// </summary>
		public void RemoveOldRecordings()
		{
			if (dbm != null)
			{
				DateTime dateTime = DateTime.Now.AddDays((double)(1 - deleteAfter));
				if (dbm.DeleteAllDataTimeBefore(dateTime))
				{
					Setting.FromRecordFrame = Date.ClipToDay(dateTime);
					SaveSettingsFile();
					Root.LogCamera(LogType.CAMERA_STORAGE_DELETE_RECORD, Priority.HIGH, Confirm.NONE, cameraChannel, $"{StaticTexts.text_NBaseRecordDeleted} => {cameraChannel}");
				}
			}
		}

		/// <summary>
		/// Lets the owner reset the counter that IsOpen and Input_DirectoryNotExist share.
		/// </summary>
		[XmlIgnore]
		public int CheckCount
		{
			get
			{
				return checkCount;
			}
			set
			{
				checkCount = value;
			}
		}

		/// <summary>
		/// Settable, so the owner can restart an outage period.
		/// </summary>
		[XmlIgnore]
		public DateTime LastStampDirectoryNotExist
		{
			get
			{
				return lastStampDirectoryNotExist;
			}
			set
			{
				lastStampDirectoryNotExist = value;
			}
		}

		/// <summary>
		/// Only the directory-missing input is listed, under key 0.
		/// </summary>
		private void InitInputsCollection()
		{
			keyList = new Dictionary<int, IInputBaseElement>();
			keyList.Add(0, input_DirectoryNotExist);
		}

		/// <summary>
		/// Rebuilds the collection when it is missing, with the same single entry.
		/// </summary>
		public Dictionary<int, IInputBaseElement> GetInputsCollection()
		{
			if (keyList == null)
			{
				keyList = new Dictionary<int, IInputBaseElement>();
				keyList.Add(0, input_DirectoryNotExist);
			}
			return keyList;
		}

		public string? NameElement => StaticTexts.text_recorder;

		public string? DescriptionElement => "";

		/// <summary>
		/// Input that signals a lost recording folder. It compares the recorder's IsOpen with its
		/// own last-seen value and reads the shared checkCount.
		/// </summary>
		[Serializable]
		protected class Input_DirectoryNotExist : IInput_DirectoryNotExist, IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
		{
			private Recorder rec;

			[NonSerialized]
			private bool isOpen = false;

			/// <summary>
			/// Uses the field, so the path is available even in Player mode.
			/// </summary>
			public string Path => rec.rootFolder;

			public InputOutputState IsOn
			{
				get
				{
					// ON is returned once, on the first poll after the recorder closes, while
					// checkCount is 1. Raising checkCount to 2 makes later polls report OFF.
					if (isOpen != rec.IsOpen)
					{
						isOpen = rec.IsOpen;
						if (!isOpen && rec.checkCount == 1)
						{
							rec.checkCount++;
							return InputOutputState.ON;
						}
					}
					return InputOutputState.OFF;
				}
			}

			public DateTime LastOnStamp => rec.lastStampDirectoryNotExist;

			string? IInputOutputBaseElement.NameElement => StaticTexts.text_directoryNotExists;

			string? IInputOutputBaseElement.DescriptionElement => null;

			/// <summary>
			/// The recorder's current state is taken as the baseline, so only later changes are
			/// reported.
			/// </summary>
			public Input_DirectoryNotExist(Recorder _rec)
			{
				Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
				rec = _rec;
				isOpen = _rec.IsOpen;
			}
		}

		/// <summary>
		/// Input that reports ON whenever the space is not being resized, and OFF during a change.
		/// </summary>
		[Serializable]
		protected class Input_DirectoryChangeSize : IInput_DirectoryChangeSize, IInputBoolElement, IInputElement, IInputBaseElement, IInputOutputBaseElement
		{
			private Recorder rec;

			protected string text_Input_DirectoryChangeSizeNameElement = "Change Size";

			protected string text_Input_DirectoryChangeSizeDescriptionElement = "Change size description";

			/// <summary>
			/// Reads the settings field directly, so it needs settings to be loaded.
			/// </summary>
			public long NewSize => (long)rec.setting.Space;

			public InputOutputState IsOn
			{
				get
				{
					if (rec.isChangingSpace)
					{
						return InputOutputState.OFF;
					}
					return InputOutputState.ON;
				}
			}

			public DateTime LastOnStamp => rec.lastStampDirectoryChangeSize;

			string? IInputOutputBaseElement.NameElement => text_Input_DirectoryChangeSizeNameElement;

			string? IInputOutputBaseElement.DescriptionElement => text_Input_DirectoryChangeSizeDescriptionElement;

			public Input_DirectoryChangeSize(Recorder _rec)
			{
				Quasaren.Globalizator.Globalizator.TranslateStrings(this, "");
				rec = _rec;
			}
		}
	}
}
