using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Users;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Obiekt root (SQuasarenRoot): urządzenia, użytkownicy, bieżący login.</summary>
        public static IQuasarenRoot BaseQuasarenRoot { get; set; }

        /// <summary>Bieżący login; null przed zalogowaniem albo bez obiektu root.</summary>
        public static ICurrentLogin CurrentLogin
        {
            get { return BaseQuasarenRoot?.CurrentLogin; }
        }

        public static bool IsUserLogin
        {
            get { return CurrentLogin?.User != null; }
        }

        public static bool IsAdminCurrenUser
        {
            get { return BaseQuasarenRoot != null && BaseQuasarenRoot.IsUserInGroup(GroupType.Admin); }
        }
    }
}
