using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Seldelor.Utilities.Interfaces.Logging;
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Interfaces;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using Quasaren.Vss.Devices.Nvr6kClient.Request;
using ChannelList = Quasaren.Vss.Devices.Nvr6kClient.Native.ChannelList;

namespace Quasaren.Vss.Devices.Nvr6kClient
{
	internal class N6kChannel : INvr6kChannel
	{
		/// <summary>
		/// Current value of X axis
		/// </summary>
		private int ptzX;
		/// <summary>
		/// Current value of Y axis
		/// </summary>
		private int ptzY;

		/// <summary>
		/// Current value of Z axis
		/// </summary>
		private int ptzZ;

		public string DiskID { get; set; }
		
		public string SmartStatus { get; set; }
		private List<RECORD_EVENT_LOG> recordListfromDev = new List<RECORD_EVENT_LOG>(); 
		private List<RECORD_EVENT_LOG> recordListfromDevStart = new List<RECORD_EVENT_LOG>(); 
		private List<RECORD_EVENT_LOG> recordListfromDevStop = new List<RECORD_EVENT_LOG>(); 
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime nvr6kRecFrom = new DateTime();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime nvr6kTo = new DateTime();

		public DateTime Nvr6kRecFrom {
			get { return nvr6kRecFrom; }
			private set { nvr6kRecFrom = value; }
		}
		public DateTime Nvr6kTo {
			get { return nvr6kTo; }
			private set { nvr6kTo = value; }
		}

		public N6kChannel(INvr6kClientCore device, ILogger logger)
		{
			ClientSession = device;
			MainStreamCore = new N6kLiveStream(this, logger, false);
			SubStreamCore = new N6kLiveStream(this, logger, true);
		}

		public bool IsPtz => ChannelDetails.bSupportPTZ > 0;
		public bool IsFisheye => ChannelDetails.bSupport3DPTZ > 0;

		public string Name => ChannelDetails.cameraName;
		public int ChannelId { get; set; }

		public bool IsRecording { get; set; }

		public bool RecordingState { get; set; }
		public INvr6kLiveStream MainStream =>  MainStreamCore;
		
		public INvr6kLiveStream SubStream => SubStreamCore;

		public INvr6kClient Device => ClientSession;

		public ChannelList ChannelDetails { get; internal set; }

		/// <summary>
		/// Client session node
		/// </summary>
		internal INvr6kClientCore ClientSession { get; set; }
		/// <summary>
		/// Video.Audio session for main stream
		/// </summary>
		internal INvr6kLiveStreamCore MainStreamCore { get; set; }

		/// <summary>
		/// Video.Audio session for substream
		/// </summary>
		internal INvr6kLiveStreamCore SubStreamCore { get; set; }

		#region Readable methods
		/// <summary>
		/// Move camera using PTZ commands
		/// </summary>
		/// <param name="x">Movement on axis X</param>
		/// <param name="y">Movement on axis Y</param>
		/// <param name="z">Movement on axis Z</param>
		public bool MovePtz(int x, int y, int z, int speed)
		{
			// The speed given by the caller is converted here, but GetPtzMoveAction overwrites its
			// ref argument, not newSpeed, so the axis-derived speed is never sent.
			int newSpeed = CalculateSpeed(speed);
			var ptzMove = GetPtzMoveAction(x, y, z, ref speed);
			if (ptzMove != ECMS_PTZ_MOVE.Unknown)
			{
				// create specific data for command
				var data = CreatePtzCommand((ECMS_PTZ) ptzMove);
				data.dwSpeed = (uint) newSpeed;
				if (ClientSession.IsEncrypted)
				{
					var req_ptz = new RequestPTZ(this, data, ClientSession.Encryption);
					return ClientSession.SendRequest(req_ptz, true);
				}
				else
				{
					var req_ptz = new RequestPTZ(this, data);
					return ClientSession.SendRequest(req_ptz, true);
				}
			}
			return false;
		}

		/// <summary>
		/// Stop camera movement
		/// </summary>
		public bool StopPtz()
		{
			var specificData = CreatePtzCommand(ECMS_PTZ.ECMS_PTZ_CONTROL_STOP);
			if (ClientSession.IsEncrypted)
			{
				var req_ptz = new RequestPTZ(this, specificData, ClientSession.Encryption);
				return ClientSession.SendRequest(req_ptz, true);
			}
			else
			{
				var req_ptz = new RequestPTZ(this, specificData);
				return ClientSession.SendRequest(req_ptz, true);
			}
		}
		/// <summary>
		/// Run PTZ Preset commands.
		/// </summary>
		public bool RunPtzCommand(PtzCommand action, int val)
		{
			NET_PTZ_CTRL_INFO specificData;
			specificData = CreatePtzCommand((ECMS_PTZ) action);
			specificData.dwParam = (uint) val;
			if (ClientSession.IsEncrypted)
			{
				var req_ptz = new RequestPTZ(this, specificData, ClientSession.Encryption);
				return ClientSession.SendRequest(req_ptz, true);
			}
			else
			{
				var req_ptz = new RequestPTZ(this, specificData);
				return ClientSession.SendRequest(req_ptz, true);
			}
		}

		/// <summary>
		/// Open audio and video stream from channel
		/// </summary>
		/// <param name="substream">True if substream, otherwise false</param>
		public bool OpenLiveStream(bool substream, bool withAudio = true)
		{
			bool ret = false;
			if (substream)
				ret = SubStreamCore.OpenLiveVideo();
			else
				ret = MainStreamCore.OpenLiveVideo();
			// Audio is opened on the main stream session even when the substream video was opened.
			if (ret & withAudio)
				MainStreamCore.OpenLiveAudio();
			return ret;
		}

		/// <summary>
		/// Close audio and video stream
		/// </summary>
		/// <param name="substream">True for substream, false for mainstream.</param>
		public void CloseLiveStream(bool substream)
		{
			if (substream)
				SubStreamCore.CloseLiveVideo();
			else
				MainStreamCore.CloseLiveVideo();
			// Audio always runs on the main stream session, so it is closed only when neither
			// video stream is still open.
			if ((substream && !MainStream.IsLiveVideoOpen) ||
			    (!substream && !SubStream.IsLiveVideoOpen))
				MainStreamCore.CloseLiveAudio();
		}

		/// <summary>
		/// Open two way audio session with camera
		/// </summary>
		/// <param name="encodedData">Encoded audio format</param>
		/// <returns>True on success, otherwise false</returns>
		public bool OpenTalkBack(byte[] encodedData)
		{
			if (MainStreamCore.OpenTalkBack())
				return MainStreamCore.TalkToCamera(encodedData);
			else
				return false;
		}
		/// <summary>
		/// Close two way audio session with camera.
		/// </summary>
		/// <returns>True on success, otherwise false</returns>
		public bool CloseTalkBack()
		{
			return MainStreamCore.CloseTalkBack();
		}

		/// <summary>
		/// Provides slider range between Ntp from and To.
		/// </summary>
		public void UpdateRemoteRecordsInfo()
		{
			// Defaults span now to one day ahead and stay in place when no recordings are found.
			Nvr6kRecFrom = DateTime.Now;
			Nvr6kTo = DateTime.Now.AddDays(1);
			if (ListRecord())
			{
				Nvr6kRecFrom = recordListfromDev[0].zaStartTime.ToLocalTime();

				Nvr6kTo = recordListfromDev.Last().zbEndTime.ToLocalTime();
				// An end time equal to the 1970 epoch date is treated as an unfinished recording,
				// so the end is set to now below.
				if (recordListfromDev.Last().zbEndTime != new DateTime(1970,1,1).Date
				    && recordListfromDevStop.Any(y => y.type != 0))
				{
					// Takes the latest end among typed entries of the last-day query; skipped
					// if none have a non-zero type.
					DateTime tempTo = recordListfromDevStop
						.Where(y => y.type != 0)
						.Max(x => x.zbEndTime);
					Nvr6kTo = tempTo.ToLocalTime();
				}

				if (RecordingState) Nvr6kTo = DateTime.Now;
				if (recordListfromDev.Last().zbEndTime == new DateTime(1970, 1, 1).Date) Nvr6kTo = DateTime.Now;
			}
		}

		/// <summary>
		/// То же самое, но используется список, полученный ранее в первичном списке (при запуске)
		/// </summary>
		/// <param name="pEventData"></param>
		public void UpdateRemoteRecordsInfo(List<RECORD_EVENT_LOG> pEventData)
		{
			List<DateTime> tempList = new List<DateTime>();
			if (pEventData != null)
			{
				// Reads index 1 for the start, so the list must hold at least two entries.
				tempList.Add(pEventData[1].zaStartTime);

				if (pEventData[pEventData.Count - 1].zbEndTime.Date ==
				    new DateTime(1970, 1, 1).Date)
				{
					// camera is recording right now
					tempList.Add(DateTime.Now);
				}
				else
				{
					tempList.Add(pEventData[pEventData.Count - 1].zbEndTime);
				}
			}

			// Both entries are always present when the list was non-null, giving the start and end
			// of the span; a null list leaves the span as it was.
			if (tempList.Count == 0) return;
			Nvr6kRecFrom = tempList[0].ToLocalTime();
			Nvr6kTo = tempList[1].ToLocalTime();
		}
		#endregion

		#region Overrides
		public override string ToString()
		{
			return ChannelDetails.cameraName ?? "";
		}

		#endregion

		#region Private Methods

		private bool ListRecord()
		{
			// Record type mask passed unchanged to every playback query.
			ushort recordType = 57167;

			Guid guidCh = ChannelDetails.guid;
			List<RECORD_EVENT_LOG> tempList = new List<RECORD_EVENT_LOG>();

			// Without a channel guid no query is sent and the method reports no records.
			if (ChannelDetails.guid != Guid.Empty)
			{
				GUID guidN6k = GUID.FromByteArray(ChannelDetails.guid.ToByteArray());
				GUID guidN1k = GUID.FromByteArray(ChannelDetails.guidN1K.ToByteArray());

				var request = new RequestDatesExistRec(ClientSession.IsEncrypted ? ClientSession.Encryption : null, guidN6k){User = ClientSession.User};

				Messages.MessageApiConfig mAscd = new Messages.MessageApiConfig();
				mAscd = ClientSession.SendQuestion(request) as Messages.MessageApiConfig;
				if (mAscd != null)
				{
					string answerBytes;
					if (ClientSession.IsEncrypted)
					{
						var byteAnswer = mAscd.GetData();
						string conver = ClientSession.Encryption.DataEncryptParseRecvData(byteAnswer, mAscd.MessageSize);
						answerBytes = Utils.GetDataXML_FromString(conver);
					}
					else
					{
						answerBytes = mAscd.XML_data;
					}

					if (answerBytes != null)
					{
						var xmlDoc = System.Xml.Linq.XDocument.Parse(answerBytes);

						List<string> originalMonthDays = new List<string>();
						var AllItems = xmlDoc.Descendants().Where(el => el.Name.LocalName == "item").ToArray();

						foreach (var el in AllItems)
							originalMonthDays.Add(el.Value);

						List<DateTime> changeToDateTime = new List<DateTime>();
						// Each item is a day with recordings; only the first and last days are
						// queried, each from 00:00:00 to 23:59:59 as seconds since 1970.
						originalMonthDays.ForEach(x => changeToDateTime.Add(DateTime.Parse(x))); 

						if (originalMonthDays.Count != 0)
						{
							// For example 1970-01-02 gives 86400 and its end 172799; the int cast
							// limits the range to 2038.
							int recordFrom = (int) (changeToDateTime.First().Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
							int recordTo =
								(int)(changeToDateTime.First().AddDays(1).AddSeconds(-1).Subtract(new DateTime(1970, 1, 1)))
								.TotalSeconds;
							int recordFromEnd =
								(int) (changeToDateTime.Last().Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
							int recordToEnd =
								(int)(changeToDateTime.Last().AddDays(1).AddSeconds(-1).Subtract(new DateTime(1970, 1, 1)))
								.TotalSeconds;

							var messageFirst = new Messages.MessageResponse();
							var requestFirst =
								new RequestPlaybackAll(recordFrom, recordTo, 
									recordType, guidCh);

							messageFirst = ClientSession.SendQuestion(requestFirst, Device.Configuration.PlaybackQueryTimeout);
							if (messageFirst != null)
							{
								Messages.MessageEventSearch mrFirst = messageFirst as Messages.MessageEventSearch;
								// Only the second entry of the first-day result is kept, as the
								// earliest start for the span.
								tempList.Add(mrFirst.listDatesAll[1]);
								recordListfromDevStart = mrFirst.listDatesAll;

							}
							requestFirst = new RequestPlaybackAll(recordFromEnd, recordToEnd, recordType, guidCh);
							messageFirst = ClientSession.SendQuestion(requestFirst, Device.Configuration.PlaybackQueryTimeout);

							if (messageFirst != null)
							{
								Messages.MessageEventSearch mrFirst = messageFirst as Messages.MessageEventSearch;
								if(mrFirst.listDatesAll.Count!=0)
									tempList.Add(mrFirst.listDatesAll.Last());
								recordListfromDevStop = mrFirst.listDatesAll;

							}
						}
					}
					// Success needs at least one entry; callers then read the first as start and
					// the last as end.
					if (tempList.Count != 0)
					{
						recordListfromDev = tempList;
						return true;
					}
					else return false;
				}
			}
			return false;
		}

		// Get PTZ move direction from axis values
		private ECMS_PTZ_MOVE GetPtzMoveAction(int x, int y, int z, ref int speed)
		{
			// A diagonal needs both X and Y non-zero; Z is ignored on that path and a zero on
			// either axis falls through to the single-axis checks below.
			if (x != 0 && y != 0) // camera is moving on X and Y axes
			{
				this.ptzX = x;
				this.ptzY = y;
				speed = CalculateSpeed(Math.Max(Math.Abs(x), Math.Abs(y)));
				// get the direction correct
				if (x < 0 && y > 0)
				{
					return ECMS_PTZ_MOVE.ECMS_PTZ_MOVE_LEFT_TOP;
				}
				else if (x < 0 && y < 0)
				{
					return ECMS_PTZ_MOVE.ECMS_PTZ_MOVE_LEFT_BOTTOM;
				}
				else if (x > 0 && y < 0)
				{
					return ECMS_PTZ_MOVE.ECMS_PTZ_MOVE_RIGHT_BOTTOM;
				}
				else if (x > 0 && y > 0)
				{
					return ECMS_PTZ_MOVE.ECMS_PTZ_MOVE_RIGHT_TOP;
				}
			}

			// Priority is X, then Y, then Z, so only one single-axis move is chosen per call.
			if (x != 0) // camera is just moving left or right
			{
				this.ptzX = x;
				speed = CalculateSpeed(x);
				if (ptzX < 0)
					return ECMS_PTZ_MOVE.ECMS_PTZ_MOVE_LEFT;
				else
					return ECMS_PTZ_MOVE.ECMS_PTZ_MOVE_RIGHT;
			}
			else if (y != 0)
			{
				// camera is just moving up or down
				this.ptzY = y;
				speed = CalculateSpeed(y);
				if (ptzY < 0)
					return ECMS_PTZ_MOVE.ECMS_PTZ_MOVE_BOTTOM;
				else
					return ECMS_PTZ_MOVE.ECMS_PTZ_MOVE_TOP;
			}
			else if (z != 0)
			{
				// camera is just moving forward or backwards
				this.ptzZ = z;
				speed = CalculateSpeed(z);
				if (ptzZ < 0)
					return ECMS_PTZ_MOVE.ECMS_PTZ_MOVE_ZOOMOUT;
				else
					return ECMS_PTZ_MOVE.ECMS_PTZ_MOVE_ZOOMIN;
			}

			return ECMS_PTZ_MOVE.Unknown;
		}

		// Calculate speed from input value
		private int CalculateSpeed(int v)
		{
			// Maps magnitude to a 1-based step of 64ths times 7, for example 64 gives 8 and 0
			// gives 1; a value near int.MinValue makes Math.Abs throw OverflowException.
			return Math.Abs(v) * 7/64+1;
		}

		// Create Ptz command
		private NET_PTZ_CTRL_INFO CreatePtzCommand(ECMS_PTZ action)
		{
			// Speed starts at zero and is set by callers that need it; the channel number is
			// truncated to a byte.
			NET_PTZ_CTRL_INFO specificData = new NET_PTZ_CTRL_INFO()
			{
				dwSpeed = 0, chID = GUID.FromByteArray(ChannelDetails.guidN1K.ToByteArray()),
				chNO = (byte) ChannelId, PtzAction = action
			};
			return specificData;
		}
		#endregion
	}
}
