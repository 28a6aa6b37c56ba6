/*
 * Serializes a query for the face personnel info group list into a header, the inherited command
 * block, an API_CONFIG_INFO and an XML body. The XML has only the request element and its
 * attributes. With a DataEncrypt, the text form of the XML and the config info go through it.
 * Without one, the saved XML bytes are sent. Unlike the node-list request, the body length is kept
 * in the inherited pDataBufLenght in both branches, and the command ID is set.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using static Quasaren.Vss.Devices.Nvr6kClient.Native.NET_PROTOCOL_CMD_DEF;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request;

internal class RequestPersonalInfoGroup : Nvr6kClient.Request.Request
{
    private DataEncrypt encrypt;
    public RequestPersonalInfoGroup() { }
    /// <summary>
    /// Passing a DataEncrypt switches CreateRequest to the encrypted body and URL.
    /// </summary>
    public RequestPersonalInfoGroup(DataEncrypt encrypt) { this.encrypt = encrypt; }
    public override List<byte> CreateRequest()
    {
        XDocument xDocument = new XDocument(
            new XDeclaration("1.0", "UTF-8", null),
            new XElement("request",
                new XAttribute("version", "1.0"),
                new XAttribute("systemType", "NVMS-9000"),
                new XAttribute("clientType", "WEB"),
                new XAttribute("url", "queryFacePersonnalInfoGroupList")
            )
        );
        MemoryStream stream = new MemoryStream();
        xDocument.Save(stream);
        // pDataBufLenght gets the body length in the form actually appended, either the encrypted
        // string length or the raw byte count.
        if (encrypt != null)
        {
            string result = xDocument.Declaration.ToString() + '\n' + xDocument.ToString() + '\n';
            RetrievedString = encrypt.DataEncryptSendData(result);
            pDataBufLenght = (uint)RetrievedString.Length;
        }
        else
        {
            System.Array.Resize(ref number_bytes, stream.ToArray().Length);
            number_bytes = stream.ToArray();
            pDataBufLenght = (uint)number_bytes.Length;
        }
        // dataLen sums the command block, the config info and the body, all of which follow this
        // header.
        TVT_NET_DATA_HEAD tvtNetDataHead = new TVT_NET_DATA_HEAD()
        {
            debugHead = DEBUG_HEAD,
            dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD))
                      + Marshal.SizeOf(typeof(API_CONFIG_INFO)) + pDataBufLenght)
        };

        pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
        pPackCmd.byExtendInfo = 0;
        pPackCmd.byHasReply = 1;
        pPackCmd.CmdType = ECMS_CMD_API_CONFIG_FOR_MOBILE;
        // Same sum minus the command block, since dwDataLen covers only what follows it.
        pPackCmd.dwDataLen = Marshal.SizeOf(typeof(API_CONFIG_INFO)) + (int)pDataBufLenght;
        pPackCmd.dwCmdID = CmdID;
        // The username is fixed to root here rather than taken from a property.
        API_CONFIG_INFO configInfo = new API_CONFIG_INFO()
        {
            username = "root",
            Command = HttpCommand.queryFacePersonnalInfoGroupList
        };
        if (encrypt != null)
            encrypt.DataEncryptSendURL(ref configInfo);
        // Parts are appended in the order the length fields assume.
        var endPart = new List<byte>();
        endPart.AddRange(tvtNetDataHead.StructureToByteArray());
        endPart.AddRange(pPackCmd.StructureToByteArray());
        endPart.AddRange(configInfo.StructureToByteArray());
        if (encrypt != null)
        {
            endPart.AddRange(Utils.QuasarenEncoding.GetBytes(RetrievedString));
        }
        else
        {
            endPart.AddRange(number_bytes);
        }
        
        return endPart;
    }
}
