/*
 * Drives one PTZ camera channel through the device's CGI interface. It caches parallel id and name
 * lists for presets, tracks, scans and tours. The Get...List calls refresh those caches, and every
 * name lookup, run, timer and idle method reads them, so a list call has to come before any
 * name-based operation. The overridden PresetMove, PatternMove, TourMove and AutoscanMove turn the
 * base class's numbers into device ids; tracks, scans and tours are 0-based on the device and
 * 1-based here. The PTZ timer is read into four raw lists plus a tab-separated text list, and is
 * converted back from the text before it is written. The class also picks a free stream path, sets
 * fisheye geometry from the main-stream height, and creates analytics slots before opening.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using System.Linq;
using Quasaren.Common;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Net;
using Quasaren.Common.Interfaces;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Common.Devices.CameraApi.Welrinix;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.VssCommon.VideoEvents.Enums;

namespace Quasaren.Devices.WELRINIX
{
	[Serializable]
	[XmlType("Camera5000")]
	public class WelrinixCamera : OnvifCamera, IWelrinix, ICameraSpeaker
	{
		/// <summary>
		/// Passes no device, so the constructor below skips path selection and Path keeps its base
		/// default.
		/// </summary>
		public WelrinixCamera() : this(null, 0) 
		{}

		[NonSerialized]
		List<string> streams = new List<string>();

		/// <summary>
		/// Takes the first path from AvailablePaths that no other camera of the same device uses.
		/// AvailablePaths builds a new list on every read, so the removals below change only this
		/// local copy.
		/// </summary>
		public WelrinixCamera(WelrinixDevice device, int id) : base(device, id)
		{
			List<string> paths = this.AvailablePaths;
			if (paths != null && device != null)
			{
				lock (device)
				{
					foreach (WelrinixCamera cam in device.Cameras)
					{
						paths.Remove(cam.Path);
					}
				}
				// Example: with cameras on welrinix/live/1/1 and welrinix/live/1/2 this picks
				// welrinix/live/1/3; when all three are taken, Path is left as it was.
				if (paths.Count>0) Path = paths[0];
			}
		}
		/// <summary>
		/// Preset ids and names are parallel lists, so position i of one belongs to position i of
		/// the other, as PTZListParser fills them. Every lookup by name or id relies on that
		/// pairing.
		/// </summary>
		[NonSerialized]
		protected List<string> presetIdList = new List<string>();
		[NonSerialized]
		protected List<string> presetNameList = new List<string>();
		[NonSerialized]
		List<string> trackIdList = new List<string>();
		[NonSerialized]
		List<string> trackNameList = new List<string>();
		[NonSerialized]
		List<string> scanIdList = new List<string>();
		[NonSerialized]
		List<string> scanNameList = new List<string>();
		/// <summary>
		/// GetTourList replaces these lists and Tours on every call; Tours holds ids that ParseTour
		/// has shifted to 1-based.
		/// </summary>
		[NonSerialized]
		public List<string> tourIdList = new List<string>();
		[NonSerialized]
		public List<string> tourNameList = new List<string>();
		[NonSerialized]
		public List<Tour> Tours = new List<Tour>();

		/// <summary>
		/// Timer state shared by GetTimer, SetTime and UpdateTimerRawLists. The four raw lists hold
		/// one entry per time segment at the same index, and timerList holds the same segments as
		/// text.
		/// </summary>
		List<String> _timerList = null;
		List<String> _beginTime = null;
		List<String> _endTime = null;
		List<String> _typeTime = null;
		List<String> _valueTime = null;
		Boolean _TimerIsOnce = false;
		DateTime _TimerDateTime = new DateTime(0);

		[XmlIgnore]
		public override List<string> AvailablePaths
		{
			get
			{
				return new List<string> { "welrinix/live/1/1", "welrinix/live/1/2", "welrinix/live/1/3" };
			}
		}

		protected override bool AllowMetadata
		{
			get
			{
				return false;
			}
		}

		public WelrinixDevice Device { get { return (WelrinixDevice)base.Device; } }

		/// <summary>
		/// Refreshes the cache first so that a preset already stored under this id keeps its name.
		/// Otherwise the number becomes the name: number 4 with no preset 4 adds preset id 4 named
		/// 4.
		/// </summary>
		protected override void PresetSet(int number)
		{
			GetPresetList();
			string name;
			if (!GetPresetName(number, out name))
				name = number.ToString();
			AddPreset(name, number.ToString());
		}

		protected override void PresetMove(int number)
		{
			GetPresetList();
			int id = GetPresetId_byNameOrId(number);
			RunPreset(id);
		}
		/// <summary>
		/// A preset whose name is the number wins over the raw id. With a preset named 5 stored
		/// under id 12, number 5 gives 12; with no such name it gives 5.
		/// </summary>
		int GetPresetId_byNameOrId(int number)
		{
			int presetId = GetPresetId(number.ToString());
			if (presetId < 0)
				presetId = number;

			return presetId;
		}
		int GetPresetId(string name)
		{
			// Returns -1 when no preset carries that name, which GetPresetId_byNameOrId treats as
			// not found.
			int num = presetNameList.IndexOf(name);
			return num > -1 ? int.Parse(presetIdList[num]) : -1;
		}

		bool GetPresetName(int number, out string name)
		{
			int num = presetIdList.IndexOf(number.ToString());
			if (num > -1)
			{
				name = presetNameList[num];
				return true;
			}
			name = "";
			return false;
		}

		/// <summary>
		/// Ids in Tours are already 1-based because ParseTour adds 1, so num is compared directly;
		/// an unknown number sends nothing.
		/// </summary>
		protected override void TourMove(int num)
		{
			GetTourList();

			Tour tour = Tours.Where(a => a.Id == num.ToString()).FirstOrDefault();
			if (tour != null)
				RunTour(tour);
		}

		protected override void PatternMove(int num)
		{
			GetTrackList();
			int id = GetPatternId_byNameOrId(num);
			RunTrack(id);
		}
		/// <summary>
		/// Track ids on the device are 0-based, so the fallback subtracts 1: number 3, with no
		/// track named 3 and at least 3 tracks, gives id 2. Number 0, or a number above the track
		/// count, stays -1, and RunTrack then sends nothing.
		/// </summary>
		int GetPatternId_byNameOrId(int number)
		{
			int patternId = GetPatternId(number.ToString());
			if (patternId < 0 && number <= trackNameList.Count)
				patternId = number - 1;

			return patternId;
		}
		int GetPatternId(string name)
		{
			int num = trackNameList.IndexOf(name);
			return num > -1 ? int.Parse(trackIdList[num]) : -1;
		}

		/// <summary>
		/// Scan numbers are 1-based here and 0-based on the device; number 0 gives -1, which
		/// RunScan ignores.
		/// </summary>
		protected override void AutoscanMove(int number)
		{
			RunScan(number - 1);
		}

		/// <summary>
		/// Fills two parallel lists from a CRLF-separated response. A first line containing Count
		/// and then a line containing Begin are dropped. Each later line keeps the text after its
		/// first '=': it goes to idList if it contains idIndicator, otherwise to nameList if it
		/// contains nameIndicator. Example: presetID=3 then presetName=Gate give idList [3] and
		/// nameList [Gate]. Both ref arguments are replaced by new lists, so lists handed out
		/// earlier keep their old contents.
		/// </summary>
		public static void PTZListParser(string range, ref List<string> idList, string idIndicator, ref List<string> nameList, string nameIndicator) 
		{
			List<string> stringList = range.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
			idList = new List<string>();
			nameList = new List<string>();

			if(stringList.Count>0)
				if (stringList[0].Contains("Count"))
					stringList.RemoveAt(0);
			if (stringList.Count > 0)
				if (stringList[0].Contains("Begin"))
				    stringList.RemoveAt(0);
			foreach (string item in stringList)
			{
				if (item.Contains(idIndicator)) {
						idList.Add(item.Substring(item.IndexOf('=') + 1));
                    }
				else
					if (item.Contains(nameIndicator))
					  nameList.Add(item.Substring(item.IndexOf('=') + 1));
			}
		}

		/// <summary>
		/// Sends the wiper open or close action straight to ptz.cgi and counts any non-null
		/// response as success.
		/// </summary>
		public bool SetWiperState(bool enabled)
		{
			var onCmd = "open";
			var offCmd = "close";
			string type_action = "type=Wiper&action=" + (enabled ? onCmd : offCmd);
			var cmd = "/cgi-bin/ptz.cgi?userName=" + Device.Login + "&password=" + Device.Password + "&cameraID=1&" + type_action;
			return HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort) + cmd, new NetworkCredential(Device.Login, Device.Password), 5000, Device, new System.Text.UTF8Encoding()) != null;
		}

		public bool SetCurrentPositionAsHome()
		{
			string req = "setHome";
			return WelrinixCgi.Send_PTZ_Command(Device, req);
		}

		public bool ResetHomePosition()
		{
			string req = "restoreHome";
			return WelrinixCgi.Send_PTZ_Command(Device, req);
		}

		/// <summary>
		/// Refreshes only while the device is connected; otherwise it returns the ids from the last
		/// refresh, which may be an empty list.
		/// </summary>
		public override List<string> GetAvailablePresets()
		{
			if (Device?.IsConnected ?? false)
				GetPresetList();
			return presetIdList;
		}
		/// <summary>
		/// Lists the preset ids 1 to 255 that are not in the cache; with presets 1 and 3 stored,
		/// the result starts 2, 4, 5.
		/// </summary>
		public List<string> GetAvailablePresetList()
		{
			List<string> available = new List<string>();
			for (int i = 1; i <= 255; i++)
				if (!presetIdList.Contains(i.ToString()))
					available.Add(i.ToString());
			return available;
		}
		public List<string> GetPresetList()
		{
			// A null response leaves the cached lists as they were and returns a new empty list
			// instead of the names.
			string response = WelrinixCgi.Send_PTZ_Request(Device, "listPreset");
			if (response == null)
				return new List<string>();
			PTZListParser(response, ref presetIdList, "presetID", ref presetNameList, "presetName");
			return presetNameList;
		}

		public void AddPreset(string presetName, string presetId)
		{
			string req = "presetAdd&presetID=" + presetId + "&presetName=" + presetName;
			string response = WelrinixCgi.Send_PTZ_Request(Device, req);
		}
		/// <summary>
		/// id is a position in presetIdList, not a preset id.
		/// </summary>
		public void RemovePreset(int id)
		{
			string req = "presetDelete&presetID=" + presetIdList[id].ToString();
			string response = WelrinixCgi.Send_PTZ_Request(Device, req);
		}

		/// <summary>
		/// The name must be in presetNameList from the last GetPresetList; otherwise IndexOf gives
		/// -1 and the indexer throws.
		/// </summary>
		public void RunPreset(string presetName)
		{
			int presetIndex = presetNameList.IndexOf(presetName);
			presetIndex = int.Parse(presetIdList[presetIndex]);
			RunPreset(presetIndex);
		}

		/// <summary>
		/// -1 marks a missing preset and sends nothing.
		/// </summary>
		private void RunPreset(int i)
		{
			if (i != -1)
			{
				string req = "presetInvoke&presetID=" + i.ToString();
				string response = WelrinixCgi.Send_PTZ_Request(Device, req);
			}
		}

		/// <summary>
		/// id is a position in trackIdList, not a track id.
		/// </summary>
		public void RemoveTrack(int id)
		{
			string req = "trackDelete&trackID=" + trackIdList[id].ToString();
			string response = WelrinixCgi.Send_PTZ_Request(Device, req);
		}

		/// <summary>
		/// Returns 1-based labels for the device track ids 0 to 5 that are not in use; with track
		/// ids 0 and 2 stored it gives 2, 4, 5, 6.
		/// </summary>
		public List<string> GetAvailableTrackList()
		{
			List<string> available = new List<string>();
			for (int i = 1; i <= 6; i++)
			{
				if (!trackIdList.Contains((i - 1).ToString()))//да, значения от 0 до 5
					available.Add(i.ToString());
			}
			return available;
		}

		/// <summary>
		/// Turns the 1-based label from GetAvailableTrackList back into a device id, so label 1
		/// records into track 0; AddEndTrack has to get the same label.
		/// </summary>
		public void AddBeginTrack(string trackId)
		{
			trackId = ((int.Parse(trackId) - 1).ToString());
			string req = "trackAddBegin&trackID=" + trackId.ToString();
			string response = WelrinixCgi.Send_PTZ_Request(Device, req);
		}
		public void AddEndTrack(string trackName, string trackId)
		{
			trackId = ((int.Parse(trackId) - 1).ToString());
			string req = "trackAddEnd&trackID=" + trackId + "&trackName=" + trackName;
			string response = WelrinixCgi.Send_PTZ_Request(Device, req);
		}

		public List<string> GetTrackList()
		{
			string response = WelrinixCgi.Send_PTZ_Request(Device, "listTrack");
			if (response == null)
				return new List<string>();
			PTZListParser(response, ref trackIdList, "trackID", ref trackNameList, "trackName");
			return trackNameList;
		}

		public void RunTrack(string trackName)
		{
			int trackIndex = trackNameList.IndexOf(trackName);
			trackIndex = int.Parse(trackIdList[trackIndex]);
			RunTrack(trackIndex);
		}
		private void RunTrack(int i)
		{
			if (i != -1)
			{
				string req = "trackInvoke&trackID=" + i.ToString();
				var response = WelrinixCgi.Send_PTZ_Request(Device, req); 
			}
		}

		/// <summary>
		/// id is a position in scanIdList. Scan requests build the full ptz.cgi URL here rather
		/// than going through WelrinixCgi.
		/// </summary>
		public void RemoveScan(int id)
		{
			string req = "/cgi-bin/ptz.cgi?userName=" + Device.Login + "&password=" + Device.Password + "&cameraID=1&action=scanDelete&scanID=" + scanIdList[id].ToString();
			string response = HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort) + req, new NetworkCredential(Device.Login, Device.Password), 5000, Device, new System.Text.UTF8Encoding());
		}

		/// <summary>
		/// Same mapping as for tracks, here for device scan ids 0 to 11 and labels 1 to 12.
		/// </summary>
		public List<string> GetAvailableScanList()
		{
			List<string> available = new List<string>();
			for (int i = 1; i <= 12; i++)
			{
				if (!scanIdList.Contains((i - 1).ToString()))//да, значения от 0 до 11
					available.Add(i.ToString());
			}
			return available;
		}
        /// <summary>
        /// Label 1 records into scan 0; AddEndScan has to get the same label.
        /// </summary>
        public void AddBeginScan(string scanId)
		{
			scanId = ((int.Parse(scanId) - 1).ToString());
			string req = "/cgi-bin/ptz.cgi?userName=" + Device.Login + "&password=" + Device.Password + "&cameraID=1&action=scanAddBegin&scanID=" + scanId;
			string response = HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort) + req, new NetworkCredential(Device.Login, Device.Password), 5000, Device,new System.Text.UTF8Encoding());
		}
		public void AddEndScan(string scanName, string scanId)
		{
			scanId = ((int.Parse(scanId) - 1).ToString());
			string req = "/cgi-bin/ptz.cgi?userName=" + Device.Login + "&password=" + Device.Password + "&cameraID=1&action=scanAddEnd&scanID=" + scanId + "&scanName=" + scanName;
			string response = HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort) + req, new NetworkCredential(Device.Login, Device.Password), 5000, Device,new System.Text.UTF8Encoding());
		}
		/// <summary>
		/// A null response leaves the cached scan lists as they were.
		/// </summary>
		public List<string> GetScanList()
		{
			string req = "/cgi-bin/ptz.cgi?userName=" + Device.Login + "&password=" + Device.Password + "&cameraID=1&action=listScan";
			string response = HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort) + req, new NetworkCredential(Device.Login, Device.Password), 5000, Device, new System.Text.UTF8Encoding());
			if (response == null)
				return new List<string>();
			PTZListParser(response, ref scanIdList, "scanID", ref scanNameList, "scanName");
			return scanNameList;
		}

		public void RunScan(string scanName)
		{
			int scanIndex = scanNameList.IndexOf(scanName);
			scanIndex = int.Parse(scanIdList[scanIndex]);
			RunScan(scanIndex);
		}
		private void RunScan(int i)
		{
			if (i != -1)
			{
				string req = "/cgi-bin/ptz.cgi?userName=" + Device.Login + "&password=" + Device.Password + "&cameraID=1&action=scanInvoke&scanID=" + i.ToString();
				string response = HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort) + req, new NetworkCredential(Device.Login, Device.Password), 5000, Device, new System.Text.UTF8Encoding());
			}
		}


		/// <summary>
		/// Calls GetTourList first. Ids in Tours are already 1-based, so the free labels 1 to 12
		/// are compared with them directly.
		/// </summary>
		public List<string> GetAvailableTourList()
		{
			List<string> available = new List<string>();
			List<string> listId = new List<string>();
			GetTourList();
			foreach (Tour tour in Tours)
				listId.Add(tour.Id);
			for (int i = 1; i <= 12; i++)
				if (!listId.Contains(i.ToString()))
					available.Add(i.ToString());
			return available;
		}
		/// <summary>
		/// The lists are cleared before the request, so a null or empty response leaves no tours
		/// cached.
		/// </summary>
		public virtual void GetTourList()
		{
			tourIdList = new List<string>();
			tourNameList = new List<string>();
			Tours = new List<Tour>();
			string response = WelrinixCgi.Send_PTZ_Request(Device, "listTour");
			if (string.IsNullOrEmpty(response))
				return;
			ParseTour(response);
		}

		/// <summary>
		/// Parses only when both tourCount and tourID appear. The text is cut from the first
		/// "tourID =" up to tourEnd, split into lines, and grouped so that each group starts at a
		/// "tourID =" line; tourCount sets the number of groups.
		/// </summary>
		void ParseTour(string range)
		{
			int numTours = 0;
			if (range.Contains("tourCount"))
				if (range.Contains("tourID"))
				{
					numTours = Int32.Parse(HttpAPI.ParseValue("tourCount", range));
					range = range.Remove(0, range.IndexOf("tourID =")); //начиная отсюда всё и начинается
					range = range.Remove(range.IndexOf("tourEnd"), range.Length - range.IndexOf("tourEnd"));
					if (numTours > 0)
					{
						range = range.Replace("\r", ""); //мне этот \r не нравится
						string[] strs_tmp = range.Split('\n');//для каждого профиля
						string[] strs = new string[numTours];//нужно будет собирать параметры одного профиля в одну строку
						// j starts at -1, so the first "tourID =" line, which the cut above places
						// first, moves it to group 0.
						int j = -1;
						foreach (var item in strs_tmp)
						{
							if (item.Contains("tourID ="))
								j++;
							strs[j] += item + "\n";//собрали
						}
						foreach (string item in strs)
						{
							string[] lines = item.Split('\n');
							Tour tour = new Tour();
							foreach (string line in lines)
							{
								if (line.Contains("tourID ="))
								{
									tour.Id = line.Replace("tourID =", "");
									// Device tour ids are 0-based and stored ids are 1-based, so
									// tourID =0 becomes Id 1.
									tour.Id = (int.Parse(tour.Id) + 1).ToString();
								}
								if (line.Contains("tourName="))
									tour.Name = line.Replace("tourName=", "");
								// Preset ids are shown by name from the cached preset lists, so
								// GetPresetList must have run first. Ids missing from the cache
								// are skipped, which can leave presetNames shorter than
								// presetSpeeds.
								if (line.Contains("presetID="))
									if (presetIdList.IndexOf(line.Replace("presetID=", "")) < 0) { }//в матросках часто такое бывает
									else
										tour.presetNames.Add(presetNameList[presetIdList.IndexOf(line.Replace("presetID=", ""))]);
								if (line.Contains("time="))
									tour.presetSpeeds.Add(line.Replace("time=", ""));
							}
							Tours.Add(tour);
						}
					}
				}
		}

		public void RunTour(Tour tour)
		{
			string req = "tourRun&tourID=" + tour.IdToSend;
			string response = WelrinixCgi.Send_PTZ_Request(Device, req);
		}
		public void RemoveTour(Tour tour)
		{
			string req = "tourDelete&tourID=" + tour.IdToSend;
			string response = WelrinixCgi.Send_PTZ_Request(Device, req);
		}
		/// <summary>
		/// As with tracks, the 1-based tour label is sent as label minus 1.
		/// </summary>
		public void TourAddStart(string tourId)
		{
			int i = int.Parse(tourId);
			i--;
			tourId = i.ToString();
			string req = "tourAddBegin&tourID=" + tourId;
			string response = WelrinixCgi.Send_PTZ_Request(Device, req);
		}
		/// <summary>
		/// The presetId argument is looked up as a name in presetNameList and replaced by the
		/// matching cached id; speed is always 1.
		/// </summary>
		public virtual void TourAddPreset(string tourId, string presetId, string time)
		{
			int i = int.Parse(tourId);
			i--;
			tourId = i.ToString();
			int index = presetNameList.IndexOf(presetId);
			string presetIdReal = presetIdList[index];
			string req = "tourAddPreset&tourID=" + tourId + "&presetID=" + presetIdReal + "&speed=1&time=" + time;
			string response = WelrinixCgi.Send_PTZ_Request(Device, req);
		}
		public void TourAddEnd(string tourId, string tourName)
		{
			int i = int.Parse(tourId);
			i--;
			tourId = i.ToString();
			string req = "tourAddEnd&tourID=" + tourId + "&tourName=" + tourName;
			string response = WelrinixCgi.Send_PTZ_Request(Device, req);
		}

		public void SetNorthPosition()
		{
			string response = WelrinixCgi.Send_PTZ_Request(Device, "setNorthPosition");
		}

		/// <summary>
		/// Returns true only when the device timer is enabled and fully parsed. A null response, a
		/// disabled timer or any exception gives false, and the exception is written to the
		/// console. The raw lists are reset first.
		/// </summary>
		public virtual bool GetTimer()
		{
			try
			{
				beginTime = new List<string>();
				endTime = new List<string>();
				typeTime = new List<string>();
				valueTime = new List<string>();
				string req = "/cgi-bin/param.cgi?userName=" + Device.Login + "&password=" + Device.Password + "&action=get&type=PTZTimer&cameraID=1";
				string response = HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort) + req, new NetworkCredential(Device.Login, Device.Password), 5000, Device,new System.Text.UTF8Encoding());
				if (response == null)
					return false;
				response = response.Replace("\r", ""); //парсер терпеть не может \r
				if (response.Contains("PTZTimerEnableFlag=1"))
				{
					response = response ?? "";
					string PTZTimerAvailableFlag = HttpAPI.ParseValue("timerMode", response);
					if (PTZTimerAvailableFlag == "1") TimerIsOnce = true;
					else TimerIsOnce = false;


					string year = HttpAPI.ParseValue("year", response);
					string month = HttpAPI.ParseValue("month", response);
					string day = HttpAPI.ParseValue("day", response);
					try
					{
						// A missing or invalid year, month or day falls to the 1799 marker, and
						// any date before 1800 becomes the current time, so TimerDateTime always
						// ends with a usable date.
						TimerDateTime = new DateTime(Int32.Parse(year), Int32.Parse(month), Int32.Parse(day), 0, 0, 0);
					}
					catch
					{
						TimerDateTime = new DateTime(1799, 1, 1, 1, 1, 1); //заведомо несуществующая дата, по ид-ее дата таймера недоступна
					}
					if (TimerDateTime < new DateTime(1800, 1, 1, 1, 1, 1)) TimerDateTime = System.DateTime.Now;



					// Cuts away everything before the first beginTime= so that header lines cannot
					// match the segment keys below.
					int begin = response.IndexOf("beginTime=");
					if (begin != -1)
						response = response.Remove(0, begin);
					string[] lines = response.Split('\n');
					foreach (string line in lines)
					{
						if (line.Contains("beginTime="))
							beginTime.Add(line.Replace("beginTime=", ""));
						if (line.Contains("endTime="))
							endTime.Add(line.Replace("endTime=", ""));
						if (line.Contains("PTZOperationType="))
							typeTime.Add(line.Replace("PTZOperationType=", ""));
						if (line.Contains("PTZOperationValue="))
							valueTime.Add(line.Replace("PTZOperationValue=", ""));
					}
					// Each text entry joins begin, end, type and item name with tabs. For example,
					// beginTime=3600, endTime=5400, type 16 and value 3 give 1:00, 1:30, Preset
					// and the name of preset id 3. The four raw lists are read at the same index;
					// an id missing from the cached lists throws, which ends in false.
					timerList = new List<String>();
					for (int i = 0; i < beginTime.Count; i++)
						timerList.Add(SecToHourMin(beginTime[i]) + "\t" + SecToHourMin(endTime[i]) + "\t" + TimerTypeAndName(typeTime[i], valueTime[i]));//никакой кодировки, только английская раскладка

					return true;
				}
				else
					return false;
			}
			catch (Exception e)
			{
				Console.WriteLine(e.ToString());
				return false;
			}
		}
		/// <summary>
		/// Writes timerList back to the device. The raw lists are rebuilt from the text first; then
		/// one query carries the enable flag, mode, date at midnight, segment count and every
		/// segment. With two segments the query holds the first segment's keys, then
		/// &amp;next_PTZTimerTimeSegmentURL=2&amp;, then the second segment's keys. The response is
		/// not checked.
		/// </summary>
		public virtual void SetTime(string isOnce, string isEnable, DateTime time)
		{
			if (timerList == null) timerList = new List<string>();
			UpdateTimerRawLists();
			string requestBodyPars = "&PTZTimerEnableFlag=" + isEnable + "&timerMode=" + isOnce + "&year=" + time.Year.ToString() + "&month=" + time.Month.ToString() + "&day=" + time.Day.ToString() + "&hour=0&minute=0&second=0&PTZTimerTimeSegmentCount=" + timerList.Count.ToString();
			requestBodyPars += "&PTZTimerAction=cover";
			requestBodyPars += "&PTZTimerTimeSegmentBegin&";
			for (int i = 0; i < timerList.Count; i++)
			{
				if (i > 0) requestBodyPars += "&next_PTZTimerTimeSegmentURL=" + (i + 1).ToString() + "&";
				string time1Sec = beginTime[i];
				string time2Sec = endTime[i];
				string controlTypeFlag = typeTime[i];
				string controlTypeValue = valueTime[i];
				requestBodyPars += "beginTime=" + time1Sec + "&endTime=" + time2Sec + "&PTZOperationType=" + controlTypeFlag + "&PTZOperationValue=" + controlTypeValue;
			}
			requestBodyPars += "&PTZTimerTimeSegmentEnd";
			string req = "/cgi-bin/param.cgi?userName=" + Device.Login + "&password=" + Device.Password + "&action=set&type=PTZTimer&cameraID=1" + requestBodyPars;
			string response = HttpAPI.SendRequest(HttpAPI.MakeAddressUrl(Device.Address.GetIP(), (uint)Device.WWWPort) + req, new NetworkCredential(Device.Login, Device.Password), 5000, Device,new System.Text.UTF8Encoding());
		}

		/// <summary>
		/// Reverses the text that GetTimer builds. Each timerList entry needs at least three
		/// tab-separated fields, and the item name is optional. Times become seconds, the type name
		/// becomes its code, and NameToInt turns the item name into its cached id.
		/// </summary>
		public void UpdateTimerRawLists()
		{
			if (beginTime == null) beginTime = new List<string>();
			if (endTime == null) endTime = new List<string>();
			if (typeTime == null) typeTime = new List<string>();
			if (valueTime == null) valueTime = new List<string>();
			beginTime.Clear();
			endTime.Clear();
			typeTime.Clear();
			valueTime.Clear();
			if (timerList != null)
			{
				for (int i = 0; i < timerList.Count; i++)
				{
					string[] oneBeginEndTime = timerList[i].Split('\t');
					beginTime.Add(HourMinToSec(oneBeginEndTime[0]));
					endTime.Add(HourMinToSec(oneBeginEndTime[1]));
					typeTime.Add(TypeToInt(oneBeginEndTime[2]));//figure int from name
					valueTime.Add(NameToInt(TypeToInt(oneBeginEndTime[2]), oneBeginEndTime.Length > 3 ? oneBeginEndTime[3] : ""));
				}
			}
		}

		#region Converters
		/// <summary>
		/// Maps an item name to its cached device id for the given type code. An unknown type, or a
		/// name missing from the cache (IndexOf -1, with the exception caught), gives "0"; an
		/// unknown tour name gives "empty".
		/// </summary>
		public string NameToInt(string type, string p)
		{
			string returnVal = "empty";
			try
			{
				if (type == "16")
					return (presetIdList[presetNameList.IndexOf(p)]);
				if (type == "21")
					return (scanIdList[scanNameList.IndexOf(p)]);
				if (type == "28")
					return (trackIdList[trackNameList.IndexOf(p)]);
				if (type == "34")
				{
					foreach (Tour item in Tours)
						if (item.Name == p) returnVal = item.IdToSend;
					return (returnVal);
				}
			}
			catch (Exception)
			{
			}
			return "0";
		}

		/// <summary>
		/// Codes 16, 21, 28 and 34 are the PTZOperationType values that TimerTypeAndName reads
		/// back. Any other name gives "error", which NameToInt turns into "0".
		/// </summary>
		public string TypeToInt(string p)
		{
			if (p == "Preset")
				return "16";
			else
				if (p == "Scan")
					return "21";
			    else
				if (p == "Track")
					return "28";
				else
					if (p == "Tour")
						return "34";
					else
						return "error";
		}

		/// <summary>
		/// 5400 gives 1:30. Only Hours and Minutes are used, so 90000 seconds shows as 1:00, and
		/// text that is not an integer gives an empty string.
		/// </summary>
		public string SecToHourMin(string sec)
		{
			//приводим секунды в человеческий вид
			try
			{
				int totalSeconds = int.Parse(sec);
				TimeSpan span = new TimeSpan(0, 0, totalSeconds);
				string resultTime = span.Hours.ToString() + ":" + span.Minutes.ToString().PadLeft(2, '0');
				return resultTime;
			}
			catch { }
			return "";
		}
		/// <summary>
		/// Reverses SecToHourMin: 1:30 gives 5400. Text without a colon, or with non-numeric parts,
		/// throws.
		/// </summary>
		public string HourMinToSec(string time)
		{
			string[] splits = time.Split(':');
			return (((Int32.Parse(splits[0]) * 60 * 60) + (Int32.Parse(splits[1]) * 60))).ToString();
		}

		/// <summary>
		/// A tour is matched on IdToSend, and an unknown tour keeps the name "empty"; an unknown
		/// type code gives a single space.
		/// </summary>
		public string TimerTypeAndName(string type, string value)
		{
			//комонентное представление записи о действии в таймере
			//в случае изменения формата надо будет изменить его в двух методах
			string returnVal = "empty";
			switch (type)
			{
				case "16": return "Preset\t" + presetNameList[presetIdList.IndexOf(value)];
				case "21": return "Scan\t" + scanNameList[scanIdList.IndexOf(value)];
				case "28": return "Track\t" + trackNameList[trackIdList.IndexOf(value)];
				case "34":
					foreach (Tour item in Tours)
						if (item.IdToSend == value) returnVal = item.Name;
					return "Tour\t" + returnVal;
				default: return " ";
			}
		}
		#endregion

		#region Idle stuff

		/// <summary>
		/// functionNumber 0 to 3 selects a preset, track, scan or tour by cached name and sends
		/// keeperType 1, 3, 2 or 4 with the matching device id and timeDelay; any other number
		/// sends nothing. A preset, track or scan name missing from the cache throws, while an
		/// unknown tour sends an empty keeperID.
		/// </summary>
		public void IdleRun(int functionNumber, string itemName, int timeDelay)
		{
			int itemId = -1;
			string prepared = "";
			string response = "";
			string tourWorkingId = "";
			switch (functionNumber)
			{
				case 0:
					itemId = presetNameList.IndexOf(itemName);
					prepared = "keeperSet&keeperType=1&keeperID=" + presetIdList[itemId] + "&time=" + (timeDelay).ToString();
					response = WelrinixCgi.Send_PTZ_Request(Device, prepared);
					break;
				case 1:
					itemId = trackNameList.IndexOf(itemName);
					prepared = "keeperSet&keeperType=3&keeperID=" + trackIdList[itemId] + "&time=" + (timeDelay).ToString();
					response = WelrinixCgi.Send_PTZ_Request(Device, prepared);
					break;
				case 2:
					itemId = scanNameList.IndexOf(itemName);
					prepared = "keeperSet&keeperType=2&keeperID=" + scanIdList[itemId] + "&time=" + (timeDelay).ToString();
					response = WelrinixCgi.Send_PTZ_Request(Device, prepared);
					break;
				case 3:
					foreach (Tour item in Tours)
						if (item.Name == itemName) tourWorkingId = item.IdToSend;
					prepared = "keeperSet&keeperType=4&keeperID=" + tourWorkingId + "&time=" + (timeDelay).ToString();
					response = WelrinixCgi.Send_PTZ_Request(Device, prepared);
					break;
			}
		}

		public virtual void IdleOn()
		{
			string prepared = "keeperRun&keeperID=2"; //1 - успокоение, 2- возврат на осн. параметры, 0 - выкл любой keeper
			string response = WelrinixCgi.Send_PTZ_Request(Device, prepared);
		}

		public virtual void IdleOff()
		{
			string prepared = "keeperRun&keeperID=0"; //1 - успокоение, 2- возврат на осн. параметры, 0 - выкл любой keeper
			string response = WelrinixCgi.Send_PTZ_Request(Device, prepared);
		}

		#endregion

		#region Properties of Timer

		public List<string> timerList
		{
			get
			{
				return _timerList;
			}
			set
			{
				_timerList = value;
			}
		}
		public List<string> beginTime
		{
			get
			{
				return _beginTime;
			}
			set
			{
				_beginTime = value;
			}
		}
		public List<string> endTime
		{
			get
			{
				return _endTime;
			}
			set
			{
				_endTime = value;
			}
		}
		public List<string> typeTime
		{
			get
			{
				return _typeTime;
			}
			set
			{
				_typeTime = value;
			}
		}
		public List<string> valueTime
		{
			get
			{
				return _valueTime;
			}
			set
			{
				_valueTime = value;
			}
		}

		[XmlIgnore]
		public Boolean TimerIsOnce
		{
			get
			{
				return _TimerIsOnce;
			}
			set
			{
				_TimerIsOnce = value;
			}
		}


		[XmlIgnore]
		public DateTime TimerDateTime
		{
			get
			{
				return _TimerDateTime;
			}
			set
			{
				_TimerDateTime = value;
			}
		}

		/// <summary>
		/// Always true; the setter ignores its value.
		/// </summary>
		[XmlIgnore]
		public bool IsWelrinix { get { return true; } set { } }

		List<Tour> IWelrinix.Tours { get => Tours; set => Tours = value; }

		#endregion Properties of Timer

		/// <summary>
		/// Reads the device's IsCameraCanSpeak on every access; the setter ignores its value.
		/// </summary>
		public bool CanSpeak { get => Device.IsCameraCanSpeak; set { } }


		#region Fisheye stuff

		protected int lastMainHeight = 0;

		/// <summary>
		/// The geometry comes from the stream height of the device's first camera, whatever this
		/// camera's own stream is. It is rebuilt only when that height differs from lastMainHeight,
		/// and nothing is set while video info is missing.
		/// </summary>
		public override void SetDefaultFisheyeParams()
		{
			if (Device.Cameras[0].CameraStats.VideoInfo == null)
				return;

			int mainHeight = Device.Cameras[0].CameraStats.VideoInfo.Resolution.Height;
			if (lastMainHeight == mainHeight)
				return;

			int width = 3072;
			int height = 2048;
			int centerX = 1536;
			int centerY = 1024;
			int diameter = 2048;
			int focalLength = 477;
			// The main-stream table keeps the frame shape for each height, e.g. 1080 gives
			// 1920x1280 centred at 980,640 with diameter 1280. Any other mode uses the square
			// table, where 1080 gives 2048x2048. Heights not listed use the 2048 row of either
			// table.
			switch (CameraStreamMode)
			{
				case CameraStreamMode.MainStream:
					SetMainStreamParams(mainHeight, out width, out height, out centerX, out centerY, out diameter, out focalLength);
					break;
				default:
					SetSecondStreamParams(mainHeight, out width, out height, out centerX, out centerY, out diameter, out focalLength);
					break;
			}
			FisheyeParams = new FisheyeParameters
			{
				Width = width,
				Height = height,
				CenterX = centerX,
				CenterY = centerY,
				Diameter = diameter,
				FocalLength = focalLength,
			};
			lastMainHeight = mainHeight;
		}

		void SetMainStreamParams(int mainHeight, out int width, out int height, out int centerX, out int centerY, out int diameter, out int focalLength)
		{
			switch (mainHeight)
			{
				case 2048:
					width = 3072;
					height = 2048;
					centerX = 1536;
					centerY = 1024;
					diameter = 2048;
					focalLength = 477;
					break;
				case 1920:
					//1 aspect
					width = 1920;
					height = 1920;
					centerX = 960;
					centerY = 960;
					diameter = 1920;
					focalLength = 477;
					break;
				case 1080:
					//3:2 aspect
					width = 1920;
					height = 1280;
					centerX = 980;
					centerY = 640;
					diameter = 1280;
					focalLength = 350;
					break;
				case 1440:
					//1 aspect
					width = 1440;
					height = 1440;
					centerX = 720;
					centerY = 720;
					diameter = 1440;
					focalLength = 380;
					break;
				default:
					width = 3072;
					height = 2048;
					centerX = 1536;
					centerY = 1024;
					diameter = 2048;
					focalLength = 477;
					break;
			}
		}
		void SetSecondStreamParams(int mainHeight, out int width, out int height, out int centerX, out int centerY, out int diameter, out int focalLength)
		{
			switch (mainHeight)
			{
				case 2048:
					//1 aspect
					width = 2048;
					height = 2048;
					centerX = 1024;
					centerY = 1024;
					diameter = 2048;
					focalLength = 477;
					break;
				case 1920:
					//1 aspect
					width = 1920;
					height = 1920;
					centerX = 960;
					centerY = 960;
					diameter = 1920;
					focalLength = 477;
					break;
				case 1080:
					//1 aspect
					width = 2048;
					height = 2048;
					centerX = 1024;
					centerY = 1024;
					diameter = 2048;
					focalLength = 550;
					break;
				case 1440:
					//1 aspect
					width = 1440;
					height = 1440;
					centerX = 720;
					centerY = 720;
					diameter = 1440;
					focalLength = 380;
					break;
				default:
					//1 aspect
					width = 2048;
					height = 2048;
					centerX = 1024;
					centerY = 1024;
					diameter = 2048;
					focalLength = 477;
					break;
			}
		}
		#endregion

		/// <summary>
		/// The analytics slots are prepared before the base opening runs.
		/// </summary>
		public override string OpenInit(ICmd cmd)
		{
			if (IsAnalyticsInicializationNecessary)
				InitializeAnalytics(Device.AvailableAnalyticsType);
			return base.OpenInit(cmd);
		}

		/// <summary>
		/// True for devices implementing IAnalyticsExtras when the slots are missing, fewer than
		/// two, or different in count from the device's types; three device types and two slots,
		/// for example, rebuild to three.
		/// </summary>
		bool IsAnalyticsInicializationNecessary => Device is IAnalyticsExtras && (Analytics == null || Analytics.Length < 2 || Device.AvailableAnalyticsType.Length != Analytics.Length);

		/// <summary>
		/// Creates one slot per available type, in the device's order, and sets only each slot's
		/// Type.
		/// </summary>
		void InitializeAnalytics(AnalysisType[] AvailableType)
		{
			Analytics = new Analytics[AvailableType.Length];
			for (int i = 0; i < AvailableType.Length; i++)
			{
				Analytics[i].Type = AvailableType[i];
			}
		}
	}
}
