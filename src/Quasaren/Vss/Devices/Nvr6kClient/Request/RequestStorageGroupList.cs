/*
 * Builds the framed request for the disk group list, with the queryDiskGroupList command set in
 * API_CONFIG_INFO. The XML it sends carries a condition with the given disk id and no url
 * attribute. That is the same body RequestStorageDevInfoDetails builds, so only the config command
 * tells the two apart. The payload is the encrypted text when a DataEncrypt is present, and
 * otherwise the XDocument.Save bytes.
 */
using Seldelor.Utilities;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
	class RequestStorageGroupList : Request
	{
		private DataEncrypt encrypt;
		private string idDisk;

		public RequestStorageGroupList()
		{
		}

		public RequestStorageGroupList(DataEncrypt encrypt, string idDisk)
		{
			this.encrypt = encrypt;
			this.idDisk = idDisk;
		}

		public override List<byte> CreateRequest()
		{
			XDocument xml = new XDocument(
			new XDeclaration("1.0", "UTF-8", null),
			new XElement("request",
				new XAttribute("version", "1.0"),
				new XAttribute("systemType", "NVMS-9000"),
				new XAttribute("clientType", "WEB"),
				new XElement("condition",
					new XElement("diskId", idDisk))));

			MemoryStream memory = new MemoryStream();
			xml.Save(memory);
			if(encrypt != null)
			{
				// XDocument.ToString lacks the declaration, hence the concatenation; the trailing
				// newline stays in the encrypted text.
				var content_xml = (xml.Declaration.ToString() + '\n' + xml.ToString() + '\n');
				RetrievedString = encrypt.DataEncryptSendData(content_xml);
				pDataBufLenght = (uint)RetrievedString.Length;
			}
			else
			{
				Array.Resize(ref number_bytes, (memory.ToArray()).Length);
				number_bytes = memory.ToArray();
				pDataBufLenght = (uint)number_bytes.Length;
			}

			
			TVT_NET_DATA_HEAD TvtDataHead = new TVT_NET_DATA_HEAD();
			TvtDataHead.debugHead = DEBUG_HEAD;
			// pDataBufLenght, set by whichever branch ran, is the payload term in both dataLen and
			// dwDataLen.
			TvtDataHead.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(API_CONFIG_INFO)) + pDataBufLenght);
			
			//Second Struct
			pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
			pPackCmd.byExtendInfo = 0;
			pPackCmd.byHasReply = 1;
			pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE;
			pPackCmd.dwDataLen = Marshal.SizeOf(typeof(API_CONFIG_INFO)) + (int)pDataBufLenght;
			pPackCmd.dwCmdID = CmdID;
			
			//Third Struct
			API_CONFIG_INFO tvtConfigInfo = new API_CONFIG_INFO();
			tvtConfigInfo.username = "root";
			tvtConfigInfo.Command = HttpCommand.queryDiskGroupList;
			

			// DataEncryptSendURL receives the config struct by ref and may modify it, so it must
			// come before the marshalling.
			if(encrypt != null)
				encrypt.DataEncryptSendURL(ref tvtConfigInfo);

			// Head, pack command and config info are marshalled in that order, then the payload
			// bytes follow.
			List<byte> newList = new List<byte>();
			newList.AddRange(Utils.StructureToByteArray(TvtDataHead));
			newList.AddRange(Utils.StructureToByteArray(pPackCmd));
			newList.AddRange(Utils.StructureToByteArray(tvtConfigInfo));

			if(encrypt != null)
				newList.AddRange(Utils.QuasarenEncoding.GetBytes(RetrievedString));
			else
				newList.AddRange(number_bytes);

			return newList;
		}
	}
}
