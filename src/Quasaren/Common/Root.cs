using System;
using System.Windows.Forms;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.ServiceLocator;

namespace Quasaren.Common
{
    /// <summary>
    /// Korzeń aplikacji: statyczny dostęp do obiektów działającego programu (obiekt root, log,
    /// ustawienia, serwery, silniki, okna). Start programu (app/Program.cs) tworzy te obiekty i
    /// ustawia je tutaj; części programu tylko je czytają.
    /// </summary>
    public static partial class Root
    {
        /// <summary>Tryb pracy programu.</summary>
        public static ApplicationMode ModeRun { get; set; }

        public static bool IsClientMode
        {
            get { return ModeRun == ApplicationMode.Client; }
        }

        public static bool IsServerMode
        {
            get { return ModeRun == ApplicationMode.Server; }
        }

        /// <summary>Program działa na rejestratorze (system wbudowany).</summary>
        public static bool IsEmbedded { get; set; }

        /// <summary>Nazwa programu (nazwa produktu programu startowego).</summary>
        public static string AppName
        {
            get { return Application.ProductName; }
        }

        public static string AppNameWithVersion
        {
            get { return AppName + " " + Application.ProductVersion; }
        }

        public static DateTime StartupTime { get; } = DateTime.Now;

        /// <summary>Okno główne (FormQuasaren).</summary>
        public static Form WindowMain { get; set; }

        public static IServiceLocator ServiceLocator { get; set; }

        /// <summary>Jednorazowe znaczniki logowania, czytane przez wejścia root (LoginOk, LoginError).</summary>
        public static bool IsLoginOk { get; set; }
        public static bool IsLoginCorrect { get; set; } = true;
        public static bool IsEmailError { get; set; }

        /// <summary>Nagrywanie dozwolone.</summary>
        public static bool AllowREC { get; set; } = true;

        public static bool RecOpenWindow { get; set; }

        public static int LastUserAdded { get; set; }

        /// <summary>Uchwyt okna głównego; zero, gdy go nie ma.</summary>
        public static IntPtr MainWindowHandle
        {
            get { return WindowMain != null ? WindowMain.Handle : IntPtr.Zero; }
        }

        /// <summary>Zamyka program: zamknięcie okna głównego zamyka root i zapisuje konfigurację.</summary>
        public static void QuasarenExit()
        {
            Form main = WindowMain;
            if (main == null)
                Application.Exit();
            else if (main.InvokeRequired)
                main.BeginInvoke(new MethodInvoker(main.Close));
            else
                main.Close();
        }

        /// <summary>Uruchamia program ponownie (zamykając go jak QuasarenExit).</summary>
        public static void QuasarenRestart()
        {
            Form main = WindowMain;
            if (main != null && main.InvokeRequired)
                main.BeginInvoke(new MethodInvoker(Application.Restart));
            else
                Application.Restart();
        }
    }
}
