using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces;
using System;

namespace Quasaren.Common.Net
{
    /// <summary>
    /// A digital input or output that a server shares with its clients: what it is, where it is
    /// (Path) and its last value. The client adds it as a remote input/output of its device.
    /// </summary>
    [Serializable]
    public class ServerIOInfo
    {
        public ServerIOInfo()
        {
        }

        public ServerIOInfo(DIO io)
        {
            Type = io.IOType;
            Path = io.Path;
            Description = io.RtspDescription;
            Value = io.Value;
            if (io.Dev is IQuasarenObject owner)
                OwnerQUASARENId = owner.QuasarenId;
        }

        public DIOType Type { get; set; }
        public string Path { get; set; }
        public string Description { get; set; }
        public bool Value { get; set; }
        /// <summary> QuasarenId of the server device that owns the input/output. </summary>
        public int OwnerQUASARENId { get; set; }
    }
}
