/*
 * Runs a fixed sequence of calls against one local service: it reads device information and time,
 * lists media profiles, asks for an RTSP unicast stream URI for each profile, tries a "metadata"
 * token with errors ignored, and sets every relay output inactive.
 */
using System;
using System.Collections.Generic;
using Quasaren.Net.Onvif.devicemgmt;
using Quasaren.Net.Onvif.media;

namespace Quasaren.Net.Onvif
{
	public class SimpleOnvif
	{
		public static void Test()
		{
			string model;
			string version;
			string serial;
			string prodNumber; 
			DeviceClient cl = new DeviceClient();
			cl.Url = "http://localhost:53943/Service1.svc";
			// Url is set first, so that SetCredentials has clients to rebuild and attach the
			// credentials to.
			cl.SetCredentials("root", "pass");
			string s = cl.Device.GetDeviceInformation(out model, out version, out serial, out prodNumber);
			System.Diagnostics.Trace.WriteLine(String.Format("Model:{0}, Firmware:{1}, Serial:{2}, HWId:{3}", model, version, serial, prodNumber));
			var systTime = cl.Device.GetSystemDateAndTime();
			System.Diagnostics.Trace.WriteLine(String.Format("Local time: {0}", systTime.LocalDateTime));

			var profiles = cl.Media.GetProfiles();

			var setup = new StreamSetup();
		setup.Stream = StreamType.RTPUnicast;
		setup.Transport = new Transport();
		setup.Transport.Protocol = TransportProtocol.RTSP;

		var mtds = cl.Media.GetMetadataConfigurations();
		foreach(var m in mtds)
		{

			if (!String.IsNullOrEmpty(m.token))
			{
			}

		}
		MediaUri uri = null;
		List<MediaUri> uris = new List<MediaUri>();
		foreach(var p in profiles)
		{
			 uri = cl.Media.GetStreamUri(setup, p.token);
			 uris.Add(uri);
		}
		try
		{
		 // Any exception thrown for this token is caught and discarded, so the method goes on to
		 // the relay outputs.
		 uri = cl.Media.GetStreamUri(setup, "metadata");
		}
		catch{}
		var relays = cl.DeviceIO.GetRelayOutputs();
		foreach(var r in relays)
			cl.DeviceIO.SetRelayOutputState(r.token, Onvif.deviceio.RelayLogicalState.inactive);
		}
	}
}
