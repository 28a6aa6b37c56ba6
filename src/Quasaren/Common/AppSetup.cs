using System.IO;
using Seldelor.Utilities.Serializers;
using Quasaren.Common.NConfigClasses;
using Quasaren.Common.Static;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Common
{
    /// <summary>
    /// Odpowiada za przechowywanie ustawień pomocnych w działaniu programu 
    /// </summary>
    public class AppSetup
    {
        /// <summary>
        /// All settings are written to this XML file as one object.
        /// </summary>
        private static string fileconfig = Path.Combine(Storage.ConfigurationDirectory, "AppSetup.xml");

        /// <summary>
        /// zezwala na korzystanie z funkcji stream pause
        /// </summary>
        public bool EnableStreamPause { get; set; }

        /// <summary>
        /// Property initializers run before the constructor body, so the values set in the
        /// constructor replace any initializers.
        /// </summary>
        public bool NewVideoExport { get; set; } = false;

        /// <summary>
        /// Włączenie diagnostyki
        /// </summary>
        public bool EnableDiagnosticWindow { get; set; } = false;

        /// <summary>
        /// Dodawanie logów diagnostycznych do LogError
        /// </summary>
        public bool LogDiagnosticToErrorLog { get; set; } = false;

        /// <summary>
        /// True if allow to invoke Windows shutdown (standby, sleep, power off)
        /// </summary>
        public bool AllowSystemShutdown { get; set; } = true;

        /// <summary>
        /// wyłączenie pojedynczych klatek z ramek corupted
        /// </summary>
        public bool RtpFrameCorrupted { get; set; }

        public int DataBufferSize { get; set; }

        /// <summary>
        /// jeżeli true, w systemie jest włączona Usługa windows Time
        /// </summary>
        public bool IsW32TimeServiceOn { get; set; }
        /// <summary>
        /// Wartość określa czas opóźnienia zdarzenia stream lost od momentu otrzymania keep alive===Unused
        /// </summary>
        public int StreamLostEventDelay { get; set; }

        /// <summary>
        /// umożliwia otwieranie podglądu ze Snapshotów na krtach z archiwium, plb window będzie miało ustawioną ale nie na preview only
        /// </summary>
        public bool FloatPlbWin { get; set; }

        /// <summary>
        /// jeżeli false - wątek aktualizacji parametrów nie będzie wykonywany
        /// </summary>
        public bool AllowMonitorUnActive { get; set; }

        /// <summary>
        /// Włączenie logów dla debugowania
        /// </summary>
        public bool ExportLogInfo { get ; set ; } = false;

        /// <summary>
        /// Włączenie loggera
        /// </summary>
        public bool DebugLogger { get; set; }

        /// <summary>
        /// Jeżeli wartość ustawiona na TRUE, to komunikacja z serwerami oraz urządzeniami networkowymi odbywa swój pierwotny protokół zwany:
        /// BINARY LOGIN - tylko cześć urządzeń różnych wersji firmware'u obsługuje ten protokół - wymagane jest podanie credentials (login & password)
        /// Jeżeli wartość jest False to komunikacja odbywa się poprzez SOAP protokoll.            
        /// </summary>

        public bool UseBinaryCommunication { get; set; }

        /// <summary>
        /// Limit transferu danych, jeżeli poziom jest wysoki program liczy odczyt z archiwium jako duży
        /// </summary>
        public double ServerTransferLimit
        {
            get
            {
                // Zero, the unset value, becomes 100 MiB (104857600). Any other value below 1,
                // including negatives, becomes 1 MiB (1048576). The corrected value is stored
                // back.
                if (serverTransferLimit == 0.0) serverTransferLimit = 104857600.0;
                if (serverTransferLimit < 1.0) serverTransferLimit = 1048576.0;
                return serverTransferLimit;
            }
            set { serverTransferLimit = value; }
        }
        private double serverTransferLimit = 104857600;

        /// <summary>
        /// czas po którym definiuje się brak pierwszego pakietu z serwera alarmującego o potrzebie wstrzymania wysyłania
        /// </summary>
        public int PanicTime { get; set; }

        /// <summary>
        /// Wymagane drugie hasło w trybie LITE
        /// </summary>
        public bool SecondPassword { get; set; }

        /// <summary>
        /// Wymagany czas RecInfo dla NHDR-a przy pierwszymu połączeniu
        /// </summary>
        public int NhdrRecInfoTimeout = 2;

        /// <summary>
        /// Limit transferu dla nhdr po pierwszym połączeniu. True oznacza aktywacje False dezaktywacje
        /// </summary>
        public bool NhdrStreamsTransferLimitAfterFirstConnection { get; set; } = true;

        /// <summary>
        /// Zezwala na logowanie Position data do tekstu.
        /// </summary>
        public bool PosLogger { get; set; } = false;

        /// <summary>
        ///  Ustawia okres trwania bufora oczekiwania na ketch-alive w seksundach.
        /// </summary>
        public int OnvifEventHoldingTime { get; set; } = 15;

		/// <summary>
		/// czas pauzy pomiędzy eventami, wartość w sekundach
		/// </summary>
        public int AlarmEventDuration
		{
	        get => _alarmEventDuration;
	        set
	        {
		        // Clamped to 1 to 30 seconds. For example, 0 becomes 1 and 45 becomes 30.
		        if (value < 1)
			        _alarmEventDuration = 1;
		        else if (value > 30)
					_alarmEventDuration = 30;
		        else
					_alarmEventDuration = value;
	        }
        }

		private int _alarmEventDuration = 2;

        /// <summary>
        /// Time out na odpowiedz z urzadzenia w ciagu ktorego nastepi restore eksportu danych
        /// </summary>
        public int ExportedDeviceResponseTimeoutInMinutes { get; set; } = 30;
        /// <summary>
        /// Czas próbkowania w ms dla komunikacji z modułem czytnika NVR4000
        /// </summary>
        public int Nvr4000ReaderTimeout { get; set; } = 5000;

        /// <summary>
        /// Controls whether to save Application State
        /// </summary>
        public bool WasShutDownGracefully { get; set; } = true;

        /// <summary>
        /// Liczba prób eksportu (co 2 s) do ponowienia gdy restore jest w trakcie
        /// </summary>
        public int ExportMaxAttemptsCountRestore { get; set; } = 1500;

        /// <summary>
        /// Public, so the XML serializer writes it alongside the RequiredFreeSpace property.
        /// </summary>
        public RequiredFreeDiskSpace requiredFreeSpace;

        public AppSetup()
        {
            DataBufferSize = 100;
            PanicTime = 25;
        }

        public RequiredFreeDiskSpace RequiredFreeSpace
        {
            get
            {
                // Created lazily, so callers never get null.
                if (requiredFreeSpace == null)
                    requiredFreeSpace = new RequiredFreeDiskSpace();
                return requiredFreeSpace;
            }
            set { requiredFreeSpace = value; }
        }

        /// <summary>
        /// metoda zapisuje do pliku instancje klasy AppSetup
        /// </summary>
        /// <returns>true-operacja wykonana poprawnie, false-wystąpił błąd</returns>
        public bool SaveToFile()
        {
            return Storage.Save(fileconfig, this, SerializationMethod.Xml);
        }

        /// <summary>
        /// metoda odczytuje za pliku instancje klasy AppSetup
        /// </summary>
        /// <returns></returns>
        public static AppSetup LoadFromFile()
        {
            // May return null when the file is missing or unreadable.
            return Storage.Load<AppSetup>(fileconfig);
        }
    }
}
