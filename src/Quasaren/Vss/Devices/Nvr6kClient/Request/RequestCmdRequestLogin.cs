using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    /// <summary>
    /// The login of a monitoring client: user and password in the login info after the pack
    /// command. On an encrypted connection the login info also carries the client's address and
    /// goes through the encryption before it is sent.
    /// </summary>
    class RequestCmdRequestLogin : Request
    {
        private DataEncrypt encrypt;
        private ECMS_NET_LOGIN_INFO info;

        public RequestCmdRequestLogin(string user, string password)
        {
            info.nodeType = ECMS_NODE_TYPE_DEF.NODE_TYPE_CLIENT_MONITOR;
            info.username = user;
            info.password = password;
            info.reserve = new uint[7];
        }

        public RequestCmdRequestLogin(string user, string password, string ipAddress, DataEncrypt encrypt)
            : this(user, password)
        {
            info.IP = ipAddress;
            this.encrypt = encrypt;
        }

        public override List<byte> CreateRequest()
        {
            ECMS_NET_LOGIN_INFO loginInfo = info;
            if (encrypt != null)
            {
                IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ECMS_NET_LOGIN_INFO)));
                try
                {
                    Marshal.StructureToPtr(loginInfo, pointer, false);
                    encrypt.DataEncryptBeforeLogin(pointer);
                    loginInfo = (ECMS_NET_LOGIN_INFO)Marshal.PtrToStructure(pointer, typeof(ECMS_NET_LOGIN_INFO));
                }
                finally
                {
                    Marshal.FreeHGlobal(pointer);
                }
            }

            TVT_NET_DATA_HEAD DataPacketHead = new TVT_NET_DATA_HEAD();
            DataPacketHead.debugHead = DEBUG_HEAD;
            DataPacketHead.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(ECMS_NET_LOGIN_INFO)));

            pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0;
            pPackCmd.byHasReply = 1;
            pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_LOGIN;
            pPackCmd.dwDataLen = Marshal.SizeOf(typeof(ECMS_NET_LOGIN_INFO));

            List<byte> data = new List<byte>();
            data.AddRange(Utils.StructureToByteArray(DataPacketHead));
            data.AddRange(Utils.StructureToByteArray(pPackCmd));
            data.AddRange(Utils.StructureToByteArray(loginInfo));
            return data;
        }
    }
}
