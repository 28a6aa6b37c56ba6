using Quasaren.Common.Base;
using Quasaren.Common.Base.Schedule;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Harmonogramy nagrywania; Save.Configuration wczytuje je i zapisuje.</summary>
        public static ScheduleCollection RecorderSchedules { get; } = new ScheduleCollection();

        /// <summary>Domyślne stany harmonogramu (kolory, rodzaje nagrywania).</summary>
        public static DefaultScheduleStates DefaultScheduleState { get; set; } = new DefaultScheduleStates();

        /// <summary>Otwarte odtwarzania (kamery wirtualne).</summary>
        public static PlaybackList PlaybackContainer { get; } = new PlaybackList();

        /// <summary>Okno wideo przełączono na odtwarzanie (true) albo na podgląd na żywo (false).</summary>
        public static bool PlaybackActivated { get; set; }
    }
}
