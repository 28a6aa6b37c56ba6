/*
 * Builds the framed request for a one-day face snapshot search on one channel, filtered by face
 * feature group ids. CreateRequest renders an XML query. It then either encrypts the query text
 * through DataEncrypt or keeps the bytes XDocument.Save wrote. That payload is placed behind a
 * data head, the member pack command and an API_CONFIG_INFO. The payload length must be known
 * first, because both length fields are derived from it.
 */
using Seldelor.Utilities;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace Quasaren.Vss.Devices.Nvr6kClient.Request
{
	class RequestSnapFaceImgList : Request
	{
		private DataEncrypt encrypt;
		private int id;
		private DateTime Day;
		private Guid chGuid;
		private List<int> listId;

		public RequestSnapFaceImgList()
		{
		}

		/// <summary>
		/// Only this constructor sets listId. With the other constructors it stays null, and the
		/// Select behind the query in CreateRequest then throws ArgumentNullException.
		/// </summary>
		public RequestSnapFaceImgList(DataEncrypt encrypt, DateTime getDay, Guid chGuid, List<int> id)
		{
			this.encrypt = encrypt;
			this.Day = getDay;
			this.chGuid = chGuid;
			this.listId = id;
		}

		public RequestSnapFaceImgList(DataEncrypt encrypt, int id)
		{
			this.encrypt = encrypt;
			this.id = id;
		}

		public override List<byte> CreateRequest()
		{
			// Asks for page 1 with 50 results per page, similarity 50 and at most 75 results, and
			// includes both recognized and unrecognized faces. Guid format "B" writes the channel
			// id inside braces, and faceFeatureGroup gets one item per listId entry, so an empty
			// list gives the group with no items.
			XDocument xml = new XDocument(
			new XDeclaration("1.0", "utf-8", null),
			new XElement("request",
				new XAttribute("version", "1.0"),
				new XAttribute("systemType", "NVMS-9000"),
				new XAttribute("clientType", "WEB"),
				new XAttribute("url", "searchImageByImage"),
					new XElement("pageIndex", 1),
					new XElement("pageSize", 50),
					new XElement("condition",
						new XElement("startTime", Utils.StartOfDay(Day).ToString("yyyy-MM-dd HH:mm:ss")),
						new XElement("endTime", Utils.EndOfDay(Day).ToString("yyyy-MM-dd HH:mm:ss")),
						new XElement("chls",
							new XAttribute("type", "list"),
							new XElement("item",
								new XAttribute("id", chGuid.ToString("B")))),
						new XElement("recognizedFilter",
							new XElement("isContainRecognized","true"),
							new XElement("isContainNotRecognized","true"),
							new XElement("faceFeatureGroup",
								new XAttribute("type", "list"),
								from oneNumber in listId
								select
								new XElement("item",
									new XAttribute("id", oneNumber)))),
						new XElement("similarity",50),
						new XElement("resultCountLimit", 75))
						));

			MemoryStream memory = new MemoryStream();
			xml.Save(memory);
			int numberLen = 0;
			if(encrypt != null)
			{
				// XDocument.ToString leaves out the declaration, so it is prepended by hand; Trim
				// then removes the appended final newline again.
				var content_xml = (xml.Declaration.ToString() + '\n' + xml.ToString() + '\n').Trim();
				RetrievedString = encrypt.DataEncryptSendData(content_xml);
				// The length counted here is the string's character count, while the bytes
				// appended below come from QuasarenEncoding; the two only agree if that encoding
				// writes one byte per character.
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
			// dataLen spans the pack command, the config struct and the payload. For a 300-unit
			// payload it is SizeOf(ECMS_PACKCMD) + SizeOf(API_CONFIG_INFO) + 300, and dwDataLen
			// below is the same sum without the pack command.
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
			tvtConfigInfo.Command = HttpCommand.searchImageByImage;

			// The struct is passed by ref, so DataEncryptSendURL may change it; this call has to
			// run before the struct is marshalled below.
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
