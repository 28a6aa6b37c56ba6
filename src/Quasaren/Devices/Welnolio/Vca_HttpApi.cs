/*
 * Passes HTTP GET calls, with their login, password, timeout and header flag unchanged, to
 * HttpApiBase.HttpGET.
 */
namespace Quasaren.Devices.Welnolio
{
    using Quasaren.Common.Net;
    using Quasaren.Common.Interfaces.Devices;

    static class Vca_HttpApi
    {
        public static string HttpGET(string uri, string login = "", string password = "", int timeout = 1000, bool customHeaders = true)
        {
            return HttpApiBase.HttpGET(uri, login, password, timeout, customHeaders);
        }
    }
}
