/*
 * Builds an XML log query for a date range and language, then frames it as a binary packet. The
 * packet holds a data header, a command header, an API config block and the XML payload.
 * CreateRequestXML produces the document. CreateRequest sends it as encrypted text when a
 * DataEncrypt was supplied, or as raw saved bytes otherwise. Both payload forms feed the same
 * length fields, so the payload is settled before the headers are filled in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Xml = System.Xml.Linq;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    class RequestQueryLogFromDevice : Request
    {
        /// <summary>
        /// Null when the three-argument constructor is used, which selects the unencrypted payload
        /// path in CreateRequest.
        /// </summary>
        private readonly DataEncrypt encrypt;
        private readonly string dateFrom;
        private readonly string dateTo;
        /// <summary>
        /// Holds the hexLanguage argument, which is written verbatim into the langId element.
        /// </summary>
        private readonly string languageCode;

        public RequestQueryLogFromDevice(string dateFrom, string dateTo, string hexLanguage)
        {
            this.dateFrom = dateFrom;
            this.dateTo = dateTo;
            this.languageCode = hexLanguage;
        }

        public RequestQueryLogFromDevice(DataEncrypt encrypt, string dateFrom, string dateTo, string hexLanguage)
        {
            this.encrypt = encrypt;
            this.dateFrom = dateFrom;
            this.dateTo = dateTo;
            this.languageCode = hexLanguage;
        }

        /// <summary>
        /// Asks for every log type through the LOG_ALL enum and lists four category items as the
        /// condition. dateFrom and dateTo go into startTime and endTime as given, with no
        /// formatting or validation here.
        /// </summary>
        public Xml.XDocument CreateRequestXML()
        {
            Xml.XDocument documentCfg = new Xml.XDocument(
                new Xml.XDeclaration("1.0", "utf-8", null),
                new Xml.XElement("request",
                    new Xml.XAttribute("version", "1.0"),
                    new Xml.XAttribute("systemType", "NVMS-9000"),
                    new Xml.XAttribute("clientType", "WEB"),
                    new Xml.XAttribute("url", HttpCommand.queryLog),
                    new Xml.XElement("types", 
                        new Xml.XElement("logType", 
                            new Xml.XElement("enum", "LOG_ALL"))),
                    new Xml.XElement("condition",
                        new Xml.XElement("logType",
                            new Xml.XAttribute("type", "list"),
                            new Xml.XElement("itemType", new Xml.XAttribute("type", "logType")),
                            new Xml.XElement("item", "LOG_ALARM_ALL"),
                            new Xml.XElement("item", "LOG_OPERATE_ALL"),
                            new Xml.XElement("item", "LOG_CONFIG_ALL"),
                            new Xml.XElement("item", "LOG_EXCEPTION_ALL")),
                        new Xml.XElement("startTime", dateFrom),
                        new Xml.XElement("endTime", dateTo),
                        new Xml.XElement("langId", languageCode)
                    )));
            return documentCfg;
        }

        public override List<byte> CreateRequest()
        {
            Xml.XDocument doc = CreateRequestXML();
            MemoryStream xmlStream = new MemoryStream();
            doc.Save(xmlStream);

            int dataLength = 0;
            if (encrypt != null)
            {
                // XDocument.ToString omits the declaration, so it is prepended by hand, with a
                // newline between the parts and one after them.
                string xmlstr = doc.Declaration + "\n" + doc.ToString() + "\n";
                RetrievedString = encrypt.DataEncryptSendData(xmlstr);
                // This count feeds both header length fields, so it must match the bytes later
                // appended from RetrievedString.
                dataLength = RetrievedString.Length;
            }
            else
            {
                Array.Resize(ref number_bytes, xmlStream.ToArray().Length);
                number_bytes = xmlStream.ToArray();
                // The unencrypted payload is whatever XDocument.Save wrote to the stream,
                // declaration included.
                pDataBufLenght = (uint)number_bytes.Length;
                dataLength = (int)pDataBufLenght;
            }
            // dataLen spans everything after this header: for a 300-byte payload it is
            // sizeof(ECMS_PACKCMD) + sizeof(API_CONFIG_INFO) + 300.
            TVT_NET_DATA_HEAD DataPacketHead = new TVT_NET_DATA_HEAD
            {
                debugHead = DEBUG_HEAD,
                dataLen = (uint)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ECMS_PACKCMD)) +
                                 System.Runtime.InteropServices.Marshal.SizeOf(typeof(API_CONFIG_INFO)) +
                                 dataLength)
            };
            pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0x0;
            pPackCmd.byHasReply = 0x1;
            pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE;
            // Counts only the config block and the payload, so it equals dataLen minus
            // sizeof(ECMS_PACKCMD).
            pPackCmd.dwDataLen = System.Runtime.InteropServices.Marshal.SizeOf(typeof(API_CONFIG_INFO)) + dataLength;
            API_CONFIG_INFO apiConfig = new API_CONFIG_INFO
            {
                username = User,
                Command = HttpCommand.queryLog
            };
            // Runs after username and Command are set, because DataEncryptSendURL receives the
            // filled block by reference before it is serialised.
            if (encrypt != null)
            {
                encrypt.DataEncryptSendURL(ref apiConfig);
            }

            // Order on the wire is data header, command header, config block, then payload,
            // matching the sizes summed above.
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
