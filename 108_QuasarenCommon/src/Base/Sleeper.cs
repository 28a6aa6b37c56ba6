using System;
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Interfaces;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Common.Base
{
    /// <summary>
    /// Kontrola czuwania operatora: jej ustawienia (włączenie, okno czasu między sprawdzeniami,
    /// czas na kliknięcie) trzymane w pliku konfiguracji; jedna instancja (Instance).
    /// </summary>
    [Serializable]
    public class Sleeper : QuasarenObject, ISleeper
    {
        private const string fileconfig = "Sleeper";

        private static Sleeper instance;

        /// <summary>Wspólna instancja, wczytana z pliku przy pierwszym użyciu.</summary>
        public static Sleeper Instance
        {
            get { return instance ?? (instance = Storage.Load<Sleeper>(fileconfig) ?? new Sleeper()); }
            set { instance = value; }
        }

        public bool Enabled { get; set; }

        /// <summary>Najkrótszy odstęp między sprawdzeniami [min].</summary>
        public int TimerDownWindow { get; set; } = 10;

        /// <summary>Najdłuższy odstęp między sprawdzeniami [min].</summary>
        public int TimerUpWindow { get; set; } = 20;

        /// <summary>Czas operatora na kliknięcie [s] (3..60).</summary>
        public int UserSleepingTimeout { get; set; } = 30;

        /// <summary>Ta instancja, gdy id jest jej QuasarenId; inaczej null.</summary>
        public object IsMyId(int id)
        {
            return QuasarenId == id ? this : null;
        }

        public bool SaveConfiguration()
        {
            return Storage.Save(fileconfig, this, SerializationMethod.Xml);
        }

        public override string OpenInit(ICmd cmd)
        {
            return "";
        }

        public override string CloseInit(ICmd cmd)
        {
            return "";
        }
    }
}
