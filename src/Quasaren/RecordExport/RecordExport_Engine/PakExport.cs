/*
 * Packs the recordings of several cameras into one PAK package by running one shared RecordExport2
 * engine once per camera. Most settings pass straight through to that engine, so they apply to
 * every camera's run. StartExport writes a header for each camera into the same stream. It then
 * points the engine at that stream and runs it. After the loop it appends a list of the cameras
 * that were exported and closes the package. Procent combines the share from finished cameras with
 * the engine's progress on the current one.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.Time;
using System.Drawing;
using System.IO;
using Quasaren.Common.Base.Accounts;
using Quasaren.Devices.PlayerDev;

namespace Quasaren.RecordExport.RecordExport_Engine
{
	public class PakExport : IAviExport, IInit
	{
		/// <summary>
		/// The same engine instance is reused for every camera, so state it keeps between runs
		/// carries over from one camera to the next.
		/// </summary>
		private RecordExport2 exportEngine = new RecordExport2();
		private List<ICamera> cameras = new List<ICamera>();
		/// <summary>
		/// Share of 100 earned by cameras already finished in the current StartExport call.
		/// </summary>
		private double progress = 0;
		private string fileName;

		public List<ICamera> Cameras
		{
			get { return cameras; }
			set { cameras = value; }
		}

		#region Constructor

		public PakExport()
		{

		}


		/// <summary>
		/// ExportFrom and ExportTo are stored on the engine before FileName is built, because the
		/// name reads them back from the engine. The name is the stream name, an underscore, the
		/// two times as yyyyMMddHHmmss joined by a hyphen, then .PAK.
		/// </summary>
		public PakExport(List<ICamera> cameras, string streamName, DateTime from, DateTime to )
		{
			this.ExportFrom = from;
			this.ExportTo   = to;
			Cameras         = cameras;
			FileName        = streamName + "_" + this.ExportFrom.ToString("yyyyMMddHHmmss")+"-"+this.ExportTo.ToString("yyyyMMddHHmmss") + ".PAK";
		}

		#endregion

		#region quasarenIExportAvi Members

		/// <summary>
		/// StartExport overwrites this for every camera, so a value set beforehand is replaced.
		/// </summary>
		public ICamera SelectCameraChanel
		{
			get { return exportEngine.SelectCameraChanel; }
			set { exportEngine.SelectCameraChanel = value; }
		}

		public IVirtualCamera VirtualCamera
		{
			get { return exportEngine.VirtualCamera; }
			set { exportEngine.VirtualCamera = value; }
		}

		public Day OneDay
		{
			get { return exportEngine.OneDay; }
			set { exportEngine.OneDay = value; }
		}

		public int SelectHour
		{
			get { return exportEngine.SelectHour; }
			set { exportEngine.SelectHour = value; }
		}

		public int SelectedMin
		{
			get { return exportEngine.SelectedMin; }
			set { exportEngine.SelectedMin = value; }
		}

		public int SelectedSec
		{
			get { return exportEngine.SelectedSec; }
			set { exportEngine.SelectedSec = value; }
		}

		public DateTime SelectedDay
		{
			get { return exportEngine.SelectedDay; }
			set { exportEngine.SelectedDay = value; }
		}

		/// <summary>
		/// Kept here and copied onto the engine before each camera's run.
		/// </summary>
		public User CurrentUser { get; set; }

		public Sec[] Seconds
		{
			get { return exportEngine.Seconds; }
			set { exportEngine.Seconds=value; }
		}

		public int MinuteCount
		{
			get { return exportEngine.MinuteCount; }
			set { exportEngine.MinuteCount = value; }
		}

		public int SecoundCount
		{
			get { return exportEngine.SecoundCount; }
			set { exportEngine.SecoundCount = value; }
		}

		public bool AddDataTime
		{
			get { return exportEngine.AddDataTime; }
			set { exportEngine.AddDataTime = value; }
		}

		public bool AddCameraDescription
		{
			get { return exportEngine.AddCameraDescription; }
			set { exportEngine.AddCameraDescription = value; }
		}

		public bool AddAudioStream
		{
			get { return exportEngine.AddAudioStream; }
			set { exportEngine.AddAudioStream = value; }
		}

		public bool AddMotionDetected
		{
			get { return exportEngine.AddMotionDetected; }
			set { exportEngine.AddMotionDetected = value; }
		}

		public bool Rotate180
		{
			get { return exportEngine.Rotate180; }
			set { exportEngine.Rotate180 = value; }
		}

		public Font CurrentFont
		{
			get { return exportEngine.CurrentFont; }
			set { exportEngine.CurrentFont = value; }
		}

		public bool RunProcess
		{
			get { return exportEngine.RunProcess; }
		}

		public double Procent
		{
			get
			{
				// The engine's own percentage is scaled to one camera's share. For example, with 4
				// cameras, 2 finished (progress 50) and the engine at 40, the result is 50 + 40/4
				// = 60.
				return progress+exportEngine.Procent/cameras.Count;
			}
			set
			{
				progress = value;
			}
		}

		public DateTime VideoFrameTime
		{
			get { return exportEngine.VideoFrameTime; }
		}

		public int VideoFrameNr
		{
			get { return exportEngine.VideoFrameNr; }
		}

		public string OperationDescription
		{
			get { return exportEngine.OperationDescription; }
		}

		public string FilePath
		{
			get { return exportEngine.FilePath; }
			set { exportEngine.FilePath = value; }
		}

		public string FolderPath
		{
			get { return exportEngine.FolderPath; }
			set { exportEngine.FolderPath = value; }
		}

		public List<string> FileList
		{
			get { return exportEngine.FileList; }
		}

		public bool UseRemoteRecord
		{
			get { return exportEngine.UseRemoteRecord; }
			set { exportEngine.UseRemoteRecord = value; }
		}

		public string Message
		{
			get { return exportEngine.Message; }
		}

		/// <summary>
		/// Stored only here, not on the engine; it is joined with FolderPath to form the package
		/// path.
		/// </summary>
		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

		public IAviExport_GUI AviExport_GUI
		{
			get
			{
				return exportEngine.AviExport_GUI;
			}
			set
			{
				exportEngine.AviExport_GUI = value;
			}
		}

		public DateTime RecordFrom
		{
			get
			{
				return exportEngine.RecordFrom;
			}
			set
			{
				exportEngine.RecordFrom = value;
			}
		}

		public DateTime RecordTo
		{
			get
			{
				return exportEngine.RecordTo;
			}
			set
			{
				exportEngine.RecordTo = value;
			}
		}

		public Bitmap ActualyBitmap
		{
			get { return exportEngine.ActualyBitmap; }
		}

		public bool StartExport()
		{
			// Runs without a window handle.
			return StartExport(IntPtr.Zero);
		}

		public bool StartExport(IntPtr WindowsHandle)
		{
			// The folder is created if it is missing, so the package file can be opened in it.
			if (!Directory.Exists(this.FolderPath))
				Directory.CreateDirectory(this.FolderPath);

			bool done=false;
			PAKstream pak1;
			// Only cameras whose run returned without throwing are added, so the appended list
			// matches what was written.
			List<ICamera> cs = new List<ICamera>();
			
			// FileMode.Create replaces any existing package of the same name.
			pak1 = new PAKstream(Path.Combine(this.FolderPath, this.FileName), FileMode.Create, FileAccess.Write);
			Procent = 0;
			try
			{
				foreach (ICamera c1 in cameras)
				{
					// Each camera gets its own header, stamped with the current time, just before
					// its data in the shared stream.
					StructPAKheader h = new StructPAKheader(DateTime.Now);
					h.fileVersion = 1;
					h.type = PAKtype.Temp;
					h.option1 = PAKoption1.Deleveled_deleted;
					h.option2 = PAKoption2.Original;
					pak1.WritePAKheader(h);

					exportEngine.CurrentUser = CurrentUser;
					this.SelectCameraChanel = c1;
					// The engine writes into the shared package stream instead of producing its
					// own output.
					exportEngine.PAKreaderwriter = pak1;
					// The overall result is true if any camera's run returned true.
					done |= exportEngine.StartExport(WindowsHandle);
					cs.Add(c1);
					// The engine's percentage is reset and the finished camera's full share moves
					// into progress, so Procent does not count that camera twice.
					exportEngine.Procent = 0;
					Procent += (100.0 / cameras.Count);
				}
			}
			catch (Exception)
			{
				// The package holds only the cameras finished before the failure.
				done = false;
			}

			// This step runs even after a failed loop, so a partial package still gets its camera
			// list and is closed. Errors here are swallowed and do not change the returned result.
			try
			{
				CameraPAKList camList = new CameraPAKList();
				camList.AddChannels(cs);
				using (MemoryStream ms = new MemoryStream())
				{
					camList.WriteTo(ms);
					// The list is serialized into memory first, then added to the package under
					// the name cameraList.nconfig.
					pak1.AddFile(ms, "cameraList.nconfig", "cameraList.nconfig");
					pak1.ClosePAK();
				}
			}
			catch (Exception) { }

			return done;
		}

		public bool StopExport()
		{
			return exportEngine.StopExport();
		}

		public bool PauseExport()
		{
			return exportEngine.PauseExport();
		}

		public DateTime ExportFrom
		{
			get
			{
				return exportEngine.ExportFrom;
			}
			set
			{
				exportEngine.ExportFrom=value;
			}
		}

		public DateTime ExportTo
		{
			get
			{
				return exportEngine.ExportTo;
			}
			set
			{
				exportEngine.ExportTo=value;
			}
		}


		public bool IsRuning
		{
			get
			{
				return exportEngine.IsRuning;
			}
		}

		public DateTime LeaveTime
		{
			get
			{
				return exportEngine.LeaveTime;
			}
		}

		public DateTime TimeFromBegin
		{
			get { return exportEngine.TimeFromBegin; }
		}

		public Bitmap GetImage()
		{
			return exportEngine.GetImage();
		}

		public int GetTotalVideoFrame()
		{
			return exportEngine.GetTotalVideoFrame();
		}

		public int MaxBytesSize
		{
			get
			{
				return exportEngine.MaxBytesSize;
			}
			set
			{
				exportEngine.MaxBytesSize = value;
			}
		}

		#endregion

		#region IInit Members

		/// <summary>
		/// Initialization and shutdown commands pass straight to the engine.
		/// </summary>
		public string OpenInit(ICmd cmd)
		{
			return exportEngine.OpenInit(cmd);
		}

		public string CloseInit(ICmd cmd)
		{
			return exportEngine.CloseInit(cmd);
		}

		#endregion
	}
}
