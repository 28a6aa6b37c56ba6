using System.Collections.Generic;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    /// <summary>
    /// Base of the requests sent to the recorder: the pack command that each request fills in
    /// CreateRequest, the command id the client gives it (written into the pack command, where the
    /// reply is matched by it), and the buffers of the XML payload.
    /// </summary>
    public abstract class Request
    {
        public static readonly byte[] DEBUG_HEAD = { (byte)'1', (byte)'1', (byte)'1', (byte)'1' };

        public const short ECMS_NET_PROTOCOL_VER = 4;

        protected ECMS_PACKCMD pPackCmd;

        /// <summary>
        /// Encrypted XML payload, as text.
        /// </summary>
        protected string RetrievedString;

        /// <summary>
        /// Plain XML payload and its length.
        /// </summary>
        protected byte[] number_bytes = new byte[0];
        protected uint pDataBufLenght;

        private int cmdID;

        public int CmdID
        {
            get { return cmdID; }
            set
            {
                cmdID = value;
                pPackCmd.dwCmdID = value;
            }
        }

        /// <summary>
        /// Login of the user on whose behalf an XML request is made.
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Set by the client once the request's bytes were written to the recorder.
        /// </summary>
        public bool IsDelivered { get; set; }

        /// <summary>
        /// The whole packet: data head, pack command, extend blocks and payload.
        /// </summary>
        public abstract List<byte> CreateRequest();

        public byte[] ToArray()
        {
            return CreateRequest().ToArray();
        }

        public override string ToString()
        {
            return GetType().Name + ", cmdID=" + CmdID;
        }
    }
}
