/*
 * Server-side device whose streams can be added and removed at run time through IDynamicStreams,
 * up to a fixed cap of 1000. Motion and communication logs routed to a stream are turned into
 * event frames in that stream's data buffer. Other log types produce no frame.
 */
using Microsoft.Win32;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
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
using System.Linq;
using System.Xml.Serialization;

namespace Quasaren.Devices.QUASARENDevice
{
	[Serializable]
	public class QuasarenDeviceServer : QuasarenDevice, Quasaren.Common.Interfaces.Devices.IDynamicStreams
	{
		public QuasarenDeviceServer()
			: base(null, DeviceType.QUASARENServer)
		{
			StreamMode = DeviceStreamMode.OneVideoAudio;
		}

		public QuasarenDeviceServer(List<ICameraStream> streams)
			: this()
		{
			// Each supplied stream must be a QuasarenStream.
			foreach (QuasarenStream cam in streams)
				ChannelAdd(cam);
		}

		public override IQuasarenDevice ConvertToServer()
		{
			return this;
		}

		protected override void OnEventToStream(QuasarenStream stream, TransportLog tl)
		{
			// Motion logs whose name contains the motion text get an EventMotion frame with the
			// bytes of a fresh DataEventMotion.
			if (tl.Log.Type == LogType.Motion)
			{
				if (tl.Log.Name.Contains(StaticTexts.text_motionDetection))
				{
					DataEventMotion data = new DataEventMotion();
					HeadFrameEvent head = new HeadFrameEvent
					{
						FrameType = FrameType.EventMotion,
						TimeStamp = DateTime.Now
					};
					DataEventMotion dt = new DataEventMotion();
					DataFrame frame = new DataFrame(head, data.ToArray());
					stream.DataBuffer.AddFrame(frame);
				}
			}
			else if (tl.Log.Type == LogType.Communicate)
			{
				// Matching communication logs get an EventCommunicateLOST frame with an empty
				// payload.
				if (tl.Log.Name.Contains(StaticTexts.text_communicateDetection))
				{
					HeadFrameEvent head = new HeadFrameEvent
					{
						FrameType = FrameType.EventCommunicateLOST,
						TimeStamp = DateTime.Now
					};
					DataFrame frame = new DataFrame(head, new byte[0]);
					stream.DataBuffer.AddFrame(frame);
				}
			}
		}

		public int Count => Cameras.Count;

		public int MaxCount => 1000;

		#region IDynamicStreams

		/// <summary>
		/// At 999 streams the call adds one and returns true; at 1000 it returns false. The new
		/// stream info carries only Path.
		/// </summary>
		public bool AddStream(string name)
		{
			if (Count < MaxCount)
			{
				ServerStreamInfo sc = new ServerStreamInfo();
				sc.Path = name;
				AddNewStream(sc);
				return true;
			}
			else
				return false;
		}

		void IDynamicStreams.RemoveStream(ICameraStream camera)
		{
			// A camera that is not an ICamera reaches RemoveStream as null.
			RemoveStream(camera as ICamera);
		}

		#endregion

		public override void InitConfiguration()
		{
			// Type is set before base initialisation.
			this.Type = DeviceType.QUASARENServer;
			base.InitConfiguration();
		}
	}

	[Serializable]
	public class DradeRaSharedVariables
	{
		public DradeRaSharedVariables()
		{

		}
	}
}
