using Quasaren.Common.Enums.Root;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Stan logowania: ustawia go logowanie (start) i wylogowanie.</summary>
        public static UserLoginStatus ULoginStatus { get; set; }
    }
}
