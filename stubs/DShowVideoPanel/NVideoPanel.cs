// Stands in for Quasaren.Video.DShowVideoPanel.NVideoPanel (src/Quasaren/Video/DShowVideoPanel/NVideoPanel.cs), the native
// DirectShow / VMR9 / Direct3D 9 video panel (decompiled C++/CLI that calls the native renderer and
// can't be built as C#). It renders nothing: it keeps what its callers (VideoPtzControl1,
// FormVideoDShow, CtrlVideoBuffer, CtrlVideoPanelCfg) set and read back (configuration, window
// layout, buffer position, audio, OSD flags), reports DirectX as not initialised, so VideoPtzControl1
// paints its own camera tiles, and raises Initialized when started, as the native control thread does
// once the panel is up. It is compiled into the library (it uses the library's Quasaren.Video types).
using System;
using System.Collections.Generic;
using System.Drawing;
using Quasaren.Common.Enums;

namespace Quasaren.Video.DShowVideoPanel
{
	public class NVideoPanel : IVideoPtzControl, IDisposable
	{
		private DisplayConfig config;
		private bool bRun;
		private bool bIdle;
		private bool bAudioEnabled;
		private int audioVolume;
		private int buffPosition;
		private bool bZoomEnabled;
		private bool bEnableOsdText;
		private bool bOsdCameraGeneral;
		private bool bOsdCameraInfo;
		private bool bOsdVideoInfo;
		private bool bOsdAll;
		private bool bDisableOsdOnLoadConfig;

		public event EventHandler Initialized;
		public event EventHandler InitializationFailed;

		public NVideoPanel(IntPtr hwnd, string configName, int maxStreams)
		{
		}

		public NVideoPanel(IntPtr hwnd, int maxStreams)
			: this(hwnd, "default", maxStreams)
		{
		}

		public void Dispose()
		{
			bRun = false;
		}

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

		/// <summary> Pushes the settings to the renderer; there is none here.</summary>
		public void ConfigUpdate()
		{
		}

		public bool IsDirectXInitialized()
		{
			return false;
		}

		public bool IsRender()
		{
			return false;
		}

		public void Reset()
		{
		}

		public void SetVideoHandle(IntPtr hwnd)
		{
		}

		/// <summary> Starts the panel once; raises Initialized (the panel has nothing native to set up).</summary>
		public bool Start()
		{
			if (bRun)
			{
				return false;
			}
			bRun = true;
			EventHandler initialized = Initialized;
			if (initialized != null)
			{
				initialized(this, EventArgs.Empty);
			}
			return true;
		}

		public DisplayConfig Settings
		{
			get
			{
				if (this.config == null)
				{
					this.config = new DisplayConfig();
				}
				return this.config;
			}
			set
			{
				this.config = value;
				this.ConfigUpdate();
			}
		}

		public int BuffPosition
		{
			get { return this.buffPosition; }
			set { this.buffPosition = value; }
		}

		public int AudioVolume
		{
			get { return this.audioVolume; }
			set { this.audioVolume = value; }
		}

		public bool DisableOsdOnLoad
		{
			get { return this.bDisableOsdOnLoadConfig; }
			set { this.bDisableOsdOnLoadConfig = value; }
		}

		// IVideoPtzControl

		public virtual ReturnCode SetWindowParamsPtr(ref WindowParams windowParamsPtr)
		{
			return ReturnCode.OK;
		}

		public virtual ReturnCode CameraChanged(int cameraNumber, ref CamParams currentCamera)
		{
			return ReturnCode.OK;
		}

		public virtual ReturnCode CameraBorderChanged(int cameraNumber, ref CamParams currentCamera)
		{
			return ReturnCode.OK;
		}

		public virtual ReturnCode CameraTextChanged(int cameraNumber, ref CamParams currentCamera)
		{
			return ReturnCode.OK;
		}

		public virtual ReturnCode IsWindowedChanged(ref WindowParams currentWindow)
		{
			return ReturnCode.OK;
		}

		public virtual ReturnCode CameraFullScreenChanged(ref WindowParams currentWindow)
		{
			return ReturnCode.OK;
		}

		public virtual bool ShowMotion(bool val)
		{
			return true;
		}

		public virtual bool IdleMode
		{
			get { return this.bIdle; }
			set { this.bIdle = value; }
		}

		public virtual bool AudioEnabled
		{
			get { return this.bAudioEnabled; }
			set { this.bAudioEnabled = value; }
		}

		/// <summary> No DirectShow filters are registered here.</summary>
		public virtual List<CodecInfo> GetCodecInfo(CodecType ct)
		{
			return new List<CodecInfo>();
		}

		public virtual int DrawRectangle(int index, RectangleF rectangle, int penWidth, Color color)
		{
			return index;
		}

		public virtual int DrawFillRectangle(int index, RectangleF rectangle, Color color, RectStyle style)
		{
			return index;
		}

		public virtual int DrawFillRectangle(int index, RectangleF rectangle, int penWidth, Color color, RectStyle style)
		{
			return index;
		}

		public virtual bool RemoveDrawingObject(int index)
		{
			return true;
		}

		public virtual bool RemoveAllDrawingObjects()
		{
			return true;
		}

		public virtual int GetDrawingObjectCount()
		{
			return 0;
		}

		public virtual bool ZoomEnabled
		{
			get { return this.bZoomEnabled; }
			set { this.bZoomEnabled = value; }
		}

		public virtual int SetZoom(RectangleF rectangle, RectangleF previewRect)
		{
			return 0;
		}

		public virtual bool ShowText(string text)
		{
			return true;
		}

		public virtual bool ShowText(OsdTextList textList)
		{
			return true;
		}

		public virtual bool EnableOsdText
		{
			get { return this.bEnableOsdText; }
			set { this.bEnableOsdText = value; }
		}

		public virtual bool OsdCameraGeneral
		{
			get { return this.bOsdCameraGeneral; }
			set { this.bOsdCameraGeneral = value; }
		}

		public virtual bool OsdCameraInfo
		{
			get { return this.bOsdCameraInfo; }
			set { this.bOsdCameraInfo = value; }
		}

		public virtual bool OsdDiag
		{
			get { return this.bOsdVideoInfo; }
			set { this.bOsdVideoInfo = value; }
		}

		public virtual bool OsdAll
		{
			get { return this.bOsdAll; }
			set { this.bOsdAll = value; }
		}
	}
}
