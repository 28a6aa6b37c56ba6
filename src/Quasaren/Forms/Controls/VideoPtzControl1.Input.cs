/*
 * Handles mouse, wheel, keyboard and drag-and-drop input for the multi-cell video grid, and
 * switches one cell into a single-camera full-window view. A mouse press selects the cell under
 * the pointer. Depending on state, the press then finishes a pending camera swap, moves the
 * digital zoom from the preview inset, starts joystick PTZ, or opens the context menu; release
 * stops PTZ and can turn a drawn rectangle into a digital zoom. The wheel either resizes the zoom
 * rectangle or ramps the joystick Z speed. ChangeFullWindow builds a separate one-cell
 * WindowParams in windowParamFullWindow and passes it, or windowActive, to iVideoPtzControl1
 * through SetWindowParamsPtr. In playback it rebuilds cells between live and playback cameras.
 */
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.PTZ;
using static Quasaren.Common.Root;
using Quasaren.Controller.Interfaces;
using Quasaren.Devices;
using Quasaren.Devices.Groups;
using Quasaren.Devices.BelleMex;
using Quasaren.Devices.VirtualCamera;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Video;
using Quasaren.Video.DShowVideoPanel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// VideoPtzControl
    /// </summary>
    public partial class VideoPtzControl1 : UserControl, IVideoScreen, ISelectedElement, IControllerVideoWindow, IControllerDigitalZoom, IControllerOSD, IControllerPlayer
    {
        #region Методы

        /// <summary>
        /// Перетаскивание камеры на основное окно.
        /// </summary>
        /// <param name="sender">Объект, который сгенерировал событие.</param>
        /// <param name="e">Параметры события.</param>
        private void VideoPtzControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Input is ignored until isRun is set; the other mouse, drag and key handlers below
            // start with the same check.
            if (!isRun) return;
            // Set only when the right-clicked camera is an IVirtualCamera, then passed to
            // buildMenu to choose the menu variant.
            bool showmenuVp = false;
            try
            {
                // Per-press state is reset here, and the press point and zoom-rectangle position
                // are snapshotted for the handlers that follow this press.
                bMouseMove = false;
                mouseDown = e.Location;
                zoomOnPreview = false;

                if (bZoomEnabled)
                {
                    zoomLocationMouseDown = rectZoom.Location;
                }

                mouse.SetCoordinates();

                // A non-null draggedCamera means a camera drag was started earlier, so this press
                // drops it and swaps the two cells. For example, when dragging from cell 2 onto
                // cell 5, cell 5 gets draggedCamera.FirstItems and cell 2 gets what cell 5 held
                // before.
                if (draggedCamera != null)
                {
                    int cameraNum = getRectangleFNum(e.X, e.Y);
                    // The swap and any playback rebuild run under the windowActive lock, so other
                    // code locking the same object never sees a half-swapped grid.
                    lock (windowActive)
                    {
                        ICamera selection = windowActive.Cameras[cameraNum].Icamera;

                        windowActive.Cameras[cameraNum].Icamera = draggedCamera.FirstItems;
                        windowActive.Cameras[draggedCameraNum].Icamera = selection;

                        // Both cells are pushed through ChangeCamera so each one starts showing
                        // the camera it now holds.
                        ChangeCamera(draggedCameraNum, windowActive.Cameras[draggedCameraNum].Icamera);
                        ChangeCamera(cameraNum, windowActive.Cameras[cameraNum].Icamera);

                        // In playback, all cells are rebuilt: first every cell goes back to live,
                        // then every cell gets its playback camera. After that the panel,
                        // navigator, PlaybackChanged and CameraVidChanged are refreshed in that
                        // order.
                        if (windowsState == VideoWindowState.ShowPlayback)
                        {
                            foreach (CamParams camParams in windowActive.Cameras)
                            {
                                BuildLive(camParams);
                            }

                            foreach (CamParams camParams in windowActive.Cameras)
                            {
                                BuildPlaybackCamera(camParams);
                            }

                            // Передача параметров и рамки выделения
                            iVideoPtzControl1.SetWindowParamsPtr(ref windowActive);

                            RefreshPlayerNavigatorIfNotNull();

                            if (PlaybackChanged != null) PlaybackChanged(this, new PlaybackEventArgs(true, false));
                            SetMainSplitICamera();

                            if (CameraVidChanged != null)
                                CameraVidChanged(this, new CameraChangedEventArgs());
                        }
                    }

                    // Cleared so the next press is handled as a normal click rather than another
                    // drop.
                    draggedCamera = null;

                    SelectCamera(getRectangleFNum(e.X, e.Y));
                }
                else
                {
                    // A normal press selects the cell, zeroes all three joystick axes and the
                    // wheel ramp, and then runs the move handler once so the cursor and joystick
                    // reflect the press point at once.
                    SelectCamera(getRectangleFNum(e.X, e.Y));
                    joystick.x = 0;
                    joystick.y = 0;
                    joystick.z = 0;
                    timePtzWheel = 0;
                    VideoPtzControl_MouseMove(sender, e);

                    //Левая кнопка мыши нажата
                    if (e.Button == MouseButtons.Left)
                    {
                        // With digital zoom on, a left click inside the preview inset
                        // (rectZoomPreview, in normalized window coordinates) recentres the zoom
                        // rectangle on that point. Example: with the inset at X 0.7 and width
                        // 0.25, a click at X 0.8 gives newPoint.X = 0.4; with rectZoom width 0.2
                        // its X becomes 0.3.
                        if (DsPanel != null && bZoomEnabled)
                        {
                            PointF relativePointF = GetNormalizedPoint(e.Location);
                            if (rectZoomPreview.Contains(relativePointF))
                            {
                                // Marks that this press began on the preview inset rather than on
                                // the main picture.
                                zoomOnPreview = true;
                                PointF newPoint = new PointF((relativePointF.X - rectZoomPreview.X) / rectZoomPreview.Width, (relativePointF.Y - rectZoomPreview.Y) / rectZoomPreview.Height);
                                rectZoom.Location = new PointF(newPoint.X - rectZoom.Width / 2, newPoint.Y - rectZoom.Height / 2);
                                SetZoom(ref rectZoom);
                            }

                            Cursor = GetCursor(e.X, e.Y);
                        }
                        // PTZ click: the click time and bPtzClick are recorded, joystick.Fire is
                        // raised, and the cursor is chosen from the joystick coordinates instead
                        // of the mouse ones.
                        if (ptzEnabled && PTZPerm)
                        {
                            timestampClick = DateTime.Now;
                            bPtzClick = true;
                            joystick.Fire = true;
                            Cursor = GetCursor(joystick.X, joystick.Y);
                        }
                    }
                    else
                        //ПКМ клик мышью
                        if (e.Button == MouseButtons.Right)
                        {
                            // отмена режима трансформации
                            if (bZoomEnabled || zoomInit)
                            {
                                // A right click while a zoom is active or still being set up
                                // cancels the zoom instead of opening the menu.
                                ZoomEnable(false);
                            }
                            else  // иначе - состояние по умолчанию: обрабатывать правый клик - контекстное меню
                            {
                                Control temp = (Control)sender;
                                int numCamera = getRectangleFNum(e.X, e.Y); // если номер камеры == -1 - значит здесь не было камеры

                                if (numCamera != -1)
                                {
                                    try
                                    {
                                        // The clicked cell becomes the active one so that the
                                        // chosen menu command applies to it.
                                        if (showCotextMenu)
                                        {
                                            numCameraActive = numCamera;
                                            ICamera camera = windowActive.Cameras[numCamera].Icamera;
                                            bool recordState = false;
                                            bool remoteRecordState = false;
                                            if (camera is IVirtualCamera)
                                            {
                                                showmenuVp = true;
                                            }
                                            if (camera != null && camera.Record != null)
                                            {
                                                // Record state is read from the camera's main
                                                // stream, not from the clicked stream; remote record
                                                // state comes from IRemoteRecorder when the camera
                                                // provides one.
                                                recordState = (((ICameraStream)camera).StreamMain as ICamera).Record.IsOpen;

                                                IRemoteRecorder isRemoteRecorder = camera as IRemoteRecorder;

                                                if (isRemoteRecorder != null)
                                                {
                                                    if (isRemoteRecorder.RemoteRecordInfo != null)
                                                    {
                                                        remoteRecordState = isRemoteRecorder.RemoteRecordInfo.IsRecord;
                                                    }
                                                }
                                            }

                                            // The last boolean tells buildMenu whether the grid
                                            // has more than one cell, that is, CamerasOfDivision
                                            // is not 1.
                                            buildMenu(recordState, remoteRecordState, showmenuVp, WindowActive.IsFullWindow, IsFullScreen, windowActive.CamerasOfDivision != 1, windowActive.Cameras[numCamera].Icamera);

                                            // The click point is converted from the sender's
                                            // client coordinates to screen coordinates so the menu
                                            // opens under the pointer.
                                            nContextMenu1.Show(temp.PointToScreen(new Point(e.X, e.Y)));
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gets the current camera.
        /// </summary>
        /// <value>
        /// The current camera.
        /// </value>
        public ICamera CurrentCamera
        {
            get
            {
                // Yields null whenever CurrentCameraParam finds no cell.
                CamParams cam = CurrentCameraParam;

                if (cam != null)
                    return cam.Icamera;

                return null;
            }
        }

        /// <summary>
        /// Gets the current camera params.
        /// </summary>
        /// <value>
        /// The current camera params.
        /// </value>
        public IVideoParams CurrentCameraParams
        {
            get
            {
                return CurrentCameraParam;
            }
        }

        /// <summary>
        /// Gets the current camera param.
        /// </summary>
        /// <value>
        /// The current camera param.
        /// </value>
        public CamParams CurrentCameraParam
        {
            get
            {
                // Cells are resolved in priority order: no window gives null; full-window mode
                // uses the single cell of windowParamFullWindow; otherwise the active index is
                // used if it lies in range. For example, NumCameraActive -1 gives null.
                if (WindowActive == null)
                    return null;

                if (IsFullWindow && windowParamFullWindow != null)
                    return windowParamFullWindow.Cameras[0];

                if (NumCameraActive > -1 && NumCameraActive < WindowActive.Cameras.Count)
                    return WindowActive.Cameras[NumCameraActive];

                return null;
            }
        }

        /// <summary>
        /// Событие отпускания мыши на основное окно.
        /// </summary>
        /// <param name="sender">Объект, который сгенерировал событие.</param>
        /// <param name="e">Параметры события.</param>
        private void VideoPtzControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (!isRun) return;
            // Any button release ends joystick movement and sends a PTZ stop, before the release
            // is handled per button.
            joystick.Fire = false;
            bPtzClick = false;
            bMouseMove = false;
            PtzStop();

            if (e.Button == MouseButtons.Left)
            {
                // A non-empty rectZoom after a left release is the rectangle the user drew. If
                // zoom is not yet on, the rectangle is mapped from window space to video space and
                // zoom is enabled.
                if (!rectZoom.IsEmpty)
                {
                    if (!bZoomEnabled)
                    {
                        // The window's width/height ratio is compared with the camera's video
                        // ratio to find which axis has letterbox bars. Only that axis's position
                        // is rescaled around the centre 0.5; the rectangle's size is left as is.
                        double windowAR = Width * 1.0 / Height;
                        ICamera camera = CurrentCamera;
                        if (camera != null)
                        {
                            double videoSizeFactor = GetAspectRatioFactor(camera);
                            if (videoSizeFactor > 0)
                            {
                                // Example: in an 800x600 window (ratio 1.333) with a video factor
                                // of 1.777, the picture is 450 px tall. The scale is 450/600 =
                                // 0.75, so rectZoom.Y 0.3 becomes (0.3-0.5)/0.75+0.5 = 0.233.
                                if (windowAR < videoSizeFactor)
                                {
                                    double realWidth = Width / videoSizeFactor;
                                    rectZoom.Y = (float)((rectZoom.Y - 0.5) / ((float)(realWidth / Height)) + 0.5);
                                }
                                else
                                {
                                    double realHeight = Height * videoSizeFactor;
                                    rectZoom.X = (float)((rectZoom.X - 0.5) / ((float)(realHeight / Width)) + 0.5);
                                }
                            }
                            // The rectangle is clamped to the valid range before zoom is enabled
                            // with it.
                            CheckRectBounds(ref rectZoom);
                            ZoomEnable(true);
                        }
                    }
                    // The drawing object at index 0 is removed from the panel after every
                    // non-empty left release, whether or not zoom was enabled.
                    DsPanel.RemoveDrawingObject(0);
                }
            }
            else
            if (e.Button == MouseButtons.Middle)
            {
                // Middle button: shows the hotspot.
                ShowHotspot();
            }
        }

        private void VideoPtzControl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!isRun) return;
            // With digital zoom on, the wheel resizes the zoom rectangle. fWeel = -Delta/10000, so
            // one notch up (Delta 120) gives -0.012, and Inflate shrinks each side by 0.012,
            // narrowing the view.
            if (bZoomEnabled)
            {
                float fWeel = (float)-e.Delta / 10000f;

                if (DsPanel != null)
                    if (fWeel != 0f)
                    {
                        rectZoom.Inflate(fWeel, fWeel);

                        // If CheckRectZoom rejects the new size, the inflate is undone; SetZoom is
                        // still called with the previous rectangle.
                        if (!CheckRectZoom(ref rectZoom))
                            rectZoom.Inflate(-fWeel, -fWeel);

                        SetZoom(ref rectZoom);
                    }
            }
            else
            if (ptzEnabled)
            {
                // Milliseconds since the previous wheel notch; a negative value or a gap over one
                // second is treated as 500 ms.
                int time = (int)(DateTime.Now - timeLastWheel).TotalMilliseconds;
                if ((time < 0) || (time > 1000)) time = 500;

                // Scrolling up drives joystick Z negative. The pan axes are zeroed unless the left
                // button is held, so the wheel alone only zooms while a held drag keeps panning.
                if (e.Delta > 0)
                {
                    if ((Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left)
                    {
                        joystick.x = 0;
                        joystick.y = 0;
                    }

                    timeLastWheel = DateTime.Now;
                    // If Z still points the other way, the ramp restarts from zero and the step is
                    // treated as slow (time 1000), so a direction change begins gently.
                    if (joystick.Z > 0)
                    {
                        joystick.Z = 0;
                        timePtzWheel = 0;
                        time = 1000;
                    }

                    // Ramp: a gap over 200 ms adds 40; a faster gap adds 500-2.25*time, e.g. 100
                    // ms adds 275, and the total is capped at 500. GetZoomVal maps this onto
                    // 1..64, so a fresh slow notch gives 40 and then a speed of 5. The lock keeps
                    // concurrent wheel steps from losing ramp updates.
                    lock (lockPtzWheel)
                    {
                        int tempTime = timePtzWheel;
                        if (time > 200) tempTime += 40;
                        else tempTime += (int)(-2.25 * time + 500);
                        if (tempTime > 500) tempTime = 500;
                        timePtzWheel = tempTime;

                        int zoom = GetZoomVal(tempTime);
                        joystick.Z = -zoom;
                    }
                }
                else
                if (e.Delta < 0)
                {
                    // Scrolling down mirrors the scroll-up branch, driving Z positive.
                    if ((Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left)
                    {
                        joystick.x = 0;
                        joystick.y = 0;
                    }

                    timeLastWheel = DateTime.Now;
                    if (joystick.Z < 0)
                    {
                        joystick.Z = 0;
                        timePtzWheel = 0;
                        time = 1000;
                    }

                    lock (lockPtzWheel)
                    {
                        int tempTime = timePtzWheel;

                        if (time > 200) tempTime += 40;
                        else tempTime += (int)(-2.25 * time + 500);
                        if (tempTime > 500) tempTime = 500;

                        timePtzWheel = tempTime;

                        int zoom = GetZoomVal(tempTime);

                        joystick.Z = zoom;
                    }
                }
            }
        }

        /// <summary>
        /// The result is minVal plus a factor that falls linearly from 64 at 0 ms to 0 at 300 ms,
        /// clamped to [minVal, 64]. Example: minVal 10 at 150 ms gives 10+32 = 42; at 400 ms it
        /// gives 10.
        /// </summary>
        private int GetZoomFactor(int minVal, int timeMs)
        {
            int ZOOM_MAXTIMEMS = 300;
            int factor = 0;

            if (timeMs < 1)
                factor = 64;
            else if (timeMs > ZOOM_MAXTIMEMS)
                factor = 0;
            else
                factor += 64 - (int)(64.0 * timeMs / ZOOM_MAXTIMEMS);

            if (factor > 64)
                factor = 64;
            else if (factor < 0)
                factor = 0;

            int zoom = minVal + factor;

            if (zoom > 64)
                zoom = 64;
            else
                if (zoom < minVal)
                zoom = minVal;

            return zoom;
        }

        /// <summary>
        /// Adjusts zoom by a step that falls from +4 at 0 ms to 0 at 300 ms and keeps falling
        /// beyond, clamped to 1..64. Integer division truncates: 100 ms gives 4-1 = +3, and 900 ms
        /// gives -(4*600/300) = -8.
        /// </summary>
        private int GetZoomVal(int zoom, int timeMs)
        {
            int ZOOM_MAXTIMEMS = 300;
            int addVal = 0;
            int maxAddVal = 4;
            if (timeMs < 1)
                addVal = maxAddVal;
            else if (timeMs > ZOOM_MAXTIMEMS)
            {
                timeMs -= ZOOM_MAXTIMEMS;

                addVal = -((int)maxAddVal * timeMs / ZOOM_MAXTIMEMS);
            }
            else
                addVal = maxAddVal - (int)maxAddVal * timeMs / ZOOM_MAXTIMEMS;

            addVal = zoom + addVal;

            if (addVal > 64) addVal = 64;
            else if (addVal < 1) addVal = 1;

            return addVal;
        }

        /// <summary>
        /// Linear map of a 0..500 ms ramp onto a speed of 0..64, with the floor raised to 1.
        /// Examples: 275 gives 35, 500 gives 64, and 7 gives 0, raised to 1.
        /// </summary>
        private int GetZoomVal(int timeMs)
        {
            int addVal = 0;
            addVal = (int)(timeMs * 64.0 / 500.0);

            if (addVal > 64) addVal = 64; else if (addVal < 1) addVal = 1;

            return addVal;
        }

        /// <summary>
        /// Событие, возникающее при перетаскивании камер.
        /// </summary>
        /// <param name="sender">Объект, который сгенерировал событие.</param>
        /// <param name="e">Параметры события.</param>
        private void VideoPtzControl_DragDrop(object sender, DragEventArgs e)
        {
            // Before new cameras are placed, two-way audio is disconnected on the last active
            // camera if it is a speaker camera; any failure is only written to the console.
            if (!isRun) return;

            try
            {
                if (LastNumCameraActive >= 0 && LastNumCameraActive < windowActive.Cameras.Count)
                {
                    if (windowActive.Cameras[LastNumCameraActive]?.Icamera is ICameraSpeaker cameraSpeaker)
                        cameraSpeaker.DisconnectBackAudio();
                }
            }
            catch
            {
                Console.WriteLine("2WayAudio disconnection error");
            }

            // Координаты на состоянии окна
            Point p = this.PointToClient(new Point(e.X, e.Y));

            // Камеры которые надо заполнить в окне.
            List<ICamera> camList = new List<ICamera>();

            // Three payloads are accepted, matching DragEnter. Dragged cameras are added as their
            // main streams, invisible ones are skipped, and a main stream already in the list is
            // not added twice.
            if (e.Data.GetDataPresent(typeof(CameraDragBox)))
            {
                CameraDragBox itemDragBox = e.Data.GetData(typeof(CameraDragBox)) as CameraDragBox;

                if (itemDragBox != null)
                {
                    if (itemDragBox?.Items != null)
                    {
                        foreach (ICamera icam in itemDragBox.Items)
                        {
                            if (icam.Visible)
                                if (!camList.Contains(icam.StreamMain as ICamera)) camList.Add(icam.StreamMain as ICamera);
                        }
                    }
                }
            }
            else
            if (e.Data.GetDataPresent(typeof(DeviceDragBox)))
            {
                // From dropped devices, BelleMexDev contributes only its division streams, IP
                // devices only their main streams, and other devices every visible channel. A
                // stream is recognised by comparing the camera with its own StreamDivision or
                // StreamMain.
                DeviceDragBox deviceDragBox = e.Data.GetData(typeof(DeviceDragBox)) as DeviceDragBox;

                if (deviceDragBox != null)
                {
                    if (deviceDragBox?.Items != null)
                    {
                        foreach (IDevice dev in deviceDragBox.Items)
                            if (dev.Channels != null)
                            {
                                if (dev is BelleMexDev)
                                {
                                    // H7k devices: only divisions should be added.
                                    foreach (ICamera cam in dev.Channels)
                                    {
                                        if (cam.Visible && cam.StreamDivision == (ICameraStream)cam)
                                            camList.Add(cam);
                                    }
                                }
                                else if (dev is IDeviceIP)
                                {
                                    // IP devices: only main streams should be added.
                                    foreach (ICamera cam in dev.Channels)
                                    {
                                        if (cam.Visible && cam.StreamMain == (ICameraStream)cam)
                                            camList.Add(cam);
                                    }
                                }
                                else
                                {
                                    foreach (ICamera cam in dev.Channels)
                                    {
                                        if (cam.Visible)
                                            camList.Add(cam);
                                    }
                                }
                            }
                    }
                }

                // Cameras fill consecutive cells starting at the drop cell and stop at the grid's
                // end. For example, dropping 3 cameras on cell 2 of a 4-cell grid fills cells 2
                // and 3, and the third camera is not placed.
                if (camList.Count > 0)
                {
                    // на какой камере было отпущенно перетаскивание
                    int i = getRectangleFNum(p.X, p.Y);
                    if (i > -1)
                    {
                        foreach (ICamera cam in camList)
                        {
                            if (i >= windowActive.Cameras.Count)
                            {
                                break;
                            }

                            ChangeCamera(i, cam);
                            i++;
                        }
                        RefreshPlayerNavigatorIfNotNull();
                    }
                }
            }
            else
            if (e.Data.GetDataPresent(typeof(Quasaren.Common.Base.DragBoxElement<IStreamsGroup>)))
            {
                // Cameras of each dropped group are appended group by group; a camera in several
                // dropped groups appears once per group.
                DragBoxElement<IStreamsGroup> deviceDragBox = e.Data.GetData(typeof(Quasaren.Common.Base.DragBoxElement<IStreamsGroup>)) as DragBoxElement<IStreamsGroup>;

                if (deviceDragBox != null)
                {
                    foreach (var group in deviceDragBox.Items)
                    {
                        // Group members are looked up by QuasarenId among all known cameras. Order
                        // follows the global camera list, not the group.
                        camList.AddRange(BaseQuasarenRoot.Devices.GetCameraList().Where(a => group.StreamIdList.Contains(a.QuasarenId)).ToList());
                    }
                }
            }

            // Places the collected cameras from the drop cell onward, one per cell, until the list
            // or the grid runs out; a drop outside any cell (index -1) places nothing.
            if (camList.Count > 0)
            {
                // на какой камере было отпущенно перетаскивание
                int i = getRectangleFNum(p.X, p.Y);
                if (i > -1)
                {
                    foreach (ICamera cam in camList)
                    {
                        if (i >= windowActive.Cameras.Count)
                        {
                            break;
                        }

                        ChangeCamera(i, cam);
                        i++;
                    }
                    RefreshPlayerNavigatorIfNotNull();
                }
            }
            // Runs after every drop, even one that placed nothing, so listeners always hear of a
            // possible camera change.
            SetMainSplitICamera();
            if (CameraVidChanged != null)
                CameraVidChanged(this, new CameraChangedEventArgs());
        }

        /// <summary>
        /// Событие, возникающее при попадании перетаскиваемого объекта в экран.
        /// </summary>
        /// <param name="sender">Объект, который сгенерировал событие.</param>
        /// <param name="e">Параметры события.</param>
        private void VideoPtzControl_DragEnter(object sender, DragEventArgs e)
        {
            // Link is offered only for the three payload types that DragDrop handles; anything
            // else shows the no-drop cursor.
            if (!isRun) return;

            // Обработка DragEnter
            // Возможно перетащить камеру или устройство.
            if (e.Data.GetDataPresent(typeof(CameraDragBox)) || e.Data.GetDataPresent(typeof(DeviceDragBox)) || e.Data.GetDataPresent(typeof(DragBoxElement<IStreamsGroup>)))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Отображение камеры во весь экран по номеру камеры.
        /// </summary>
        /// <param name="val">Полное окно.</param>
        /// <param name="numCamActive">Номер камеры.</param>
        public void ChangeFullWindow(bool val, int numCamActive)
        {
            // The index is set first because the single-argument overload reads numCameraActive.
            numCameraActive = numCamActive;
            ChangeFullWindow(val);
        }

        /// <summary>
        /// Преключение на следующую камеру в полноэкранном режиме.
        /// </summary>
        public void ChangeFullWindowNext()
        {
            // Cycles forward through the cells and wraps, e.g. with 4 cells, index 3 goes to 0; it
            // does nothing outside full-window mode.
            if (IsFullWindow)
            {
                int newCamera = numCameraActive + 1;
                if (!(newCamera < WindowActive.Cameras.Count))
                    newCamera = 0;
                numCameraActive = newCamera;

                ChangeFullWindow(true);
            }
        }

        /// <summary>
        /// Преключение на предыдущую камеру в полноэкранном режиме.
        /// </summary>
        public void ChangeFullWindowPrev()
        {
            if (IsFullWindow)
            {
                // Cycles backward and wraps from 0 to the last cell.
                int newCamera = numCameraActive - 1;
                if (newCamera < 0)
                    newCamera = WindowActive.Cameras.Count - 1;
                numCameraActive = newCamera;

                ChangeFullWindow(true);
            }
        }

        /// <summary>
        /// Отображение камеры во весь экран.
        /// </summary>
        /// <param name="val">Дополнительная информация к событию.</param>
        public void ChangeFullWindow(bool val)
        {
            // Entering full window needs an active cell and a window whose Division1 is not None.
            // The one-cell WindowParams built here then replaces windowActive as what the panel
            // shows.
            if (val)
            {
                // отображаем одну камеру
                if (numCameraActive != -1 && windowActive.Division1 != Division.None)
                {
                    // если нет еще камер в полном окне
                    if (windowActive.NumFullWindow != numCameraActive)
                    {
                        // поставим заглушки, чтобы не открывались потоки
                        if (windowParamFullWindow?.Cameras[0].Icamera is IVirtualCamera)
                            windowParamFullWindow.Cameras[0].Icamera = new EmptyVirtualCamera(((IVirtualCamera)windowParamFullWindow.Cameras[0].Icamera).BaseCamera);
                    }

                    // NumFullWindow records which grid cell is enlarged; it is compared above to
                    // detect a switch to a different cell.
                    windowActive.NumFullWindow = numCameraActive;
                    // после этого уже создадим 'Дополнительные' параметры полного окна.
                    windowParamFullWindow = new WindowParams(Division.None);

                    CamParams camReadT = windowActive.Cameras[numCameraActive];
                    CamParams camWriteT = windowParamFullWindow.Cameras[0];

                    // если воспроизведение
                    if (WindowsState == VideoWindowState.ShowPlayback || WindowsState == VideoWindowState.ShowRemotePlayback)
                    {
                        // In playback, every other cell holding a virtual camera is returned to
                        // live. The chosen cell gets a playback camera, which is placed in the
                        // full-window cell and initialized only if one was built.
                        IVirtualCamera vrpCamera = null;

                        for (int i = 0; i < windowActive.Cameras.Count; i++)
                        {
                            CamParams cam = windowActive.Cameras[i];

                            // если не текущая камера - окно камеры в полный экран
                            if (cam != camReadT)
                            {
                                // если архив - строим лайв
                                if (cam.Icamera is IVirtualCamera || cam.Icamera is IVirtualCameraNet)
                                    BuildLive(cam);
                            }
                        }

                        // вдруг она тоже дивизион
                        CamParams realCam = camReadT;
                        // A division-stream cell is rebuilt as live first, so the playback camera
                        // built next starts from that live state.
                        if (realCam.VirtualCamera != null && realCam.VirtualCamera.BaseCamera.IsDivisionStream)
                        {
                            BuildLive(realCam);
                        }

                        if (realCam.VirtualCamera != null)
                        {
                            // и если IP камера с архивом - то имеет смысл переключиться на основной поток
                            if (realCam.VirtualCamera.BaseCamera != null && realCam.VirtualCamera.BaseCamera.StreamMain != null)
                            {
                                CameraChannel camChannel = realCam.VirtualCamera.BaseCamera as CameraChannel;
                                if (camChannel is not null && camChannel.PreviewPlaybackEnabled)
                                {
                                    // For a channel with preview playback, an archive stream is
                                    // swapped for its main stream before BuildPlaybackCamera, so
                                    // the enlarged view plays back from the main stream.
                                    if (realCam.Icamera.CameraStreamMode == Quasaren.Common.Enums.Devices.CameraStreamMode.Archive)
                                        realCam.Icamera = ((ICameraStream)realCam.Icamera).StreamMain as ICamera;
                                    BuildPlaybackCamera(realCam);
                                }
                            }
                        }
                        else
                        {
                            BuildPlaybackCamera(realCam);
                        }

                        vrpCamera = realCam.VirtualCamera;

                        // строим полноэкранное окно
                        if (vrpCamera != null)
                        {
                            windowParamFullWindow.Cameras[0].Icamera = vrpCamera;
                            vrpCamera.Initialize();
                        }
                    }
                    else
                        if (camReadT.Icamera != null && ((ICameraStream)camReadT.Icamera).StreamMain != null)
                    {
                        // Live mode picks the main stream when the SwitchToPreviewStreamFrom
                        // setting is above 1, and the division stream otherwise.
                        if (VideoSetup.CONFIG.SwitchToPreviewStreamFrom > 1)
                            camWriteT.Icamera = ((ICameraStream)camReadT.Icamera).StreamMain as ICamera;
                        else
                            camWriteT.Icamera = ((ICameraStream)camReadT.Icamera).StreamDivision as ICamera;
                    }

                    // The full-window cell takes the grid cell's parameters, and Index keeps the
                    // grid position it came from.
                    camWriteT.CopyDataFrom(camReadT);
                    camWriteT.Index = numCameraActive;
                    SetCamerasWatching(ref windowParamFullWindow);

                    // Передаем параметры и устанавливаем выделение рамки
                    iVideoPtzControl1.SetWindowParamsPtr(ref windowParamFullWindow);
                    activateCamera(numCameraActive);
                    RefreshPlayerNavigatorIfNotNull();
                }
            }
            else
            {
                // Leaving full window drops focus and zoom and sets NumFullWindow to -1, meaning
                // no cell is enlarged.
                defocusCamera();

                ZoomEnable(false);

                windowActive.NumFullWindow = -1;

                // если воспроизведение
                if (WindowsState == VideoWindowState.ShowPlayback || WindowsState == VideoWindowState.ShowRemotePlayback)
                {
                    // In playback, cells whose base is a preview-playback channel that is not a
                    // division stream are returned to live first. Then every cell is rebuilt as
                    // playback.
                    foreach (CamParams cam in windowActive.Cameras)
                    {
                        if (cam.VirtualCamera != null && cam.VirtualCamera.BaseCamera != null)
                        {
                            CameraChannel camChannel = cam.VirtualCamera.BaseCamera as CameraChannel;
                            if (camChannel is not null && camChannel.PreviewPlaybackEnabled)
                            {
                                if (!camChannel.IsDivisionStream)
                                    BuildLive(cam);
                            }

                        }

                        BuildPlaybackCamera(cam);
                    }
                }

                // Передаем параметры и устанавливаем выделение рамки
                SetCamerasWatching(ref windowActive);

                // The panel is pointed back at the grid parameters, then windowParamFullWindow is
                // cleared so CurrentCameraParam reads from the grid again.
                iVideoPtzControl1.SetWindowParamsPtr(ref windowActive);
                activateCamera(numCameraActive);

                windowParamFullWindow = null;

                RefreshPlayerNavigatorIfNotNull();
            }
        }

        /// <summary>
        /// Событие двойной клик на основное окно.
        /// </summary>
        /// <param name="sender">Объект, который сгенерировал событие.</param>
        /// <param name="e">Параметры события.</param>
        private void VideoPtzControl_DoubleClick(object sender, EventArgs e)
        {
            // Operator precedence groups this as !ptzEnabled OR (joystick at the default point AND
            // zoom off) OR a virtual camera. So a double click toggles full window unless PTZ is
            // active on a live camera with the joystick displaced or zoom on.
            if (!ptzEnabled || GetJoystickPosition(null).Equals(default(Point)) && !bZoomEnabled || CurrentCamera is IVirtualCamera)
            {
                if (!isRun) return;
                OnWindowFullSplitChange();

                // The pending PTZ click is cleared so that the double click does not also count as
                // a PTZ press.
                bPtzClick = false;
                timestampClick = DateTime.MinValue;
                mouse.SetCoordinates();
                ChangeFullWindow(!WindowActive.IsFullWindow);
            }
        }

        /// <summary>
        /// Событие выхода мышки за границы окна.
        /// </summary>
        /// <param name="sender">Объект, который сгенерировал событие.</param>
        /// <param name="e">Параметры события.</param>
        private void VideoPtzControl_MouseLeave(object sender, EventArgs e)
        {
            if (!isRun) return;
            // If a joystick move is in progress when the pointer leaves, it is ended and a PTZ
            // stop is sent; focus and cursor are reset in every case.
            if (joystick.Fire)
            {
                joystick.Fire = false;
                PtzStop();
            }
            defocusCamera();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Событие keypress на основное окно.
        /// </summary>
        /// <param name="sender">Объект, который сгенерировал событие.</param>
        /// <param name="e">Параметры события.</param>
        private void VideoPtzControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isRun) return;
            // Esc undoes one level per press: first a zoom, then full window, then full screen.
            if (e.KeyChar == (char)27) //Esc
            {
                if (bZoomEnabled || zoomInit)
                    CancelZoom();
                else
                    if (WindowActive.IsFullWindow)
                    ChangeFullWindow(false);
                else
                    if (IsFullScreen)
                    ScreenWindowed();
            }
        }

        /// <summary>
        /// Событие keydown основное окно.
        /// </summary>
        /// <param name="sender">Объект, который сгенерировал событие.</param>
        /// <param name="e">Параметры события.</param>
        private void VideoPtzControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (!isRun) return;
            // Keyboard PTZ runs only with zoom off, PTZ enabled and permitted, and an active cell
            // holding an ICameraPTZ that is not a VirtualCamera.
            if (!bZoomEnabled)
            {
                if (ptzEnabled && PTZPerm)
                {
                    if (numCameraActive >= 0 && windowActive.Cameras[numCameraActive].Icamera != null &&
                        windowActive.Cameras[numCameraActive].Icamera is ICameraPTZ && !(windowActive.Cameras[numCameraActive].Icamera is VirtualCamera))
                    {
                        CamParams camParams = windowActive.Cameras[numCameraActive];

                        ICameraPTZ camera = (ICameraPTZ)camParams.Icamera;
                        // Arrows pan and tilt at the camera's PtzKeyboardSpeed with the sign
                        // giving direction. PageUp sends negative Z and PageDown positive Z, the
                        // same sign as wheel up and wheel down. Home, End, Insert and Delete send
                        // hotkey functions.
                        switch (e.KeyCode)
                        {
                            case Keys.Up:
                                PtzMoveOnVideo(camParams, 0, camera.PtzKeyboardSpeed, 0);
                                break;

                            case Keys.Down:
                                PtzMoveOnVideo(camParams, 0, -1 * camera.PtzKeyboardSpeed, 0);
                                break;

                            case Keys.Left:
                                PtzMoveOnVideo(camParams, -1 * camera.PtzKeyboardSpeed, 0, 0);
                                break;

                            case Keys.Right:
                                PtzMoveOnVideo(camParams, camera.PtzKeyboardSpeed, 0, 0);
                                break;

                            case Keys.PageUp:
                                PtzMoveOnVideo(camParams, 0, 0, -1 * camera.PtzKeyboardSpeed);
                                break;

                            case Keys.PageDown:
                                PtzMoveOnVideo(camParams, 0, 0, camera.PtzKeyboardSpeed);
                                break;

                            case Keys.Home:
                                camera.PtzFunction(PTZcameraFunction.CommandHotkeyUp, 0);
                                break;

                            case Keys.End:
                                camera.PtzFunction(PTZcameraFunction.CommandHotkeyDown, 0);
                                break;

                            case Keys.Insert:
                                camera.PtzFunction(PTZcameraFunction.CommandHotkeyLeft, 0);
                                break;

                            case Keys.Delete:
                                camera.PtzFunction(PTZcameraFunction.CommandHotkeyRight, 0);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether the specified key is a regular input key or a special key that requires preprocessing.
        /// </summary>
        /// <param name="keyData">One of the <see cref="T:System.Windows.Forms.Keys" /> values.</param>
        /// <returns>
        /// true if the specified key is a regular input key; otherwise, false.
        /// </returns>
        protected override bool IsInputKey(Keys keyData)
        {
            // Arrow keys would otherwise be taken as dialog navigation keys that move focus;
            // returning true delivers them to KeyDown for PTZ.
            if (keyData == Keys.Up ||
                keyData == Keys.Down ||
                keyData == Keys.Left ||
                keyData == Keys.Right)
                return true;

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Событие key up на основное окно.
        /// </summary>
        /// <param name="sender">Объект, который сгенерировал событие.</param>
        /// <param name="e">Параметры события.</param>
        private void VideoPtzControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (!isRun) return;
            // Releasing any key that KeyDown handles stops motion, under the same camera
            // conditions. Fisheye cameras are stopped through their parameters with a zero
            // joystick, other cameras with PtzStop.
            if (ptzEnabled && PTZPerm)
            {
                if (!bZoomEnabled)
                {
                    if (numCameraActive >= 0 && windowActive.Cameras[numCameraActive].Icamera != null
                    && windowActive.Cameras[numCameraActive].Icamera is ICameraPTZ && !(windowActive.Cameras[numCameraActive].Icamera is VirtualCamera))
                    {
                        CamParams camParams = windowActive.Cameras[numCameraActive];
                        ICameraPTZ camera = (ICameraPTZ)camParams.Icamera;
                        switch (e.KeyCode)
                        {
                            case Keys.Up:
                            case Keys.Down:
                            case Keys.Left:
                            case Keys.Right:
                            case Keys.PageUp:
                            case Keys.PageDown:
                            case Keys.Home:
                            case Keys.End:

                            case Keys.Insert:
                            case Keys.Delete:
                                if (camera.IsFisheye)
                                    camParams.FisheyeMoveJoy(0, 0, 0);
                                else
                                    camera.PtzStop();
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Timers the logger tick.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void timerLogger_Tick(object sender, EventArgs e)
        {
            // Each tick forces a repaint of the control.
            Invalidate();
        }

        /// <summary>
        /// Raises the <see cref="E:ContextMenuRebuild" /> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void OnContextMenuRebuild(EventArgs e)
        {
            if (ContextMenuRebuild != null)
                ContextMenuRebuild(this, e);
        }

        /// <summary>
        /// Raises the <see cref="E:VideoPtzCameraChanged" /> event.
        /// </summary>
        /// <param name="videoPTZControl">The video PTZ control.</param>
        /// <param name="videoPtzEventArgs">The <see cref="Quasaren.Forms.Controls.VideoPtzControl1.VideoPtzEventArgs"/> instance containing the event data.</param>
        protected void OnVideoPtzCameraChanged(object videoPTZControl, VideoPtzEventArgs videoPtzEventArgs)
        {
            if (VideoPtzCameraChanged != null)
            {
                VideoPtzCameraChanged(videoPTZControl, videoPtzEventArgs);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:VideoFullScreenChanged" /> event.
        /// </summary>
        /// <param name="videoPTZControl">The video PTZ control.</param>
        /// <param name="videoPtzEventArgs">The <see cref="Quasaren.Forms.Controls.VideoPtzControl1.VideoPtzEventArgs"/> instance containing the event data.</param>
        protected void OnVideoFullScreenChanged(object videoPTZControl, VideoPtzEventArgs videoPtzEventArgs)
        {
            if (videoFullScreenChanged != null)
            {
                videoFullScreenChanged(videoPTZControl, videoPtzEventArgs);
            }
        }

        /// <summary>
        /// Уведомить об смене камеры один-в-один для отображения текущей камеры
        /// </summary>
        /// <param name="e">Дополнительная информация.</param>
        protected void OnCameraChanged(VideoPtzEventArgs e)
        {
            if (CameraChanged != null)
                CameraChanged(this, e);
        }

        /// <summary>
        /// Timers the OSD_ elapsed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ElapsedEventArgs" /> instance containing the event data.</param>
        private void timerOSD_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Clears the OSD text once and stops the timer, so each start of timerOSD hides the
            // text a single time.
            ClearText();
            timerOSD.Stop();
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.KeyUp" /> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.KeyEventArgs" /> that contains the event data.</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Only calls the base implementation, which raises KeyUp to subscribed handlers.
            base.OnKeyUp(e);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.SizeChanged" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        #endregion Методы
    }
}
