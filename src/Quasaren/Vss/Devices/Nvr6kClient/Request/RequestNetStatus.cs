/*
 * Builds the frames for three device queries that carry no parameters: network status, network
 * configuration and network port configuration. Each CreateRequest wraps a one-element XML request
 * whose url attribute names the query. It makes that XML the payload, either encrypted by
 * DataEncrypt or as raw saved XML. It then prefixes a TVT_NET_DATA_HEAD, an ECMS_PACKCMD and an
 * API_CONFIG_INFO block carrying User and the matching HttpCommand. The three classes are the same
 * apart from that url and command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    class RequestNetStatus: Request
    {
        DataEncrypt encrypt;

        public RequestNetStatus()
        {

        }
        public RequestNetStatus(DataEncrypt encrypt)
        {
            this.encrypt = encrypt;
        }

        public override List<byte> CreateRequest()
        {
            // The url attribute carries the same query name as the HttpCommand set in the config
            // block below.
            XDocument XDoc = new XDocument(
             new XDeclaration("1.0", "utf-8", null),
             new XElement("request",
             new XAttribute("version", "1.0"),
             new XAttribute("systemType", "NVMS-9000"),
             new XAttribute("clientType", "WEB"),
             new XAttribute("url", "queryNetStatus")
             ));

            MemoryStream stm = new MemoryStream();
            XDoc.Save(stm);

            int datalength = 0;
            if (this.encrypt != null)
            {
                // XDocument.ToString leaves out the declaration, so it is added back. Trim removes
                // the final newline, so the length measured is that of the encrypted trimmed text.
                string xmlstr = XDoc.Declaration.ToString() + "\n" + XDoc.ToString() + "\n";
                xmlstr = xmlstr.Trim();
                RetrievedString = encrypt.DataEncryptSendData(xmlstr);
                datalength = RetrievedString.Length;
            }
            else
            {
                // On the plain path, the stream holds the saved XML, which becomes number_bytes,
                // and both pDataBufLenght and datalength take its byte count.
                Array.Resize(ref number_bytes, stm.ToArray().Length);
                number_bytes = stm.ToArray();
                pDataBufLenght = (uint)number_bytes.Length;
                datalength = (int)pDataBufLenght;
            }


            TVT_NET_DATA_HEAD req_Head = new TVT_NET_DATA_HEAD();
            req_Head.debugHead = Request.DEBUG_HEAD;
            // For a payload of 120, dataLen = SizeOf(ECMS_PACKCMD) + SizeOf(API_CONFIG_INFO) + 120
            // and dwDataLen = SizeOf(API_CONFIG_INFO) + 120. The head spans one more structure
            // than the pack command does.
            req_Head.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength);

            pPackCmd.cmdProtocolVer = Request.ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0;
            pPackCmd.byHasReply = 1;
            pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE;
            pPackCmd.dwDataLen = Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength;

            API_CONFIG_INFO srvConfig = new API_CONFIG_INFO();
            // User is read at build time, so it has to be set on the request before CreateRequest
            // is called.
            srvConfig.username = User;
            srvConfig.Command = HttpCommand.queryNetStatus;

            // This must run between filling srvConfig and serialising it, because the encryptor
            // changes the block through the ref.
            if (this.encrypt != null) encrypt.DataEncryptSendURL(ref srvConfig);

            List<byte> bytes = new List<byte>();
            bytes.AddRange(req_Head.StructureToByteArray());
            bytes.AddRange(pPackCmd.StructureToByteArray());
            bytes.AddRange(srvConfig.StructureToByteArray());

            // The payload comes from the same branch as the length calculation: either the encoded
            // RetrievedString or number_bytes.
            if (encrypt != null)
                bytes.AddRange(Utils.QuasarenEncoding.GetBytes(RetrievedString));
            else
                bytes.AddRange(number_bytes);

            return bytes;
        }
    }

    class RequestNetConfig: Request
    {
        DataEncrypt encrypt;

        public RequestNetConfig()
        {

        }
        /// <summary>
        /// Supplying a DataEncrypt switches both the payload and the config block to the encrypted
        /// form; the parameterless constructor leaves encrypt null.
        /// </summary>
        public RequestNetConfig(DataEncrypt encrypt)
        {
            this.encrypt = encrypt;
        }

        public override List<byte> CreateRequest()
        {
            // This is the same frame as RequestNetStatus; only the url queryNetCfg and
            // HttpCommand.queryNetCfg differ.
            XDocument XDoc = new XDocument(
             new XDeclaration("1.0", "utf-8", null),
             new XElement("request",
             new XAttribute("version", "1.0"),
             new XAttribute("systemType", "NVMS-9000"),
             new XAttribute("clientType", "WEB"),
             new XAttribute("url", "queryNetCfg")
             ));

            MemoryStream stm = new MemoryStream();
            XDoc.Save(stm);

            int datalength = 0;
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
            req_Head.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength);

            pPackCmd.cmdProtocolVer = Request.ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0;
            pPackCmd.byHasReply = 1;
            pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE;
            pPackCmd.dwDataLen = Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength;

            // Each call creates a fresh config block, so nothing from a previous call's encryption
            // carries over into it.
            API_CONFIG_INFO srvConfig = new API_CONFIG_INFO();
            srvConfig.username = User;
            srvConfig.Command = HttpCommand.queryNetCfg;

            if (this.encrypt != null) encrypt.DataEncryptSendURL(ref srvConfig);

            List<byte> bytes = new List<byte>();
            bytes.AddRange(req_Head.StructureToByteArray());
            bytes.AddRange(pPackCmd.StructureToByteArray());
            bytes.AddRange(srvConfig.StructureToByteArray());

            if (encrypt != null)
                bytes.AddRange(Utils.QuasarenEncoding.GetBytes(RetrievedString));
            else
                bytes.AddRange(number_bytes);

            // Each call returns a new list, while pPackCmd and the payload fields keep the values
            // from this call.
            return bytes;
        }
    }

    class RequestNetPortConfig: Request
    {
        DataEncrypt encrypt;

        public RequestNetPortConfig()
        {

        }
        public RequestNetPortConfig(DataEncrypt encrypt)
        {
            this.encrypt = encrypt;
        }

        public override List<byte> CreateRequest()
        {
            // This asks for the network port configuration; the url queryNetPortCfg and
            // HttpCommand.queryNetPortCfg are the only changes from the other two classes.
            XDocument XDoc = new XDocument(
             new XDeclaration("1.0", "utf-8", null),
             new XElement("request",
             new XAttribute("version", "1.0"),
             new XAttribute("systemType", "NVMS-9000"),
             new XAttribute("clientType", "WEB"),
             new XAttribute("url", "queryNetPortCfg")
             ));

            MemoryStream stm = new MemoryStream();
            XDoc.Save(stm);

            int datalength = 0;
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
            req_Head.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength);

            pPackCmd.cmdProtocolVer = Request.ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0;
            pPackCmd.byHasReply = 1;
            pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE;
            pPackCmd.dwDataLen = Marshal.SizeOf(typeof(API_CONFIG_INFO)) + datalength;

            API_CONFIG_INFO srvConfig = new API_CONFIG_INFO();
            srvConfig.username = User;
            srvConfig.Command = HttpCommand.queryNetPortCfg;

            // When there is no encryptor, this step is skipped and the config block goes out as
            // filled above.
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
