namespace Quasaren.Common.Interfaces.Devices
{
    /// <summary>
    /// Many string parameters in a row. Arguments must keep their exact order, because the compiler
    /// cannot catch two swapped strings.
    /// </summary>
    public interface IChangeIP
    {
        /// <param name="mac">сетевой физический адрес камеры</param>
        /// <param name="SetIP">нужно ли фиксировать IP?</param>
        /// <param name="ip">IP адрес камеры</param>
        /// <param name="mask">маска подсети</param>
        /// <param name="SetGate">нужно ли фиксировать gate way адрес?</param>
        /// <param name="gate">адрес шлюза</param>
        /// <param name="SetDHCP">нужно ли фиксировать DCHP?</param>
        /// <param name="DHCP">адрес DHCP</param>
        /// <param name="SetDNS">нужно ли фиксировать DNS?</param>
        /// <param name="dns">адрес DNS сервера</param>
        /// <param name="dns2">резервный адрес DNS сервера</param>
        /// <param name="setLogin">нужно ли фиксировать логин?</param>
        /// <param name="login">логин</param>
        /// <param name="SetPassword">нужно ли фиксировать пароль?</param>
        /// <param name="password">пароль</param>
        /// <param name="SetPort">нужно ли фиксировать порт?</param>
        /// <param name="httpPort">порт</param>
        void ChangeIP(string mac, bool setIP, string ip, string mask, bool setGate, string gate, bool setDHCP, bool NewDHCP, string DHCP, bool setDNS, string DNS, string DNS2, string model, string proj, string name, string trigport, string slaveIP, string setLogin, string setPassword, bool setPort, string httpPort, string serial, string oldIP, ulong DevULL, char WHATCAM, string DeviceId);
    }
}
