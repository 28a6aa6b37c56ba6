/*
 * Holds a login and password pair; both stay null with the parameterless constructor.
 */
namespace Quasaren.Devices.CommonBase
{
    public class DeviceAuthorization
    {
        public string Login;
        public string Password;

        public DeviceAuthorization()
        {
        }

        public DeviceAuthorization(string login, string password)
        {
            Login = login;
            Password = password;
        }
    }
}
