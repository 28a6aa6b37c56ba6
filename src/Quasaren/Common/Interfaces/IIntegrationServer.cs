/*
 * Integration server with Open and Close, allow and deny lists keyed by address strings, and a
 * call that sends DIO state changes.
 */
using Quasaren.Common.Base.DIO;
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IIntegrationServer
    {
        void Open();
        void Close();
        bool AddAddressToAllowList(String address);
        bool AddAddressToDenyList(String address);
        void SendIOStateChange(DIO dIO);
    }
}
