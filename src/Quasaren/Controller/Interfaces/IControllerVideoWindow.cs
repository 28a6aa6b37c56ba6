/*
 * Video window contract for controllers: exposes the current camera and its parameters, full
 * window state and division count, switches window and screen size and live, playback or remote
 * playback, loads layouts, changes divisions, positions the cursor, handles panic and OSD text
 * toggles, and raises events on playback, PTZ, division and camera changes.
 */
using Quasaren.Common.Base.Events;
using Quasaren.Common.Controller.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces;

namespace Quasaren.Controller.Interfaces;

public interface IControllerVideoWindow
{
    ICamera CurrentCamera { get; }
    IVideoParams CurrentCameraParams { get; }
    bool IsFullWindow { get; }
    int DivisionNum { get; }

    bool WindowFull();
    bool WindowSplit();
    bool ScreenFull();
    bool ScreenWindowed();
    void ChangeFullWindow(bool val,int numCamActive);
    bool Playback();
    bool PlaybackRemote();
    bool Live();
    void PtzToggle(bool enable);


    event PlaybackEventHandler PlaybackChanged;
    event PtzEventHandler PtzChanged;
    event DivisionChangedEventHandler DivisionChanged;
    event CameraChangedEventHandler CameraVidChanged;

    bool MouseToggle();
    bool Panic();
    bool LayoutLoad(int num);
    /// <summary>
    /// The three SetCursorPositionPTZ overloads pick the target by direction, by window number or
    /// with no argument, and each returns an IVideoParams.
    /// </summary>
    IVideoParams SetCursorPositionPTZ(Directions direction);
    IVideoParams SetCursorPositionPTZ(int windowNum);
    IVideoParams SetCursorPositionPTZ();
    IVideoParams SetCursorPosition();
    IVideoParams Division1x1OneCamera(int numCamera);
    bool FormVideoSetDivision(int num);
    bool FormVideoDivisionNext();
    bool FormVideoDivisionPrev();
    bool FormVideoDivisionNextNum(int num);
    bool FormVideoDivisionSetNext();
    bool ShowText(string text);

    bool EnableOsdText { get; set; }

    bool OsdCameraGeneral { get; set; }
    bool OsdCameraInfo { get; set; }
    public bool OsdDiag { get; set; }
    bool OsdAll { get; set; }
    void ActivateWindow();

    bool PtzEnabled { get; set; }
}
