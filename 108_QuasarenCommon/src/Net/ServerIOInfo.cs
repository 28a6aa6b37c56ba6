using System;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces;

namespace Quasaren.Common.Net
{
    /// <summary>
    /// One digital input or output a server shares with its clients: its path, its description
    /// and the id of the device that owns it.
    /// </summary>
    [Serializable]
    public class ServerIOInfo
    {
        public string Path { get; set; }
        public string Description { get; set; }
        public int OwnerQUASARENId { get; set; }

        public ServerIOInfo()
        {
        }

        public ServerIOInfo(DIO io)
        {
            Path = io.Path;
            Description = io.RtspDescription;
            if (io.Dev is IQuasarenObject owner)
                OwnerQUASARENId = owner.QuasarenId;
        }
    }

}
