/*
 * Playback navigation contract: it reports current time, camera state and speed, and offers
 * forward or reverse play, pause, frame stepping, speed changes, timeline moves by percent, by day
 * and by zoom, PTZ toggling and an overwrite flag; every command except SetLastCameraState and
 * DeactivatePlayerNavigator returns a success flag.
 */
using Quasaren.Common.Enums.Devices;

namespace Quasaren.Controller.Interfaces;

    public interface IControllerPlayerNavigator
    {
        DateTime CurrentTime { get; }
        ECameraState State { get; }
        bool PlayForward();
        bool PlayReverse();
        bool Pause();
        bool NextFrame();
        bool PrevFrame();
        double Speed { get; }
        bool SpeedReset();
        bool SpeedUp();
        bool SpeedDown();

        bool SpeedSet(int speed);

        bool TimerGrafMove(double percent);
        void SetLastCameraState();

        bool TimerGrafNextDay();
        bool TimerGrafPrevDay();
        bool TimerGrafZoomIn();
        bool TimerGrafZoomOut();
        bool PtzToggle(bool on);
        bool IsPtzOn();
        bool TimerGrafZoomPlusButton();
        bool TimerGrafZoomMinusButton();
        void DeactivatePlayerNavigator();
        bool OverwritePlayback { get; set; }
    }
