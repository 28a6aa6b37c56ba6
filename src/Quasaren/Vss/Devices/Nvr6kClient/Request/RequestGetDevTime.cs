/*
 * Builds the binary frame that asks the device for its time configuration. A queryTimeCfg XML
 * request becomes the payload, either encrypted or as plain saved XML, and goes behind a data
 * head, a pack command and an API config block. Each call rewrites the instance's pPackCmd and
 * either RetrievedString or number_bytes, so the object keeps the last built frame's state.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    class RequestGetDevTime : Request
    {
        DataEncrypt encrypt;

        public RequestGetDevTime()
        {

        }
        public RequestGetDevTime(DataEncrypt encrypt)
        {
            this.encrypt = encrypt;
        }

        public override List<byte> CreateRequest()
        {
            XDocument XDoc = new XDocument(
             new XDeclaration("1.0", "utf-8", null),
             new XElement("request",
             new XAttribute("version", "1.0"),
             new XAttribute("systemType", "NVMS-9000"),
             new XAttribute("clientType", "WEB"),
             new XAttribute("url", "queryTimeCfg")));

            MemoryStream stm = new MemoryStream();
            XDoc.Save(stm);

            int datalength = 0;
            // With an encryptor, the declaration is prepended by hand because XDocument.ToString
            // leaves it out. Trim then drops the trailing newline, and the encrypted string's
            // Length becomes the payload length.
            if (this.encrypt != null)
            {
                string xmlstr = XDoc.Declaration.ToString() + "\n" + XDoc.ToString() + "\n";
                xmlstr = xmlstr.Trim();
                RetrievedString = encrypt.DataEncryptSendData(xmlstr);
                datalength = RetrievedString.Length;
            }
            else
            {
                Array.Resize(ref number_bytes, stm.ToArray().Length);
                number_bytes = stm.ToArray();
                pDataBufLenght = (uint)number_bytes.Length;
                datalength = (int)pDataBufLenght;
            }


            TVT_NET_DATA_HEAD req_Head = new TVT_NET_DATA_HEAD();
            req_Head.debugHead = Request.DEBUG_HEAD;
            // dataLen counts everything after the head: pack command, config block and payload.
            // dwDataLen below leaves out the pack command, so the two differ by exactly
            // Marshal.SizeOf(ECMS_PACKCMD).
            req_Head.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength);

            pPackCmd.cmdProtocolVer = Request.ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0;
            pPackCmd.byHasReply = 1;
            pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE;
            pPackCmd.dwDataLen = Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength;

            API_CONFIG_INFO srvConfig = new API_CONFIG_INFO();
            srvConfig.username = User;
            srvConfig.Command = HttpCommand.queryTimeCfg;

            // This runs after username and Command are set and before serialisation, because it
            // takes srvConfig by ref and its changes must reach the bytes.
            if (this.encrypt != null) encrypt.DataEncryptSendURL(ref srvConfig);

            List<byte> bytes = new List<byte>();
            bytes.AddRange(req_Head.StructureToByteArray());
            bytes.AddRange(pPackCmd.StructureToByteArray());
            bytes.AddRange(srvConfig.StructureToByteArray());

            if (encrypt != null)
                bytes.AddRange(Utils.QuasarenEncoding.GetBytes(RetrievedString));
            else
                bytes.AddRange(number_bytes);

            return bytes;
        }
    }
}
