namespace DeviceSearcher.Interfaces
{
    /// <summary>
    /// Credentials are passed in separately from starting a search, so a searcher can exist without
    /// any login.
    /// </summary>
    public interface ICredentialsSearcher
    {
        /// <summary>
        /// Устанавливает логин и пароль для поиска камер
        /// </summary>
        /// <param name="login">Логин</param>
        /// <param name="password">Пароль</param>
        void SetCredentials(string login, string password);
    }
}
