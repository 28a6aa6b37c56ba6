/*
 * Address filter: it tests an IP address, checks and extends the allow and deny lists, and
 * supplies keep-alive and break-after values plus a check on whether a connection count is too
 * many.
 */
using System.Net;


namespace Quasaren.Common.Interfaces
{
    public interface IFirewall
    {
        bool TestIpAddress(IPAddress testAddres);
        int GetKeepAliveConnection();
        int GetBreakConnectionAfter();
        bool ToMuchConnecion(int count);
        bool IsAddresExistInAllowList(IPAddress testAddres);
        bool IsAddresExistInDenyList(IPAddress testAddres);
        bool AddAddressToDenyList(IPAddress addr);
        bool AddAddressToAllowList(IPAddress addr);
    }
}
