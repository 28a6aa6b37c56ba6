/*
 * Extends IServer with open and close, configuration saved to and loaded from a path, allow and
 * deny lists keyed by strings, and injection of an external session.
 */
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IPlayBackServer : IServer
    {
        void Open();
        void Close();
        void SaveConfigure(String path);

        void LoadConfigure(String path);

        bool AddAddressToAllowList(String address);
        bool AddAddressToDenyList(String address);
        bool InjectExternalSession(IServerSession session);
    }
}
