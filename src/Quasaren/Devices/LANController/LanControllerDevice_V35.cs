/*
 * Drives the newer controller model through LanControllerCgi, with this class acting as the
 * IHttpConnection the Cgi object calls back into. DoConnect creates the Cgi object, checks the
 * model, and loads the I/O config before it starts a background loop. That loop calls
 * GetDeviceElementState once a second and copies the result into DIO. Relay commands go through
 * the Cgi object, so they follow the same output inversion as the readings.
 */
using System;
using System.Threading;
using System.Linq;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using LANController.Tiny;
using Seldelor.Utilities.Communication;
using TinyControl.Core.Cgi;
using System.Net.Http;

namespace Quasaren.Devices.LANController
{
    using Root = global::Quasaren.Common.Root;

	[Serializable]
	public class LanControllerDevice_V35 : DeviceIP, IIODevice, IHttpConnection
	{
		[NonSerialized]
		private Thread threadDIO;

		[NonSerialized]
		private bool isWorking;

		[NonSerialized]
		private int connectAttempts;

		/// <summary>
		/// The Cgi object is not serialized, so after deserialization it is null until DoConnect
		/// creates it again.
		/// </summary>
		[NonSerialized]
		private LanControllerCgi api;

		#region Constructors

		public LanControllerDevice_V35()
		{
			Type = DeviceType.LAnController_TTM6;
			Name = DeviceTypeSupported.Dictionary[Type];

			DIO = new DInOut(this, 4, 6);
		}

		public LanControllerDevice_V35(QuasarenObject owner) : base(owner)
		{
			Type = DeviceType.LAnController_TTM6;
			Name = DeviceTypeSupported.Dictionary[Type];

			DIO = new DInOut(this, 4, 6);
		}

		#endregion

		#region DIO worker

		private void WorkerDIO()
		{
			while (isWorking)
			{
				try
				{
					Thread.Sleep(1000);

					UpdateIOState();
				}
				catch (Exception)
				{
					// A thrown exception marks the device failed but leaves isWorking set, so
					// polling continues and a later good read can still update DIO.
					State = DeviceIPState.Failure;
				}
			}
		}

		#endregion

		#region Overrides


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
		/// <summary>
		/// The device address is rebuilt from Address and WWWPort on every read, so changes to
		/// either apply to the next request.
		/// </summary>
		public virtual Uri Uri 
		{
			get
			{
				string uriString = $"http://{Address.GetIP()}:{WWWPort}";
				var uri = new Uri(uriString);
				return uri;
			}
		}
		public bool UseDigestAuthentication { get; }

		public override void SetOutput(int ch, bool state)
		{
			if (!IsConnected) return;

			if (SetOutputOnDevice(ch, state)) base.SetOutput(ch, state);
		}

		public bool SetOutputOnDevice(int ch, bool state)
		{
			// When the output already matches, no request is sent, and HasError is checked on this
			// preset response that carries an ErrorMessage.
			StringResponse resp = new StringResponse { ErrorMessage = "ErrorMessage" };

			if (DIO.Outputs[ch].Value != state)
			{
				resp = api.SetOutput(ch, state);
			}

			if (resp.HasError)
				return false;
			return true;
		}

		#endregion

		#region DeviceIP class implementation

		protected override ReturnCode DoConnect()
		{
			// The Cgi object must exist before GetDeviceType, which calls it.
			if (api == null)
				api = new LanControllerCgi(this);

			if (GetDeviceType() != DeviceType.LAnController_TTM6) 
				return ReturnCode.NotSupported;

			// Loading the config before the worker starts lets both polling and SetOutput apply
			// the inversion from the first cycle.
			if (api.LoadConfigIO() == false)
				return ReturnCode.NotSupported;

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

			isWorking = false;

			return ReturnCode.Yes;
		}

		#endregion

		protected DeviceType GetDeviceType()
		{
			return api.IsTiny() ? DeviceType.LAnController_TTM6 : DeviceType.UnknownDevice;
		}

		private void UpdateIOState()
		{
			DeviceElementState state = api.GetDeviceElementState();

			if (state == null)
			{
				connectAttempts++;

				if (connectAttempts == 5)
				{
					State = DeviceIPState.Failure;
					isWorking = false;
				}
				return;
			}

			connectAttempts = 0;

			UpdateOutputs(state.Outputs);
			UpdateInputs(state.Inputs);
		}

		void UpdateOutputs(bool[] outputs)
		{
			// A reply whose length does not match the DIO channel count is ignored, so a short
			// array cannot go out of range.
			if (outputs.Length != DIO.Outputs.Count)
				return;
			// Every output is pushed to the base class on every poll, even when its value has not
			// changed.
			for (var i = 0; i < DIO.Outputs.Count; i++)
				base.SetOutput(i, outputs[i]);
		}

		void UpdateInputs(bool[] inputs)
		{
			if (inputs.Length != DIO.Inputs.Count)
				return;

			for (var i = 0; i < DIO.Inputs.Count; i++)
			{
				UpdateInputState(i, inputs[i]);
			}
		}

	}
}
