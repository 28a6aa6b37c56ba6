/*
 * Decodes a configuration API reply that carries text. When dwCmdType has 0x1 in its top four
 * bits, the whole payload is decoded with Utils.QuasarenEncoding and its XML part is stored in
 * XML_data; otherwise XML_data stays unset. GetData exposes the raw payload, and GetInOut turns
 * the message into an InOutInfo.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages
{
    public class MessageApiConfig : MessageResponse
    {

        private TVT_NET_DATA_HEAD Head;
        private ECMS_PACKCMD EPCMD;
        public ECMS_NET_REPLY_RESULT ENRR;
        public string XML_data;
        private int m_handle;

        public MessageApiConfig(ECMS_PACKCMD header, byte[] data, int m_handle) : base(header, data)
        {
            this.m_handle = m_handle;
        }
        public MessageApiConfig()
        {

        }
        protected override bool ProcessData(byte[] data)
        {
            var cmd = (NET_PROTOCOL_CMD_DEF)(header.dwCmdType & 0x0FFFFFFF);
            // Masking keeps the low 28 bits as the command, so the difference is the top nibble
            // alone. For example, 0x10000123 passes, while 0x20000123 or 0x00000123 does not.
            if ((header.dwCmdType - (UInt32)cmd) == 0x1000_0000)
            {
                Int32 dataLen = 0;
                byte[] byData = data;

                string dataText = Utils.QuasarenEncoding.GetString(byData, 0, byData.Length);

                StringBuilder strInfo = new StringBuilder();


                strInfo.AppendFormat("{0}", Utils.QuasarenEncoding.GetString(byData, 0, byData.Length));

                XML_data = Utils.GetDataXML_FromString(strInfo.ToString());
                
            }
            return true;
        }

        public InOutInfo GetInOut()
        {
            return InOutInfo.FromMessage(this);
        }
        public byte[] GetData()
        {
            return this.data;
        }
    }

}
