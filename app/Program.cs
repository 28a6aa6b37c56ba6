using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Licensing.Common.Models;
using Licensing.Core;
using Microsoft.Extensions.DependencyInjection;
using Licensing.External.GrpcClientImplementation;
using Licensing.External.GrpcClientImplementation.Data;
using PointsProvider;
using Quasaren.AccountManager;
using Quasaren.Common;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Diagnostic;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Enums.Root;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Licenses;
using Quasaren.Common.Services;
using Quasaren.Common.WebServer;
using Quasaren.Common.WebServer.Abstractions.Sessions;
using Quasaren.Config;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.LogSystem.LogSystem_Engine;
using Quasaren.LogSystem.LogSystem_Engine.Nlog;
using Quasaren.Net.Firewall;
using Quasaren.Net.QuasarenRtspServer.IxtaRo;
using Quasaren.Net.WWWFunctionServer;
using Quasaren.Pos;
using Quasaren.Root;
using Quasaren.Vss.Enums;
using Quasaren.WatchDog.WatchDog_Engine;

[assembly: InternalsVisibleTo("Quasaren.Tests")]

namespace Quasaren.App
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// Start programu: wczytuje konfigurację, tworzy i otwiera root, loguje użytkownika i pokazuje
    /// okno główne; zamknięcie okna głównego zamyka root i zapisuje konfigurację.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Strażnik programu (NWatch): FormInterprocessCom wysyła mu „uruchomiony”
            // i co 5 s „żyje”; komunikaty okien to user32, którego Mono nie ma: tam program działa
            // bez strażnika.
            FormInterprocessCom watch = Watch();

            StartCmd cmd = new StartCmd();
            SQuasarenRoot root = Open(cmd, Paths.ConfigurationDirectory);
            watch?.SendStartedNotification();
            try
            {
                if (AutoLogIn() || LogIn())
                {
                    FormQuasaren main = new FormQuasaren();
                    Root.WindowMain = main;
                    // Plik > Wyloguj okna głównego: wylogowanie, potem okno logowania jak przy starcie.
                    main.LogOut = LogOut;
                    // Kreator pierwszego uruchomienia, gdy okno główne już jest: jego strona
                    // urządzeń otwiera w nim ścianę wideo. Po jego zmianach użytkownik wylogowuje się
                    // i loguje od nowa.
                    if (FirstRunWizard() && !LogOut())
                        return;
                    // Sterownik klawiatury: skonfigurowany tylko wtedy, gdy znalazł swoją klawiaturę.
                    var controller = new global::Quasaren.Controller.VideoTecDCZ.VideoTecDCZ_controller(main.Handle);
                    if (controller.Enabled)
                        Root.Controller = controller;
                    else
                        controller.Dispose();
                    Application.Run(main);
                }
            }
            finally
            {
                (Root.Controller as IDisposable)?.Dispose();
                FormSleeper.Stop();
                Close(root, cmd);
                watch?.SendStoppedNotification();
            }
        }

        /// <summary>
        /// Kreator, dopóki konfiguracja go nie przeszła. Jego strony trzymają okna dialogowe WPF,
        /// których Mono nie ładuje: tam program startuje bez kreatora.
        /// </summary>
        static bool FirstRunWizard()
        {
            try { return global::Quasaren.Forms.Wizard.WizardManager.Instance.CheckAndShow(); }
            catch (Exception e) when (e is TypeLoadException || e is BadImageFormatException) { return false; }
        }

        static FormInterprocessCom Watch()
        {
            try { return FormInterprocessCom.Instance; }
            catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException) { return null; }
        }

        /// <summary>
        /// Wczytuje konfigurację z katalogu, tworzy root (urządzenia, użytkownicy), ustawia go w
        /// Root i otwiera przez OpenInit.
        /// </summary>
        internal static SQuasarenRoot Open(ICmd cmd, string configurationDirectory)
        {
            global::Quasaren.Vss.Configuration.Storage = new ConfigurationStorage(configurationDirectory,
                global::Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.System);
            global::Quasaren.Save.Configuration.InitTranslation();
            // Licencje tego komputera: zapisane w konfiguracji i synchronizowane z serwerem licencji.
            HardwareIdProvider hardwareId = new HardwareIdProvider();
            Root.LicenseManager = new LicensingManager(null, null, new OfflineOperationsCache(), hardwareId, new LicensingServerApi(),
                new LicensingInfoConfig<LicenseComponentVss>(hardwareId), new LicensingInfo<LicenseComponentVss>(),
                new DevicePointsProvider(), new IntegrationTypeProvider(), new LicenseHelpers());
            Root.AdditionalLog = new QuasarenLog();
            // Usługi, po które moduły sięgają przez Root.ServiceLocator (sesje klientów web liczone
            // wobec licencji).
            IServiceCollection services = new ServiceCollection();
            services.AddSingleton<ILicensingManager>(Root.LicenseManager);
            new WebServerConfigurator().Configure(services);
            services.AddSingleton<global::Quasaren.Common.WebServer.Abstractions.IWebServer, global::WebServer.Common.Infrastructure.WebApplicationServer>();
            services.AddSingleton<global::Quasaren.Common.Interfaces.IntegrityManager.IIntegrityJobManager, global::IntegrityChecker.IntegrityJobManager>();
            // Certyfikat HTTPS serwera web, generowany w jego ustawieniach.
            services.AddSingleton<global::Quasaren.Common.WebServer.Abstractions.ICertificateProvider>(new global::Quasaren.Common.WebServer.Abstractions.SSLCertificateProvider(
                new global::Quasaren.Common.WebServer.TemporaryCertificateServerSettings(), global::Quasaren.Common.QuasarenLogger.QuasarenLogger.Instance.System));
            Root.ServiceLocator = new ServiceLocator(services.BuildServiceProvider());
            // Silniki, które czytają inne części przez Root, a których nic innego nie ustawia.
            Root.SupervisorsEngine = global::Quasaren.InputOutputCommon.Stream.StreamSupervisorsEngine.Instance;
            Root.CountersEngine = global::Quasaren.InputOutputCommon.Counters.ActionCountersEngine.Instance;

            // Konstruktor tworzy kontener urządzeń i menedżera użytkowników (InitVar).
            SQuasarenRoot root = new SQuasarenRoot();
            Root.BaseQuasarenRoot = root;

            Root.DefaultScheduleState.OpenInit(cmd);
            global::Quasaren.Save.Configuration.LoadRecorderSchedules();
            // Urządzenia trafiają do kontenera root przed jego otwarciem.
            global::Quasaren.Save.Configuration.LoadDevices(cmd);
            root.OpenInit(cmd);

            // Silnik logów: zdarzenia zapisane przez Root trafiają do bazy dnia w katalogu logów.
            // Otwierany po root, gdy znani są użytkownicy, których loginy zapisuje w bazie.
            Directory.CreateDirectory(Paths.LogDirectory);
            Root.LogSystemObject = new LogSystemMain();
            ((IInit)Root.LogSystemObject).OpenInit(cmd);
            // Zdjęcia zdarzeń starsze niż ich czas przechowywania usuwane przy starcie i potem
            // raz na dobę; silnik logów oznacza ich wpisy w bazie dnia zdjęcia.
            Root.EventsImagesModule.ImageDeleted += Root.LogSystemObject.UpdateLogDeviceFromEventImages;
            Root.EventsImagesModule.StartCleaning();

            // Root jest hostem usług: tworzy je i otwiera przez IInit.OpenInit; zapora przed
            // serwerami, które filtrują nią klientów.
            Root.Firewall = Firewall.Instance;
            Root.WWWFunctionServer = new WWWFunctionServer();
            Root.HttpServer = (IHttpServer)Root.WWWFunctionServer;
            Root.QuasarenRtspServer = new QuasarenRtspServer();
            Root.PlayBackServer = new global::Quasaren.Net.PlaybackServer.PlaybackServer_Engine.PlaybackServer();
            Root.QuasarenServer = new global::Quasaren.Net.QuasarenServer.QuasarenServer_Engine.QuasarenServer();
            webServerModule = new WebServerModule();
            // Watchdog łączy urządzenia root i uruchamia ich kamery (także po utracie połączenia)
            // i pilnuje limitu licencji.
            root.WatchDog = new WatchDog_Engine { DevicesIp = root.Devices };
            foreach (IInit service in Services())
                service.OpenInit(cmd);

            // Silnik kas POS: teksty kas na obrazie kamer i baza paragonów; lista kas rusza przy
            // starcie, jak po zapisie w oknie kas.
            Root.PosssEngine = Pos_engine.Instance;
            Root.IPosText = Pos_engine.Instance;
            Pos_engine.Instance.StartPosList();
            // Liczniki akcji piszą swoje wartości na obrazie swoich kamer, jak kasy swoje teksty.
            Root.CountersEngine.ConnectToDisplayEngine(ActionCounterDisplayEngine.Instance);
            Root.CountersEngine.StartActionCountersList();

            // Limity okien zdarzeń zapisane przez ich stronę konfiguracji, które czyta AlvoLor.
            global::Quasaren.Base.AlvoLorElements.Deserialize(Paths.FileConfiguration_path("IOWindowManagement.nconfig"));
            // Silnik scenariuszy wejść/wyjść: wczytuje scenariusze z konfiguracji i sprawdza je w
            // swoim wątku (jego przebieg czyta Root.PosssEngine, ustawiony wyżej).
            InputOutputEngine inputOutputEngine = new InputOutputEngine();
            Root.InputOutputEngine = inputOutputEngine;
            inputOutputEngine.OpenInit(cmd);
            inputOutputEngine.Ior.Initialize();
            inputOutputEngine.StartThread();
            return root;
        }

        static WebServerModule webServerModule;

        /// <summary>Usługi hosta w kolejności otwierania.</summary>
        static IInit[] Services()
        {
            return new IInit[] { (IInit)Root.Firewall, (IInit)Root.WWWFunctionServer, (IInit)Root.QuasarenRtspServer, (IInit)Root.PlayBackServer, (IInit)Root.QuasarenServer, webServerModule, Root.BaseQuasarenRoot.WatchDog };
        }

        /// <summary>Zamyka root (urządzenia, użytkownicy) i zapisuje konfigurację.</summary>
        internal static void Close(SQuasarenRoot root, ICmd cmd)
        {
            ((IInit)Root.InputOutputEngine).CloseInit(cmd);
            Pos_engine.Instance.StopPosList();
            foreach (IInit service in Enumerable.Reverse(Services()))
                service.CloseInit(cmd);
            root.CloseInit(cmd);
            global::Quasaren.Save.Configuration.SaveAll();
            Root.EventsImagesModule.StopCleaning();
            Root.EventsImagesModule.ImageDeleted -= Root.LogSystemObject.UpdateLogDeviceFromEventImages;
            // Silnik logów zamykany na końcu: zapisuje jeszcze rozłączenia urządzeń.
            ((IInit)Root.LogSystemObject).CloseInit(cmd);
        }

        /// <summary>
        /// Logowanie automatyczne (AutoLoginConfig): użytkownik i skrót jego hasła zapisane w
        /// LoginFormSettings; bez nich, albo gdy już nie pasują, okno logowania.
        /// </summary>
        internal static bool AutoLogIn()
        {
            ConfigFormLogin config = ConfigFormLogin.Load();
            User user = string.IsNullOrEmpty(config.LastUser) ? null : Root.BaseQuasarenRoot.UserManager.GetUser(new Login(config.LastUser, config.Password, false));
            return user != null && Accept(user);
        }

        /// <summary>
        /// Wylogowanie: zapis w logu, root bez bieżącego loginu (wejście scenariuszy „użytkownik
        /// wylogowany”), potem okno logowania jak przy starcie; false, gdy nikt się nie zalogował.
        /// </summary>
        internal static bool LogOut()
        {
            FormSleeper.Stop();
            Root.LogApplication(StaticTexts.text_LogAplicationOut + " (" + Root.CurrentLogin?.User?.Name + ")", Priority.Information, LogType.AplicationLogOut);
            Root.BaseQuasarenRoot.CurrentLogin = null;
            Root.ULoginStatus = UserLoginStatus.LogOut;
            return LogIn();
        }

        /// <summary>
        /// Okno logowania, aż do poprawnego logowania albo rezygnacji. Root z domyślnym hasłem, gdy
        /// „Keep default password” (AutoLoginConfig) jest wyłączone, dostaje po zalogowaniu ostrzeżenie.
        /// </summary>
        internal static bool LogIn()
        {
            using (FormLogIn form = new FormLogIn())
            {
                while (form.ShowDialog() == DialogResult.OK)
                {
                    if (Accept(Confirmed(form.UserLogin)))
                    {
                        if (form.User == "root" && form.Password == "pass" && !ConfigFormLogin.Load().IsRootKeepDefaultPassword)
                            Messager.MsgShow(StaticTexts.text_SystemIsNotSecureWithDefaultPassword, MessageType.Warning);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Logowanie z potwierdzeniem: użytkownik grupy, która go wymaga (CurrentGroupConfigure),
        /// albo administrator przy Root.Setup.SecondPassword (SecondPasswordConfigure) jest
        /// przyjęty dopiero, gdy okno logowania przyjmie innego użytkownika z jednej z grup
        /// potwierdzających (dla administratora: z grupy administratorów); inaczej null, jak przy złym haśle.
        /// </summary>
        static User Confirmed(User user)
        {
            bool admin = Root.Setup.SecondPassword && user?.IsAdmin == true;
            if (user == null || !admin && !user.OwnerGroup.NeedsConfirmation)
                return user;
            using (FormLogIn form = new FormLogIn(StaticTexts.text_confirmationLogin, StaticTexts.text_confirmationPassword))
            {
                User confirmer = form.ShowDialog() == DialogResult.OK ? form.UserLogin : null;
                if (confirmer == null || confirmer == user)
                    return null;
                bool confirms = admin && confirmer.IsAdmin
                    || user.OwnerGroup.NeedsConfirmation && user.OwnerGroup.ConfirmationGroups.Contains(confirmer.OwnerGroup);
                return confirms ? user : null;
            }
        }

        /// <summary>
        /// Przyjmuje wynik okna logowania (użytkownik, którego UserManager znalazł po nazwie i
        /// haśle, albo null): znany użytkownik zostaje bieżącym loginem root; nieudane logowanie trafia do logu.
        /// </summary>
        internal static bool Accept(User user)
        {
            Root.IsLoginCorrect = user != null;
            if (user == null)
            {
                Root.LogApplication(StaticTexts.text_loggingError, Priority.Information, LogType.LogingInError);
                return false;
            }

            Root.BaseQuasarenRoot.CurrentLogin = new CurrentLogin(user);
            // Urządzenia widoczne dla grupy zalogowanego użytkownika.
            ((QuasarenRoot)Root.BaseQuasarenRoot).UpdateDeviceList();
            Root.ULoginStatus = UserLoginStatus.LogIn;
            Root.IsLoginOk = true;
            Root.LogApplication(StaticTexts.text_LogAplicationLoggedIn + " (" + user.Name + ")", Priority.Information, LogType.AplicationLoggedIn);
            FormSleeper.Start(user);
            return true;
        }
    }
}
