/*
 * Adds stream channels by ref and removes them by int channel, both returning int, alongside Close
 * and the same six byte counters as IClient.
 */
using Quasaren.Common.Base.Net;

namespace Quasaren.Common.Interfaces.Net
{
    public interface IDClient
    {

        int AddStreamChanel(ref StreamChanel sChanel);

        int RemoveStreamChanel(int chanel);

        void Close();

        int ByteRead { get; }
        int ByteReadData { get; }
        int ByteReadHeader { get; }
        int ByteSend { get; }
        int ByteSendData { get; }
        int ByteSendHeader { get; }

    }
}
