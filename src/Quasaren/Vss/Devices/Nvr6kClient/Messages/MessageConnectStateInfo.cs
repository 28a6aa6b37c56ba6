/*
 * Decodes a node connection-state reply. It copies the first Marshal.SizeOf(NODE_CONNECT_STATE)
 * bytes of the payload and marshals them into NodeConnectState.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages
{
    public class MessageConnectStateInfo : MessageResponse
    {
        DEVICEINFO_N9K m_DeviceDetailInfo = new DEVICEINFO_N9K();

        /// <summary>
        /// Backing field for NodeConnectState. It is hidden from the debugger so the state appears
        /// only once, through the property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        NODE_CONNECT_STATE w = new NODE_CONNECT_STATE();

        public NODE_CONNECT_STATE NodeConnectState { get => w; private set => w = value; }

        public MessageConnectStateInfo(ECMS_PACKCMD header, byte[] data) : base(header, data)
        {
        }

        protected override bool ProcessData(byte[] data)
        {
            int index = 0;

            byte[] byData = data;

            byte[] cmdData = new byte[Marshal.SizeOf(typeof(NODE_CONNECT_STATE))];
            Array.Copy(byData, 0, cmdData, 0, cmdData.Length);

            // ByteArrayToStructure fills a ref object, so the current state is boxed, filled and
            // then unboxed back into the property.
            object objectdata = NodeConnectState;
            Utils.ByteArrayToStructure(cmdData, ref objectdata, false);
            NodeConnectState = (NODE_CONNECT_STATE)objectdata;


            return true;

        }
    }
}
