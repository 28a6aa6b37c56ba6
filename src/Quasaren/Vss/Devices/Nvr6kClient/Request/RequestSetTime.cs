/*
 * Sets the device clock to a given time by sending a rewritten time configuration as an
 * editTimeCfg request. Like the NTP request, it seeds a TimeRequest from the stored TimeResponse
 * and serialises it with XmlSerializer without namespace declarations. The encrypted text is then
 * framed behind the data header, the command header and the API config block.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using System.Xml;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Quasaren.Vss.Devices.Nvr6kClient.Models.GetDeviceTime;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    public class RequestSetTime : Request
    {
        private DataEncrypt encrypt;

        public string User { get; set; }

        private readonly TimeResponse _timeResponse;
        /// <summary>
        /// The time to apply; this class hands it to SetCurrentTime without any conversion of its
        /// own.
        /// </summary>
        private readonly DateTime _time;


        public RequestSetTime()
        {
        }

        public RequestSetTime(DataEncrypt encrypt, TimeResponse currentConfiguration, DateTime time)
        {
            this.encrypt = encrypt;
            _timeResponse = currentConfiguration;
            _time = time;
        }
        
        public override List<byte> CreateRequest()
        {
            TimeRequest request = new TimeRequest(_timeResponse);
            // The sync type is forced to manual before the time is set, whatever the stored
            // configuration holds.
            request.Content.SynchronizeInfo.Type.Value = "manually";
            // SetCurrentTime receives the FormatInfo of the same request alongside _time.
            request.Content.SynchronizeInfo.SetCurrentTime(request.Content.FormatInfo, _time);

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(TimeRequest));
            StringBuilder xmlString = new StringBuilder();
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);

            // Indent and the kept declaration shape the text that gets encrypted, and the
            // declaration names utf-16 because output goes to a StringBuilder.
            using (XmlWriter xmlTextWriter = XmlWriter.Create(xmlString,
                       new XmlWriterSettings { OmitXmlDeclaration = false, Indent = true }))
            {
                xmlSerializer.Serialize(xmlTextWriter, request, ns);
            }

            // Taken after the using block ends, so the writer has been flushed and closed.
            string xmlstr = xmlString.ToString();
            int dataLength = 0;
            if (encrypt != null)
            {
                RetrievedString = encrypt.DataEncryptSendData(xmlstr);
                // This character count feeds both header lengths and must equal the byte count
                // appended from RetrievedString.
                dataLength = RetrievedString.Length;
            }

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
            // Without encrypt, nothing follows the config block, because dataLength stayed 0.
            if (encrypt != null)
                data.AddRange(Utils.QuasarenEncoding.GetBytes(RetrievedString));
            return data;
        }
    }
}
