/*
 * Builds a body-less queryRecStatus XML request and wraps it in the framed layout used by the
 * config requests. That layout is a data header, a command header, an API config block, then the
 * XML, either encrypted or as raw saved bytes. The XML itself is fixed, so only the encryption
 * choice and the inherited User vary between calls.
 */
using System;
using System.Collections.Generic;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Xml = System.Xml.Linq;
using System.IO;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    class RequestQueryRecStatus : Request
    {
        /// <summary>
        /// Null after the parameterless constructor, which makes CreateRequest send the unencrypted
        /// XML bytes.
        /// </summary>
        private DataEncrypt encrypt;
        private GUID guidN1K;
        public RequestQueryRecStatus()
        {
        }

        public RequestQueryRecStatus(DataEncrypt encrypt)
        {
            this.encrypt = encrypt;
        }

        public override List<byte> CreateRequest()
        {
            // Guid(byte[]) throws ArgumentException unless the marshalled GUID structure is
            // exactly 16 bytes, so this step fails before any XML is built if the layout differs.
            byte[] binaryguidN1K = Utils.StructureToByteArray(guidN1K);
            Guid myguid = new Guid(binaryguidN1K);

            // The request element carries only attributes and no child elements.
            Xml.XDocument Document = new Xml.XDocument(
                       new Xml.XDeclaration("1.0", "utf-8", null),
                       new Xml.XElement("request",
                           new Xml.XAttribute("version", "1.0"),
                           new Xml.XAttribute("systemType", "NVMS-9000"),
                           new Xml.XAttribute("clientType", "WEB"),
                           new Xml.XAttribute("url", "queryRecStatus")));

            MemoryStream xmlStream = new MemoryStream();
            Document.Save(xmlStream);

            int dataLength = 0;
            if (encrypt != null)
            {
                string xmlstr = Document.Declaration + "\n" + Document.ToString() + "\n";
                // Trim strips the trailing newline added just above, so the encrypted text ends at
                // the closing tag.
                xmlstr = xmlstr.Trim();
                RetrievedString = encrypt.DataEncryptSendData(xmlstr);
                // Both header lengths below are built from this character count, so it must equal
                // the byte count appended from RetrievedString.
                dataLength = RetrievedString.Length;
            }
            else
            {
                Array.Resize(ref number_bytes, xmlStream.ToArray().Length);
                number_bytes = xmlStream.ToArray();
                pDataBufLenght = (uint)number_bytes.Length;
                dataLength = (int)pDataBufLenght;
            }
            TVT_NET_DATA_HEAD DataPacketHead = new TVT_NET_DATA_HEAD();
            DataPacketHead.debugHead = DEBUG_HEAD;
            // Counts every byte after the data header: command header, config block and payload.
            DataPacketHead.dataLen = (uint)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ECMS_PACKCMD)) +
                                                       System.Runtime.InteropServices.Marshal.SizeOf(typeof(API_CONFIG_INFO)) +
                                                       dataLength);

            pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0x0;
            pPackCmd.byHasReply = 0x1;
            pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE;
            pPackCmd.dwDataLen = System.Runtime.InteropServices.Marshal.SizeOf(typeof(API_CONFIG_INFO)) + dataLength;

            API_CONFIG_INFO apiConfig = new API_CONFIG_INFO();
            apiConfig.username = User;
            apiConfig.Command = HttpCommand.queryRecStatus;
            // Must follow the username and Command assignments because the block is passed by
            // reference and serialised afterwards.
            if (encrypt != null)
                encrypt.DataEncryptSendURL(ref apiConfig);

            List<byte> data = new List<byte>();
            data.AddRange(Utils.StructureToByteArray(DataPacketHead));
            data.AddRange(Utils.StructureToByteArray(pPackCmd));
            data.AddRange(Utils.StructureToByteArray(apiConfig));
            if (encrypt != null)
                data.AddRange(Utils.QuasarenEncoding.GetBytes(RetrievedString));
            else
                data.AddRange(number_bytes);

            return data;
        }
    }
}
