/*
 * Hosts the camera grid's focus, selection and PTZ handling for a video control whose cells are
 * laid out in normalized 0–1 coordinates on windowActive. Mouse moves turn pixel positions into a
 * cell index for hover focus, and into a joystick vector measured from the active cell's centre.
 * That vector either drives PTZ through PTZMove and PtzMoveOnVideo, which throttle repeated
 * commands, or, when digital zoom is on, pans the zoom rectangle. The shared state is
 * numCameraActive, numCameraFocused, the joystick and the last PTZ command with its time. Every
 * border or camera change is reported through iVideoPtzControl1 so that listener stays in step
 * with windowActive.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Video.DShowVideoPanel;
using Quasaren.Devices.VirtualCamera;
using Quasaren.Video;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Structs;
using Quasaren.Common.Interfaces.PTZ;
using Quasaren.Common.Enums.Devices;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Controller.Interfaces;
using System.Net.NetworkInformation;
using static Quasaren.Common.Root;
using static Quasaren.Common.Static.Time;
using Quasaren.Common.Interfaces;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.Controls
{
    public partial class VideoPtzControl1 : UserControl, IVideoScreen, ISelectedElement, IControllerVideoWindow, IControllerDigitalZoom, IControllerOSD, IControllerPlayer
    {
        /// <summary>
        /// Makes numCamera the selected camera. In normal mode it marks the cell active, records
        /// the index both on the window and on the control, and centres the cursor on the cell.
        /// Negative indexes return at once. Indexes beyond the camera list do nothing after the
        /// back-audio step. Any exception is swallowed.
        /// </summary>
        private void activateCamera(int numCamera)
        {
            try
            {
                if (numCamera < 0)
                    return;

				try
				{
					// Two-way audio on the previously active camera is disconnected first, so it
					// never stays open after selection moves away. Its own catch keeps a failure
					// here from stopping the selection.
					if (LastNumCameraActive >= 0 && windowActive.Cameras.Count > LastNumCameraActive)
					{
						if (windowActive.Cameras[LastNumCameraActive].Icamera is ICameraSpeaker)
							(windowActive.Cameras[LastNumCameraActive].Icamera as ICameraSpeaker).DisconnectBackAudio();
					}
				}
				catch { Console.WriteLine("2WayAudio disconnection error"); }

				if (windowActive.Cameras.Count > numCamera)
                {
                    if (this.IsFullWindow == false)
                    {
                        windowActive.Cameras[numCamera].IsActive = true;

                        windowActive.Cameras[numCamera].BorderFirstColor = cameraActiveColor;

                        windowActive.NumCameraActive = numCamera;

                        CamParams tempCamPar = windowActive.Cameras[numCamera];
                        if (iVideoPtzControl1 != null)
                            iVideoPtzControl1.CameraBorderChanged(numCamera, ref tempCamPar);

                        NumCameraActive = numCamera;

                        // cursorX/cursorY stay in normalized units: a cell at X=0.5 with Width 0.5
                        // gives cursorX = 0.75.
                        cursorX = windowActive.Cameras[numCamera].WindowF.X + windowActive.Cameras[numCamera].WindowF.Width / 2.0f;
                        cursorY = windowActive.Cameras[numCamera].WindowF.Y + windowActive.Cameras[numCamera].WindowF.Height / 2.0f;
                    }
                    else
                    {
                        // In full-window mode only slot 0 of windowParamFullWindow exists, so
                        // numCamera is ignored and that slot gets the active colour while IsActive
                        // is cleared.
                        windowParamFullWindow.Cameras[0].IsActive = false;
                        windowParamFullWindow.Cameras[0].BorderFirstColor = cameraActiveColor;
                        windowParamFullWindow.NumCameraActive = 0;

                        CamParams tempCamPar = windowParamFullWindow.Cameras[0];
                        if (iVideoPtzControl1 != null)
                            iVideoPtzControl1.CameraBorderChanged(0, ref tempCamPar);
                    }
                }


            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Clears hover focus on every camera. The active one keeps the active border and stays
        /// IsActive only when there is more than one camera and the control is not in full-window
        /// mode. All others get the not-active colour and lose IsActive. Each cell change is sent
        /// to iVideoPtzControl1.
        /// </summary>
        private void defocusCamera()
        {
            try
            {
                foreach (CamParams cam in windowActive.Cameras)
                {
                    // The index is looked up with IndexOf, so if the same CamParams appears twice
                    // in the list, both passes work on its first position.
                    int num = windowActive.Cameras.IndexOf(cam);

                    if (numCameraActive == num)
                    {
                        windowActive.Cameras[num].IsFocused = false;
                        if (windowActive.Cameras.Count > 1 && IsFullWindow == false)
                            windowActive.Cameras[num].IsActive = true;
                        else
                            windowActive.Cameras[num].IsActive = false;
                        windowActive.Cameras[num].BorderFirstColor = cameraActiveColor;

                        CamParams tempCamPar = windowActive.Cameras[num];
                        if (iVideoPtzControl1 != null)
                            iVideoPtzControl1.CameraBorderChanged(num, ref tempCamPar);
                    }
                    else
                    {
                        windowActive.Cameras[num].IsFocused = false;
                        windowActive.Cameras[num].IsActive = false;
                        windowActive.Cameras[num].BorderFirstColor = cameraNotActiveColor;

                        CamParams tempCamPar = windowActive.Cameras[num];
                        if (iVideoPtzControl1 != null)
                            iVideoPtzControl1.CameraBorderChanged(num, ref tempCamPar);
                    }
                    numCameraFocused = -1;

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Single-camera form of defocusCamera with the same active/not-active rules. It is used
        /// when the hovered cell changes. An out-of-range index throws inside the try and leaves
        /// numCameraFocused unchanged.
        /// </summary>
        private void defocusCamera(int numCamera)
        {
            try
            {
                if (numCameraActive == numCamera)
                {
                    windowActive.Cameras[numCamera].IsFocused = false;
                    if (windowActive.Cameras.Count > 1 && IsFullWindow == false)
                        windowActive.Cameras[numCamera].IsActive = true;
                    else
                        windowActive.Cameras[numCamera].IsActive = false;
                    windowActive.Cameras[numCamera].BorderFirstColor = cameraActiveColor;

                    CamParams tempCamPar = windowActive.Cameras[numCamera];
                    if (iVideoPtzControl1 != null)
                        iVideoPtzControl1.CameraBorderChanged(numCamera, ref tempCamPar);
                }
                else
                {
                    windowActive.Cameras[numCamera].IsFocused = false;
                    windowActive.Cameras[numCamera].IsActive = false;
                    windowActive.Cameras[numCamera].BorderFirstColor = cameraNotActiveColor;

                    CamParams tempCamPar = windowActive.Cameras[numCamera];
                    if (iVideoPtzControl1 != null)
                        iVideoPtzControl1.CameraBorderChanged(numCamera, ref tempCamPar);
                }
                numCameraFocused = -1;

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Focus changes touch control state and the border listener, so calls from other threads
        /// are marshalled onto the UI thread with a blocking Invoke.
        /// </summary>
        private void focusCamera(int numCamera)
        {
            if (InvokeRequired)
                Invoke(new DelegateFocusCamera(focusCameraM), numCamera);
            else
                focusCameraM(numCamera);
        }
        private void focusCameraM(int numCamera)
        {
            try
            {
                // The focus highlight comes from the cell's current border colour shifted in
                // brightness by colorStep, not from a fixed colour. defocusCamera later restores
                // the base colour.
                Color cameraFocusedColor = HSBColor.ShiftBrighness(windowActive.Cameras[numCamera].BorderFirstColor, colorStep);

                windowActive.Cameras[numCamera].IsFocused = true;
                windowActive.Cameras[numCamera].BorderFirstColor = cameraFocusedColor;

                CamParams tempCamPar = windowActive.Cameras[numCamera];
                if (iVideoPtzControl1 != null)
                    iVideoPtzControl1.CameraBorderChanged(numCamera, ref tempCamPar);

                // numCameraFocused is set only after the notification. If anything above throws,
                // it keeps its old value.
                numCameraFocused = windowActive.Cameras.IndexOf(tempCamPar);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Replaces the camera object in slot num only when it differs. A bad index or other
        /// failure is shown to the user in a message box instead of being rethrown.
        /// </summary>
        public void SetICamera(int num, ICamera icameraTMP)
        {
            try
            {
                if (windowActive != null && windowActive.Cameras[num].Icamera != icameraTMP)
                    windowActive.Cameras[num].Icamera = icameraTMP;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Reports slot num to iVideoPtzControl1 and raises the CameraChanged event. It does
        /// nothing when there is no listener or num is outside the camera list, and any exception
        /// is swallowed.
        /// </summary>
        public void CameraChange(int num)
        {
            try
            {
                if (iVideoPtzControl1 != null)
                    if (num >= 0 && num < windowActive.Cameras.Count)
                    {
                        CamParams camParams = windowActive.Cameras[num];

                        iVideoPtzControl1.CameraChanged(num, ref camParams);
                        OnCameraChanged(new VideoPtzEventArgs(camParams.Icamera, num));
                    }
            }
            catch
            { }

        }

        /// <summary>
        /// Empties a grid slot. The camera stops being watched, its camera and device ids become
        /// -1, and the change is announced. Nothing happens when there is no iVideoPtzControl1
        /// listener.
        /// </summary>
        private void turnOffCamera(int cameraNum)
        {
            if (iVideoPtzControl1 != null)
            {
                // The lock on windowActive keeps the clearing, re-watching and notification
                // together against other code that locks the same object.
                lock (windowActive)
                {
                    if (windowActive.Cameras[cameraNum].Icamera != null)
                        ((ICameraStream)windowActive.Cameras[cameraNum].Icamera).IsWatching = false;

                    windowActive.Cameras[cameraNum].Icamera = null;
                    windowActive.Cameras[cameraNum].DeviceId = -1;
                    windowActive.Cameras[cameraNum].CameraId = -1;

                    // The remaining cameras are set back to watching. This also turns digital zoom
                    // off through SetCamerasWatching.
                    SetCamerasWatching(ref windowActive, true);

                    var camParams = windowActive.Cameras[cameraNum];
                    iVideoPtzControl1.CameraChanged(cameraNum, ref camParams);
                    OnCameraChanged(new VideoPtzEventArgs(camParams.Icamera, cameraNum));

                    RefreshPlayerNavigatorIfNotNull();
                }
            }
        }

        /// <summary>
        /// Swaps each non-virtual camera for its division stream. ChangeIntoMainStreams does the
        /// reverse. Virtual cameras and empty slots are left alone, and a stream that does not
        /// implement ICamera leaves the slot null.
        /// </summary>
        private void ChangeIntoSplitStreams(WindowParams wp)
        {
            foreach (CamParams camParams in wp.Cameras)
            {
                if (camParams != null)
                {
                    if (camParams.Icamera != null)
                        if (!(camParams.Icamera is VirtualCamera))
                            camParams.Icamera = ((ICameraStream)camParams.Icamera).StreamDivision as ICamera;
                }
            }
        }

        private void ChangeIntoMainStreams(WindowParams wp)
        {
            foreach (CamParams camParams in wp.Cameras)
            {
                if (camParams != null)
                {
                    if (camParams.Icamera != null)
                        if (!(camParams.Icamera is VirtualCamera))
                            camParams.Icamera = ((ICameraStream)camParams.Icamera).StreamMain as ICamera;
                }
            }
        }

        /// <summary>
        /// Sets IsWatching on every assigned camera in wp, then always disables digital zoom, even
        /// for an empty window.
        /// </summary>
        private void SetCamerasWatching(ref WindowParams wp, bool val = true)
        {
            foreach (CamParams camParams in wp.Cameras)
                if (camParams != null)
                    if (camParams.Icamera != null)
                        ((ICameraStream)camParams.Icamera).IsWatching = val;

            ZoomEnable(false);
        }

        /// <summary>
        /// Joystick entry point for PTZ. The values sent come from the joystick's current X, Y and
        /// Z fields. It returns true unless an exception occurs, in which case the message is shown
        /// and false returned.
        /// </summary>
        public bool PTZMove(int x, int y, int z)
        {
            try
            {
                // Because && binds tighter than ||, this passes when digital zoom is off, or when
                // the joystick has a non-zero Z and a camera is active. The next line still
                // requires a valid active index.
                if (!this.bZoomEnabled || joystick.Z != 0 && this.numCameraActive > -1)
                    if (this.numCameraActive > -1 && this.numCameraActive <= (this.windowActive.Cameras.Count - 1))
                    {
                        var ccam = CurrentCameraParam;
                        // The camera must implement ICameraPTZ and CanControlPtzCam must allow it,
                        // which for division streams means the main stream's PTZ must be enabled.
                        if (ccam != null && ccam.Icamera != null && ccam.Icamera is ICameraPTZ && CanControlPtzCam(ccam.Icamera))
                            PtzMoveOnVideo(ccam, joystick.X, joystick.Y, joystick.Z);
                    }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// PTZ movement joystick control, using Params
        /// </summary>
        protected bool PtzMoveOnVideo(CamParams cam, int x, int y, int z)
        {
            // Returns false when no command is sent: no camera, no PTZ permission, not a PTZ
            // camera, or the command was throttled.
            if (null == cam || null == cam.Icamera)
                return false;

            if (!this.PTZPerm)
                return false;

            ICameraPTZ ptzCam = cam.Icamera as ICameraPTZ;
            if (null == ptzCam)
                return false;

            PtzCommand lstCmd = new PtzCommand { X = x, Y = y, Z = z, };

            // PTZ command thresholds
            if (!IsTimeout(0.5, this.timeLastPtzCommand))
            {
                // Inside the 0.5 s window a command goes through only if its Z differs from the
                // last one. So zoom changes get through quickly while pan/tilt-only updates are
                // held back.
                if (this.lastPtzCommand.Z == lstCmd.Z)
                    return false;
            }

            // PTZ auto stop timeout
            if (lstCmd.Equals(this.lastPtzCommand))
            {
                // An identical command is resent only after 1.0 s. This keeps the camera moving
                // without flooding it with repeats.
                if (!IsTimeout(1.0, this.timeLastPtzCommand))
                    return false;
            }

            // record
            this.lastPtzCommand = lstCmd;
            // The command and its time are stored before the camera is driven, so a command that
            // fails still counts toward throttling.
            this.timeLastPtzCommand = DateTime.Now;

            // actual pdate
            if (ptzCam.IsFisheye)
            {
                // Fisheye cameras take fractions of the joystick range: with MaxX 100, x = 50
                // gives 0.5.
                var x1 = (double)x / (double)joystick.MaxX;
                var y1 = (double)y / (double)joystick.MaxY;
                var z1 = (double)z / (double)joystick.MaxZ;

                cam.FisheyeMoveJoy(x1, y1, z1);
            }
            else
            {
                // With SmoothPTZ on, video buffering is kept. Otherwise buffering is skipped
                // during the move.
                if (VideoSetup.CONFIG.SmoothPTZ)
                    cam.IgnoreVideoBuffering = false;
                else
                    cam.IgnoreVideoBuffering = true;

                ptzCam.PtzMove(x, y, z, null);
            }

            return true;
        }

        /// <summary>
        /// Stops PTZ motion on the active camera. It returns early while digital zoom is on,
        /// without PTZ permission, or when the logged-in user's group has PTZ inactive. Exceptions
        /// are swallowed.
        /// </summary>
        private void PtzStop()
        {
            if (bZoomEnabled)
                return;

            if (!this.PTZPerm)
                return;

            if (null == BaseQuasarenRoot
            ||  !BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.PtzActive)
                return;

            try
            {
                if(this.numCameraActive == -1)
                    return;

                var ccam = CurrentCameraParam;
                if (null == ccam)
                    return;

                var camera = ccam.Icamera;
                if (null == camera)
                    return;

                if (!CanControlPtzCam(camera))
                    return;

                // An open non-fisheye camera gets up to 3 stop attempts with 200 ms pauses. Three
                // failures mean two pauses and then the loop gives up. A camera in any other state
                // gets no stop command.
                var maxRetry = 3;
                var ptzCam = camera as ICameraPTZ;
                // Fisheye views are stopped by sending a zero joystick vector instead of a camera
                // command.
                if (ptzCam.IsFisheye)
                    ccam.FisheyeMoveJoy(0, 0, 0);
                else if (camera.State == ECameraState.Open)
                    while (!ptzCam.PtzStop(null))
                    {
                        Trace.WriteLine("VideoPtzControl1: retry PTZ stop");

                        maxRetry -= 1;
                        if (maxRetry < 1)
                            break;

                        System.Threading.Thread.Sleep(200);
                    }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// True only when the active slot has a camera and the current login's group grants full
        /// PTZ access for that slot's CameraId. Any exception, such as no active camera at index
        /// -1, gives false.
        /// </summary>
        private bool PTZPerm
        {
            get
            {
                try
                {
                    if (this.windowActive.Cameras[this.numCameraActive].Icamera != null)
                    {
                        bool result = BaseQuasarenRoot != null && BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.PTZ_FullAccessPermision(this.windowActive.Cameras[this.numCameraActive].CameraId);
                        return result;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Passes the enable flag straight to FormVideoSetPtz.
        /// </summary>
        public void PtzToggle(bool enable)
        {
            FormVideoSetPtz(enable);
        }


        /// <summary>
        /// Setting this repaints the control, so the GDI cell outlines in VideoPtzControl_Paint
        /// appear or disappear immediately.
        /// </summary>
        public bool PaintRectanglesEnable
        {
            get
            {
                return paintRectanglesEnable;
            }
            set
            {
                paintRectanglesEnable = value;
                Invalidate();
            }
        }


        /// <summary>
        /// Finds the grid cell under a point given in percent (0–100). Exact 0 and 100 are moved to
        /// 0.01 and 0.99 because the cell tests are strict and would otherwise miss edge cells.
        /// Example: (50, 25) tests the point (0.5, 0.25).
        /// </summary>
        private int getRectangleFNumProcent(int xTMP, int yTMP)
        {
            float x = xTMP / 100f;
            float y = yTMP / 100f;

            if (x == 0)
                x = 0.01f;
            if (y == 0)
                y = 0.01f;
            if (x == 1)
                x = 0.99f;
            if (y == 1)
                y = 0.99f;

            int tmp = -1;
            try
            {
                if (this.windowActive.NumFullWindow == -1)
                {
                    foreach (CamParams cam in this.windowActive.Cameras)
                    {
                        // Strict comparisons mean a point lying exactly on a shared border matches
                        // neither cell. Where cells overlap, the last matching one in list order
                        // wins.
                        bool leftTest = cam.WindowF.X < x;
                        bool rightTest = (cam.WindowF.X + cam.WindowF.Width) > x;
                        bool topTest = cam.WindowF.Y < y;
                        bool bottomTest = (cam.WindowF.Y + cam.WindowF.Height) > y;

                        if (leftTest & rightTest & topTest & bottomTest)
                        {
                            int num = this.windowActive.Cameras.IndexOf(cam);
                            tmp = num;
                        }
                    }
                }
                else
                {
                    // In full-window mode no hit test is done, and the full-window index is
                    // returned whatever the point.
                    tmp = this.windowActive.NumFullWindow;
                }
                return tmp;
            }
            catch
            {
                return -1;
            }
        }


        /// <summary>
        /// Pixel form of the cell lookup: the point is divided by the control's current Width and
        /// Height, without edge clamping. Result is -1 when no cell contains it or on error.
        /// </summary>
        private int getRectangleFNum(int xTMP, int yTMP)
        {
            float x = (float)xTMP / (float)Width;
            float y = (float)yTMP / (float)Height;

            int tmp = -1;
            try
            {
                if (this.windowActive.NumFullWindow == -1)
                {
                    foreach (CamParams cam in this.windowActive.Cameras)
                    {
                        bool leftTest = cam.WindowF.X < x;
                        bool rightTest = (cam.WindowF.X + cam.WindowF.Width) > x;
                        bool topTest = cam.WindowF.Y < y;
                        bool bottomTest = (cam.WindowF.Y + cam.WindowF.Height) > y;

                        if (leftTest & rightTest & topTest & bottomTest)
                        {
                            int num = this.windowActive.Cameras.IndexOf(cam);
                            tmp = num;
                        }
                    }
                }
                else
                {
                    tmp = this.windowActive.NumFullWindow;
                }
                return tmp;
            }
            catch
            {
                return -1;
            }
        }


        /// <summary>
        /// Converts a normalized rectangle to client pixels by flooring each value. X = 0.5 on an
        /// 801-pixel-wide control gives 400.
        /// </summary>
        private Rectangle getRectangleDimentions(RectangleF recFTMP)
        {
            return new Rectangle
            {
                X = (int)Math.Floor(recFTMP.X * Width),
                Y = (int)Math.Floor(recFTMP.Y * Height),

                Width = (int)Math.Floor(recFTMP.Width * Width),
                Height = (int)Math.Floor(recFTMP.Height * Height)
            };
        }

        /// <summary>
        /// Converts a client pixel to 0–1 fractions of the control size. Points outside the control
        /// fall outside 0–1.
        /// </summary>
        PointF GetNormalizedPoint(Point p)
        {
            float x = (float)p.X / (float)Width;
            float y = (float)p.Y / (float)Height;
            PointF np = new PointF(x, y);
            return np;
        }

        /// <summary>
        /// An all-zero vector means the stick was released and stops PTZ. Any other vector is sent
        /// as a move.
        /// </summary>
        void joystick_Changed(object sender, JoystickEventArgs e)
        {
            if (e.X == 0 && e.Y == 0 && e.Z == 0)
                PtzStop();
            else
                PTZMove(e.X, e.Y, e.Z);
        }

        protected override void WndProc(ref Message m)
        {
            // Background erase is skipped once the DirectX panel is initialized, so Windows does
            // not clear the area the renderer draws into.
            if (m.Msg == WM_ERASEBKGND)
                if (dsPanel != null && dsPanel.IsDirectXInitialized())
                    return;
            base.WndProc(ref m);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Reapplies the current zoom rectangle after a resize so the zoomed view follows the
            // new size.
            if (bZoomEnabled)
                SetZoom(ref rectZoom, false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Runs first so the render panel has the current window handle before any drawing.
            CheckHandle();

            // Base painting, which raises Paint, happens only while the video panel is not
            // rendering.
            if (dsPanel == null || !dsPanel.IsRender())
            {
                base.OnPaint(e);
            }

            // The OSD state is refreshed at most about once per second, however often paint runs.
            // Its errors are ignored.
            if (timePaintSec.AddMilliseconds(1000) < DateTime.Now)
            {
                timePaintSec = DateTime.Now;
                try { UpdateVideoStateOSD(); } catch { }
            }
        }

        /// <summary>
        /// Gives DsPanel the control's window handle whenever it changes, then resets the panel.
        /// Reading Handle creates the handle if needed. It skips when the handle is unchanged or
        /// zero, the control is disposed, or there is no panel.
        /// </summary>
        private void CheckHandle()
        {
            try
            {
                IntPtr handle = Handle;
                if (handle == windowHandle)
                    return;
                if (handle == IntPtr.Zero) //INVALID_INTPTR_VALUE
                    return;
                if (IsDisposed)
                    return;
                if (DsPanel == null)
                    return;
                windowHandle = handle;
                DsPanel.SetVideoHandle(windowHandle);
                DsPanel.Reset();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Repeats the handle check on creation, since a recreated window gets a new handle the
        /// panel must use.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            CheckHandle();
        }

        /// <summary>
		/// Handle Paint event. Draws if directX is disabled
		/// </summary>
		private void VideoPtzControl_Paint(object sender, PaintEventArgs e)
        {
            if (!isRun)
                return;

            // When the video panel exists but is not DirectX-initialized, each cell is outlined in
            // its border colour and labelled with its 1-based Index in the top-left corner.
            if (paintRectanglesEnable)
            {
                try
                {
                    graph = e.Graphics;
                    graph.Clear(Color.Black);

                    if (DsPanel != null && !DsPanel.IsDirectXInitialized())
                    {
                        Pen gColWhiteTr = new Pen(Color.FromArgb(200, Color.Orange));
                        foreach (CamParams cam in windowActive.Cameras)
                        {
                            graph.DrawRectangle(new Pen(Color.FromArgb(200, cam.BorderFirstColor)), getRectangleDimentions(cam.WindowF));
                            Rectangle temPoints = getRectangleDimentions(cam.WindowF);
                            PointF tmP1 = new PointF(temPoints.X, temPoints.Y);

                            graph.DrawString((cam.Index + 1).ToString(), new Font(FontFamily.GenericSansSerif, 10), Brushes.White, tmP1);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private void VideoPtzControl_Resize(object sender, EventArgs e)
        {
        }

        private void SetJostick()
        {
        }

        /// <summary>
        /// Maps a mouse position to a joystick vector around the centre of the active cell, or of
        /// the full-screen rectangle. Right and up are positive, and a central dead zone gives 0.
        /// With e null, the current cursor position and buttons are used.
        /// </summary>
        private Point GetJoystickPosition(System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null)
            {
                Point p = base.PointToClient(System.Windows.Forms.Control.MousePosition);
                e = new MouseEventArgs(MouseButtons, 2, p.X, p.Y, 0);
            }

            double px, py;

            Rectangle winVRect = new Rectangle();

            if (windowActive.NumFullWindow == -1 && windowActive.Cameras.Count > this.numCameraActive)
                winVRect = getRectangleDimentions(windowActive.Cameras[this.numCameraActive].WindowF);
            else
                winVRect = getRectangleDimentions(windowActive.CalculateRectangleFullScreen());

            int center_x = winVRect.X + winVRect.Width / 2;
            int center_y = winVRect.Y + winVRect.Height / 2;

            int mbeg_x = winVRect.X;
            int mend_x = winVRect.X + winVRect.Width;
            int mlen_x = winVRect.Width;

            // zend is left of centre and zbeg right: for a 400-pixel cell at X=0 with ZeroWidth
            // 10, centre 200 gives zend 180, zbeg 220, zlen 20.
            int zend_x = center_x - (joystick.ZeroWidth) * mlen_x / 200;
            int zbeg_x = center_x + (joystick.ZeroWidth) * mlen_x / 200;
            int zlen_x = (zbeg_x - zend_x) / 2;

            int mbeg_y = winVRect.Y;
            int mend_y = winVRect.Y + winVRect.Height;
            int mlen_y = winVRect.Height;

            int zend_y = center_y - (joystick.ZeroHeight) * mlen_y / 200;
            int zbeg_y = center_y + (joystick.ZeroHeight) * mlen_y / 200;
            int zlen_y = (zbeg_y - zend_y) / 2;

            //********************************************************
            // x-axis
            //********************************************************
            px = 0;
            // Continuing the example, the remaining span is 400/2 − 20 = 180 pixels. e.X = 0 gives
            // −180/180 × MaxX = −MaxX, and e.X = 390 gives 170/180 × MaxX. A point exactly on zend
            // or zbeg gives 0.
            if (e.X > zend_x && e.X < zbeg_x)
            {
                px = 0;
            }
            else
            {
                if (e.X < zend_x)
                    px = -1 * (double)(zend_x - e.X) / (double)(mlen_x / 2 - zlen_x) * joystick.MaxX;
                else if (e.X > zbeg_x)
                    px = (double)(e.X - zbeg_x) / (double)(mlen_x / 2 - zlen_x) * joystick.MaxX;
            }
            //********************************************************
            // y-axis
            //********************************************************
            py = 0;
            if (e.Y > zend_y && e.Y < zbeg_y)
            {
                py = 0;
            }
            else
            {
                // Screen Y grows downward, so points above the dead zone give positive values and
                // points below give negative ones.
                if (e.Y < zend_y)
                    py = (double)(zend_y - e.Y) / (double)(mlen_y / 2 - zlen_y) * joystick.MaxY;
                else if (e.Y > zbeg_y)
                    py = -1 * (e.Y - zbeg_y) / (double)(mlen_y / 2 - zlen_y) * joystick.MaxY;
            }

            return new Point((int)px, (int)py);
        }


        /// <summary>
        /// Handle MouseMove event
        /// </summary>
        private void VideoPtzControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!isRun)
                    return;

                #region /********* Focusing camera  *********/
                // Hover tracking: when the cell under the mouse changes, the old one is defocused
                // and the new one is highlighted. Highlighting happens only in multi-camera,
                // non-full-window mode.
                int numCamFocusedOld = numCameraFocused;

                numCameraFocused = getRectangleFNum(e.X, e.Y);
                int numCamFocusedNew = numCameraFocused;
                if (numCameraFocused != numCamFocusedOld)
                {
                    if (numCamFocusedOld != -1)
                    {
                        numCamFocusedNew = numCameraFocused;
                        defocusCamera(numCamFocusedOld);
                    }
                    if (numCamFocusedNew != -1)
                    {
                        if (windowActive.Cameras.Count > 1 && IsFullWindow == false)
                        {
                            focusCamera(numCamFocusedNew);
                        }
                    }
                }/*********************************************/
                #endregion

                if (this.numCameraActive != -1)
                {
                    Point np = GetJoystickPosition(e);

                    // The cursor shape follows the joystick vector, so the user sees the pan
                    // direction before pressing.
                    this.Cursor = GetCursor(np.X, np.Y);

                    //Pan controller
                    if (!bZoomEnabled)
                    {
                        #region ******* Move Joystick *******

                        if (e.Button == MouseButtons.Left)
                        {
                            if (ptzEnabled)
                            {
                                joystick.X = np.X;
                                joystick.Y = np.Y;
                                joystick.Fire = true;
                                // The joystick fires its change notification only when X, Y or Z
                                // differs from the last drag position.
                                if (oldX != joystick.X ||
                                    oldY != joystick.Y ||
                                    oldZ != joystick.Z)
                                    joystick.OnChanged();
                                oldX = np.X;
                                oldY = np.Y;
                                oldZ = 0;
                                // Z is cleared only once 500 ms have passed since the last wheel
                                // event, so a recent wheel zoom carries into the drag.
                                if (timeLastWheel.AddMilliseconds(500) < DateTime.Now)
                                    joystick.Z = 0;
                            }
                            else
                            {
                                #region ******* Zoom rectangle ********
                                if (zoomInit || IsZoomAvailable)
                                {
                                    Rectangle r = GetRectangle(mouseDown, e.Location);
                                    // The zoom box is drawn only when the drag spans more than 6
                                    // pixels each way. Smaller drags clear it, so plain clicks do
                                    // not zoom.
                                    if (r.Width > 6 && r.Height > 6)
                                    {
                                        zoomInit = true;
                                        PointF p1 = GetNormalizedPoint(mouseDown);
                                        PointF p2 = GetNormalizedPoint(e.Location);
                                        rectZoom = GetRectangleF(p1, p2);
                                        // Overlay slot 0 holds the zoom box, and
                                        // RemoveDrawingObject(0) clears that same slot.
                                        DsPanel.DrawRectangle(0,
                                                              rectZoom,
                                                              2,
                                                              Color.FromArgb(50, CalsavexPalette.BasePalette.GrayLight));
                                    }
                                    else
                                    {
                                        rectZoom = RectangleF.Empty;
                                        DsPanel.RemoveDrawingObject(0);
                                    }

                                }
                                #endregion ******* Zoom rectangle ********
                            }
                        }
                        #endregion ******* Move Joystick *******
                    }
                    else
                    {
                        #region ******* Move Zoom *******

                        if (DsPanel != null && e.Button == MouseButtons.Left)
                        {
                            PointF t2 = GetNormalizedPoint(e.Location);

                            if (zoomOnPreview)
                            {
                                // In preview mode the point is mapped into the preview rectangle,
                                // and the zoom rectangle is centred on it.
                                PointF t3 = new PointF((t2.X - rectZoomPreview.X) / rectZoomPreview.Width,
                                                       (t2.Y - rectZoomPreview.Y) / rectZoomPreview.Height);
                                rectZoom.Location = new PointF(t3.X - rectZoom.Width / 2f,
                                                                   t3.Y - rectZoom.Height / 2f);
                                SetZoom(ref rectZoom, false);
                            }
                            else
                            {
                                PointF t1 = GetNormalizedPoint(mouseDown);
                                // Otherwise the drag delta since mouse-down is scaled by the zoom
                                // size and subtracted from the location saved at mouse-down, so
                                // the image follows the hand.
                                PointF t5 = new PointF((t2.X - t1.X) * rectZoom.Width, (t2.Y - t1.Y) * rectZoom.Height);
                                PointF t4 = zoomLocationMouseDown;

                                double aspectRatio = GetAspectRatioFactor(CurrentCamera);
                                if (aspectRatio > 0)
                                {
                                    double aspectRatioWindow = 1.0 * Width / Height;
                                    // When the window is narrower than the video, the picture
                                    // fills the width only. For 800×600 at 16:9 the visible height
                                    // is 450, so vertical movement is scaled by 600/450.
                                    if (aspectRatioWindow < aspectRatio)
                                    {
                                        double viewDimHeight = Width / aspectRatio;
                                        t5.Y *= (float)(Height / viewDimHeight);
                                    }
                                    else
                                    {
                                        double viewDimWidth = Height * aspectRatio;
                                        t5.X *= (float)(Width / viewDimWidth);
                                    }
                                }
                                if (t5.X != 0 || t5.Y != 0)
                                {
                                    rectZoom.Location = new PointF(t4.X - t5.X, t4.Y - t5.Y);
                                    SetZoom(ref rectZoom, false);
                                }
                            }
                        }
                        #endregion ******* Move Zoom *******
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds a rectangle from two corners in any order, so drags in any direction give a
        /// positive width and height. GetRectangle does the same in pixels.
        /// </summary>
        public static RectangleF GetRectangleF(PointF p1, PointF p2)
        {
            float yMin = Math.Min(p1.Y, p2.Y);
            float yMax = Math.Max(p1.Y, p2.Y);
            float xMin = Math.Min(p1.X, p2.X);
            float xMax = Math.Max(p1.X, p2.X);

            RectangleF r = RectangleF.FromLTRB(xMin, yMin, xMax, yMax);
            return r;
        }

        public static Rectangle GetRectangle(Point p1, Point p2)
        {
            int yMin = Math.Min(p1.Y, p2.Y);
            int yMax = Math.Max(p1.Y, p2.Y);
            int xMin = Math.Min(p1.X, p2.X);
            int xMax = Math.Max(p1.X, p2.X);

            Rectangle r = Rectangle.FromLTRB(xMin, yMin, xMax, yMax);
            return r;
        }

        /// <summary>
        /// PTZ control needs an ICameraPTZ whose EnabledPtz is true. For a division stream the main
        /// stream's setting decides, and a main stream that is not ICameraPTZ gives false.
        /// </summary>
        private bool CanControlPtzCam(ICamera cam)
        {
            if (null != cam
            && cam is ICameraPTZ)
            {
                ICameraPTZ scam = (ICameraPTZ)cam;
                if (((ICameraStream)cam).IsDivisionStream)
                    scam = ((ICameraStream)cam).StreamMain as ICameraPTZ;
                if (null != scam)
                    return scam.EnabledPtz;
            }

            return false;
        }

        /// <summary>
        /// Chooses the cursor from the joystick vector. While the zoom view is being dragged with
        /// the left button it is a move cursor. A controllable PTZ camera gets a cross at the
        /// centre, pan arrows by direction, and a plain arrow past ±64 on either axis. Everything
        /// else gets the default cursor.
        /// </summary>
        private Cursor GetCursor(int x, int y)
        {
            try
            {
                if (this.bZoomEnabled)
                    if (!zoomOnPreview)
                        if (Control.MouseButtons == MouseButtons.Left)
                            return Cursors.SizeAll;

                if (this.windowActive.Cameras.Count > numCameraActive
                &&  this.windowActive.Cameras[this.numCameraActive].Icamera != null)
                    if (this.windowActive.Cameras[this.numCameraActive].Icamera is ICameraPTZ)
                        if (!this.bZoomEnabled)
                            if (this.ptzEnabled)
                                if (CanControlPtzCam(this.windowActive.Cameras[this.numCameraActive].Icamera))
                                {
                                    if (x == 0 && y == 0)
                                        return Cursors.Cross;

                                    if ((x > 64 || x < -64 || y > 64) || y < -64)
                                        return Cursors.Arrow;

                                    // Positive y is up, so it maps to north, matching the sign
                                    // used in GetJoystickPosition.
                                    if (x == 0)
                                        return (y > 0) ? Cursors.PanNorth : Cursors.PanSouth;

                                    if (y == 0)
                                        return (x > 0) ? Cursors.PanEast : Cursors.PanWest;

                                    if (y > 0 && x > 0)
                                        return Cursors.PanNE;

                                    if (y > 0 && x < 0)
                                        return Cursors.PanNW;

                                    if (y < 0 && x > 0)
                                        return Cursors.PanSE;

                                    if (y < 0 && x < 0)
                                        return Cursors.PanSW;
                                }

                return Cursors.Default;
            }
            catch (Exception)
            { return Cursors.Default; }
        }
    }
}
