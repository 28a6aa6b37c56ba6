/*
 * Playback states and controls: a player is initialized at a start time, then plays forward or in
 * reverse, pauses, or steps frame by frame.
 */
using System;

namespace Quasaren.Common.Interfaces
{
    public enum PlayState
    {
        Init = 0,
        Stopped,
        Paused,
        Forward,
        Reverse,

        /// <summary>
        /// Stop, Pause and Backward alias existing states; Empty takes 5, the value right after
        /// Reverse at 4.
        /// </summary>
        Stop = Stopped,

        Pause = Paused,
        Backward = Reverse,
        Empty = 5
    }

    public interface IPlayer
    {
        bool Initialize(DateTime timeStart);

        // playback controls

        bool PlayForward();

        bool PlayReverse();

        bool Pause();


        // framewise playback controls (while pause)

        bool NextFrame();

        bool PrevFrame();

        double Speed { get; }

        bool PreviewMode { get; set; }

        bool IsForwardDirection { get; }

        PlayState State { get; }
    }
}
