using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput.Engine;
using Quasaren.Common.Interfaces.InputOutput.IO;

namespace Quasaren.Common
{
    public static partial class Root
    {
        public static IFirewall Firewall { get; set; }

        /// <summary>Silnik wejść/wyjść i scenariuszy.</summary>
        public static IInputOutputEngine InputOutputEngine { get; set; }

        /// <summary>Nadzór strumieni.</summary>
        public static IStreamSupervisorsEngine SupervisorsEngine { get; set; }

        /// <summary>Zdarzenia nagrań: alarmy przerwy i długości nagrań (wejścia scenariuszy).</summary>
        public static Quasaren.Common.RecordingsEvents.RecordingsEventsEngine RecordingsEventsEngine { get; set; } = new Quasaren.Common.RecordingsEvents.RecordingsEventsEngine();

        /// <summary>Odbiorca tekstów kas POS z serwerów.</summary>
        public static IPosTextStream IPosText { get; set; }
    }
}
