namespace DeviceSearcher.Interfaces
{
    /// <summary>
    /// Rozhraní techhledacích s nastavitelnými přihlašovacími jménem a hlavním heslem.
    /// </summary>
    public interface ICredentialsSearcher
    {
        /// <summary>
        /// Metoda pro nastavení přihlašovacích jména a hesla pro spřnávu zařízení.
        /// </summary>
        /// <param name="login"></param>
        /// <param name="password"></param>
        void SetCredentials(string login, string password);
    }
}
