/*
 * Builds three queryNodeList frames, each asking the device for the names of nodes of one kind:
 * alarm outputs, channels with a supportPtz condition, and channels with a supportFishEye
 * condition. Each CreateRequest builds an XML request and turns it into a payload, either
 * encrypted by DataEncrypt or as the raw saved XML bytes. It then sends that payload behind a
 * TVT_NET_DATA_HEAD, an ECMS_PACKCMD and an API_CONFIG_INFO block, whose length fields are derived
 * from the payload. The classes differ only in the XML filter and in how the config block names
 * the user and command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    class RequestNLAlarmsOut: Request
    {
        DataEncrypt encrypt;
        /// <summary>
        /// This is copied into the config block's username on every call; nothing here assigns it,
        /// so set it before CreateRequest.
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Passing a DataEncrypt makes CreateRequest encrypt the XML payload and, through
        /// DataEncryptSendURL, the config block. The parameterless constructor leaves encrypt null,
        /// and the XML then goes out unencrypted.
        /// </summary>
        public RequestNLAlarmsOut(DataEncrypt encrypt)
        {
            this.encrypt = encrypt;
        }
        public RequestNLAlarmsOut()
        {

        }
        public override List<byte> CreateRequest()
        {
            // The request has three children: types lists the four node kinds, nodeType picks
            // alarmOuts among them, and requireField asks only for each node's name.
            XDocument XDoc = new XDocument(
             new XDeclaration("1.0", "utf-8", null),
             new XElement("request",
             new XAttribute("version", "1.0"),
             new XAttribute("systemType", "NVMS-9000"),
             new XAttribute("clientType", "WEB"),
             new XAttribute("url", "queryNodeList"),
             new XElement("types",
             new XElement("nodeType",
             new XElement("enum", "chls"),
             new XElement("enum", "sensors"),
             new XElement("enum", "alarmOuts"),
             new XElement("enum", "outputs")
             ))
             ,
             new XElement("nodeType",
             new XAttribute("type", "nodeType"),
             "alarmOuts"
             ),
             new XElement("requireField",
             new XElement("name"))
             ));

            MemoryStream stm = new MemoryStream();
            XDoc.Save(stm);

            int datalength = 0;
            // The declaration is prepended because XDocument.ToString leaves it out. Unlike the
            // time and network requests, this string is not trimmed, so its trailing newline is
            // part of what DataEncryptSendData receives.
            if (this.encrypt != null)
            {
                string xmlstr = XDoc.Declaration.ToString() + "\n" + XDoc.ToString() + "\n";
                RetrievedString = encrypt.DataEncryptSendData(xmlstr);
                datalength = RetrievedString.Length;
            }
            else
            {
                // Without an encryptor, the payload is the XML saved to the stream, and both
                // pDataBufLenght and datalength take its byte count.
                Array.Resize(ref number_bytes, stm.ToArray().Length);
                number_bytes = stm.ToArray();
                pDataBufLenght = (uint)number_bytes.Length;
                datalength = (int)pDataBufLenght;
            }


            TVT_NET_DATA_HEAD req_Head = new TVT_NET_DATA_HEAD();
            req_Head.debugHead = Request.DEBUG_HEAD;
            // Worked example: with a 200-unit payload, dataLen is SizeOf(ECMS_PACKCMD) +
            // SizeOf(API_CONFIG_INFO) + 200 and dwDataLen is SizeOf(API_CONFIG_INFO) + 200. Each
            // counts what is appended after its own structure.
            req_Head.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength);

            pPackCmd.cmdProtocolVer = Request.ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0;
            pPackCmd.byHasReply = 1;
            pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE;
            // Every request in these files sets the same pack-command values; only the XML and the
            // config block vary.
            pPackCmd.dwDataLen = Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength;

            API_CONFIG_INFO srvConfig = new API_CONFIG_INFO();
            srvConfig.username = User;
            srvConfig.Command = HttpCommand.queryNodeList;

            // This runs before the struct is serialised, so whatever it writes into srvConfig
            // through the ref is what gets sent.
            if (this.encrypt != null) encrypt.DataEncryptSendURL(ref srvConfig);

            List<byte> bytes = new List<byte>();
            bytes.AddRange(req_Head.StructureToByteArray());
            bytes.AddRange(pPackCmd.StructureToByteArray());
            bytes.AddRange(srvConfig.StructureToByteArray());

            // The payload appended comes from the same branch whose length was measured above:
            // either the encrypted string encoded with QuasarenEncoding, or number_bytes.
            if (encrypt != null)
                bytes.AddRange(Utils.QuasarenEncoding.GetBytes(RetrievedString));
            else
                bytes.AddRange(number_bytes);

            return bytes;
        }
    }

    class RequestNLChls: Request
    {
        DataEncrypt encrypt;

        public RequestNLChls()
        {

        }
        public RequestNLChls(DataEncrypt encrypt)
        {
            this.encrypt = encrypt;
        }

        public override List<byte> CreateRequest()
        {
            // This has the same shape as the alarm-output query, but nodeType picks chls and a
            // condition element holding supportPtz narrows the channels.
            XDocument XDoc = new XDocument(
             new XDeclaration("1.0", "utf-8", null),
             new XElement("request",
             new XAttribute("version", "1.0"),
             new XAttribute("systemType", "NVMS-9000"),
             new XAttribute("clientType", "WEB"),
             new XAttribute("url", "queryNodeList"),
             new XElement("types",
             new XElement("nodeType",
             new XElement("enum", "chls"),
             new XElement("enum", "sensors"),
             new XElement("enum", "alarmOuts"),
             new XElement("enum", "outputs")
             ))
             ,
             new XElement("nodeType",
             new XAttribute("type", "nodeType"),
             "chls"
             ),
             new XElement("condition",
             new XElement("supportPtz")
             ),
             new XElement("requireField",
             new XElement("name"))
             ));

            MemoryStream stm = new MemoryStream();
            XDoc.Save(stm);

            int datalength = 0;
            if (this.encrypt != null)
            {
                string xmlstr = XDoc.Declaration.ToString() + "\n" + XDoc.ToString() + "\n";
                RetrievedString = encrypt.DataEncryptSendData(xmlstr);
                // Here the payload length is RetrievedString.Length, which is a count of
                // characters in the encrypted string.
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
            req_Head.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength);

            pPackCmd.cmdProtocolVer = Request.ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0;
            pPackCmd.byHasReply = 1;
            pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE;
            pPackCmd.dwDataLen = Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength;

            API_CONFIG_INFO srvConfig = new API_CONFIG_INFO();
            // Here the username is fixed to root, and the command is given as the strCMD text
            // rather than through User and Command.
            srvConfig.username = "root";
            srvConfig.strCMD = "queryNodeList";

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

    class RequestNLChlsFishEye: Request
    {
        DataEncrypt encrypt;

        public RequestNLChlsFishEye()
        {

        }
        public RequestNLChlsFishEye(DataEncrypt encrypt)
        {
            this.encrypt = encrypt;
        }

        public override List<byte> CreateRequest()
        {
            // This is identical to RequestNLChls except that the condition element is
            // supportFishEye.
            XDocument XDoc = new XDocument(
             new XDeclaration("1.0", "utf-8", null),
             new XElement("request",
             new XAttribute("version", "1.0"),
             new XAttribute("systemType", "NVMS-9000"),
             new XAttribute("clientType", "WEB"),
             new XAttribute("url", "queryNodeList"),
             new XElement("types",
             new XElement("nodeType",
             new XElement("enum", "chls"),
             new XElement("enum", "sensors"),
             new XElement("enum", "alarmOuts"),
             new XElement("enum", "outputs")
             ))
             ,
             new XElement("nodeType",
             new XAttribute("type", "nodeType"),
             "chls"
             ),
             new XElement("condition",
             new XElement("supportFishEye")
             ),
             new XElement("requireField",
             new XElement("name"))
             ));

            MemoryStream stm = new MemoryStream();
            XDoc.Save(stm);

            int datalength = 0;
            if (this.encrypt != null)
            {
                string xmlstr = XDoc.Declaration.ToString() + "\n" + XDoc.ToString() + "\n";
                // As in RequestNLChls, the untrimmed declaration-plus-document text is encrypted,
                // and its character count is the payload length.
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
            req_Head.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength);

            pPackCmd.cmdProtocolVer = Request.ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0;
            pPackCmd.byHasReply = 1;
            pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE;
            pPackCmd.dwDataLen = Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength;

            API_CONFIG_INFO srvConfig = new API_CONFIG_INFO();
            // As in RequestNLChls, the block carries the fixed root user and the strCMD text.
            srvConfig.username = "root";
            srvConfig.strCMD = "queryNodeList";

            if (this.encrypt != null) encrypt.DataEncryptSendURL(ref srvConfig);

            List<byte> bytes = new List<byte>();
            bytes.AddRange(req_Head.StructureToByteArray());
            bytes.AddRange(pPackCmd.StructureToByteArray());
            bytes.AddRange(srvConfig.StructureToByteArray());

            if (encrypt != null)
                bytes.AddRange(Utils.QuasarenEncoding.GetBytes(RetrievedString));
            else
                bytes.AddRange(number_bytes);

            // Each call returns a new list that the caller owns, while the instance fields keep
            // this call's values.
            return bytes;
        }
    }
}
