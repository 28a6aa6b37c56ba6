namespace Quasaren.Common.Enums.Root
{
    /// <summary>
    /// Stan logowania użytkownika programu (Root.ULoginStatus). Przed pierwszym logowaniem
    /// użytkownik jest wylogowany.
    /// </summary>
    public enum UserLoginStatus
    {
        LogOut,
        LogIn
    }
}
