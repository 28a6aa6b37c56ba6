/*
 * RTSP server on top of IServer: open, close, allow and deny lists keyed by strings, and injection
 * of an external session.
 */
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IQuasarenRtspServer: IServer
    {
        void Open();
        void Close();
        bool AddAddressToAllowList(String address);
        bool AddAddressToDenyList(String address);
        bool InjectExternalSession(IServerSession session);
    }
}
