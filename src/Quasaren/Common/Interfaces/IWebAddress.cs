/*
 * Address, web port and login data shared by the device address interfaces.
 */
using System.Net;

namespace Quasaren.Common.Interfaces
{
    public interface IWebAddress
    {
        IPAddress IP { get; set; }

        int PortWWW { get; set; }

        string User { get; set; }

        string Password { get; set; }
    }
}
