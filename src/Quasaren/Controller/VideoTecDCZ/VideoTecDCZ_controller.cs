/*
 * Reads a DirectInput game controller (a VideoTec DCZ joystick or keyboard) and turns its axis and
 * button changes into actions in the video application. The constructor picks the first attached
 * controller, acquires it, builds four axes and one button entry per device button, starts the
 * inherited thread and a one-second timer, loads a button layout chosen by the device name, and
 * registers itself as Root.PtzController. Each UpdateStatus polls the device, then compares axes
 * and buttons with their stored values and raises move, stop, down and up events only on changes.
 * The current Mode decides where axis input goes: a simulated desktop mouse, digital zoom, live or
 * player navigation with a shuttle, or PTZ camera movement. Video window, playback and PTZ events
 * switch Mode, and Dispose stops the thread and timer before releasing the device.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Controller;
using Quasaren.Controller.Interfaces;
using Quasaren.Common.Controller.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Base.Events;
using Quasaren.Video;
using SlimDX.DirectInput;

namespace Quasaren.Controller.VideoTecDCZ
{
    using Root = global::Quasaren.Common.Root;
	/// <summary>
	/// Provides integration support for VideoTec ACVSS DCZ keyboard.
	/// </summary>
	[Serializable()]
	public class VideoTecDCZ_controller : Quasaren.Controller.Controller, IDisposable
	{
		/// <summary>
		/// Number of screens, read in the constructor; it widens mouseWidthMax so the simulated
		/// mouse can span every monitor.
		/// </summary>
		int monitorCount = 0;
		[NonSerialized]
		private SlimDX.DirectInput.DirectInput directInput = new SlimDX.DirectInput.DirectInput();
		const int divisionFirst = 0;
		const int divisionLast = 5;
		[NonSerialized]
		private SlimDX.DirectInput.Joystick joystickDevice;
		[NonSerialized]
		private JoystickState joystickState;
		[NonSerialized]
		private int axisCount = 0;
		[NonSerialized]
		private IntPtr hWnd;
		[NonSerialized]
		private string[] systemJoysticks = null;
		[NonSerialized]
		private bool mouseMode = false;
		/// <summary>
		/// Mouse position as a percentage (0 to 100) of the virtual desktop; MouseMode resets both
		/// values to 50, the centre.
		/// </summary>
		[NonSerialized]
		private float mouseX = 50;
		[NonSerialized]
		private float mouseY = 50;
		/// <summary>
		/// Per-update multipliers from axis Value to percentage points: cursorSpeed for digital
		/// zoom and SetCursorPosition, mouseCursorSpeed for mouse mode. For example, an axis Value
		/// of 50 moves mouseX by 50 * 0.02 = 1 point per update.
		/// </summary>
		[NonSerialized]
		private float cursorSpeed = 0.03f;
		[NonSerialized]
		private float mouseCursorSpeed = 0.02f;
		[NonSerialized]
		private float cursorX = 0;
		[NonSerialized]
		private float cursorY = 0;
		[NonSerialized]
		private float cursorZ = 0;

		[NonSerialized]
		private bool digitalZoomEnabled = false;
		/// <summary>
		/// Digital zoom cursor as percentages; X and Y give the zoom centre and Z the zoom amount
		/// passed to DigitalZoomSet.
		/// </summary>
		[NonSerialized]
		private float cursorDigitalZoomX = 50;
		[NonSerialized]
		private float cursorDigitalZoomY = 50;
		[NonSerialized]
		private float cursorDigitalZoomZ = 50;
		[NonSerialized]
		private EnumControllerMode mode;

		/// <summary>
		/// Direction last picked by SetDirection; Center means no PTZ cursor direction is active.
		/// </summary>
		private Quasaren.Common.Controller.Enums.Directions direction = Quasaren.Common.Controller.Enums.Directions.Center;
		/// <summary>
		/// Threshold in axis Value units that SetDirection uses; an axis must go beyond +32 or
		/// below -32 to count as a direction.
		/// </summary>
		private const int valueBorder = 32;
		/// <summary>
		/// Width of the absolute mouse range; the constructor multiplies it by monitorCount, and
		/// MouseMove divides by it again.
		/// </summary>
		private int mouseWidthMax = 65536;
		private int mouseHeightMax = 65536;
		/// <summary>
		/// Time of the last Direction change; SetDirection resets the direction to Center once this
		/// is over one second old.
		/// </summary>
		DateTime directionModifyLastTime = DateTime.Now;
		/// <summary>
		/// Guid of the acquired controller, saved by AcquireJoystickButtons so Poll can check
		/// whether the device is still attached.
		/// </summary>
		Guid deviceGuid;
		[NonSerialized]
		protected System.Timers.Timer timerBufferNum;

		private const int MK_LBUTTON = 0x0001;

		int playerCursorPosition = 50;

		private enum Messages : int
		{
			WM_LBUTTONDOWN = 0x0201,
			WM_LBUTTONUP = 0x0202,
		}

		[DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private static extern int SendMessage(IntPtr hWnd, // handle to destination window 
			VideoTecDCZ_controller.Messages uMsg, // message 
			int wParam,
			IntPtr lParam // application-defined value 
			);

		/// <summary>
		/// Win32 mouse_event; with the Absolute flag, dx and dy are normalized coordinates (0 to
		/// 65535) rather than pixel deltas.
		/// </summary>
		[DllImport("User32.dll")]
		static extern void mouse_event(MouseFlags dwFlags, int dx, int dy, int dwData, UIntPtr dwExtraInfo);

		/// <summary>
		/// Flag values match the Win32 MOUSEEVENTF constants, so they can be combined and passed
		/// straight to mouse_event.
		/// </summary>
		[Flags]
		private enum MouseFlags
		{
			Move = 0x0001,
			LeftDown = 0x0002,
			LeftUp = 0x0004,
			RightDown = 0x0008,
			RightUp = 0x0010,
			VirtualDesk = 0x4000,
			Absolute = 0x8000
		}

		/// <summary>
		/// The shuttle speed from the current and previous update; comparing them lets SpeedSet run
		/// only when the speed changes.
		/// </summary>
		[NonSerialized]
		private int shuttlePosition = 0;
		[NonSerialized]
		private int shuttlePositionOld = 0;
		/// <summary>
		/// Mode that was active before the latest Mode change, written through the
		/// LastControllerMode property.
		/// </summary>
		[NonSerialized]
		private EnumControllerMode lastControllerMode = EnumControllerMode.PLAYER_NAVIGATOR;

		/// <summary>
		/// Time GetBufferNum last ran; the timer handler uses it to call GetBufferNum at most once
		/// every five seconds.
		/// </summary>
		DateTime buffetNumModifyTime = DateTime.Now;
		private int osdNum;
		/// <summary>
		/// Constructor: acquires DCZ keys; used by the Player.
		/// </summary>
		/// <param name="window_handle">Handle to the parent window; can be retrieved through Control.Handle</param>
		public VideoTecDCZ_controller(System.IntPtr window_handle)
		{
			// Any failure during setup is caught by the inner handler, which leaves the controller
			// disabled.
			try
			{
				try
				{
					// The handle must be stored before FindJoysticks, because SetCooperativeLevel
					// needs it for each device.
					hWnd = window_handle;
					Enabled = false;
					// Only the first attached controller is used; with none attached,
					// FindJoysticks returns null and the thread and timer are never started.
					string[] joys = FindJoysticks();
					if (joys != null && joys[0] != null)
					{
						AcquireJoystickButtons(joys[0]);
						Enabled = true;
						// The Mode setter records the previous mode itself, so LastControllerMode
						// is set after it to override that value with PLAYER_NAVIGATOR.
						Mode = EnumControllerMode.LIVE_NAVIGATOR;
						LastControllerMode = EnumControllerMode.PLAYER_NAVIGATOR;
						this.Enabled = true;
						this.run = true;
						// The thread starts only after AcquireJoystickButtons has filled the axis
						// and button lists.
						this.thread.Start();

						// The timer ticks every second, but its handler acts only after five
						// seconds, so GetBufferNum runs about every fifth tick.
						timerBufferNum = new System.Timers.Timer();
						buffetNumModifyTime = DateTime.Now;
						timerBufferNum.Interval = 1000;
						timerBufferNum.Elapsed += new System.Timers.ElapsedEventHandler(timerBufferNum_Elapsed);
						timerBufferNum.Enabled = true;

						// The layout is chosen by the instance name. Both setup methods index
						// axiss[2], so they rely on the four axes that AcquireJoystickButtons
						// added.
						if (joys[0].Contains("DCZ"))
						{
							Setup_DCZ();
						}
						else
						{
							Setup_KBD_ACVSS();
						}
						// With two monitors, mouseWidthMax becomes 131072, which matches the
						// percentage-to-coordinate conversion in UpdateJoystick.
						monitorCount = Screen.AllScreens.Length;
						mouseWidthMax = 65536 * monitorCount;

						// Registers this controller globally; Dispose sets it back to null.
						Quasaren.Common.Root.PtzController = this;
					}
				}
				catch
				{
					Enabled = false;
				}
			}
			catch
			{
				MessageBox.Show("DCZ controller missing");
				Enabled = false;
			}
		}
		/// <summary>
		/// Default button map for the DCZ joystick, buttons 0 to 31. The Z axis is not inverted
		/// here, unlike the keyboard layout.
		/// </summary>
		void Setup_DCZ()
		{
			//axis[0] is X
			//axis[1] is Y
			//axis[2] is Z
			//axis[3] is Joystick feather/Keyboard shuttle

			axiss[2].Inverted = false;

			//assign default functions
			AssignFunction(0, ControllerButtonFunction.Player_Play);
			AssignFunction(1, ControllerButtonFunction.Player_Pause);
			AssignFunction(2, ControllerButtonFunction.Player_Step);
			AssignFunction(3, ControllerButtonFunction.Player_StepBack);
			AssignFunction(4, ControllerButtonFunction.Player_Rewind);
			AssignFunction(5, ControllerButtonFunction.Player_FastForward);
			AssignFunction(6, ControllerButtonFunction.Player_Last);
			AssignFunction(7, ControllerButtonFunction.Player_First);
			AssignFunction(8, ControllerButtonFunction.Player_Stop);
			AssignFunction(9, ControllerButtonFunction.Toggle_Zoom);
			AssignFunction(10, ControllerButtonFunction.Toggle_PTZ);
			AssignFunction(11, ControllerButtonFunction.Split_1);
			AssignFunction(12, ControllerButtonFunction.Split_4);
			AssignFunction(13, ControllerButtonFunction.Split_16);
			AssignFunction(14, ControllerButtonFunction.Split_64);
			AssignFunction(15, ControllerButtonFunction.Split_49);
			AssignFunction(16, ControllerButtonFunction.Split_8);
			AssignFunction(17, ControllerButtonFunction.Split_12);
			AssignFunction(18, ControllerButtonFunction.GoTo_Preset_1);
			AssignFunction(19, ControllerButtonFunction.GoTo_Preset_2);
			AssignFunction(20, ControllerButtonFunction.GoTo_Preset_3);
			AssignFunction(21, ControllerButtonFunction.GoTo_Preset_4);
			AssignFunction(22, ControllerButtonFunction.GoTo_Preset_5);
			AssignFunction(23, ControllerButtonFunction.GoTo_Preset_6);
			AssignFunction(24, ControllerButtonFunction.GoTo_Preset_7);
			AssignFunction(25, ControllerButtonFunction.GoTo_Preset_8);
			AssignFunction(26, ControllerButtonFunction.Split_25);
			AssignFunction(27, ControllerButtonFunction.Split_36);
			AssignFunction(28, ControllerButtonFunction.Split_6);
			AssignFunction(29, ControllerButtonFunction.Split_9);
			AssignFunction(30, ControllerButtonFunction.Split_13);
			AssignFunction(31, ControllerButtonFunction.Split_7);
		}
		/// <summary>
		/// Default map for the keyboard: the same player buttons 0 to 8, the other functions at
		/// different ids, and the Z axis inverted.
		/// </summary>
		void Setup_KBD_ACVSS()
		{
			//axis[0] is X
			//axis[1] is Y
			//axis[2] is Z
			//axis[3] is Keyboard shuttle(Joystick feather on DCZ)
			axiss[2].Inverted = true;

			//assign default functions
			AssignFunction(0, ControllerButtonFunction.Player_Play);
			AssignFunction(1, ControllerButtonFunction.Player_Pause);
			AssignFunction(2, ControllerButtonFunction.Player_Step);
			AssignFunction(3, ControllerButtonFunction.Player_StepBack);
			AssignFunction(4, ControllerButtonFunction.Player_Rewind);
			AssignFunction(5, ControllerButtonFunction.Player_FastForward);
			AssignFunction(6, ControllerButtonFunction.Player_Last);
			AssignFunction(7, ControllerButtonFunction.Player_First);
			AssignFunction(8, ControllerButtonFunction.Player_Stop);

			AssignFunction(9, ControllerButtonFunction.Toggle_PTZ);
			AssignFunction(10, ControllerButtonFunction.GoTo_Preset_4);
			AssignFunction(11, ControllerButtonFunction.Split_36);
			AssignFunction(12, ControllerButtonFunction.Split_8);
			AssignFunction(13, ControllerButtonFunction.GoTo_Preset_1);
			AssignFunction(14, ControllerButtonFunction.Split_12);
			AssignFunction(15, ControllerButtonFunction.GoTo_Preset_3);
			AssignFunction(16, ControllerButtonFunction.Split_25);
			AssignFunction(17, ControllerButtonFunction.Toggle_Zoom);
			AssignFunction(18, ControllerButtonFunction.Split_1);
			AssignFunction(19, ControllerButtonFunction.GoTo_Preset_7);
			AssignFunction(20, ControllerButtonFunction.GoTo_Preset_8);
			AssignFunction(21, ControllerButtonFunction.Split_4);
			AssignFunction(22, ControllerButtonFunction.Split_16);
			AssignFunction(23, ControllerButtonFunction.Split_64);
			AssignFunction(24, ControllerButtonFunction.Split_49);
			AssignFunction(25, ControllerButtonFunction.GoTo_Preset_2);
			AssignFunction(26, ControllerButtonFunction.GoTo_Preset_5);
			AssignFunction(27, ControllerButtonFunction.GoTo_Preset_6);
			AssignFunction(28, ControllerButtonFunction.Split_6);
			AssignFunction(29, ControllerButtonFunction.Split_9);
			AssignFunction(30, ControllerButtonFunction.Split_13);
			AssignFunction(31, ControllerButtonFunction.Split_7);
		}
		/// <summary>
		/// Ids at or above buttons.Count are skipped with false, so a device with fewer than 32
		/// buttons keeps only the ids it has; negative ids are not checked.
		/// </summary>
		private bool AssignFunction(Int32 buttonId, Quasaren.Common.Controller.Enums.ControllerButtonFunction function)
		{
			if (buttonId < buttons.Count)
			{
				buttons[buttonId].Function = function;
				return true;
			}
			else
				return false;
		}
		/// <summary>
		/// Runs on a timer thread each second and calls GetBufferNum once five seconds have passed
		/// since its last call.
		/// </summary>
		void timerBufferNum_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			DateTime dtTimer = DateTime.Now;
			if (DateTime.Now - buffetNumModifyTime >= TimeSpan.FromSeconds(5))
			{
				buffetNumModifyTime = DateTime.Now;
				GetBufferNum();
			}
		}
		#region Properties
		/// <summary>
		/// [Get / Set] Set / Retrieves current mouse mode; Allows to simulate mouse events and to control all windows on desktop
		/// </summary>
		public bool MouseMode
		{
			get { return mouseMode; }
			set
			{
				// The position is recentred whenever the property is set, whether mouse mode is
				// turned on or off.
				mouseX = 50; mouseY = 50;
				mouseMode = value;
			}
		}
		/// <summary>
		/// [Get / Set] Set / Retrieves current digital zoom mode; Allows to zoom into the image
		/// </summary>
		public bool DigitalZoomEnabled
		{
			get { return digitalZoomEnabled; }
			set
			{
				// Both branches recentre the zoom cursor; with Z at 50, UpdateJoystick passes 1 -
				// 0.5 = 0.5 as the zoom value. digitalZoom may be null, and then only the local
				// flag changes.
				digitalZoomEnabled = value;
				if (digitalZoomEnabled)
				{
					cursorDigitalZoomX = 50;
					cursorDigitalZoomY = 50;
					cursorDigitalZoomZ = 50;
					if (digitalZoom != null)
						digitalZoom.ZoomEnable(true);
				}
				else
				{
					cursorDigitalZoomX = 50;
					cursorDigitalZoomY = 50;
					cursorDigitalZoomZ = 50;
					if (digitalZoom != null)
						digitalZoom.ZoomEnable(false);
				}
			}
		}
		/// <summary>
		/// [Get / Set] Set / Retrieves current mode;
		/// </summary>
		public EnumControllerMode Mode
		{
			get { return mode; }
			set
			{
				// The controller is disabled while the mode switches and enabled again at the end;
				// an exception is swallowed and leaves Enabled false.
				try
				{
					LastControllerMode = mode;
					Enabled = false;
					mode = value;
					if (mode == EnumControllerMode.PLAYER_NAVIGATOR)
					{
						// Entering player navigation opens the player window if none exists and
						// takes it as playerNavigator when it implements
						// IControllerPlayerNavigator.
						if (Root.Windows.Player == null)
						{
							Root.Windows.ShowPlayer();
							if (Root.Windows.PlayerForm is IControllerPlayerNavigator)
								playerNavigator = (IControllerPlayerNavigator)Root.Windows.PlayerForm;
						}
						if (player != null)
							player.SetAllCamerasAsGlobalPlayback();
					}
					else if (mode == EnumControllerMode.LIVE_NAVIGATOR)
					{
						if (player != null)
							player.SetAllCamerasAsLive();
					}
					// PTZ on the video window is turned on only in CAMERA_PTZ mode and off in
					// every other mode.
					if (VideoWindow != null)
					{
						if (mode == EnumControllerMode.CAMERA_PTZ)
							VideoWindow.PtzEnabled = true;
						else
							VideoWindow.PtzEnabled = false;
					}
					if (osd != null)
						osd.SetMode(mode.ToString());
					Enabled = true;
				}
				catch { }
			}
		}
		/// <summary>
		/// [Get / Set] Set / Retrieves current PTZ directionl; Movements of the PTZ camera
		/// </summary>
		public Quasaren.Common.Controller.Enums.Directions Direction
		{
			get { return direction; }
			set
			{
				// Each assignment refreshes the timestamp, including Center; only a direction
				// other than Center moves the PTZ cursor on the video window.
				direction = value;
				directionModifyLastTime = DateTime.Now;
				if (direction != Quasaren.Common.Controller.Enums.Directions.Center)
					videoWindow.SetCursorPositionPTZ(direction);
			}
		}
		/// <summary>
		/// [Get] Retrieves the number of detected joystick axis
		/// </summary>
		public int AxisCount
		{
			get { return axisCount; }
		}
		#endregion

		#region Private joystick methods

		/// <summary>
		/// Lists all joysticks attached to the system
		/// </summary>
		/// <returns>List of found joystick names</returns>
		public string[] FindJoysticks()
		{
			// Returns null when nothing is attached or enumeration throws. Otherwise it returns
			// the instance names in enumeration order, and joystickDevice is left as the last
			// device enumerated.
			systemJoysticks = null;
			try
			{
				IList<DeviceInstance> diJoys = directInput.GetDevices(DeviceClass.GameController, DeviceEnumerationFlags.AttachedOnly);
				if (diJoys.Count > 0)
				{
					systemJoysticks = new string[diJoys.Count];
					Int32 counter = 0;
					foreach (DeviceInstance instance in diJoys)
					{
						joystickDevice = new SlimDX.DirectInput.Joystick(directInput, instance.InstanceGuid);
						// Background and Nonexclusive let the device be read while the window
						// lacks focus and without blocking other programs.
						joystickDevice.SetCooperativeLevel(hWnd, CooperativeLevel.Background | CooperativeLevel.Nonexclusive);
						systemJoysticks[counter] = joystickDevice.Information.InstanceName;
						counter++;
					}
				}
			}
			catch (Exception) { }

			return systemJoysticks;
		}
		/// <summary>
		/// Aquires all buttons and axis from the selected joystick
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public bool AcquireJoystickButtons(string name)
		{
			#region Acquire and set up the joystick
			try
			{
				// The first device whose instance name matches exactly is used; its Guid is kept
				// for the attach check in Poll.
				IList<DeviceInstance> diJoys = directInput.GetDevices(DeviceClass.GameController, DeviceEnumerationFlags.AttachedOnly);
				Int32 counter = 0;
				bool itWasFound = false;
				foreach (DeviceInstance instance in diJoys)
				{
					if (instance.InstanceName == name)
					{
						itWasFound = true;
						joystickDevice = new SlimDX.DirectInput.Joystick(directInput, instance.InstanceGuid);
						joystickDevice.SetCooperativeLevel(hWnd, CooperativeLevel.Background | CooperativeLevel.Nonexclusive);
						deviceGuid = instance.InstanceGuid;
						break;
					}
					counter++;
				}
				if (!itWasFound)
					return false;

				// The device must be acquired before its state can be polled.
				joystickDevice.Acquire();
				SlimDX.DirectInput.Capabilities joyCap = joystickDevice.Capabilities;
			#endregion

				// Four axes are added in the fixed order that UpdateJoystick indexes: X, Y (Tilt),
				// Z (Zoom) and the shuttle fed from RotationX.
				axiss.Add(new Axis(ControllerAxisFunction.Default, false, 0, 65535, 32767, 200, 511));
				axiss.Add(new Axis(ControllerAxisFunction.Tilt, true, 0, 65535, 32767, 200, 511));
				axiss.Add(new Axis(ControllerAxisFunction.Zoom, false, 0, 65535, 32767, 200, 511));
				axiss.Add(new Axis(ControllerAxisFunction.Shuttle, true, 0, 65535, 32767, 100, 511));
				// The button list is rebuilt with one entry per device button, each carrying its
				// own index i.
				buttons.Clear();
				for (int i = 0; i < joyCap.ButtonCount; i++)
				{
					buttons.Add(new Button(ControllerButtonFunction.Default, "", "", i));
				}
				// axisCount reports what the device has, while the axis list always holds four
				// entries.
				axisCount = joyCap.AxesCount;
				this.Enabled = true;
				// One update right after acquiring loads the first device state.
				this.UpdateStatus();
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Releases the joystick; no further events are triggered
		/// </summary>
		public void ReleaseJoystick()
		{
			if (joystickDevice != null)
				joystickDevice.Unacquire();
		}
		/// <summary>
		/// Updates the joystick status if allowed
		/// </summary>
		/// <returns>True if update was successful</returns>
		protected override bool UpdateStatus()
		{
			// Poll runs first so both checks see fresh state. The non-short-circuit & makes
			// UpdateButtons run even when UpdateJoystick returns false, for example when no video
			// window is set.
			DateTime dtTimer = DateTime.Now;
			bool updated = false;
			Poll();
			if (UpdateJoystick() & UpdateButtons())
			{
				updated = true;
			}
			return updated;
		}
		/// <summary>
		/// Push state change for joystick
		/// </summary>
		private void Poll()
		{
			try
			{
				// If the device is unplugged while mouse mode is on, mouse mode is turned off so
				// the stale state no longer moves the cursor. Errors are swallowed and keep the
				// previous joystickState.
				if (MouseMode && !directInput.IsDeviceAttached(deviceGuid))
					MouseMode = false;
				joystickDevice.Poll();
				joystickState = joystickDevice.GetCurrentState();
			}
			catch (Exception) { }
		}
		/// <summary>
		/// Analyzes joystick axis movement
		/// </summary>
		/// <returns>True if successful</returns>
		private bool UpdateJoystick()
		{
			// Without a video window, axis values are not stored at all, so changes are not
			// recorded until one is set.
			if (videoWindow == null)
				return false;
			try
			{

				bool updated = false;
				// Each raw device value is copied into its axis only when it differs, and the axis
				// is marked as changed.
				if (axiss[0].ValueFromDevice != joystickState.X)
				{
					updated = true;
					axiss[0].ValueFromDevice = joystickState.X;
					axiss[0].ChangedFromLastUpdate = true;
				}
				if (axiss[1].ValueFromDevice != joystickState.Y)
				{
					updated = true;
					axiss[1].ValueFromDevice = joystickState.Y;
					axiss[1].ChangedFromLastUpdate = true;
				}
				if (axiss[2].ValueFromDevice != joystickState.Z)
				{
					updated = true;
					axiss[2].ValueFromDevice = joystickState.Z;
					axiss[2].ChangedFromLastUpdate = true;
				}
				if (axiss[3].ValueFromDevice != joystickState.RotationX)
				{
					updated = true;
					axiss[3].ValueFromDevice = joystickState.RotationX;
					axiss[3].ChangedFromLastUpdate = true;
				}
				// Events fire only on a change: OnJoyStop when every axis is zero after the
				// update, otherwise OnJoyMove. A stick held still raises nothing new.
				if (updated && axiss[0].IsZero && axiss[1].IsZero && axiss[2].IsZero && axiss[3].IsZero)
					this.OnJoyStop(new AxisEventArgs(axiss));
				else if (updated)
					this.OnJoyMove(new AxisEventArgs(axiss));
				// forced simulated mouse events
				if (MouseMode && (!axiss[0].IsZero || !axiss[1].IsZero || !axiss[2].IsZero))
				{
					SetCursorPositionMouse(axiss[0].Value, axiss[1].Value);
					// Percentages become absolute coordinates. For example, mouseX 50 with two
					// monitors gives 50 * 131072 / 100 = 65536, which MouseMove scales to 32768,
					// the middle of the virtual desktop.
					int mouseX_ = (int)(mouseX * mouseWidthMax / 100f);
					int mouseY_ = (int)(mouseY * mouseHeightMax / 100f);
					MouseMove(mouseX_, mouseY_);
				}
				else if (digitalZoomEnabled && (!axiss[0].IsZero || !axiss[1].IsZero || !axiss[2].IsZero))
				{
					SetCursorPositionDigitalZoom(axiss[0].Value, axiss[1].Value, axiss[2].Value);
					// The zoom amount is capped at 98, so the value passed is never below 0.02. Z
					// at 50 gives 0.5 and Z at 100 gives 0.02; X and Y are passed as fractions
					// from 0 to 1.
					float zoomScale = cursorDigitalZoomZ > 98 ? 98 : cursorDigitalZoomZ;
					digitalZoom.DigitalZoomSet(cursorDigitalZoomX / 100, cursorDigitalZoomY / 100, 1 - (zoomScale / 100));
				}
				else
				{
					// In both navigator modes the stick chooses a direction; only in player
					// navigation does the shuttle axis set playback speed, and only when the speed
					// changes.
					if (Mode == EnumControllerMode.LIVE_NAVIGATOR || Mode == EnumControllerMode.PLAYER_NAVIGATOR)
					{
						SetDirection();
						if (Mode == EnumControllerMode.PLAYER_NAVIGATOR)
						{
							shuttlePositionOld = shuttlePosition;
							shuttlePosition = GetShuttlePosition();
							if (shuttlePosition != shuttlePositionOld && playerNavigator != null)
								playerNavigator.SpeedSet(shuttlePosition);
						}
					}
				}

				return true;
			}
			catch (Exception) { return false; }
		}
		private void MouseMove(int x, int y)
		{
			// With the Absolute and VirtualDesk flags, x and y are normalized coordinates across the
			// whole virtual desktop rather than pixel deltas, so x is scaled back to that range.
			MouseFlags mf = MouseFlags.Absolute | MouseFlags.VirtualDesk | MouseFlags.Move;
			// The long cast keeps the product from overflowing int, since x can reach 65536 *
			// monitorCount and 65536 * 65536 already exceeds int range.
			mouse_event(mf, (int)((long)x * 65536 / mouseWidthMax), y, 0, System.UIntPtr.Zero);
		}
		private void MouseLeftClick(int x, int y)
		{
			// Move, press and release are sent at the same coordinates; without VirtualDesk the
			// absolute coordinates map to the primary monitor.
			MouseFlags mf = MouseFlags.Absolute | MouseFlags.Move;
			mouse_event(mf, x, y, 0, System.UIntPtr.Zero);
			mf = MouseFlags.Absolute | MouseFlags.LeftDown;
			mouse_event(mf, x, y, 0, System.UIntPtr.Zero);
			mf = MouseFlags.Absolute | MouseFlags.LeftUp;
			mouse_event(mf, x, y, 0, System.UIntPtr.Zero);
		}
		private void MouseRightClick(int x, int y)
		{
			// Same three-step sequence as MouseLeftClick, but with the right button.
			MouseFlags mf = MouseFlags.Absolute | MouseFlags.Move;
			mouse_event(mf, x, y, 0, System.UIntPtr.Zero);
			mf = MouseFlags.Absolute | MouseFlags.RightDown;
			mouse_event(mf, x, y, 0, System.UIntPtr.Zero);
			mf = MouseFlags.Absolute | MouseFlags.RightUp;
			mouse_event(mf, x, y, 0, System.UIntPtr.Zero);
		}
		/// <summary>
		/// Simulates shuttle control
		/// </summary>
		/// <returns></returns>
		private int GetShuttlePosition()
		{
			//for shuttle - joystick feather
			if (axiss[3].Value == 0)
				return 9;
			else if (axiss[3].Value < 0)
				return (axiss[3].Value + 64) / 7;
			else if (axiss[3].Value > 0)
				return 9 + (axiss[3].Value / 4);
			else
				return 9;
		}
		/// <summary>
		/// Analyzes PTZ direction and saves it for further update
		/// </summary>
		private void SetDirection()
		{
			// A new direction is picked only from Center. X is checked before Y, so X = 40 and Y =
			// -50 gives Right, because 40 is above the 32 threshold.
			if (direction == Quasaren.Common.Controller.Enums.Directions.Center)
			{
				if (axiss[0].Value > valueBorder)
					this.Direction = Quasaren.Common.Controller.Enums.Directions.Right;
				else if (axiss[0].Value < -valueBorder)
					this.Direction = Quasaren.Common.Controller.Enums.Directions.Left;
				else if (axiss[1].Value > valueBorder)
					this.Direction = Quasaren.Common.Controller.Enums.Directions.Down;
				else if (axiss[1].Value < -valueBorder)
					this.Direction = Quasaren.Common.Controller.Enums.Directions.Up;
			}
			else // after a second set the direction back to center, as the axes do not always return
			{
				// Returning both axes to zero recentres at once. The one-second check also
				// recentres a held stick, so the next update picks the direction again and moves
				// the PTZ cursor again.
				if (axiss[0].IsZero && axiss[1].IsZero)
					Direction = Quasaren.Common.Controller.Enums.Directions.Center;
				if (DateTime.Now - directionModifyLastTime > TimeSpan.FromMilliseconds(1000))
					Direction = Quasaren.Common.Controller.Enums.Directions.Center;
			}
		}
		/// <summary>
		/// Updates buttons state
		/// </summary>
		/// <returns></returns>
		private bool UpdateButtons()
		{
			try
			{
				// Buttons are matched to the state array by position. If the device reports fewer
				// states than there are buttons, the index exception is caught and false is
				// returned.
				bool[] state = joystickState.GetButtons();
				Int32 i = 0;
				String str = "";
				foreach (Quasaren.Controller.Button btn in this.buttons)
				{
					bool buttonPressed = false;
					if (state[i])
						buttonPressed = true;
					else
						buttonPressed = false;
					// Only transitions raise events, so a held button raises one OnButtonDown and
					// one OnButtonUp when released.
					if (buttonPressed != this.buttons[i].IsDown)
					{
						this.buttons[i].IsDown = buttonPressed;
						if (buttonPressed)
						{
							str = str + " " + this.buttons[i].Index.ToString() + "down";
							this.OnButtonDown(new ButtonEventArgs(this.buttons[i]));
						}
						else
						{
							str = str + " " + this.buttons[i].Index.ToString() + "up";
							this.OnButtonUp(new ButtonEventArgs(this.buttons[i]));
						}
					}
					i++;
				}
				return true;
			}
			catch (Exception) { return false; }
		}

		/// <summary>
		/// Sets the on-screen mouse cursor to a new position in stream mode
		/// </summary>
		/// <param name="joyx">Joystick X axis</param>
		/// <param name="joyy">Joystick Y axis</param>
		/// <returns>True if the move was applied</returns>
		private bool SetCursorPositionMouse(int joyx, int joyy)
		{
			// The new position is clamped to 0 to 100. Y is negated, so mouseY 50 with joyy 100
			// becomes 50 - 100 * 0.02 = 48.
			float movex = mouseX + ((float)joyx) * mouseCursorSpeed;
			if (movex > 100)
				mouseX = 100;
			else if (movex < 0)
				mouseX = 0;
			else
				mouseX = movex;
			// fix for inverted Y axis on joystick
			float movey = mouseY + ((float)-1) * ((float)joyy) * mouseCursorSpeed;
			if (movey > 100)
				mouseY = 100;
			else if (movey < 0)
				mouseY = 0;
			else
				mouseY = movey;
			return true;
		}
		/// <summary>
		/// Sets the on-screen "cursor" to a new position in digital zoom mode
		/// </summary>
		/// <param name="joyx">Joystick X axis</param>
		/// <param name="joyy">Joystick Y axis</param>
		/// /// <param name="joyz">Joystick Z axis</param>
		/// <returns>True if the move was applied</returns>
		private bool SetCursorPositionDigitalZoom(int joyx, int joyy, int joyz)
		{
			// Same clamped movement as the mouse cursor, but at cursorSpeed and with a third value
			// for zoom.
			float movex = cursorDigitalZoomX + ((float)joyx) * cursorSpeed;
			if (movex > 100)
				cursorDigitalZoomX = 100;
			else if (movex < 0)
				cursorDigitalZoomX = 0;
			else
				cursorDigitalZoomX = movex;
			// fix for inverted Y axis on joystick
			float movey = cursorDigitalZoomY + ((float)-1) * ((float)joyy) * cursorSpeed;
			if (movey > 100)
				cursorDigitalZoomY = 100;
			else if (movey < 0)
				cursorDigitalZoomY = 0;
			else
				cursorDigitalZoomY = movey;
			// fix for inverted Z axis on joystick
			float movez = cursorDigitalZoomZ + ((float)-1) * ((float)joyz) * cursorSpeed;
			if (movez > 100)
				cursorDigitalZoomZ = 100;
			else if (movez < 0)
				cursorDigitalZoomZ = 0;
			else
				cursorDigitalZoomZ = movez;
			return true;
		}
		/// <summary>
		/// Sets the on-screen "cursor" to a new position in player mode
		/// </summary>
		/// <param name="joyx">Joystick X axis</param>
		/// <param name="joyy">Joystick Y axis</param>
		/// /// <param name="joyz">Joystick Z axis</param>
		/// <returns>True if the move was applied</returns>
		private bool SetCursorPosition(int joyx, int joyy, int joyz)
		{
			// Clamps cursorX, cursorY and cursorZ to 0 to 100 in the same way as the digital zoom
			// cursor.
			float movex = cursorX + ((float)joyx) * cursorSpeed;
			if (movex > 100)
				cursorX = 100;
			else if (movex < 0)
				cursorX = 0;
			else
				cursorX = movex;
			// fix for inverted Y axis on joystick
			float movey = cursorY + ((float)-1) * ((float)joyy) * cursorSpeed;
			if (movey > 100)
				cursorY = 100;
			else if (movey < 0)
				cursorY = 0;
			else
				cursorY = movey;
			// fix for inverted Z axis on joystick
			float movez = cursorZ + ((float)-1) * ((float)joyz) * cursorSpeed;
			if (movez > 100)
				cursorZ = 100;
			else if (movez < 0)
				cursorZ = 0;
			else
				cursorZ = movez;
			return true;
		}
		#endregion

		#region		Event handling and control
		protected override void digitalZoom_DigitalZoomChanged(object sender, DigitalZoomEventArgs e)
		{
			//DigitalZoom Scale changed.
			base.digitalZoom_DigitalZoomChanged(sender, e);
			// The setter, which calls ZoomEnable, runs only when the reported state differs from
			// the local flag.
			if (e.enabled != digitalZoomEnabled)
				DigitalZoomEnabled = e.enabled;
		}
		protected override void videoWindow_PlaybackChanged(object sender, PlaybackEventArgs e)
		{
			base.videoWindow_PlaybackChanged(sender, e);
			// Playback turning off in player navigation returns to live navigation and gives focus
			// back to the video window. Playback turning on in live navigation switches to the
			// player, creating the player form if none exists.
			if (Mode == EnumControllerMode.PLAYER_NAVIGATOR && !e.playbackEnabled)
			{
				Mode = EnumControllerMode.LIVE_NAVIGATOR;
				playerNavigator.DeactivatePlayerNavigator();
				videoWindow.ActivateWindow();
			}
			else if (Mode == EnumControllerMode.LIVE_NAVIGATOR && e.playbackEnabled)
			{
				Mode = EnumControllerMode.PLAYER_NAVIGATOR;
				if (Root.Windows.Player == null)
					Root.Windows.CreateFormPlayer.Invoke();
				if (Root.Windows.Player is IControllerPlayerNavigator)
					playerNavigator = (IControllerPlayerNavigator)Root.Windows.Player;
				player.SetAllCamerasAsGlobalPlayback();
			}
			// PTZ on the video window is switched off after every playback change, whichever
			// branch ran.
			base.VideoWindow.PtzToggle(false);
		}
		public override void videoWindow_DivisionChanged(object sender, DivisionChangedEventArgs e)
		{
			base.videoWindow_DivisionChanged(sender, e);
			// Any change of screen division or camera drops the controller back to live navigation
			// with PTZ off.
			Mode = EnumControllerMode.LIVE_NAVIGATOR;
			base.VideoWindow.PtzToggle(false);
		}
		public override void videoWindow_CameraChanged(object sender, CameraChangedEventArgs e)
		{
			base.videoWindow_CameraChanged(sender, e);
			Mode = EnumControllerMode.LIVE_NAVIGATOR;
			base.VideoWindow.PtzToggle(false);
		}

		protected override void videoWindow_PtzChanged(object sender, PtzEventArgs e)
		{
			base.videoWindow_PtzChanged(sender, e);
			// Enabling PTZ enters CAMERA_PTZ and tells both the player navigator and the video
			// window. Disabling it returns to player or live navigation, depending on whether the
			// PTZ camera is in playback.
			if (e.enabled)
			{
				Mode = EnumControllerMode.CAMERA_PTZ;
				if (Root.Windows.Player is IControllerPlayerNavigator)
					playerNavigator = (IControllerPlayerNavigator)Root.Windows.Player;
				if (playerNavigator != null)
					playerNavigator.PtzToggle(true);
				base.VideoWindow.PtzToggle(true);
			}
			else
			{
				if (Root.Windows.Player is IControllerPlayerNavigator)
					playerNavigator = (IControllerPlayerNavigator)Root.Windows.Player;
				if (playerNavigator != null)
					playerNavigator.PtzToggle(false);
				if (CameraPtz is ICamera ptzCamera && ptzCamera.IsPlayback)
					Mode = EnumControllerMode.PLAYER_NAVIGATOR;
				else
					Mode = EnumControllerMode.LIVE_NAVIGATOR;
				base.VideoWindow.PtzToggle(false);
			}
		}

		string GetStringFromBufferQueue()
		{
			string str1 = "";

			// Joins the digits in queue order without separators; an empty queue gives an empty
			// string.
			foreach (decimal item in bufferNum.ToArray())
			{
				str1 += item.ToString();
			}

			return str1;
		}

		private EnumControllerMode LastControllerMode
		{
			get
			{
				return lastControllerMode;
			}
			set
			{
				// The enum value 0 is ignored, so an unset mode never becomes the last mode.
				if (value != 0)
					lastControllerMode = value;
			}
		}
		/// <summary>
		/// Makes sure a player window exists and keeps it as playerNavigator when it implements
		/// IControllerPlayerNavigator.
		/// </summary>
		private void MakePlayerNavigator()
		{
			if (Root.Windows.Player == null)
				Root.Windows.ShowPlayer();

			if (Root.Windows.Player is IControllerPlayerNavigator)
				playerNavigator = (IControllerPlayerNavigator)Root.Windows.Player;
		}

		protected override void OnButtonUp(ButtonEventArgs e)
		{
			base.OnButtonUp(e);
			// Button releases act only in CAMERA_PTZ mode and only with full PTZ permission for
			// the camera; releasing Split_4 or Split_16 stops an enabled PTZ camera.
			if (Mode == EnumControllerMode.CAMERA_PTZ)
			{
				ICameraPTZ camera = CameraPtz;
				if (CheckPermissions(camera))
				{
					switch (e.button.Function)
					{
						case ControllerButtonFunction.Toggle_Zoom:
							{
								//ptz reaction on joyStop
								break;
							}
						case ControllerButtonFunction.Split_4:
							{
								if (camera != null)
								{
									if (camera.EnabledPtz)
									{
										camera.PtzStop();
									}
								}
								break;
							}
						case ControllerButtonFunction.Split_16:
							{
								if (camera != null)
								{
									if (camera.EnabledPtz)
									{
										camera.PtzStop();
									}
								}
								break;
							}
					}
				}
			}
		}
		private bool CheckPermissions(ICameraPTZ camera)
		{
			// A null at any step of the login, user or group chain gives false. The camera must
			// also be a QuasarenObject, because its QuasarenId is read through an as-cast.
			if (camera != null)
				if (Root.BaseQuasarenRoot?.CurrentLogin?.User?.OwnerGroup?.PTZ_FullAccessPermision((camera as QuasarenObject).QuasarenId) ?? false)
					return true;

			return false;
		}
		protected override void OnJoyMove(AxisEventArgs e)
		{
			base.OnJoyMove(e);
			// Axis movement drives cameras only in CAMERA_PTZ mode and only when VideoCamParams is
			// set.
			if (Mode == EnumControllerMode.CAMERA_PTZ)
			{
				if (VideoCamParams != null)
				{
					Int32 x = axiss[0].Value;
					Int32 y = axiss[1].Value;
					Int32 z = axiss[2].Value;

					if (VideoCamParams.IsFisheye)
					{
						//+(-) joystick to the right(left)
						double dX = x / (double)64;
						//+(-) joystick to the up(down)
						double dY = y / (double)64;
						//-(+) joystick to the up(down) - fix for user usability
						double dZ = z / (double)64;
						VideoCamParams.FisheyeMoveJoy(dX, dY, dZ);
					}
					else
					{
						ICameraPTZ camera = CameraPtz;
						if (CheckPermissions(camera) && camera != null && camera.EnabledPtz)
						{
							// SmoothPTZ decides whether video buffering is ignored during
							// movement; the raw axis values then go straight to PtzMove.
							if (Video.VideoSetup.CONFIG.SmoothPTZ)
								VideoCamParams.IgnoreVideoBuffering = false;
							else
								VideoCamParams.IgnoreVideoBuffering = true;

							camera.PtzMove(x, y, z);
						}
					}
				}
			}
		}
		protected override void OnJoyStop(AxisEventArgs e)
		{
			base.OnJoyStop(e);
			// Fisheye cameras receive zero motion; other cameras with PTZ enabled are stopped,
			// with no permission check on this path.
			if (Mode == EnumControllerMode.CAMERA_PTZ)
			{
				if (VideoCamParams != null)
				{
					//Our camera is fisheye
					if (VideoCamParams.IsFisheye)
					{
						VideoCamParams.FisheyeMoveJoy(0, 0, 0);
					}
					else
					{
						ICameraPTZ camera = CameraPtz;
						if (camera != null)
							if (camera.EnabledPtz)
								camera.PtzStop();
					}
				}
			}
		}
		#endregion
		#region IDisposable Members

		public void Dispose()
		{
			try
			{
				// The global registration is cleared first. The run flag is then cleared and the
				// thread joined before the timer, device and DirectInput are released, so they are
				// freed only after the thread has ended. Exceptions are swallowed.
				Quasaren.Common.Root.PtzController = null;
				this.run = false;
				if (this.thread != null && this.thread.IsAlive)
				{
					this.thread.Join();
					this.thread = null;
				}
				if (timerBufferNum !=null)
				{
					timerBufferNum.Stop();
					timerBufferNum.Dispose();
				}
				this.ReleaseJoystick();
				if (joystickDevice != null)
				{
					joystickDevice.Dispose();
				}
				if (directInput != null)
				{
					directInput.Dispose();
				}
			}
			catch (Exception) { }
		}

		#endregion
	}
}
