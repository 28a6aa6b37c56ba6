/*
 * Builds the framed request that queries storage device information. Its XML carries only the
 * request attributes, with the queryStorageDevInfo url and no condition. The text is encrypted
 * through DataEncrypt when one is given; otherwise the XDocument.Save bytes are sent. The payload
 * follows a data head, the member pack command and an API_CONFIG_INFO.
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
	class RequestStorageDevInfo : Request
	{
		private DataEncrypt encrypt;
		public RequestStorageDevInfo()
		{
		}

		public RequestStorageDevInfo(DataEncrypt encrypt)
		{
			this.encrypt = encrypt;
		}

		public override List<byte> CreateRequest()
		{
			XDocument xml = new XDocument(
			new XDeclaration("1.0", "UTF-8", null),
			new XElement("request",
				new XAttribute("version", "1.0"),
				new XAttribute("systemType", "NVMS-9000"),
				new XAttribute("clientType", "WEB"),
				new XAttribute("url", "queryStorageDevInfo")));

			MemoryStream memory = new MemoryStream();
			xml.Save(memory);

			if(encrypt != null)
			{
				// Unlike the snapshot requests, this string is not trimmed, so the trailing
				// newline is part of the encrypted text.
				string newXml = (xml.Declaration.ToString() + '\n' + xml.ToString() + '\n');
				RetrievedString = encrypt.DataEncryptSendData(newXml);
				// pDataBufLenght holds the payload length in both branches and feeds dataLen and
				// dwDataLen below.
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
			TvtDataHead.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(API_CONFIG_INFO)) + pDataBufLenght);
			
			//Second Struct
			pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
			pPackCmd.byExtendInfo = 0;
			pPackCmd.byHasReply = 1;
			pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE;
			pPackCmd.dwDataLen = Marshal.SizeOf(typeof(API_CONFIG_INFO)) + (int)pDataBufLenght;
			// dwCmdID takes the current CmdID without changing it.
			pPackCmd.dwCmdID = CmdID;
			
			//Third Struct
			API_CONFIG_INFO tvtConfigInfo = new API_CONFIG_INFO();
			// The username is fixed to root here rather than taken from User.
			tvtConfigInfo.username = "root";
			tvtConfigInfo.Command = HttpCommand.queryStorageDevInfo;
			

			if(encrypt != null)
				encrypt.DataEncryptSendURL(ref tvtConfigInfo);

			// Order on the wire is head, pack command, config info, then payload, matching the
			// sizes summed in dataLen.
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
