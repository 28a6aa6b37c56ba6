using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Static;
using Quasaren.Vss.Enums;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Stan paniki: kamery nagrywają (czytają go kamery i rejestratory).</summary>
        public static bool IsPanic { get; private set; }

        /// <summary>
        /// Włącza albo wyłącza panikę i zapisuje to w logu aplikacji z użytkownikiem, który to
        /// zrobił (bez użytkownika: bieżący login).
        /// </summary>
        public static bool SetPanic(bool on, User user = null)
        {
            IsPanic = on;
            LogSystemObject?.AddLogApplication(on ? StaticTexts.text_panicON : StaticTexts.text_panicOFF,
                Priority.High, LogType.Panic, user != null ? new global::Quasaren.AccountManager.CurrentLogin(user) : CurrentLogin, null);
            return true;
        }
    }
}
