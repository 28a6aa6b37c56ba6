/*
 * Talks to one controller over HTTP through the IHttpConnection it is given, opening a new
 * HttpCommunication for each request. JSON config and state files are parsed into the types from
 * TinyJsonElementsState.cs and merged into a DeviceElementState. The inversion settings stored by
 * LoadConfigIO are applied both to readings and to relay commands, so LoadConfigIO has to run
 * before SetOutput can honor them.
 */
using System;
using Seldelor.Utilities;
using Seldelor.Utilities.Serializers;
using System.Text;
using System.Xml.Linq;
using Seldelor.Utilities.Communication;
using TinyControl.Core.Cgi;

namespace LANController.Tiny
{
	public class LanControllerCgi
	{
		private readonly Serializer _jsonSerializer = new Serializer(SerializationMethod.Json);
		private IHttpConnection _device;
		/// <summary>
		/// The input inversion mask is null until LoadConfigIO runs, and stays null if the config
		/// cannot be parsed.
		/// </summary>
		private JsonInputs _inputsNegation;
		private JsonOutputs _outputsNegation;

		public LanControllerCgi(IHttpConnection device)
		{
			_device = device;
		}

		/// <summary>
		/// The result reports only whether the inputs config parsed; the outputs config may still
		/// be null when this returns true.
		/// </summary>
		public bool LoadConfigIO()
		{
			string str = GetInputsConfig();
			_inputsNegation = _jsonSerializer.DeserializeFromString<JsonInputs>(str);

			str = GetOutputsConfig();
			_outputsNegation = _jsonSerializer.DeserializeFromString<JsonOutputs>(str);

			return _inputsNegation != null;
		}

		/// <summary>
		/// XElement.Parse throws on a non-empty body that is not well-formed XML, so the caller
		/// receives an exception rather than false.
		/// </summary>
		public bool IsTiny()
		{
			string s = GetDeviceStatePrivate();

			if (!string.IsNullOrEmpty(s))
			{
				var response = XElement.Parse(s);
				if (response.Element("out") != null)
					return true;
			}
			return false;
		}

		public DeviceElementState GetDeviceElementState()
		{
			// The inputs and outputs state are fetched as two separate requests, so they are read
			// at slightly different moments.
			var jsonInputsState = _jsonSerializer.DeserializeFromString<JsonInputsPer>(GetInputsState());
			var jsonOutputsState = _jsonSerializer.DeserializeFromString<JsonOutputsPer>(GetOutputsState());

			var deviceState = DeviceElementState.Convert(jsonInputsState, jsonOutputsState);

			// The configs are fetched again on every call, so a change made on the device takes
			// effect at the next poll. When either config fails to load, the raw state is returned
			// without any inversion.
			if (LoadConfigIO() && _outputsNegation != null)
			{
				for (var i = 0; i < deviceState.Inputs.Length; i++)
				{
					if (_inputsNegation.IsNegatedStateOfInput(i))
						deviceState.Inputs[i] = !deviceState.Inputs[i];
				}

				// The outputs config is known to have loaded here, so _outputsNegation is not null.
				if (_outputsNegation.AreNegated)
				{
					for (var i = 0; i < deviceState.Outputs.Length; i++)
						deviceState.Outputs[i] = !deviceState.Outputs[i];
				}
			}

			return deviceState;
		}

		/// <summary>
		/// Switches one relay through outs.cgi, as the old model does. The value sent is the raw
		/// one, so the inversion of the outputs config (as read back by GetDeviceElementState)
		/// is applied here too.
		/// </summary>
		public StringResponse SetOutput(int ch, bool state)
		{
			// For example, with outnn = 1, asking for relay 2 on sends outs.cgi?out2=0, which
			// matches the inversion GetDeviceElementState applies when reading outputs back.
			bool raw = _outputsNegation != null && _outputsNegation.AreNegated ? !state : state;
			return (new HttpCommunication(_device)).Get($"outs.cgi?out{ch}={(raw ? 1 : 0)}");
		}

		
		private string GetDeviceStatePrivate()
		{
			return (new HttpCommunication(_device)).Get("xml/ix.xml").DataAsString;
		}

		string GetInputsConfig() => (new HttpCommunication(_device)).Get("json/inputs.json").DataAsString;

		string GetInputsState() => (new HttpCommunication(_device)).Get("json/inputs_per.json").DataAsString;

		string GetOutputsConfig() => (new HttpCommunication(_device)).Get("json/outputs.json").DataAsString;


		string GetOutputsState() => (new HttpCommunication(_device)).Get("json/outputs_per.json").DataAsString;
	}
}
