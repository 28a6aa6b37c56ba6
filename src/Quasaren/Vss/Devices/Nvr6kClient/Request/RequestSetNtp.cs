/*
 * Switches the device's time synchronisation between NTP and manual by sending a rewritten time
 * configuration as an editTimeCfg request. The TimeResponse given to the constructor seeds a
 * TimeRequest, and only the sync type is changed on it. The XmlSerializer output is then encrypted
 * and framed behind the data header, the command header and the API config block.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Xml;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    public class RequestSetNtp : Request
    {
        private DataEncrypt encrypt;

        public string User { get; set; }

        /// <summary>
        /// Seeds each TimeRequest built by CreateRequest, which then changes only its sync type.
        /// </summary>
        private readonly TimeResponse _timeResponse;
        private readonly bool _isOn;


        public RequestSetNtp()
        {
        }

        public RequestSetNtp(DataEncrypt encrypt, TimeResponse currentConfiguration, bool isOn)
        {
            this.encrypt = encrypt;
            _timeResponse = currentConfiguration;
            _isOn = isOn;
        }

        public override List<byte> CreateRequest()
        {
            TimeRequest request = new TimeRequest(_timeResponse);
            if (_isOn)
                request.Content.SynchronizeInfo.Type.Value = "NTP";
            else
                request.Content.SynchronizeInfo.Type.Value = "manually";

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(TimeRequest));
            StringBuilder xmlString = new StringBuilder();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace keeps XmlSerializer from adding its
            // default xsi and xsd namespace declarations to the root.
            ns.Add(string.Empty, string.Empty);

            // Because the writer targets a StringBuilder, the declaration it writes names utf-16
            // as the encoding.
            using (XmlWriter xmlTextWriter = XmlWriter.Create(xmlString,
                       new XmlWriterSettings { OmitXmlDeclaration = false, Indent = true }))
            {
                xmlSerializer.Serialize(xmlTextWriter, request, ns);
            }

            // Read after the using block so the disposed writer has flushed everything into
            // xmlString.
            string xmlstr = xmlString.ToString();
            // With no encrypt, dataLength stays 0 and only the three structures are sent.
            int dataLength = 0;
            if (encrypt != null)
            {
                RetrievedString = encrypt.DataEncryptSendData(xmlstr);
                dataLength = RetrievedString.Length;
            }

            // dataLen is sizeof(ECMS_PACKCMD) + sizeof(API_CONFIG_INFO) + payload length, so a
            // 400-character encrypted string adds 400.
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
            pPackCmd.dwDataLen = System.Runtime.InteropServices.Marshal.SizeOf(typeof(API_CONFIG_INFO)) + dataLength;

            API_CONFIG_INFO apiConfig = new API_CONFIG_INFO
            {
                username = User,
                Command = HttpCommand.editTimeCfg
            };
            // Runs after username and Command are set because the block is passed by reference and
            // serialised next.
            if (encrypt != null)
                encrypt.DataEncryptSendURL(ref apiConfig);

            List<byte> data = new List<byte>();
            data.AddRange(Utils.StructureToByteArray(DataPacketHead));
            data.AddRange(Utils.StructureToByteArray(pPackCmd));
            data.AddRange(Utils.StructureToByteArray(apiConfig));
            if (encrypt != null)
                data.AddRange(Utils.QuasarenEncoding.GetBytes(RetrievedString));
            return data;
        }
    }
}
