using System;
using System.Data;
using System.IO;
using System.IO.Ports;

using Quasaren.Common;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Enums.WatchDog;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.Interfaces.WatchDog;
using Quasaren.Common.QuasarenLogger;
using Quasaren.Common.Static;
using Quasaren.Common.TranslationStatus;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.Globalizator;
using Quasaren.QuasarenOne.CommonInterfaces;
using Quasaren.Vss.Enums;
using Quasaren.Vss.Logs;

namespace Quasaren.LogSystem.LogSystem_Engine
{
    using Root = global::Quasaren.Common.Root;


    /// <summary>
    /// Główna klasa systemu Logów
    /// </summary>
    [TransStatus(Status = TranslationStatus.Checked)]
    public class LogSystemMain : IInit, ILogSystem, IWatchDogElement
    {
        #region Fields

        private LogManagement _logManagement;
        private WatchDogStatusElement watchDogStat;
        #endregion

        #region Constructor
        public static string text_addNewRowToTable = "Adding new row to Log Database into ";

        /// <summary>
        /// Static strings are translated once, before first use of the type.
        /// </summary>
        static LogSystemMain()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(LogSystemMain), "");
        }
        #endregion
        /// <summary>
        /// Obiekt zarządzający z bazą danych.
        /// </summary>
        public LogManagement Logmanagement
        {
            // Creates the manager on first access, unlike the other members, which use the field
            // directly and can hit null before OpenInit.
            get { if (_logManagement == null) _logManagement = new LogManagement(); return _logManagement; }
        }

        #region ILogSystem Members
        /// <summary>
        /// Ustawienia dotyczące wyświetlania Logów.
        /// </summary>
        public DBViewSettings DbViewSettings
        {
            get { return _logManagement.DbViewSettings; }
            set { _logManagement.DbViewSettings = value; }
        }

        /// <summary>
        /// Metoda do wstawiania Logów dotyczących urządzeń.
        /// </summary>
        /// <param name="logType">Typ eventu</param>
        /// <param name="priority">Priorytet eventu</param>
        /// <param name="devType">Typ urządzenia</param>
        /// <param name="confirm">Czy event ma być zatwierdzony</param>
        /// <param name="CurrentLogin">Użytkownik</param>
        /// <param name="parent">Urządzenie, którego dotyczy ten Log</param>
        /// <param name="quasarenObj">Kanał, którego dotyczy ten Log</param>
        /// <param name="note">Dodatkowe informacje opisujące Log</param>
        [Obsolete]
        public void AddLogDevice(LogType logType, Priority priority, DevTypes devType, Confirm confirm, ICurrentLogin CurrentLogin, IVssDevice parent, IQuasarenObject quasarenObj, String note)
        {
            // Non-IDevice parents become null through the as cast.
            this.AddLogDevice(logType, priority, devType, confirm, parent as IDevice, quasarenObj, note, CurrentLogin != null ? CurrentLogin.User : null);
        }

        public void AddDeviceLog(ILog log)
        {
            AddLogDevice(log);
        }

        public void AddLogDevice(ILog log)
        {
            if (_logManagement != null)
            {
                // Without view settings nothing is logged at all, not even high priority.
                if (DbViewSettings != null)
                {
                    // Low and medium priority logs are dropped when disabled in the view settings;
                    // high priority always passes this check.
                    if (!DbViewSettings.DbSettings.lowPriorityChecked && log.Priority == Priority.Low)
                        return;
                    if (!DbViewSettings.DbSettings.mediumPriorityChecked && log.Priority == Priority.Medium)
                        return;
                    _logManagement.AddLogDevice(log);
                }
            }
        }

        /// <summary>
        /// Metoda do wstawiania Logów dotyczących urządzeń. Wywoływana przy nagraniu EventDB.
        /// </summary>
        /// <param name="logType">Typ eventu</param>
        /// <param name="priority">Priorytet eventu</param>
        /// <param name="devType">Typ urządzenia</param>
        /// <param name="confirm">Czy event ma być zatwierdzony</param>
        /// <param name="CurrentLogin">Użytkownik</param>
        /// <param name="parent">Urządzenie, którego dotyczy ten Log</param>
        /// <param name="quasarenObj">Kanał, którego dotyczy ten Log</param>
        /// <param name="note">Dodatkowe informacje opisujące Log</param>
        /// <param name="Path">Ścieżka, pod którą znajduje się nagranie.</param>
        public void AddLogDevice(LogType logType, Priority priority, DevTypes devType, Confirm confirm, ICurrentLogin CurrentLogin, IVssDevice parent, IQuasarenObject quasarenObj, String note, String Path)
        {
            this.AddLogDevice(logType, priority, devType, confirm, parent, quasarenObj, note, CurrentLogin != null ? CurrentLogin.User : null, Path);
        }
        public void AddLogDevice(LogType logType, Priority priority, DevTypes devType, Confirm confirm, IVssDevice parent, IQuasarenObject quasarenObj, String note, Quasaren.Common.Base.Accounts.User CurrentLogin)
        {
            // An empty path means no recording is attached to the log.
            this.AddLogDevice(logType, priority, devType, confirm, parent, quasarenObj, note, CurrentLogin, "");
        }

        public void AddLogDevice(LogType logType, Priority priority, DevTypes devType, Confirm confirm, IVssDevice parent, IQuasarenObject quasarenObj, String note, Quasaren.Common.Base.Accounts.User CurrentLogin, String Path)
        {
            if (_logManagement != null)
            {
                if (DbViewSettings != null)
                {
                    if (!DbViewSettings.DbSettings.lowPriorityChecked && priority == Priority.Low)
                        return;
                    if (!DbViewSettings.DbSettings.mediumPriorityChecked && priority == Priority.Medium)
                        return;
                    _logManagement.AddLogDevice(logType, priority, devType, confirm, CurrentLogin, parent as IDevice, quasarenObj, note, Path);
                }
            }
        }

        /// <summary>
        /// Metoda służy do potwierdzenia Logu w bazie danych.
        /// </summary>
        /// <param name="date">Data potwierdzanego Logu</param>
        /// <param name="id">Id potwierdzanego Logu</param>
        /// <param name="confirmNote">Komentarz do potwierdzenia</param>
        /// <param name="CurrentLogin">Informacje o aktualnym uzytkowniku</param>
        public void SetConfirmLogDevice(DateTime date, int id, string confirmNote, ICurrentLogin CurrentLogin)
        {
            // Throws if called before OpenInit has created the manager.
            _logManagement.SetConfirmLogDevice(date, id, confirmNote, CurrentLogin);
        }

        /// <summary>
        /// Aktualizuje w logach pole FileName. Ustawia na null usunięte z dysku obrazy.
        /// </summary>
        /// <param name="vEvent">Parametry tworzące ścieżkę do obrazu, którego usunięcie spowodowało wywołanie eventu.</param>
        public void UpdateLogDeviceFromEventImages(object sender, DelatedImageEventArgs vEvent)
        {
            _logManagement.GlobalUpdate_DevicesLogImageFileRemoved(vEvent.DBStamp, vEvent.Image);
        }
        /// <summary>
        /// Metoda zwracająca tabelę z Logami dotyczącymi urządzeń. W DataTable ilość kolumn = 3  
        /// </summary>
        /// <param name="startRecord">Określony Log. Logi są porządkowane dla użytkownika wg priorytetu.</param>
        /// <param name="countRecord">Ilość zwracanych wierszy</param>
        /// <param name="filter">Filtr do Logów</param>
        /// <returns></returns>
        public DataTable GetLogs(int startRecord, int countRecord, Filter filter)
        {
            if (_logManagement != null)
                return _logManagement.GetLogs(startRecord, countRecord, filter);

            return null;
        }

        /// <summary>
        /// Synchronizacja czasu w podsystemach
        /// </summary>
        /// <param name="cmd"></param>
        public void Synchrinize(ICmd cmd)
        {
            if (_logManagement != null)
                _logManagement.Synchrinize(cmd);
        }

        /// <summary>
        /// Metoda zwracająca tabelę z Logami dotyczącymi aplikacji.
        /// </summary>
        /// <param name="SearchedWord">Wyszukiwane słowo kluczowe</param>
        /// <param name="startRecord">Określony Log. Logi są porządkowane dla użytkownika wg priorytetu.</param>
        /// <param name="countRecord">Ilość zwracanych wierszy</param>
        /// <param name="filter">Filtr do Logów</param>
        /// <param name="orderBy">Informacja czy wynik ma być sortowany po określonej kolumnie - tej znajdującej się w parametrze <i>orderColumnName</i></param>
        /// <param name="ascOrder">Informacja w jakim porządku mają być posortowane wyniki - rosnąco lub malejąco, jeśli <i>orderBy</i> jest ustawione na <i>true</i></param>
        /// <param name="orderColumnName">Nazwa kolumny do sortowania - pownien być to ciąg identyczny jak nazwa kolumny w bazie danych, na podstawie której utworzono DataTable z danymi</param>
        /// <param name="orderColumnIndex">Indeks kolumny na której nastąpi sortowanie - musi być koniecznie zgodny z tym w bazie danych</param>
        /// <returns>Obiekt DataTable z obiektami w odpowiedniej kolejności</returns>
        public DataTable GetApplicationLogs(String SearchedWord, int startRecord, int countRecord, LogFilter filter, bool orderBy, bool ascOrder, String orderColumnName, int orderColumnIndex)
        {
            if (_logManagement != null)
                return _logManagement.GetApplicationLogs(SearchedWord, startRecord, countRecord, filter, orderBy, ascOrder, orderColumnName, orderColumnIndex);
            return null;
        }

        /// <summary>
        /// Metoda wysyłająca pakiet żadania odczytu rekordów logów.
        /// </summary>
        /// <param name="SearchedWord">Wyszukiwane słowo kluczowe</param>
        /// <param name="startRecord">Określony Log. Logi są porządkowane dla użytkownika wg priorytetu.</param>
        /// <param name="countRecord">Ilość zwracanych wierszy</param>
        /// <param name="filter">Filtr do Logów</param>
        /// <param name="orderBy">Informacja czy wynik ma być sortowany po określonej kolumnie - tej znajdującej się w parametrze <i>orderColumnName</i></param>
        /// <param name="ascOrder">Informacja w jakim porządku mają być posortowane wyniki - rosnąco lub malejąco, jeśli <i>orderBy</i> jest ustawione na <i>true</i></param>
        /// <param name="orderColumnName">Nazwa kolumny do sortowania - pownien być to ciąg identyczny jak nazwa kolumny w bazie danych, na podstawie której utworzono DataTable z danymi</param>
        /// <param name="orderColumnIndex">Indeks kolumny na której nastąpi sortowanie - musi być koniecznie zgodny z tym w bazie danych</param>
        public void GetRemoteLogs(String searchedWord, LogCategory logCategory, int startRecord, int countRecord, LogFilter filter, bool orderBy, bool ascOrder, String orderColumnName, int orderColumnIndex, object dev)
        {
            // A dev that is not an QuasarenDevice becomes null and the send below throws.
            QuasarenDevice device = dev as QuasarenDevice;
            
            LogReqPackage logReqPackage = new LogReqPackage
            {
                SearchedWord = searchedWord,
                logCategory = logCategory,
                StartRecord = startRecord,
                CountRecord = countRecord,
                Filter = filter,
                OrderBy = orderBy,
                AscOrder = ascOrder,
            };
            // Grid column names are mapped to the remote table's column names before sending.
            if (orderColumnName == "EVTYPE") orderColumnName = "LogType_Id";
            if (orderColumnName == "DEVNAME") orderColumnName = "Devices_Id";
            if (orderColumnName == "IPADDRESS") orderColumnName = "Channel";
            logReqPackage.OrderColumnName = orderColumnName;
            // Remote side expects column index 17 where the local grid uses 16.
            if (orderColumnIndex == 16) orderColumnIndex = 17; // dwukrotnie wyslane mialo 16 bo pieczeciowane bylo inaczej
            logReqPackage.OrderColumnIndex = orderColumnIndex;

            device.SendLogReqCommand(logReqPackage);
        }

        /// <summary>
        /// Metoda zwracająca tabelę z Logami dotyczącymi urządzeń (jak <i>GetLogs</i>), lecz z rozbudowanym filtrem poszukiwania.
        /// </summary>
        /// <param name="startRecord">Określony Log. Logi są porządkowane dla użytkownika wg priorytetu.</param>
        /// <param name="countRecord">Ilość zwracanych wierszy</param>
        /// <param name="filter">Filtr do Logów</param>
        /// <returns></returns>
        /// <param name="orderBy">Informacja czy wynik ma być sortowany po określonej kolumnie - tej znajdującej się w parametrze <i>orderColumnName</i></param>
        /// <param name="ascOrder">Informacja w jakim porządku mają być posortowane wyniki - rosnąco lub malejąco, jeśli <i>orderBy</i> jest ustawione na <i>true</i></param>
        /// <param name="orderColumnName">Nazwa kolumny do sortowania - pownien być to ciąg identyczny jak nazwa kolumny w bazie danych, na podstawie której utworzono DataTable z danymi</param>
        /// <param name="orderColumnIndex">Indeks kolumny na której nastąpi sortowanie - musi być koniecznie zgodny z tym w bazie danych</param>
        public DataTable GetDeviceLogs(String SearchedWord, int startRecord, int countRecord, LogFilter filter, bool orderBy, bool ascOrder, String orderColumnName, int orderColumnIndex)
        {
            if (_logManagement != null)
                return _logManagement.GetDeviceLogs(SearchedWord, startRecord, countRecord, filter, orderBy, ascOrder, orderColumnName, orderColumnIndex);

            return null;
        }

        /// <summary>
        /// Metoda pobierająca z bazy Urządzenia.
        /// </summary>
        /// <returns></returns>
        public DataTable GetDevices()
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// Metoda pobierająca z bazy Użytkowników.
        /// </summary>
        /// <returns></returns>
        public DataTable GetUsers()
        {
            if (_logManagement != null)
                return _logManagement.GetUsers();
            return null;
        }


        /// <summary>
        /// Metoda służąca do odłowienia wyjątków.
        /// </summary>
        public void AddLogException(String log)
        {
            QuasarenLogger.Instance.System.Error(log);
        }

        /// <summary>
        /// Wstawia Log aplikacji.
        /// </summary>
        /// <param name="note">Dodatkowy opis Logu</param>
        /// <param name="priority">Priorytet Logu</param>
        /// <param name="logType">Typ Logu</param>
        /// <param name="CurrentLogin">Użytkownik</param>
        /// <param name="source">Źródło Logu</param>
        public void AddLogApplication(String note, Priority priority, LogType logType, ICurrentLogin CurrentLogin, IDevice source)
        {
            if (_logManagement != null && DbViewSettings != null)
            {
                if (!DbViewSettings.DbSettings.lowPriorityChecked && priority == Priority.Low)
                    return;
                if (!DbViewSettings.DbSettings.mediumPriorityChecked && priority == Priority.Medium)
                    return;
                _logManagement.AddLogApplication(note, priority, logType, CurrentLogin, source);
            }
        }
        #endregion


        #region Public Methods
        /// <summary>
        /// Metoda służy do potwierdzenia wybranego Logu w bazie danych
        /// </summary>
        /// <param name="date">Data kiedy Log został wygenerowany</param>
        /// <param name="id">Id - unikalny identyfikator Logu</param>
        /// <param name="confirmNote">Komentarz zatwierdzenia Logu</param>
        /// <param name="CurrentLogin">Obiekt z danymi zalogowanego Usera</param>
        public void SetConfirmLogApplication(DateTime date, int id, string confirmNote, ICurrentLogin CurrentLogin)
        {
            _logManagement.SetConfirmLogApplication(date, id, confirmNote, CurrentLogin);
        }

        /// <summary>
        /// Usuwa wszystkie Logi starsze niż podana data.
        /// </summary>
        /// <param name="stamp">Data</param>
        public void RemoveAllLogsAlter(DateTime stamp)
        {
        }

        /// <summary>
        /// Przygotowuje Mechanizm Logów dotyczący Urządzeń do pracy.
        /// </summary>
        public void checkLogsForDevice()
        {
        }

        /// <summary>
        /// Zmienia Login Użytkownika o podanym Id w Tabeli Użytkowników.
        /// </summary>
        /// <param name="id">Id Użytkownika</param>
        /// <param name="newLogin">Nowy Login Użytkownika</param>
        public void UpdateUserLogin(int id, string newLogin)
        {
            _logManagement.UpdateUserLogin(id, newLogin);
        }

        /// <summary>
        /// Zwraca ilość rekordów w Log Tabele dotyczącej Urządzeń.
        /// </summary>
        /// <returns></returns>
        public int CountLogDevice()
        {
            return _logManagement.CountLogDevice();
        }

        /// <summary>
        /// Zwraca ilość rekordów w Log Tabele dotyczącej Urządzeń z aktywnym filtrem.
        /// </summary>
        /// <returns></returns>
        public int CountLogDevice(LogFilter filter, string searchedWord)
        {
            return _logManagement.CountLogDevice(filter, searchedWord);
        }

        /// <summary>
        /// Zwraca ilość rekordów w Log Tabele dotyczącej Aplikacji.
        /// </summary>
        /// <returns></returns>
        public int CountLogApplication()
        {
            return _logManagement.CountLogApplication();
        }

        /// <summary>
        /// Zwraca ilość rekordów w Log Tabele dotyczącej Aplikacji z aktywnym filtrem.
        /// </summary>
        /// <returns></returns>
        public int CountLogApplication(LogFilter filter)
        {
            // Passes an empty search word, so only the filter limits the count.
            return _logManagement.CountLogApplication(filter,"");
        }
        /// <summary>
        /// Zwraca ilość rekordów w Log Tabele dotyczącej Wyjątków.
        /// </summary>
        /// <returns></returns>
        public int CountLogException()
        {
            return _logManagement.CountLogException();
        }
        #endregion
        #region IInit Members

        /// <summary>
        /// Metoda inicjalizująca mechanizm logów.
        /// </summary>
        /// <returns>Wiadomość błędu. Lub, gdy nie było błędów, pusty string.</returns>
        public string OpenInit(ICmd cmd)
        {
            // Old log files are copied in before the database layer is opened.
            ImportLogs();

            if (_logManagement == null)
            {
                _logManagement = new LogManagement();
            }
            // Error text is always empty here; failures inside OpenInit are not reported through
            // the return value.
            _logManagement.OpenInit(cmd);
            return "";
        }

        public string CloseInit(ICmd cmd)
        {
            if (_logManagement != null)
                _logManagement.CloseInit(cmd);
            return "";
        }

        private void ImportLogs()
        {
            //Jeśli nie istnieje to wyjdź
            try
            {
                if (Directory.Exists(Paths.LogDirectoryOld))
                {
                    // Only *.dat files are copied, and existing destination files are never
                    // overwritten, so repeated starts are idempotent.
                    string[] filesName = Directory.GetFiles(Paths.LogDirectoryOld, "*.dat");

                    if (filesName != null && filesName.Length > 0)
                    {
                        foreach (string fnameSource in filesName)
                        {
                            string fnameDestination = Path.Combine(Paths.LogDirectory, Path.GetFileName(fnameSource));
                            if (!File.Exists(fnameDestination))
                                File.Copy(fnameSource, fnameDestination);
                        }
                    }
                }
            }
            catch (Exception e) { Root.LogException("ImportLogs: " + e); }
        }
        #endregion

        #region WatchDog
        /// <summary>
        ///  Get/Set element Watch Dog status
        /// </summary>
        public WatchDogStatusElement WatchDogStat
        {
            get
            {
                return watchDogStat;
            }

            set
            {
                watchDogStat = value;
            }
        }

        // start execution checking
        void IWatchDogElement.WatchDogStart()
        {
        }
        #region Implementation of wrappers to the LogManagement

        public void UpdateEnumsLang(string table, string field, string newValue, int id)
        {
            // Table, field and id are inserted as given; only single quotes in the value are
            // doubled.
            string query = "UPDATE " + table + " SET " + field + "='" + (newValue ?? "").Replace("'", "''") + "', added ='now' WHERE ID=" + id;
            Logmanagement.SQLNoAnswer(query);
        }



        public void SetConfirmLogDeviceAll(int maxId, LogFilter filter, string confirmNote, ICurrentLogin currentLogin)
        {
            if (_logManagement != null)
                _logManagement.SetConfirmLogDeviceAll(maxId, filter, confirmNote, currentLogin);
        }

        public void SetConfirmLogDeviceAll(DateTime date, System.Collections.Generic.List<int> idLogList, string confirmNote, ICurrentLogin currentLogin)
        {
            if (_logManagement != null)
                _logManagement.SetConfirmLogDeviceAll(date, idLogList, confirmNote, currentLogin);
        }

        public void SetConfirmLogApplicationAll(DateTime date, System.Collections.Generic.List<int> idLogList, string confirmNote, ICurrentLogin currentLogin)
        {
            if (_logManagement != null)
                _logManagement.SetConfirmLogApplicationAll(date, idLogList, confirmNote, currentLogin);
        }

        public void AddRowUser(Quasaren.Common.Base.Accounts.User tmp)
        {
            _logManagement.AddRowUser(tmp);
        }

        #endregion
        #endregion
    }
}
