/*
 * Playback transport for a recording: play, stop and pause, with separate forward and back pauses,
 * frame steps forward and back, and a settable Speed. PlayableFillDay takes a date and a
 * cache-only flag and returns a count, and ErrorMessage exposes error text.
 */
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IPlayable
    {
        DateTime MinMaxDateTime { get; set; }

        void PlayablePlay();
        void PlayableStop();
        void PlayableNextFrame(bool useTime);
        void PlayableNextFullFrame();
        void PlayableBack();
        void PlayableBackFrame();
        void PlayablePause();

        void PlayablePauseForward();
        void PlayablePauseBack();

        DateTime GetSharedItemStampPrev();

        double Speed { get; set; }

        DateTime GetLastTime();
        int PlayableFillDay(DateTime date, bool onlyCache);
        string ErrorMessage { get; }
    }
}
