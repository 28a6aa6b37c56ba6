/*
 * Builds an XML command that switches one alarm output on or off. It frames the command as a data
 * header, a command header and an API config block, followed by the encrypted XML when a
 * DataEncrypt was supplied. The content names the output by its braced upper-case GUID and its
 * name, and the switch text comes from IsOn.
 */
using System;
using System.Collections.Generic;
using Xml = System.Xml.Linq;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
    public class RequestSetAlarmOut : Request
    {
        private DataEncrypt encrypt;

        /// <summary>
        /// apiConfig.username below reads this property, not the User member inherited from
        /// Request.
        /// </summary>
        public string User { get; set; }

        public bool IsOn { get; set; }

        public Alarm_InAndOut_Info Output { get; set; }

        public RequestSetAlarmOut()
        {
        }

        public RequestSetAlarmOut(DataEncrypt encrypt)
        {
            this.encrypt = encrypt;
        }
        
        public override List<byte> CreateRequest()
        {
            // XElement writes the bool as "true" or "false". The id uses the "B" GUID format,
            // which adds braces and hyphens, and is then upper-cased.
            Xml.XElement xElement =
                new Xml.XElement("content",
                    new Xml.XElement("switch", IsOn),
                    new Xml.XElement("alarmOutIds",
                        new Xml.XAttribute("type", "list"),
                        new Xml.XElement("item",
                            new Xml.XAttribute("id", Output.guid.ToString("B").ToUpper()),
                            Output.szName)));

            Xml.XDocument Document = new Xml.XDocument(
                    new Xml.XDeclaration("1.0", "utf-8", null),
                    new Xml.XElement("request",
                        new Xml.XAttribute("version", "1.0"),
                        new Xml.XAttribute("systemType", "NVMS-9000"),
                        new Xml.XAttribute("clientType", "WEB"),
                        xElement));

            string xmlstr = "";
            // The two branches differ only in the trailing newline: the on text ends at the
            // closing tag, while the off text adds "\n".
            if (IsOn == true)
            {
                // Document.Document returns the same document, so this is the element tree without
                // its declaration, prefixed by the declaration text.
                xmlstr = Document.Declaration + "\n" + Document.Document.ToString();
            }
            if (IsOn == false)
            {
                xmlstr = Document.Declaration + "\n" + Document.Document.ToString() + "\n";
            }
            // Without encrypt, dataLength stays 0 and no payload is appended, so the packet holds
            // only the three structures.
            int dataLength = 0;
            if (encrypt != null)
            {
                RetrievedString = encrypt.DataEncryptSendData(xmlstr);
                dataLength = RetrievedString.Length;
            }

            TVT_NET_DATA_HEAD DataPacketHead = new TVT_NET_DATA_HEAD();
            DataPacketHead.debugHead = DEBUG_HEAD;
            DataPacketHead.dataLen = (uint)(System.Runtime.InteropServices.Marshal.SizeOf(typeof(ECMS_PACKCMD))
                                            + System.Runtime.InteropServices.Marshal.SizeOf(typeof(API_CONFIG_INFO))
                                            + dataLength);

            pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
            pPackCmd.byExtendInfo = 0x0;
            pPackCmd.byHasReply = 0x1;
            pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE;
            pPackCmd.dwDataLen = System.Runtime.InteropServices.Marshal.SizeOf(typeof(API_CONFIG_INFO)) + dataLength;

            // The username comes from this class's User property, and the command is the alarm-out
            // status setter.
            API_CONFIG_INFO apiConfig = new API_CONFIG_INFO();
            apiConfig.username = User;
            apiConfig.Command = HttpCommand.setAlarmOutStatus;
            if(encrypt != null)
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
