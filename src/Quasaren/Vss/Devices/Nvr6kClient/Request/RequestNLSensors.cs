/*
 * Serializes a node-list query into one byte packet: a TVT_NET_DATA_HEAD, the inherited pPackCmd
 * command block, an API_CONFIG_INFO carrying User and the queryNodeList command, then the XML
 * body. The XML asks for sensor nodes and only their name field. With a DataEncrypt, the XML text
 * and the config info both pass through it and the body is the encrypted string. Without one, the
 * saved XML bytes are sent. The body is built first because both length fields depend on its size.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Linq;

using Quasaren.Vss.Devices.Nvr6kClient.Native;
using static Quasaren.Vss.Devices.Nvr6kClient.Native.HttpCommand;
using static Quasaren.Vss.Devices.Nvr6kClient.Native.NET_PROTOCOL_CMD_DEF;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request;

internal class RequestNLSensors : Nvr6kClient.Request.Request
{
    private DataEncrypt encrypt;
    /// <summary>
    /// Copied into API_CONFIG_INFO.username as it stands, including null if never set.
    /// </summary>
    public string User { get; set; }

    public RequestNLSensors(DataEncrypt encrypt)
    {
        this.encrypt = encrypt;
    }

    /// <summary>
    /// With this constructor encrypt stays null, so CreateRequest sends the plain saved XML bytes.
    /// </summary>
    public RequestNLSensors() { }
    public override List<byte> CreateRequest()
    {
        XDocument xDocument = new XDocument(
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
                        new XElement("enum", "alarmOuts")
                    )
                ),
                new XElement("nodeType",
                    new XAttribute("type", "nodeType"),
                    "sensors"
                ),
                new XElement("requireField",
                    new XElement("name")
                )
            )
        );
        MemoryStream stream = new MemoryStream();
        xDocument.Save(stream);
        int responseSize = 0;
        // responseSize is the body length in whichever form is appended at the end, so the length
        // fields below agree with the packet.
        if (encrypt != null)
        {
            // The declaration is prepended by hand because XDocument.ToString omits it.
            string result = xDocument.Declaration.ToString() + '\n' + xDocument.ToString() + '\n';
            RetrievedString = encrypt.DataEncryptSendData(result);
            responseSize = RetrievedString.Length;
        }
        else
        {
            System.Array.Resize(ref number_bytes, stream.ToArray().Length);
            number_bytes = stream.ToArray();
            pDataBufLenght = (uint)number_bytes.Length;
            responseSize = (int)pDataBufLenght;
        }
        // dataLen counts everything after this header: command block, config info and body.
        var tvtNetDataHead = new TVT_NET_DATA_HEAD()
        {
            debugHead = DEBUG_HEAD,
            dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + 
                      Marshal.SizeOf(typeof(API_CONFIG_INFO)) + responseSize)
        };
        pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
        pPackCmd.byExtendInfo = 0;
        pPackCmd.byHasReply = 1;
        pPackCmd.CmdType = ECMS_CMD_API_CONFIG_FOR_MOBILE;
        // dwDataLen excludes the command block itself, so it equals dataLen minus the size of
        // ECMS_PACKCMD.
        pPackCmd.dwDataLen = Marshal.SizeOf(typeof(API_CONFIG_INFO)) + responseSize;
        var configInfo = new API_CONFIG_INFO()
        {
            username = User,
            Command = queryNodeList
        };
        // configInfo is passed by ref, so DataEncryptSendURL can change its fields before they are
        // serialized below.
        if (encrypt != null)
            encrypt.DataEncryptSendURL(ref configInfo);
        // Append order must match the lengths above: header, command block, config info, body.
        var endResult = new List<byte>();
        endResult.AddRange(tvtNetDataHead.StructureToByteArray());
        endResult.AddRange(pPackCmd.StructureToByteArray());
        endResult.AddRange(configInfo.StructureToByteArray());
        if (encrypt != null)
        {
            endResult.AddRange(Utils.QuasarenEncoding.GetBytes(RetrievedString));
        }
        else
        {
            endResult.AddRange(number_bytes);
        }

        return endResult;
    }
}
