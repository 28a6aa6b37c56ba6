using System;
using System.Collections.Generic;
using System.IO;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Xml = System.Xml.Linq;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    /// <summary>
    /// Asks for one face snapshot of a channel, by the image id, channel id and frame time that a
    /// snapshot list gave; the reply carries the picture in base64.
    /// </summary>
    class RequestChSnapFaceImage : Request
    {
        private DataEncrypt encrypt;
        private string imageId;
        private string channelId;
        private string frameTime;

        public RequestChSnapFaceImage(DataEncrypt encrypt, string imageId, string channelId, string frameTime)
        {
            this.encrypt = encrypt;
            this.imageId = imageId;
            this.channelId = channelId;
            this.frameTime = frameTime;
        }

        public override List<byte> CreateRequest()
        {
            Xml.XDocument Document = new Xml.XDocument(
                       new Xml.XDeclaration("1.0", "utf-8", null),
                       new Xml.XElement("request",
                           new Xml.XAttribute("version", "1.0"),
                           new Xml.XAttribute("systemType", "NVMS-9000"),
                           new Xml.XAttribute("clientType", "WEB"),
                           new Xml.XAttribute("url", "requestChSnapFaceImage"),
                           new Xml.XElement("content",
                               new Xml.XElement("imgId", imageId),
                               new Xml.XElement("chlId", channelId),
                               new Xml.XElement("frameTime", frameTime))));

            MemoryStream xmlStream = new MemoryStream();
            Document.Save(xmlStream);

            int dataLength = 0;
            if (encrypt != null)
            {
                string xmlstr = Document.Declaration + "\n" + Document.ToString() + "\n";
                xmlstr = xmlstr.Trim();
                RetrievedString = encrypt.DataEncryptSendData(xmlstr);
                dataLength = RetrievedString.Length;
            }
            else
            {
                number_bytes = xmlStream.ToArray();
                pDataBufLenght = (uint)number_bytes.Length;
                dataLength = (int)pDataBufLenght;
            }
            TVT_NET_DATA_HEAD DataPacketHead = new TVT_NET_DATA_HEAD();
            DataPacketHead.debugHead = DEBUG_HEAD;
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
            apiConfig.Command = HttpCommand.requestChSnapFaceImage;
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
