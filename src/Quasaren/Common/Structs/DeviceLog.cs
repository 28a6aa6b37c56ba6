using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Vss.Enums;

namespace Quasaren.Common.Structs
{
    /// <summary>
    ///     Struktura przechowująca wpisy logów która jest wywilana przez baze danych
    /// </summary>
    public class DeviceLog : ILog
    {
        /// <summary>
        ///     Typ logu
        /// </summary>
        public LogType LogType { get; set; }

        /// <summary>
        ///     Priorytet
        /// </summary>
        public Priority Priority { get; set; }

        /// <summary>
        ///     Typ urządzenia
        /// </summary>
        public DevTypes DevType { get; set; }

        /// <summary>
        ///     Potwierdzenie alarmu
        /// </summary>
        public Confirm Confirm { get; set; }

        /// <summary>
        ///     Informacja kto się zalogował
        /// </summary>
        public ICurrentLogin CurrentLogin { get; set; }

        /// <summary>
        ///     urządzenie powodujące log
        /// </summary>
        public IDevice Parent { get; set; }

        /// <summary>
        ///     Obiekt powodujący wpis
        /// </summary>
        public IQuasarenObject QuasarenObj { get; set; }

        /// <summary>
        ///     Dane dodatkowe
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// State of the event this log entry belongs to.
        /// </summary>
        public EventState EventSate { get; set; }
        /// <summary>
        /// -1 means that no subtype has been set.
        /// </summary>
        public int EventSubtype { get; set; } = -1;
        /// <summary>
        /// The empty string means that there is no image for this entry.
        /// </summary>
        public string ImagePath { get; set; } = "";
    }
}
