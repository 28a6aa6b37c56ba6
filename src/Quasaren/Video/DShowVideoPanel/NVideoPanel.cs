#region Using directives



using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.Runtime.CompilerServices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Static;
using Seldelor.Utilities.Threading;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Enums.Devices;
using System.Drawing;

using Quasaren.Vss.Interfaces;
using Quasaren.Codecs;
using System.Windows.Forms;
using Microsoft.Win32;
using Quasaren.Common.Base;

using Quasaren.Forms.NBase_GUI;
using Quasaren.Vss.DataStream;
using Quasaren.Vss.Devices;
using Quasaren.Video.DShowVideoPanel;

#endregion // Using directives

namespace Quasaren.Video.DShowVideoPanel
{
	public partial class NVideoPanel : IVideoPtzControl, IDisposable
	{
		private Average renderFrametime;
		private int delay;
		private bool disposing;
		private RequestReset reqReset;
		private uint timeDisplyMotionIco;
		private unsafe NGraph* graph;
		private FilterManager filterManager;
		private unsafe _NORMALIZEDRECT* rectFullScreen;
		private DataFrame[] frames;
		private Thread thDsControl;
		private Thread thAbort;
		private Thread thRender;
		private AvDecoder audioDecoder;
		private PreciseSleeper _multimediaSleeper;
		private int pos;
		private bool bDsControlRun;
		private bool bRenderRun;
		private bool bDisplayInitialized;
		private int camIdFullScreen;
		private int camAudio;
		private int decFramesVideoPerSec;
		private int cntPixels;
		private long cntPixelsPerSec;
		private WindowParams divisionToSet;
		private DisplayConfig config;
		private List<ICamera> cameras;
		private WindowParams windowParams;
		private WindowParams fullScreen;
		private int starPos;
		private bool isInitialized;
		private bool bWindowParamsChanged;
		private bool bConfigChanged;
		private bool bIsPrimary;
		private bool bDisableOsdOnLoadConfig;
		private int lastActiveCameraId;
		private int audioVolume;
		private int activateCameraId;
		private int MaxStreams;
		private int buffPosition;
		private int cameraNumberChanged;
		private bool bIdle;
		private bool bOsdTextFromCamParams;
		private bool bResetRequest;
		private bool bAudioEnabled;
		private bool bOsdCameraGeneral;
		private bool bOsdCameraInfo;
		private bool bOsdBuffer;
		private bool bOsdVideoInfo;
		private bool bOsdAll;
		private bool bOsdPOS;
		private unsafe WindowHandle* windowHandle;
		private string configName;
		private string star;
		private string text_Camera;
		private string text_Device;
		private string text_Resolution;
		private string text_TimeStream;
		private string text_FPS;
		private string text_FrameType;
		private string text_FrameSize;
		private string text_FrameId;
		private string text_LostFrames;
		private string text_FrameAudio;
		private string text_FrameVideo;
		private string text_FrameEvent;
		private string text_FrameUnknown;
		private string text_BufferFill;
		private string text_MotionEvent;
		private string text_NoVideo;
		private string text_Processing;
		private string text_VideoLost;
		private string text_None;
		private string text_VideoInitialize;
		private string text_StreamNumber;
		private string text_AudioIsNotInitailized;
		private string text_Bandwitdh;
		private string text_Diag_FRAME_ID;
		private string text_Diag_FPS;
		private string text_Diag_TIME;
		private string text_Diag_CPU_QUASAREN;
		private string text_Diag_CPU_TOTAL;
		private string text_Diag_STREAMS_DECODE;
		private string text_Diag_DECODED_FPS;
		private string text_DivisionChanging;
		private string text_PreparingStream;
		private static int cntInstance;
		private static int cntDispose;
		private static int cntFinalize;
		private static string sourceFilterVer;
		private static ModuleVersion version;
		private static IntPtr applicationHwnd;
		public static bool IsVideoInitialized;
		private EventHandler initializedHandler;
		private EventHandler initializationFailedHandler;

		public static ModuleVersion Version
		{
			get
			{
				return version;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Makes a dotted version string.</summary>.
		/// <param name="ver">  The ver.</param>
		/// <returns> A string.</returns>


		public static string MakeVersionString(uint ver)
		{
			string text = ".";
			string text2 = ".";
			string text3 = ".";
			uint num = (ver & 0xFF);
			uint num2 = ((ver >> 8) & 0xFF);
			uint num3 = ((ver >> 16) & 0xFF);
			uint num4 = (ver >> 24);
			text3 = ".";
			text2 = ".";
			text = ".";
			return ((((((num4.ToString() + text3) + num3.ToString()) + text2) + num2.ToString()) + text) + num.ToString());
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Registers the source filter.</summary>.
		/// <param name="path"> Full pathname of the file.</param>
		/// <returns> True if it succeeds, false if it fails.</returns>


		public unsafe static bool RegisterSourceFilter(string path)
		{
			int num;
			// StringToHGlobalAuto allocates unmanaged memory. It must be freed with FreeHGlobal
			// after the native call returns, as below, or it leaks on every registration.
			char* pPath = (char*)Marshal.StringToHGlobalAuto(path).ToPointer();
			Module1.SetGlobalFlag(false);
			num = Module1.SetTextOutput(pPath, true);
			Marshal.FreeHGlobal(new IntPtr(pPath));
			// Any non-negative native result counts as success. One specific negative code is
			// reported as a missing DLL, and every other negative code as a generic registration
			// failure.
			if (num >= 0)
			{
				return true;
			}
			if (num == -2147467259)
			{
				Messager.MsgShow("Calsavex QUASAREN Source Filter is not registred!\r\nFile DShowDataSource.dll not found.", MessageType.Error);
				return false;
			}
			Messager.MsgShow("Failed to register DShowDataSource.dll filter.", MessageType.Error);
			return false;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Gets the source filter version.</summary>.
		/// <returns> The source filter version.</returns>


		public static string GetSourceFilterVersion()
		{
			return sourceFilterVer;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Gets or sets the main host window handle.</summary>.
		/// <value> The application handler.</value>


		public static IntPtr ApplicationHwnd
		{
			get
			{
				return applicationHwnd;
			}
			set
			{
				applicationHwnd = value;
			}
		}

		private readonly object monWindowsParams = new object();

		private readonly object syncHandle = new object();

		private readonly object syncAbort = new object();

		private readonly object syncResetDevice = new object();

		public NVideoPanel(IntPtr hwnd, string configName, int maxStreams)
		{
			this.Init(hwnd, configName, maxStreams);
		}

		public NVideoPanel(IntPtr hwnd, int maxStreams)
			: this(hwnd, "default", maxStreams)
		{
		}
		~NVideoPanel()
		{
			this.Dispose(false);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Performs application-defined tasks associated with freeing, releasing, or resetting
		/// unmanaged resources.</summary>.


		public void Dispose()
		{
			this.Dispose(true);
			// SuppressFinalize stops the finalizer from running later, so ReleaseUnmanaged is not
			// reached through the finalizer for a disposed panel.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Releases the resources used by the panel.</summary>.
		/// <param name="disposeManaged">[in] true to dispose managed resources, false to release the
		/// native graph.</param>


		protected virtual void Dispose(bool disposeManaged)
		{
			// The managed path, reached from Dispose(), stops the threads and frees the decoder,
			// the sleeper and the rectangle, then releases the native graph. The finalizer path
			// releases only the native graph.
			if (disposeManaged)
			{
				this.ReleaseManaged();
				this.ReleaseUnmanaged();
			}
			else
			{
				this.ReleaseUnmanaged();
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Stops the panel and releases the managed resources.</summary>


		unsafe private void ReleaseManaged() {
			cntDispose = (cntDispose + 1);

			// The flag is set before Stop so the threads can see that the panel is going away
			// while they are being joined.
			this.disposing = true;
			this.Stop();

            // Dispose managed resources.         

            AvDecoder avDecoder = this.audioDecoder; 

            if (avDecoder != null)
			{
				((IDisposable)avDecoder).Dispose();
			}
			this.audioDecoder = null;

			PreciseSleeper multimediaSleeper = this._multimediaSleeper;
			if (multimediaSleeper != null)
			{
				((IDisposable)multimediaSleeper).Dispose();
			}
			this._multimediaSleeper = null;

			_NORMALIZEDRECT* rect = this.rectFullScreen;

			if (rect != null)
			{
				// The full-screen rectangle is released with its 16-byte size, and the field is
				// cleared so the pointer is never freed twice.
				Module1.delete((void*)rect, (ulong)0x10); 

				this.rectFullScreen = null;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Releases the native graph.</summary>


		unsafe private void ReleaseUnmanaged() {
			cntFinalize = (cntFinalize + 1);
			NGraph* pNGraph = graph;
			if (pNGraph != null)
			{
				Module1.DisposeGraph(pNGraph); 

				// The graph is freed with an explicit size, 0x11090 bytes, after DisposeGraph has
				// torn it down. The pointer is cleared afterwards so a second pass cannot free it
				// twice.
				Module1.delete((void*)pNGraph, (ulong)0x11090);

				graph = null;
			}

			Trace.WriteLine(string.Format("NVideoPanel: Instance Created: {0}, Disposed: {1}, Finalize: {2}", cntInstance, cntDispose, cntFinalize));

			GC.KeepAlive(this);

			return;
		}
		////////////////////////////////////// Section EVENT ///////////////////////////////////////


		public event EventHandler Initialized {
			// The add and remove accessors are synchronized, so concurrent subscriptions cannot
			// lose each other's handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.initializedHandler = (EventHandler)Delegate.Combine(this.initializedHandler, value);
				GC.KeepAlive(this);
				return;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.initializedHandler = (EventHandler)Delegate.Remove(this.initializedHandler, value);
				GC.KeepAlive(this);
				return;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Raises the Initialized event.</summary>.
		/// <param name="value0">[in] The sender.</param>
		/// <param name="value1">[in] The event arguments.</param>


		[SpecialName]
		protected void raise_Initialized(object value0, EventArgs value1)
		{
			// The delegate is copied to a local first, so a handler removed on another thread
			// between the check and the call cannot cause a null call.
			EventHandler initialized = this.initializedHandler;
			if (initialized != null)
			{
				initialized(value0, value1);
			}
		}
		////////////////////////////////////////////////////////////////////////////////


		public event EventHandler InitializationFailed {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.initializationFailedHandler = (EventHandler)Delegate.Combine(this.initializationFailedHandler, value);
				GC.KeepAlive(this);
				return;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.initializationFailedHandler = (EventHandler)Delegate.Remove(this.initializationFailedHandler, value);
				GC.KeepAlive(this);
				return;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Raises the InitializationFailed event.</summary>.
		/// <param name="value0">[in] The sender.</param>
		/// <param name="value1">[in] The event arguments.</param>


		[SpecialName]
		protected void raise_InitializationFailed(object value0, EventArgs value1)
		{
			EventHandler initializationFailed = this.initializationFailedHandler;
			if (initializationFailed != null)
			{
				initializationFailed(value0, value1);
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Marks the panel as initialized and raises the Initialized event.</summary>.


		private void OnInitialized(EventArgs evt)
		{
			// The flag is set before the handlers run, so handlers already see the panel as
			// initialized.
			isInitialized = true;
			EventHandler initialized = this.initializedHandler;
			if (initialized != null)
			{
				initialized(this, evt);
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Stops the panel and raises the InitializationFailed event.</summary>.


		private void OnInitializationFailed()
		{
			// The panel is stopped before the failure event is raised, so handlers run with the
			// threads already shut down.
			this.Stop();
			EventHandler initializationFailed = this.initializationFailedHandler;
			EventArgs evt = new EventArgs();
			if (initializationFailed != null)
			{
				initializationFailed(this, evt);
			}
		}
		////////////////////////////////////// Section THREADS /////////////////////////////////////
		/// <summary> Runs the ds thread.</summary>


		private void RunDSThread()
		{
			if (IsVideoInitialized)
			{
				if (!bDsControlRun)
				{
					// The control thread is started only when video was initialized globally and
					// the run flag is not yet set. Otherwise the thread created in Start is never
					// started.
					thDsControl.Start();
				}
				GC.KeepAlive(this);
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Stops the ds thread.</summary>


		private void StopDSThread()
		{
			bDsControlRun = false;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Runs the render thread.</summary>


		private void RunRenderThread()
		{
			if (thRender == null)
			{
				Thread thread = new Thread(ThreadRender);
				thRender = thread;
				thread.IsBackground = true;
				thRender.Name = "RenderVideo";
			}
			// A Thread can be started only once. This works only because StopRenderThread clears
			// thRender, so a new thread is created on every run.
			thRender.Start();
			GC.KeepAlive(this);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Stops the render thread.</summary>


		private void StopRenderThread()
		{
			bRenderRun = false;
			if (thRender != null)
			{
				try
				{
					// Waits up to 5 seconds for the render loop to see bRenderRun == false. If it
					// is still running after that, the thread is interrupted. The field is cleared
					// either way, so RunRenderThread will create a fresh thread next time.
					if (!thRender.Join(5000))
					{
						thRender.Interrupt();
					}
				}
				catch (Exception)
				{
				}
				thRender = null;
			}
		}
		////////////////////////////////////// Section CONTROL /////////////////////////////////////
		/// <summary> Get FourCCs.</summary>
		/// <param name="ft">   [in] The frame type.</param>
		/// <returns> The fourcc.</returns>


		private uint GetFOURCC(FrameType ft)
		{
			uint result = 0U;
			switch (ft)
			{
			case FrameType.FT_VIDEO_MJPEG:
				result = 1196444237U;
				break;
			case FrameType.FT_VIDEO_XVID_KEY:
			case FrameType.FT_VIDEO_XVID_INTER:
			case FrameType.FT_VIDEO_XVID_EVENT:
				result = 1145656920U;
				break;
			case FrameType.FT_VIDEO_MPEG_KEY:
			case FrameType.FT_VIDEO_MPEG_INTER:
			case FrameType.FT_VIDEO_MPEG_EVENT:
				result = 1195724877U;
				break;
			case FrameType.FT_VIDEO_MPJ4_KEY:
			case FrameType.FT_VIDEO_MPJ4_INTER:
			case FrameType.FT_VIDEO_MPJ4_EVENT:
				result = 877285453U;
				break;
			case FrameType.FT_VIDEO_H264_KEY:
			case FrameType.FT_VIDEO_H264_INTER:
			case FrameType.FT_VIDEO_H264_EVENT:
			case FrameType.FT_VIDEO_H264_PARAMS:
				result = 875967048U;
				break;
			case FrameType.FT_VIDEO_H265_KEY:
			case FrameType.FT_VIDEO_H265_INTER:
			case FrameType.FT_VIDEO_H265_EVENT:
			case FrameType.FT_VIDEO_H265_PARAMS:
				result = 892744264U;
				break;
			default:
				// Any other frame type gets 1 if it belongs to the audio stream, and 0 if it does
				// not, which means no code is assigned.
				if (FrameTypeConst.GetStreamType(ft) == StreamType.ST_1_Audio)
				{
					result = 1U;
				}
				break;
			}
			GC.KeepAlive(this);
			return result;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Gets the codec type.</summary>.
		/// <param name="ft">   [in] The frame type.</param>
		/// <returns> The codec type.</returns>


		private string GetCodecType(FrameType ft)
		{
			string result;
			// Frames that are neither video nor audio, such as events, are shown with the none
			// text instead of a codec name.
			if (!FrameTypeConst.IsVideoFrame(ft) && !FrameTypeConst.IsAudioFrame(ft))
			{
				result = text_None;
			}
			else
			{
				result = FrameTypeConst.GetCodecName(ft);
			}
			return result;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Hard reset.</summary>
		/// <returns> True.</returns>


		private bool HardReset()
		{
			return true;
		}
		////////////////////////////////////// Section CONFIG //////////////////////////////////////
		/// <summary> Loads a configuration.</summary>
		/// <returns> True if it succeeds, false if it fails.</returns>


		public bool LoadConfiguration()
		{
			DisplayConfig displayConfig = DisplayConfig.LoadConfig();
			if (displayConfig != null)
			{
				this.config = displayConfig;
				this.ConfigUpdate();
				return true;
			}
			return false;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Determines if OSD color is taken from the camparams.</summary>.


		public void OsdTextColorFromCamParams(bool val)
		{
			this.bOsdTextFromCamParams = val;
		}
		////////////////////////////////////// Section RESET ///////////////////////////////////////
		/// <summary> Determine if directX is initialized.</summary>
		/// <returns> true if DirectX graph is initialized, false if not.</returns>


		unsafe public bool IsDirectXInitialized()
		{
			NGraph* pNGraph = this.graph;
			if (pNGraph == null)
			{
				return false;
			}
			// The first 8 bytes of the native graph hold the display control address; zero means
			// the graph exists but its display control does not, so it is reported as not
			// initialized.
			ulong control = (ulong)(*(long*)pNGraph);
			if (control == 0UL)
			{
				GC.KeepAlive(this);
				return false;
			}
			bool result = Module1.IsDisplayControlInitialized(control);
			GC.KeepAlive(this);
			return result;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Resets this instance.</summary>


		public void Reset()
		{
			// Only raises a flag. The reset itself happens later, wherever bResetRequest is
			// polled.
			bResetRequest = true;
		}
		////////////////////////////////////// Section DIRECTX /////////////////////////////////////
		/// <summary> Sets video handle.</summary>
		/// <param name="hwnd"> [in] The window handle.</param>


		unsafe public void SetVideoHandle(IntPtr hwnd) {
			// The handle is stored as a raw pointer and not validated here.
			windowHandle = (WindowHandle*)hwnd.ToPointer();
			GC.KeepAlive(this);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Starts this instance.</summary>
		/// <returns> True if it succeeds, false if it fails.</returns>


		public bool Start()
		{
			// Start refuses to run while the control loop flag is set. It creates a new thread
			// object each time because a stopped thread cannot be restarted.
			if (bDsControlRun)
			{
				return false;
			}
			Thread thread = new Thread(ThreadDirectShowControl);
			thDsControl = thread;
			thread.IsBackground = true;
			thDsControl.Name = "DirectShowControl";
			this.RunDSThread();
			return true;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Stops this instance.</summary>


		public void Stop()
		{
			// The render thread is stopped before the control thread is joined. The control thread
			// then gets up to 15 seconds before it is interrupted, three times the render thread's
			// limit.
			this.bDsControlRun = false;
			this.StopRenderThread();
			// The flag is cleared again in case it was set while the render thread was being
			// joined.
			this.bDsControlRun = false;
			if (thDsControl != null) {
				try {
					if (!thDsControl.Join(15000))
						thDsControl.Interrupt();
				}
				catch (Exception) {
				}
				thDsControl = null;
			}
		}
		////////////////////////////////////// Section WINDOW //////////////////////////////////////
		/// <summary> Gets the number of streams.</summary>
		/// <value> The number of streams.</value>


		private int StreamsCount
		{
			get
			{
				WindowParams windowParams = this.windowParams;
				if (windowParams != null)
				{
					int count = windowParams.Cameras.Count;
                    GC.KeepAlive(this);
                    return count;
				}
                GC.KeepAlive(this);
                return 0;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the camera.</summary>
		/// <param name="id"> [in] The camera index.</param>
		/// <returns> True if it succeeds, false if it fails.</returns>


		private bool UpdateCamera(int id)
		{
			return this.UpdateCamera(id, true);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the camera information OSD described by line and info.</summary>
		/// <param name="id">   [in] The camera index.</param>
		/// <param name="line"> [in] The line index.</param>
		/// <param name="info"> [in] The text.</param>
		/// <returns> True if it succeeds, false if it fails.</returns>


		unsafe private bool UpdateCameraInfoOsd(int id, int line, string info) {
			if (id >= MaxStreams) {
				return false;
			}
			NGraph* pNGraph = graph;
			if (pNGraph == null) {
				return false;
			}
			long control = *(long*)pNGraph;
			// Each camera owns a 7704-byte block inside the display control, and its info text box
			// starts 5632 bytes into that block. For id 2 the box is at control + 15408 + 5632 =
			// control + 21040.
			long offset = id * 7704L;
			// The line index is checked against the native text box before any unmanaged string is
			// allocated, so an invalid line returns false without allocating or writing anything.
			if (!Module1.IsValidTextBoxLine(control + offset + 5632L, line)) {
				GC.KeepAlive(this);
				return false;
			}
			char* pInfo = (char*)Marshal.StringToHGlobalAuto(info).ToPointer();
			// The graph is read again here rather than reusing control, so this call and the check
			// above address the same box only while the graph stays unchanged between them.
			Module1.SetTextBoxLineText(offset + *(long*)graph + 5632L, line, pInfo);
            // Dispose of unmanaged memory.
            Marshal.FreeHGlobal(new IntPtr(pInfo));

			GC.KeepAlive(this);
            return true;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the camera OSD described by cam.</summary>
		/// <param name="id">  [in] The camera index.</param>
		/// <param name="cam"> [in] The camera.</param>
		/// <returns> True if it succeeds, false if it fails.</returns>


		unsafe private bool UpdateCameraOsd(int id, ICamera cam) {
			if (id >= MaxStreams) {
				return false;
			}
			if (graph == null) {
				return false;
			}
			// A null camera clears the size, FPS, device and name to their empty state. This keeps
			// an empty slot from showing the previous camera's text.
			if (cam != null) {
				if (cam.CameraStats.VideoInfo != null) {
					Size resolution = cam.CameraStats.VideoInfo.Resolution;
					Size size = cam.CameraStats.VideoInfo.Resolution;
					UpdateCameraOsdSize(id, size.Width, resolution.Height);
					// The FPS is truncated to an int before it is shown.
					UpdateCameraFPS(id, (int)((StreamStats)cam.CameraStats).VideoFPS);
				}
				else {
					UpdateCameraOsdSize(id, 0, 0);
					UpdateCameraFPS(id, 0);
				}
				IPos cam1 = cam as IPos;
				if (cam1 != null) {
					UpdatePosOsd(id, cam1);
				}
				UpdateCameraName(id, ((IIdentity)cam).Name);
				// When a camera has no device, the none text is written so the line does not keep
				// an old device name.
				if (((ICameraStream)cam).Device != null)
				{
					UpdateCameraDevName(id, ((ICameraStream)cam).Device.ToString());
				}
				else
				{
					UpdateCameraDevName(id, text_None);
				}
			}
			else {
				UpdateCameraOsdSize(id, 0, 0);
				UpdateCameraFPS(id, 0);
				UpdateCameraDevName(id, text_None);
				UpdateCameraName(id, text_None);
			}
			return true;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the camera OSD described by line and value.</summary>
		/// <param name="id">   [in] The camera index.</param>
		/// <param name="line"> [in] The line index.</param>
		/// <param name="val">  [in] The text.</param>
		/// <returns> True if it succeeds, false if it fails.</returns>


		unsafe private bool UpdateCameraOsd(int id, int line, string val) {
			if (id >= MaxStreams) {
				return false;
			}
			NGraph* pNGraph = graph;
			if (pNGraph == null) {
				return false;
			}
			long control = *(long*)pNGraph;
			// Same per-camera stride of 7704 bytes as the info box, but the general camera text
			// box starts 4880 bytes into the block. For id 1 that is control + 7704 + 4880 =
			// control + 12584.
			long offset = id * 7704L;

			if (!Module1.IsValidTextBoxLine(control + offset + 4880L, line)) {
				GC.KeepAlive(this);
				return false;
			}
			char* pInfo = (char*)Marshal.StringToHGlobalAuto(val).ToPointer();
			Module1.SetTextBoxLineText(offset + *(long*)graph + 4880L, line, pInfo);
			// Dispose of unmanaged memory.                 
			Marshal.FreeHGlobal(new IntPtr(pInfo));
            GC.KeepAlive(this);
            return true;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the name of the camera.</summary>
		/// <param name="id">         [in] The camera index.</param>
		/// <param name="cameraName"> [in] The camera name.</param>


		unsafe private void UpdateCameraName(int id, string cameraName) {
			char* pInfo = (char*)Marshal.StringToHGlobalAuto(cameraName).ToPointer();
			// Unlike UpdateCameraOsd, this method checks neither the id against MaxStreams nor the
			// graph for null, so callers must have done both. UpdateCameraOsd does both before it
			// calls this.
			Module1.SetTextBoxLineText(*(long*)graph + id * 7704L + 4880L, Settings.OsdCamera.LineCameraName.id, pInfo);
			// Dispose of unmanaged memory.                 
			Marshal.FreeHGlobal(new IntPtr(pInfo));
			GC.KeepAlive(this);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the name of the camera dev.</summary>
		/// <param name="id">         [in] The camera index.</param>
		/// <param name="deviceName"> [in] The device name.</param>


		unsafe private void UpdateCameraDevName(int id, string deviceName) {
			char* pInfo = (char*)Marshal.StringToHGlobalAuto(deviceName).ToPointer();
			// Same preconditions as UpdateCameraName: the id must be below MaxStreams and the
			// graph non-null, because neither is checked here.
			Module1.SetTextBoxLineText(*(long*)graph + id * 7704L + 4880L, Settings.OsdCamera.LineDeviceName.id, pInfo);
			// Dispose of unmanaged memory.                 
			Marshal.FreeHGlobal(new IntPtr(pInfo));
			GC.KeepAlive(this);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the rect described by rect.</summary>
		/// <param name="id">         [in] The camera index.</param>
		/// <param name="rect">       [in] The camera rectangle.</param>
		/// <param name="borderSize"> [in] The border size.</param>
		/// <returns> True if it succeeds, false if it fails.</returns>


		unsafe private bool UpdateCameraRect(int id, _NORMALIZEDRECT* rect, float borderSize) {
			if (id >= MaxStreams) {
				return false;
			}
			NGraph* pNGraph = graph;
			if (pNGraph == null) {
				return false;
			}
			Module1.PrepareCameraRect(*(long*)pNGraph, id, borderSize);
			Module1.SetCameraRect(*(long*)graph, id, rect);
			GC.KeepAlive(this);
			return true;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the stream OSD frame described by id and hf.</summary>
		/// <returns> True.</returns>


		private bool UpdateStreamOsdFrame(int id, HeadFrame hf)
		{
			return true;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the stream OSD frame video described by id and hfv.</summary>
		/// <param name="id">  [in] The camera index.</param>
		/// <param name="hfv"> [in] The video frame header.</param>
		/// <returns> True if it succeeds, false if it fails.</returns>


		private bool UpdateStreamOsdFrameVideo(int id, HeadFrameVideo hfv)
		{
			UpdateCameraFPS(id, ((HeadFrame)hfv).FPS);
			bool result = UpdateCameraOsdSize(id, hfv.Resolution.Width, hfv.Resolution.Height);
			GC.KeepAlive(this);
			return result;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the stream OSD frame audio described by id and hfa.</summary>
		/// <returns> False.</returns>


		private bool UpdateStreamOsdFrameAudio(int id, HeadFrameAudio hfa)
		{
			return false;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the stream OSD frame event described by id and hfe.</summary>
		/// <returns> False.</returns>


		private bool UpdateStreamOsdFrameEvent(int id, HeadFrameEvent hfe)
		{
			return false;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Shows or hides the camera osd.</summary>
		/// <param name="id">      [in] The camera index.</param>
		/// <param name="visible"> [in] True to show the osd.</param>
		/// <returns> True if it succeeds, false if it fails.</returns>


		unsafe private bool SetVisibleVideoOsd(int id, bool visible) {
			if (id >= MaxStreams) {
				return false;
			}
			NGraph* pNGraph = graph;
			if (pNGraph == null) {
				return false;
			}
			if (visible == true) {
				// The camera OSD object sits 1944 bytes into each camera's 7704-byte block.
				// GetCameraOSD uses the same address, so both methods act on the same object.
				Module1.ShowCameraOsd(*(long*)pNGraph + id * 7704L + 1944L);
			}
			else {
				Module1.HideCameraOsd(*(long*)pNGraph + id * 7704L + 1944L);
			}
			GC.KeepAlive(this);
			return true;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the state described by id.</summary>
		/// <param name="id"> [in] The camera index.</param>
		/// <param name="cam">[in] The camera.</param>


		unsafe private void UpdateState(int id, ICamera cam) {
			// Out-of-range ids, a missing graph and a null camera all leave the state text
			// untouched.
			if (id >= MaxStreams || graph == null || cam == null) {
				return;
			}
			string textState = ((IQuasarenObject)cam).TextState;
			// Text supplied by the camera takes priority. The state-based text is used only when
			// that text is null or empty.
			if (string.IsNullOrEmpty(textState)) {
				ECameraState state = cam.State;
				switch (state) {
					case ECameraState.Connected:
					case ECameraState.Playing:
					case ECameraState.Paused:
					case ECameraState.Loading: {
						textState = text_Processing;
						break;
					}
					default: {
						textState = text_NoVideo;
						break;
					}
				}
				// Playback overrides the running-state mapping: a camera in playback always shows
				// the no-video text, even when it is Playing or Paused. This applies only when the
				// camera gives no text of its own.
				if (IsPlayback(cam)) {
					textState = text_NoVideo;
				}
			}
			// The state text goes to the 4616-byte offset of the camera block, which comes before
			// the 4880 general box and the 5632 info box.
			CopyText(textState, (id * 7704L) + *(long*)graph + 4616L);
			GC.KeepAlive(this);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the bandwidth described by id and bandwidth.</summary>
		/// <param name="id">        [in] The camera index.</param>
		/// <param name="bandwidth"> [in] The bandwidth.</param>
		/// <param name="lineId">    [in] The line index.</param>


		private void UpdateBandwidth(int id, int bandwidth, int lineId)
		{
			// Lines turned off in the stream OSD settings are not written at all, so their text
			// keeps its previous value.
			if (!Settings.OsdStream[lineId].enabled)
			{
				GC.KeepAlive(this);
				return;
			}
			// The thresholds use powers of 1024. For example, 3145728 is at least 1048576 but
			// below 1073741824, so it is divided by 1048576 and shown as "3.0 [Mbps]".
			if (bandwidth < 1024)
			{
				int num = bandwidth;
				UpdateCameraInfoOsd(id, lineId, num.ToString("0.0") + " [bps]");
			}
			else if (bandwidth < 1048576)
			{
				float num2 = bandwidth / 1024f;
				UpdateCameraInfoOsd(id, lineId, num2.ToString("0.0") + " [Kbps]");
			}
			else if (bandwidth < 1073741824)
			{
				float num3 = bandwidth / 1048576f;
				UpdateCameraInfoOsd(id, lineId, num3.ToString("0.0") + " [Mbps]");
			}
			else
			{
				float num4 = bandwidth / 1.07374182E+09f;
				UpdateCameraInfoOsd(id, lineId, num4.ToString("0.0") + " [Gbps]");
			}
			GC.KeepAlive(this);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the pixels stat described by pixels.</summary>
		/// <param name="pixels"> [in] The pixel count.</param>


		private void UpdatePixelsStat(int pixels)
		{
			int num = Settings.OsdGeneral.LinePixels.id;
			// Divides by one million, not 2^20. For example, 2073600 pixels is shown as "2.07
			// [Mpix]".
			float num2 = pixels / 1000000f;
			UpdateTextGeneral(num, num2.ToString("0.00") + " [Mpix]");
			GC.KeepAlive(this);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Executes the 'osd off' action.</summary>
		/// <returns> True.</returns>


		private bool OsdOff()
		{
			int i = 0;
			// Hides the OSD of every slot up to MaxStreams, including slots with no camera. With
			// MaxStreams at zero or below, nothing is hidden.
			if (i < MaxStreams)
			{
				do
				{
					SetVisibleVideoOsd(i, false);
					i++;
				}
				while (i < MaxStreams);
			}
			return true;
		}
		////////////////////////////////////// Section TEXTBOX /////////////////////////////////////
		/// <summary> Updates the text box only text described by in and out.</summary>
		/// <returns> True if it succeeds, false if it fails.</returns>


		unsafe private bool UpdateTextBoxOnlyText(TextBoxConfig @in, CD3dTextBox* @out)
		{
			return this.UpdateTextBox(@in, @out, true, true, false);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the textBox described by in and out.</summary>
		/// <param name="in">               [in] The text box configuration.</param>
		/// <param name="out">              [in] The native text box.</param>
		/// <param name="linesEnabling">    [in] True to update the line states.</param>
		/// <param name="updateText">      [in] True to update the text.</param>
		/// <param name="updatePosition"> [in] True to update the position and visibility.</param>
		/// <returns> True if it succeeds, false if it fails.</returns>


		unsafe private bool UpdateTextBox(TextBoxConfig @in, CD3dTextBox* @out, bool linesEnabling, bool updateText, bool updatePosition)
		{
			if (@in == null)
			{
				return false;
			}
			// The lines are rewritten only when the config has a text list and a text update was
			// requested. A null list leaves the existing lines unchanged here.
			if (@in.TextList != null && updateText)
			{
				UpdateTextList(@in.TextList, @out, linesEnabling);
			}
			if (updatePosition)
			{
				Module1.SetTextBoxAnchor(@out, @in.Anchor);
				if (@in.PixelUnits)
				{
					Module1.SetTextBoxPositionMode(@out, EPositionMode.PM_Pixels);
					Module1.SetTextBoxPosition(@out, @in.Position.X, @in.Position.Y);
				}
				else
				{
					Module1.SetTextBoxPositionMode(@out, EPositionMode.PM_Percentage);
					// In percentage mode the config holds 0 to 100, and the native box takes
					// fractions. A Y of 50 becomes 0.5.
					float posY = @in.Position.Y / 100f;
					Module1.SetTextBoxPosition(@out, @in.Position.X / 100f, posY);
				}
			}
			// Colors are always applied, even when updatePosition is false, so a text-only update
			// also refreshes them.
			Module1.SetTextBoxTextColor(@out, (uint)@in.ColorText.ToArgb());
			Module1.SetTextBoxBackColor(@out, (uint)@in.ColorBackground.ToArgb());
			if (updatePosition)
			{
				if (@in.Enabled)
				{
					Module1.ShowTextBox(@out);
				}
				else
				{
					Module1.HideTextBox(@out);
				}
			}
			// Shadow visibility and the refresh run on every call, whatever the update flags are.
			Module1.SetTextBoxVisible(@out, @in.EnableTextShadow);
			Module1.RefreshTextBox(@out);
			GC.KeepAlive(this);
			return true;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the text box described by in and out.</summary>
		/// <returns> True if it succeeds, false if it fails.</returns>


		unsafe private bool UpdateTextBox(TextBoxConfig @in, CD3dTextBox* @out, bool linesEnabling)
		{
			return this.UpdateTextBox(@in, @out, linesEnabling, true, true);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the text box described by in and out.</summary>
		/// <returns> True if it succeeds, false if it fails.</returns>


		unsafe private bool UpdateTextBox(TextBoxConfig @in, CD3dTextBox* @out)
		{
			return this.UpdateTextBox(@in, @out, true, true, true);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Updates the text list described by textList and out.</summary>
		/// <param name="textList">      [in] The text lines.</param>
		/// <param name="out">           [in] The native text box.</param>
		/// <param name="linesEnabling"> [in] True to update the line states.</param>


		unsafe private bool UpdateTextList(OsdTextList textList, CD3dTextBox* @out, bool linesEnabling) {
			if (textList == null) {
				Module1.HideTextBox(@out);
				GC.KeepAlive(this);
				return false;
			}
			// The native line count is changed only when it differs, so an unchanged list does not
			// reset the box.
			if (Module1.GetTextBoxLineCount(@out) != textList.Count) {
				Module1.SetTextBoxLineCount(@out, textList.Count);
			}
			for (int i = 0; i < textList.Count; i++) {
				// Lines with hideName set keep whatever name the native box already holds.
				if (!textList[i].hideName) {
					char* pStrLine = (char*)Marshal.StringToHGlobalAuto(textList[i].name).ToPointer();
					Module1.SetTextBoxLineName(@out, i, pStrLine);
					// Dispose of unmanaged memory.
					Marshal.FreeHGlobal(new IntPtr(pStrLine));
				}
				string text = textList[i].Text;
				// Empty or null text leaves the native line text as it was, so blanking a line
				// through the list is not possible.
				if (!string.IsNullOrEmpty(text)) {
					char* pStrLine = (char*)Marshal.StringToHGlobalAuto(text).ToPointer();
					Module1.SetTextBoxLineText(@out, i, pStrLine);
					// Dispose of unmanaged memory.
					Marshal.FreeHGlobal(new IntPtr(pStrLine));
				}
				if (linesEnabling == true) {
					Module1.SetTextBoxLine(@out, i, textList[i].enabled);
				}
			}
			GC.KeepAlive(this);
			return true;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Gets camera osd.</summary>
		/// <param name="id"> [in] The camera index.</param>
		/// <returns> The camera osd.</returns>


		unsafe private CameraOSD* GetCameraOSD(int id)
		{
			// The graph pointer is dereferenced without a null check, so callers must only use
			// this method while the graph exists. A zero display control yields null, and that
			// null is passed straight on to SetCameraFrameState.
			ulong control = (ulong)(*(long*)graph);
			if (control != 0UL)
			{
				return (CameraOSD*)((long)control + id * 7704L + 1944L);
			}
			GC.KeepAlive(this);
			return null;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Sets the frame state described by id.</summary>
		/// <param name="id">        [in] The camera index.</param>
		/// <param name="isActive">  [in] True if the camera is active.</param>
		/// <param name="isFocused"> [in] True if the camera is focused.</param>
		/// <returns> True.</returns>


		unsafe private bool SetFrameState(int id, bool isActive, bool isFocused)
		{
			if (isActive)
			{
				if (isFocused)
				{
					Module1.SetCameraFrameState(GetCameraOSD(id), FRAME_STATE.FS_ACTIVE_IN_FOCUS);
				}
				else
				{
					Module1.SetCameraFrameState(GetCameraOSD(id), FRAME_STATE.FS_ACTIVE_OUT_FOCUS);
				}
			}
			else if (isFocused)
			{
				Module1.SetCameraFrameState(GetCameraOSD(id), FRAME_STATE.FS_INACTIVE_IN_FOCUS);
			}
			else
			{
				Module1.SetCameraFrameState(GetCameraOSD(id), FRAME_STATE.FS_INACTIVE_OUT_FOCUS);
			}
			GC.KeepAlive(this);
			return true;
		}
		////////////////////////////////////// Section HELPER //////////////////////////////////////
		/// <summary> Determines if we can camera is running.</summary>
		/// <param name="state"> [in] The camera state.</param>
		/// <returns> True if camera running, false if not.</returns>


		private bool IsCameraRunning(ECameraState state)
		{
			switch (state)
			{
			case ECameraState.Connected:
			case ECameraState.Playing:
			case ECameraState.Paused:
			case ECameraState.Loading:
				return true;
			default:
				return false;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Determines if we can camera is play back play.</summary>
		/// <param name="cam"> [in] The camera.</param>
		/// <returns> True if camera playback play, false if not.</returns>


		private bool IsPlaybackPlay(ICamera cam)
		{
			if (cam == null)
			{
				return false;
			}
			// Only Playing, Paused and Loading count. Connected does not, even though
			// IsCameraRunning treats it as running.
			if (cam.State != ECameraState.Playing && cam.State != ECameraState.Paused && cam.State != ECameraState.Loading)
			{
				return false;
			}
			GC.KeepAlive(this);
			return true;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Determines if we can camera is playback.</summary>
		/// <param name="cam"> [in] The camera.</param>
		/// <returns> True if camera playback, false if not.</returns>


		private bool IsPlayback(ICamera cam)
		{
			if (cam == null)
			{
				return false;
			}
			// Unlike IsPlaybackPlay, this also counts Synchronizing as playback.
			if (cam.State != ECameraState.Playing && cam.State != ECameraState.Loading && cam.State != ECameraState.Paused && cam.State != ECameraState.Synchronizing)
			{
				return false;
			}
			GC.KeepAlive(this);
			return true;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Gets percent of.</summary>
		/// <param name="size"> The size.</param>
		/// <returns> percent of.</returns>


		private float GetPercentOf(int size)
		{
			// Gives the share of one item out of size, in percent. For size 4 the result is 25.
			// Zero or a negative size returns 0 instead of dividing by zero.
			if (size > 0)
			{
				return (float)(1d / size * 100d);
			}
			return 0f;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Searches for the first key frame.</summary>
		/// <param name="buffer">         [in] The frame buffer.</param>
		/// <param name="index">          [in,out] The index of the found frame.</param>
		/// <param name="destPosition">   [in] The destination position.</param>
		/// <returns> The found first key frame.</returns>


		private IDataItem FindKeyFrame(DataItemBuffer buffer, ref int index, double destPosition)
		{
			// Walks backwards from the most recently added frame, at most once around the buffer,
			// looking for full or virtual key frames. It keeps the key frame whose buffer position
			// is closest to destPosition.
			int num = buffer.LastAddFrame;
			IDataItem result = null;
			// The starting distance is 100, so the first key frame is accepted when it lies within
			// 100 units of the target. Each later key frame must be strictly closer than the best
			// one so far.
			int num2 = 100;
			int num3 = buffer.BufforSize;
			int num4 = 0;
			if (num3 > 0)
			{
				int num5 = num3;
				IDataItem dataItem;
				while ((dataItem = buffer.GetFrame(num, ref num4, false)) != null)
				{
					double num6 = buffer.IsFreeProcent(num);
					if (dataItem.IsFullFrame || dataItem.IsVirtualKeyFrame)
					{
						double num7 = Math.Abs(num6 - destPosition);
						if (num7 >= num2)
						{
							break;
						}
						result = dataItem;
						index = num;
						// Stops once a key frame at or before the target has been taken. Because
						// the walk goes backwards, no earlier frame can be closer.
						if (num6 < destPosition)
						{
							break;
						}
						// The distance is truncated to an int. Key frames less than a whole unit
						// closer than the best still qualify for the next comparison.
						num2 = (int)num7;
					}
					num--;
					num5--;
					// Limits the walk to BufforSize steps, so a full circle of the buffer ends the
					// search even if GetFrame keeps returning frames.
					if (num5 <= 0)
					{
						break;
					}
				}
			}
			GC.KeepAlive(this);
			return result;
		}
		////////////////////////////////////// Section PROPS ///////////////////////////////////////
		/// <summary> Gets or sets the settings.</summary>
		/// <value> The settings.</value>


		public DisplayConfig Settings
		{
			get
			{
				// The getter creates a default config on first use, so Settings is never null.
				// Unlike the setter, it does not call ConfigUpdate.
				if (this.config == null)
				{
					this.config = new DisplayConfig();
				}
				return this.config;
			}
			set
			{
				// Assigning the settings pushes them to the display immediately through
				// ConfigUpdate, and the same happens when LoadConfiguration succeeds.
				this.config = value;
				this.ConfigUpdate();
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Gets a value indicating whether this is the primary display.</summary>
		/// <value> true if primary, false if not.</value>


		public bool IsPrimary
		{
			get
			{
				return this.bIsPrimary;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Gets or sets position in the buffer.</summary>
		/// <value> The buffer position.</value>


		public int BuffPosition
		{
			get
			{
				return this.buffPosition;
			}
			set
			{
				this.buffPosition = value;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Gets a value indicating whether the diagnostic window is visible.</summary>
		/// <value> true if diagnostic window visible, false if not.</value>


		unsafe private bool DiagWindowVisible
		{
			get
			{
				NGraph* pNGraph = graph;
				if (pNGraph != null)
				{
					ulong control = (ulong)(*(long*)pNGraph);
					if (control != 0UL)
					{
						// The diagnostics text box lives at a fixed offset of 503344 bytes from
						// the display control. It is a single box for the whole panel, not one per
						// camera.
						bool visible = Module1.IsTextBoxVisible(control + 503344UL);
						GC.KeepAlive(this);
						return visible;
					}
				}
				GC.KeepAlive(this);
				return false;
			}
			set
			{
				NGraph* pNGraph = this.graph;
				if (pNGraph != null)
				{
					ulong num = (ulong)(*(long*)pNGraph);
					if (num != 0UL)
					{
						if (value)
						{
							Module1.ShowTextBox(num + 503344UL);
						}
						else
						{
							Module1.HideTextBox(num + 503344UL);
						}
					}
				}
				GC.KeepAlive(this);
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Gets a value indicating whether the division changed.</summary>
		/// <value> true if division changed, false if not.</value>


		private bool IsDivisionChanged
		{
			get
			{
				int changed;
				// This is a reference comparison. A new WindowParams with equal contents still
				// counts as a change.
				if ((object)this.divisionToSet == (object)this.windowParams)
				{
					changed = 0;
				}
				else
				{
					changed = 1;
				}
				return changed != 0;
			}
		}
		////////////////////////////////////// Section CALLS ///////////////////////////////////////
		/// <summary> Camera border changed.</summary>
		/// <param name="cameraNumber">   [in] The camera index.</param>
		/// <param name="currentCamera">  [in] The camera parameters.</param>
		/// <returns> A ReturnCode.</returns>


		public virtual ReturnCode CameraBorderChanged(int cameraNumber, ref CamParams currentCamera)
		{
			// Before initialization every border change is rejected, because the camera OSD
			// objects may not exist yet.
			if (!this.isInitialized)
			{
				return ReturnCode.Error;
			}
			try
			{
				this.SetFrameState(cameraNumber, currentCamera.IsActive, currentCamera.IsFocused);
				// A new activation is recorded only when the camera becomes active and differs
				// from the last one activated. The actual switch is left to whatever reads
				// activateCameraId.
				if (currentCamera.IsActive && this.lastActiveCameraId != cameraNumber)
				{
					this.activateCameraId = cameraNumber;
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				return ReturnCode.Error;
			}
			GC.KeepAlive(this);
			return ReturnCode.OK;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Camera text changed.</summary>
		/// <returns> A ReturnCode.</returns>


		public virtual ReturnCode CameraTextChanged(int cameraNumber, ref CamParams currentCamera)
		{
			return ReturnCode.NotImplemented;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Query if this object is windowed changed.</summary>
		/// <returns> A ReturnCode.</returns>


		public virtual ReturnCode IsWindowedChanged(ref WindowParams currentWindow)
		{
			return ReturnCode.NotImplemented;
		}

		public int AudioVolume
		{
			get
			{
				return this.audioVolume;
			}
			set
			{
				this.audioVolume = value;
				// The stored value is updated before the decoder volume is changed, so the getter
				// reflects the request even if applying it fails.
				this.ChangeAudioVolume(value);
			}
		}

		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Query if this object is idle.</summary>
		/// <value> True if this object is idle, false if not.</value>


		public virtual bool IdleMode {
			get { return this.bIdle; }
			set { this.bIdle = value; }
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Gets a value indicating whether this object is audio enabled.</summary>
		/// <value> true if audio enabled, false if not.</value>


		public virtual bool AudioEnabled {
			get { return this.bAudioEnabled; }
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Gets codec information.</summary>
		/// <param name="ct"> [in] The codec type.</param>
		/// <returns> The codec information.</returns>


		public virtual List<CodecInfo> GetCodecInfo(CodecType ct)
		{
			// filterManager is used without a null check, so this is only valid once the panel has
			// created it.
			List<CodecInfo> codecInfo = this.filterManager.GetCodecInfo(ct);
			GC.KeepAlive(this);
			return codecInfo;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Draw rectangle.</summary>
		/// <param name="index">    [in] The object index.</param>
		/// <param name="rectangle">[in] The rectangle.</param>
		/// <param name="penWidth"> Width of the pen.</param>
		/// <param name="color">    [in] The color.</param>
		/// <returns> An int.</returns>


		public virtual int DrawRectangle(int index, RectangleF rectangle, int penWidth, Color color)
		{
			return this.DrawFillRectangle(index, rectangle, penWidth, color, RectStyle.RS_BORDER_ONLY);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Draw fill rectangle.</summary>
		/// <param name="index">    [in] The object index.</param>
		/// <param name="rectangle"> [in] The rectangle.</param>
		/// <param name="color">   [in] The color.</param>
		/// <param name="style">    [in] The rectangle style.</param>
		/// <returns> An int.</returns>


		public virtual int DrawFillRectangle(int index, RectangleF rectangle, Color color, RectStyle style)
		{
			// This overload always draws with a pen width of 2.
			return this.DrawFillRectangle(index, rectangle, 2, color, style);
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Gets drawing object count.</summary>
		/// <returns> The drawing object count.</returns>


		public virtual int GetDrawingObjectCount()
		{
			return 0;
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Query if this object is OSD camera general.</summary>
		/// <value> True if this object is OSD camera general, false if not.</value>


		public virtual bool OsdCameraGeneral
		{
			get
			{
				return this.bOsdCameraGeneral;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Query if this object is OSD camera information.</summary>
		/// <value> True if this object is OSD camera information, false if not.</value>


		public virtual bool OsdCameraInfo
		{
			get
			{
				return this.bOsdCameraInfo;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Query if this object is diagnostic displaying.</summary>
		/// <value> True if displaying diagnostics, false if not.</value>


		public virtual bool OsdDiag
		{
			get
			{
				return this.bOsdVideoInfo;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Query if this object is OSD position of space.</summary>
		/// <value> True if this object is OSD position of space, false if not.</value>


		public virtual bool OsdPOS
		{
			get
			{
				return this.bOsdPOS;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Query if this object is OSD buffer.</summary>
		/// <value> True if this object is OSD buffer, false if not.</value>


		public virtual bool OsdBuffer
		{
			get
			{
				return this.bOsdBuffer;
			}
		}
		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Query if this object is OSD all.</summary>
		/// <value> True if this object is OSD all, false if not.</value>


		public virtual bool OsdAll
		{
			get
			{
				return this.bOsdAll;
			}
		}

		////////////////////////////////////////////////////////////////////////////////
		/// <summary> Gets or sets a value indicating whether the disable OSD on load.</summary>
		/// <value> true if disable OSD on load, false if not.</value>


		public bool DisableOsdOnLoad
		{
			get
			{
				return this.bDisableOsdOnLoadConfig;
			}
			set
			{
				this.bDisableOsdOnLoadConfig = value;
			}
		}
	}
}
