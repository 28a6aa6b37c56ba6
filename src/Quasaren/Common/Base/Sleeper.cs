using System;
using System.Collections.Generic;
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Static;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Common.Base
{
    /// <summary>
    /// Kontrola czuwania operatora: jej ustawienia (włączenie, okno czasu między sprawdzeniami,
    /// czas na kliknięcie) trzymane w pliku konfiguracji; jedna instancja (Instance). W drzewie
    /// wejść/wyjść jej wejściami są zdarzenia czuwania, które trzyma root.
    /// </summary>
    [Serializable]
    public class Sleeper : QuasarenObject, ISleeper, IInputElementList
    {
        private const string fileconfig = "Sleeper";

        private static Sleeper instance;

        /// <summary>
        /// Wspólna instancja, wczytana z pliku przy pierwszym użyciu; nowa jest od razu zapisywana,
        /// aby jej QuasarenId, który trzymają scenariusze, był ten sam przy następnym starcie.
        /// </summary>
        public static Sleeper Instance
        {
            get
            {
                if (instance == null && (instance = Storage.Load<Sleeper>(fileconfig)) == null)
                    (instance = new Sleeper()).SaveConfiguration();
                return instance;
            }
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

        /// <summary>Zdarzenia czuwania roota: operator śpi, nie śpi, kliknął zły przycisk.</summary>
        public Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            Dictionary<int, IInputBaseElement> inputs = new Dictionary<int, IInputBaseElement>();
            IQuasarenRoot root = Root.BaseQuasarenRoot;
            if (root != null)
            {
                inputs.Add(0, root.UserIsSleepingEvt);
                inputs.Add(1, root.UserIsNotSleepingEvt);
                inputs.Add(2, root.UserClickedBadButtonEvt);
            }
            return inputs;
        }

        public string NameElement => StaticTexts.text_sleeperEvents;

        public string DescriptionElement => null;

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
