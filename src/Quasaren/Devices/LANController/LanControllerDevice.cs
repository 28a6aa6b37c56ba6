/*
 * Drives the older controller model through its XML pages, polling once a second on a background
 * thread after connecting. DoConnect checks the model by looking for a "freq" element in st2.xml.
 * It then starts WorkerDIO, which reads st0.xml and copies relay and input levels into the shared
 * DIO state. Relay commands go to outs.cgi, and the base output state is updated only after the
 * device answers. Five empty replies in a row mark the device failed and end the polling loop.
 */
using System;
using System.Net;
using System.Threading;
using System.Xml.Linq;
using System.Text;
using System.Linq;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;

namespace Quasaren.Devices.LANController
{
    using Root = global::Quasaren.Common.Root;
	[Serializable]
	public class LANControllerDevice : DeviceIP, IIODevice
	{
		[NonSerialized]
		private Thread threadDIO;

		/// <summary>
		/// isWorking is the loop flag shared by WorkerDIO, DoDisconnect and the failure path in
		/// UpdateIOState.
		/// </summary>
		private bool isWorking;

		/// <summary>
		/// This counts consecutive empty replies and goes back to zero after any non-empty reply.
		/// </summary>
		private int connectAttempts;

		#region Constructors

		public LANControllerDevice()
		{
			Type = DeviceType.LanController;
			Name = DeviceTypeSupported.Dictionary[Type];

			DIO = new DInOut(this, 4, 6);
		}

		public LANControllerDevice(QuasarenObject owner) : base(owner)
		{
			Type = DeviceType.LanController;
			Name = DeviceTypeSupported.Dictionary[Type];

			DIO = new DInOut(this, 4, 6);
		}

		#endregion

		#region DIO worker

		private void WorkerDIO()
		{
			while (isWorking)
			{
				// The empty catch swallows parse and index errors, so a bad reply is skipped and
				// the poll is retried a second later.
				try
				{
					Thread.Sleep(1000);

					UpdateIOState();
				}
				catch
				{
				}
			}
		}

		#endregion

		#region Overrides


		/// <summary>
		/// Service mode returns 0, and every other mode returns 5.
		/// </summary>
		public override int GetPoints()
		{
			switch (Root.ModeRun)
			{
				case ApplicationMode.Configurator:
					{
						return 5;
					}
				case ApplicationMode.Archive:
					{
						return 5;
					}
				case ApplicationMode.Service:
					{
						return 0;
					}
				default:
					{
						return 5;
					}
			}
		}

		public override ReturnCode InitDevice()
		{
			return ReturnCode.Yes;
		}

		#endregion

		#region Properties

		[System.Xml.Serialization.XmlIgnore]
		public override System.Collections.Generic.List<ICameraStream> Channels
		{
			get { return new System.Collections.Generic.List<ICameraStream>(); }
		}

		#endregion

		#region Methods

		public override void SetOutput(int ch, bool state)
		{
			if (!IsConnected) return;

			// The base state is updated only when the device returned a reply, so the DIO state
			// follows the relay.
			if (SetOutputOnDevice(ch, state)) base.SetOutput(ch, state);
		}

		public bool SetOutputOnDevice(int ch, bool state)
		{
			string responce = "";

			if (DIO.Outputs[ch].Value != state)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append(string.Format("http://{0}:{1}@", Login, Password));
				sb.Append(string.Format("{0}:{1}", Address.ToString(), WWWPort.ToString()));
				// The device takes 0 for on and 1 for off, which matches the way UpdateIOState
				// reads a "1" as off.
				sb.Append(string.Format("/outs.cgi?out{0}={1}", ch, state ? 0 : 1));

				responce = HttpAPI.SendRequest(sb.ToString(), new NetworkCredential(Login, Password));
			}

			// When the output already has the requested value, no request is sent, so this returns
			// false and SetOutput leaves the base state alone.
			if (!string.IsNullOrEmpty(responce))
				return true;
			return false;
		}

		#endregion

		#region DeviceIP class implementation

		protected override ReturnCode DoConnect()
		{
			if (GetDeviceType() != DeviceType.LanController) return ReturnCode.NotSupported;

			base.DoConnect();

			isWorking = true;
			connectAttempts = 0;

			threadDIO = new Thread(WorkerDIO);
			threadDIO.IsBackground = true;
			threadDIO.Start();

			return ReturnCode.Yes;
		}

		protected override ReturnCode DoDisconnect()
		{
			base.DoDisconnect();

			// The worker thread is not joined; it stops after its current sleep and poll finish.
			isWorking = false;

			return ReturnCode.Yes;
		}

		#endregion

		protected DeviceType GetDeviceType()
		{
			// Only a reply containing a "freq" element counts as this model. An empty reply gives
			// UnknownDevice, and malformed XML throws.
			string response = HttpAPI.SendRequest(string.Format("{0}/st2.xml", GetUrl()), new NetworkCredential(Login, Password));

			DeviceType type = DeviceType.UnknownDevice;

			if (!string.IsNullOrEmpty(response))
			{
				XElement settingsXe = XElement.Parse(response);
				if (settingsXe.Element("freq") != null)
					type = DeviceType.LanController;
			}
			return type;
		}

		private void UpdateIOState()
		{
			// st0.xml - Outputs & Inputs
			string response = HttpAPI.SendRequest(string.Format("{0}/st0.xml", GetUrl()), new NetworkCredential(Login, Password));

			if (string.IsNullOrEmpty(response))
			{
				connectAttempts++;

				// The check is for equality, so the failure is raised once, on the fifth empty
				// reply in a row.
				if (connectAttempts == 5)
				{
					State = DeviceIPState.Failure;

					isWorking = false;
				}
				return;
			}

			connectAttempts = 0;

			XElement settingsXe = XElement.Parse(response);

			System.Collections.Generic.List<string> outputs = new System.Collections.Generic.List<string>();

			// The first 11 child elements are read by position. Relays are at 0 to 5 and inputs at
			// 7 to 10, and index 6 is skipped.
			foreach (XElement xe in settingsXe.Elements().Take(11))
			{
				outputs.Add(xe.Value);
			}

			//set state of output relay
			for (int i = 0; i < 6; i++)
			{
				// Base.SetOutput is called only when the level changes, with "1" meaning off.
				if (outputs[i] == "1")
				{
					if (DIO.Outputs[i].Value) base.SetOutput(i, false);
				}
				else
				{
					if (!DIO.Outputs[i].Value) base.SetOutput(i, true);
				}
			}
			// 7 - 10 inputs are current input state
			for (int i = 7; i < 11; i++)
			{
				if (outputs[i] == "up") // up is state of 'off', 'dn' - 'on'
				{
					if (DIO.Inputs[i - 7].Value)
					{
						UpdateInputState(i - 7, false);
					}
				}
				else
				{
					if (!DIO.Inputs[i - 7].Value)
					{
						UpdateInputState(i - 7, true);
					}
				}
			}
		}

		/// <summary>
		/// The base URL built here is used for both the st0.xml and st2.xml requests.
		/// </summary>
		private string GetUrl()
		{
			return HttpAPI.MakeAddressUrl(Address.GetIP(), (uint)WWWPort);
		}
	}
}
