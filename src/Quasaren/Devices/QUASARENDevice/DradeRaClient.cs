/*
 * Mirrors, on the client side, the list of streams and digital I/O that a server reports onto this
 * device's local cameras and I/O, and keeps those cameras playing. UpdateStreams and UpdateIOList
 * reconcile the local collections against StreamListFromServer and RecivedServerIOList by path.
 * Playback is driven from two places: WatchDogStart connects and asks idle enabled cameras for
 * live video, and OnWork restarts any camera someone is watching that has dropped out.
 * ReleaseUnusedStreams turns off automatic playing in both UpdateStreams and the watchdog, leaving
 * watched cameras to OnWork.
 */
using Microsoft.Win32;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.NBuffer;
using Quasaren.Common.Net;
using Quasaren.Common.Static;
using Quasaren.Vss.DataStream;
using Quasaren.Vss.Logs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Version = System.Version;

namespace Quasaren.Devices.QUASARENDevice
{
    using Root = global::Quasaren.Common.Root;
	[Serializable]
	public class QuasarenDeviceClient : QuasarenDevice
	{
		public QuasarenDeviceClient()
			: this(false)
		{
		}

		public QuasarenDeviceClient(bool releaseUnusedStreams)
			: base(null, DeviceType.QUASARENClient)
		{
			this.StreamMode = DeviceStreamMode.OneVideoAudio;
			// When true, cameras the server reports as Streaming are not auto-played, and the
			// watchdog skips PlayLive; watched cameras are still restarted by GetUpWatchingStream.
			ReleaseUnusedStreams = releaseUnusedStreams;
		}

		public bool ReleaseUnusedStreams { get; set; }

		public override bool VideoOnDemand
		{
			// Reads always return true, while writes still reach the base property.
			get => true;
			set => base.VideoOnDemand = value;
		}

		public override bool IsVODsupported { get => false; }
		/// <summary>
		/// The inverse of the global setup flag EnableStreamPause.
		/// </summary>
		public static bool StreamDisconnectMode { get => !Root.Setup.EnableStreamPause; }

		protected override QuasarenStream CreateChannel(int i)
		{
			// Channels of this device are client-side stream objects.
			return new QuasarenStreamOnClient(this, i);
		}

		[XmlIgnore]
		public override Version ServerVersion
		{
			get => base.ServerVersion;
			protected set => base.ServerVersion = value;
		}
		protected override void OnWork()
		{
			base.OnWork();

			// Runs after the base work on every cycle, so watched streams are revived
			// continuously.
			GetUpWatchingStream();
		}

		protected override void OnStreamListChanged()
		{
			base.OnStreamListChanged();

		}

		protected override void UpdateStreams()
		{
			try
			{
				// Three passes: drop local streams the server no longer lists, add missing ones,
				// then sync state. Example: local {A,B,C}, server {B,C,D} removes A, sees 2 versus
				// 3 and adds D, then updates B, C and D.
				List<QuasarenStream> removeList = new List<QuasarenStream>();
				foreach (QuasarenStream s in this.Cameras)
				{
					bool reportedByServer = StreamListFromServer.StreamsInfo.Exists(cs => { return s.Path == cs.Path; });
					if (!reportedByServer) removeList.Add(s);
				}

				// Removal happens after the scan so Cameras is not changed while being enumerated.
				foreach (QuasarenStream s in removeList)
				{
					this.RemoveStream(s);
				}

				// The add pass runs only when the counts differ.
				if (channels.Count != StreamListFromServer.StreamsInfo.Count)
				{
					foreach (ServerStreamInfo sInfo in StreamListFromServer.StreamsInfo)
					{
						if (!Cameras.Exists(c => { return ((RtspCamera)c).Path == sInfo.Path; }))
						{
							this.AddNewStream(sInfo);
						}
					}
				}

				foreach (ServerStreamInfo sInfo in StreamListFromServer.StreamsInfo)
				{
					RtspCamera cam = Cameras.Find(c => { return ((RtspCamera)c).Path == sInfo.Path; }) as RtspCamera;
					if (cam != null)
					{
						UpdateStream((QuasarenStream)cam, sInfo);

						((QuasarenStreamOnClient)cam).receivedState = sInfo.State;

						// Streaming starts async play unless streams are released, Stop stops
						// asynchronously, and VODPause is copied straight into State; any other
						// state only updates receivedState.
						if (sInfo.State == ECameraState.Streaming)
						{
							if (!ReleaseUnusedStreams)
								DeviceIP.AsyncCameraPlay(cam, false);
						}
						else if (sInfo.State == ECameraState.Stop)
							DeviceIP.AsyncCameraStop(cam);
						else if (sInfo.State == ECameraState.VODPause)
							cam.State = sInfo.State;
					}
				}
			}
			catch (Exception ex)
			{
			}

			// Recorded even when an exception cut the update short.
			timeStreamsUpdate = DateTime.Now;
		}
		protected override void UpdateIOList()
		{
			base.UpdateIOList();

			int oldN = this.DIO.Inputs.Count + this.DIO.Outputs.Count;
			if (RecivedServerIOList != null)
			{
				foreach (ServerIOInfo IOInfo in this.RecivedServerIOList.ListIOInfo)
					if (!this.IsIOExist(IOInfo.Path)) this.AddIO(IOInfo);

				// Stale I/O is pruned only if, after adding, the local total still differs from
				// the server's.
				if (this.DIO.Inputs.Count + this.DIO.Outputs.Count != RecivedServerIOList.ListIOInfo.Count)
				{
					List<DIO> removeList = new List<DIO>();

					foreach (RemoteDO dev in this.DIO.Outputs)
						if (!RecivedServerIOList.IsExistIO(dev.RemotePath)) removeList.Add(dev);
					foreach (DIO dev in removeList) this.DIO.Outputs.Remove(dev);

					removeList.Clear();

					foreach (RemoteDI dev in this.DIO.Inputs)
						if (!RecivedServerIOList.IsExistIO(dev.RemotePath)) removeList.Add(dev);
					foreach (DIO dev in removeList) this.DIO.Inputs.Remove(dev);
				}
			}
			int newN = this.DIO.Inputs.Count + this.DIO.Outputs.Count;
			// ConfigStamp changes only when the I/O set goes between empty and non-empty: 0 to 3
			// or 2 to 0 stamps, 2 to 3 does not.
			if (((oldN == 0) && (newN != 0)) || ((newN == 0) && (oldN != 0))) this.ConfigStamp = DateTime.Now;
		}

		public override IQuasarenDevice ConvertToClient()
		{
			return this;
		}

		public override void WatchDogStart()
		{
			// Continuing while running; the finally block resets it to Stopped, even on the early
			// return for a disabled device.
			this.WatchDogStat = Common.Enums.WatchDog.WatchDogStatusElement.Continuing;
			try
			{
				ReturnCode ret = ReturnCode.ServerStopped;
				if (!base.Enabled)
					return;

				if (!this.IsConnected)
					ret = this.Connect();

				if (this.IsConnected && !ReleaseUnusedStreams)
				{
					List<ICameraStream> chs = new List<ICameraStream>();
					chs.AddRange(this.Channels);
					// Sorting on IsWatching puts false before true, so unwatched cameras get
					// PlayLive first and watched ones last.
					chs.Sort((chn1, chn2) => ((ICamera)chn1).IsWatching.CompareTo(((ICamera)chn2).IsWatching));
					foreach (ICamera cam in chs)
					{
						if (cam.State != ECameraState.Streaming &&
							cam.State != ECameraState.WaitingForAnswer &&
							cam.State != ECameraState.VODComplete)
							if (cam.Enabled)
								ret = cam.PlayLive();
					}
				}
			}
			catch
			{ }
			finally
			{
				this.WatchDogStat = Common.Enums.WatchDog.WatchDogStatusElement.Stopped;
			}
		}

		private void GetUpWatchingStream()
		{
			lock (this)
			{
				foreach (ICamera cam in this.Cameras)
				{
					if (cam.IsWatching &&
						cam.State != ECameraState.Streaming &&
						cam.State != ECameraState.WaitingForAnswer &&
						cam.State != ECameraState.VODComplete && cam.Enabled)
					{
						// Waits more than 3 seconds after the last stop: stopped 2 s ago is
						// skipped, 4 s ago is replayed.
						if ((DateTime.Now - cam.CameraStats.TimeStampLastStopPlaying).TotalSeconds > 3) DeviceIP.AsyncCameraPlay(cam, false);
					}
				}
			}
		}

		public override void InitConfiguration()
		{
			// Type is set before base initialisation.
			this.Type = DeviceType.QUASARENClient;
			base.InitConfiguration();
		}
	}
}
