/*
 * Builds the framed request for detailed information on one disk. It sends the given disk id in a
 * condition element and puts the queryDiskDetailInfo command in API_CONFIG_INFO. The XML root
 * carries no url attribute, so the command travels only in the config struct. The encrypted text
 * or the XDocument.Save bytes become the payload behind a data head and the member pack command.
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
	class RequestStorageDevInfoDetails : Request
	{
		private DataEncrypt encrypt;
		private string idDisk;

		public RequestStorageDevInfoDetails()
		{
		}

		public RequestStorageDevInfoDetails(DataEncrypt encrypt, string idDisk)
		{
			this.encrypt = encrypt;
			// idDisk is written as element text; a null id, as left by the parameterless
			// constructor, gives an empty diskId element.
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
				// The declaration is added because XDocument.ToString omits it; the trailing
				// newline is kept, not trimmed.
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
			// dataLen is SizeOf(ECMS_PACKCMD) + SizeOf(API_CONFIG_INFO) + pDataBufLenght. For a
			// 200-unit payload, dwDataLen below is SizeOf(API_CONFIG_INFO) + 200.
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
			tvtConfigInfo.Command = HttpCommand.queryDiskDetailInfo;

			if(encrypt != null)
				encrypt.DataEncryptSendURL(ref tvtConfigInfo);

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
