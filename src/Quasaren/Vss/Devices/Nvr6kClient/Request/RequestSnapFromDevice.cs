/*
 * Builds the framed request that asks the device for the image of one face personnel entry,
 * identified by id, at index 1. The XML query is encrypted as text when a DataEncrypt is given;
 * otherwise it is sent as the bytes XDocument.Save produced. Either payload follows a data head,
 * the member pack command and an API_CONFIG_INFO carrying the requestFacePersonnalInfoImage
 * command.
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
	class RequestSnapFromDevice : Request
	{
		private DataEncrypt encrypt;
		private int id;

		public RequestSnapFromDevice()
		{
		}

		/// <summary>
		/// With the parameterless constructor, id stays 0 and encrypt stays null, so the plain XML
		/// path is taken.
		/// </summary>
		public RequestSnapFromDevice(DataEncrypt encrypt, int id)
		{
			this.encrypt = encrypt;
			this.id = id;
		}

		public override List<byte> CreateRequest()
		{
			XDocument xml = new XDocument(
			new XDeclaration("1.0", "utf-8", null),
			new XElement("request",
				new XAttribute("version", "1.0"),
				new XAttribute("systemType", "NVMS-9000"),
				new XAttribute("clientType", "WEB"),
				new XAttribute("url", "requestFacePersonnalInfoImage"),
				new XElement("condition",
					new XElement("id", id),
					new XElement("index", 1))));

			MemoryStream memory = new MemoryStream();
			xml.Save(memory);
			int numberLen = 0;
			if(encrypt != null)
			{
				// The declaration is joined by hand because XDocument.ToString omits it; Trim
				// strips the added trailing newline.
				var content_xml = (xml.Declaration.ToString() + '\n' + xml.ToString() + '\n').Trim();
				RetrievedString = encrypt.DataEncryptSendData(content_xml);
				numberLen = RetrievedString.Length;
			}
			else
			{
				Array.Resize(ref number_bytes, (memory.ToArray()).Length);
				number_bytes = memory.ToArray();
				pDataBufLenght = (uint)number_bytes.Length;
				numberLen = (int)pDataBufLenght;
			}
		
			TVT_NET_DATA_HEAD TvtDataHead = new TVT_NET_DATA_HEAD();
			TvtDataHead.debugHead = DEBUG_HEAD;
			// numberLen appears in both dataLen and dwDataLen, so each branch above must set it
			// before these lines run.
			TvtDataHead.dataLen = (uint)(Marshal.SizeOf(typeof(ECMS_PACKCMD)) + Marshal.SizeOf(typeof(API_CONFIG_INFO)) + numberLen);

		    //Second Struct
			pPackCmd.cmdProtocolVer = ECMS_NET_PROTOCOL_VER;
			pPackCmd.byExtendInfo = 0;
			pPackCmd.byHasReply = 1;
			pPackCmd.CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE;
			pPackCmd.dwDataLen = Marshal.SizeOf(typeof(API_CONFIG_INFO)) + numberLen;

			//Third Struct
			API_CONFIG_INFO tvtConfigInfo = new API_CONFIG_INFO();
			tvtConfigInfo.username = User;
			tvtConfigInfo.Command = HttpCommand.requestFacePersonnalInfoImage;

			if(encrypt != null)
				encrypt.DataEncryptSendURL(ref tvtConfigInfo);

			// Byte order is head, pack command, config info, then either the encrypted text or the
			// raw XML bytes.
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
