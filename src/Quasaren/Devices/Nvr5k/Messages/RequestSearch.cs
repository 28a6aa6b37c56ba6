/*
 * Search request that carries only the HEADER and is sent with VERSION 1.
 */
namespace Quasaren.Devices.Nvr5k.Messages
{
    public class RequestSearch : MessageRequest
    {
        public RequestSearch() : base(HeaderType.Search)
        {
            MessageVersion = 1;
        }
    }
}
