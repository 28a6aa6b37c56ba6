using System;
using Quasaren.Common.Enums.Devices;

namespace Quasaren.Devices.QUASARENDevice
{
    /// <summary>
    /// A stream of the remote server as QuasarenDeviceClient shows it. Its settings come from the
    /// server, so its configuration is not edited here; receivedState is the state the server last
    /// reported for it.
    /// </summary>
    [Serializable]
    public class QuasarenStreamOnClient : QuasarenStream
    {
        [NonSerialized]
        internal ECameraState receivedState;

        public QuasarenStreamOnClient()
            : this(null, 0)
        {
        }

        public QuasarenStreamOnClient(QuasarenDevice owner, int id)
            : base(owner, id)
        {
        }
    }
}
