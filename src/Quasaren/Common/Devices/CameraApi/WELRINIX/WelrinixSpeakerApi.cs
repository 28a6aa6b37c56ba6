/*
 * Drives a network speaker through its HTTP API. Reads go to cgi-bin/api.cgi with type=get and an
 * object name, writes use type=set plus name and value pairs, and playback goes to api/play. Every
 * request uses the same connection and the same digest flag. Successful replies are decoded into a
 * WelrinixResponse, whose data map the Get methods turn into typed settings. Methods that contact
 * the device return false or null when the transport reports an error.
 */
using Seldelor.Utilities.Communication;
using Quasaren.Common.Devices.CameraApi.WELRINIX;
using Quasaren.Common.Devices.CameraApi.WELRINIX.SpeakerData;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Quasaren.Common.Devices.CameraApi.Welrinix;

public class WelrinixSpeakerApi
{
    /// <summary>
    /// Private and assigned only by this initializer, so every request here asks for digest
    /// authentication.
    /// </summary>
    bool DigestAuthentication { get; set; } = true;
    IHttpConnection _connection;

    public WelrinixSpeakerApi(IHttpConnection connection)
    {
        _connection = connection;
    }

    private WelrinixResponse GetConfig(string config)
    {
        var request = new HttpRequestData
        {
            Service = "cgi-bin",
            Function = "api.cgi",
            ParamitersWithValue = [
                ("type", "get"),
                ("object", config),
            ]
        };

        var response = new HttpCommunication(_connection, DigestAuthentication, DigestAuthentication).Get(request.Request);

        // This is false both when the response is null and when it reports an error, so either
        // case yields null.
        if (response?.HasError == false)
            return ResponseParser.Parse(response.DataAsString);

        return null;
    }

    /// <summary>
    /// The fixed type and object pairs come first, followed by the caller's pairs in the given
    /// order.
    /// </summary>
    private bool SetConfig(string config, params (string Name, string Value)[] nameAndValues)
    {
        var paramsList = new List<(string Name, string Value)>
        {
            ("type", "set"),
            ("object", config),
        };
        paramsList.AddRange(nameAndValues);

        var request = new HttpRequestData
        {
            Service = "cgi-bin",
            Function = "api.cgi",
            ParamitersWithValue = paramsList.ToArray()
        };

        var response = new HttpCommunication(_connection, DigestAuthentication, DigestAuthentication).Get(request.Request);
        // Only the transport outcome is checked; the reply body, and any result code in it, is not
        // parsed.
        return response?.HasError == false;
    }

    /// <summary>
    /// Returns null on transport failure; a parsed reply is returned even when its Result is
    /// nonzero.
    /// </summary>
    private WelrinixResponse FilePlay(string file, string action, int? count, int? volume, PlayMode mode = PlayMode.once)
    {
        var paramsList = new List<(string Name, string Value)>
        {
            ("action", action),
            ("file", file),
        };

        // Mode is always sent, as the enum member name such as once; count and volume are added
        // only when given.
        paramsList.Add(("mode", mode.ToString()));
        if (count.HasValue)
            paramsList.Add(("count", count.ToString()));

        if (volume.HasValue)
            paramsList.Add(("volume", volume.ToString()));

        var request = new HttpRequestData
        {
            Service = "api",
            Function = "play",
            ParamitersWithValue = paramsList.ToArray()
        };

        var response = new HttpCommunication(_connection, DigestAuthentication, DigestAuthentication).Get(request.Request);

        if (response?.HasError == false)
            return ResponseParser.Parse(response.DataAsString);

        return null;
    }

    /// <summary>
    /// Plays file bell{id}, so id 2 plays bell2. Returns true only when the reply parsed into an
    /// envelope with Result 0.
    /// </summary>
    public bool PlayBell(int id, int? count = null, int? volume = null, PlayMode mode = PlayMode.once)
    {
        var result = FilePlay($"bell{id}", "start", count, volume, mode);
        if (result?.HasError == false)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Stopping sends mode once and no count or volume.
    /// </summary>
    public bool StopBell(int id)
    {
        var result = FilePlay($"bell{id}", "stop", null, null, PlayMode.once);
        if (result?.HasError == false)
            return true;
        else
            return false;
    }

    public bool PlayUserFile(int id, int? count = null, int? volume = null, PlayMode mode = PlayMode.once)
    {
        var result = FilePlay($"userfile{id}", "start", count, volume, mode);
        if (result?.HasError == false)
            return true;
        else
            return false;
    }

    public bool StopUserFile(int id)
    {
        var result = FilePlay($"userfile{id}", "stop", null, null, PlayMode.once);
        if (result?.HasError == false)
            return true;
        else
            return false;
    }

    /// <summary>
    /// The file name is sent as given, without a bell or userfile prefix.
    /// </summary>
    public bool PlayMessage(string filename, int? count = null, int? volume = null, PlayMode mode = PlayMode.once)
    {
        var result = FilePlay(filename, "start", count, volume, mode);
        if (result?.HasError == false)
            return true;
        else
            return false;
    }

    public bool StopMessage(string filename)
    {
        var result = FilePlay(filename, "stop", null, null, PlayMode.once);
        if (result?.HasError == false)
            return true;
        else
            return false;
    }


    /// <summary>
    /// Returns a fixed list of 15 names, bell1 to bell5 followed by userfile1 to userfile10,
    /// without asking the device.
    /// </summary>
    public List<string> GetAvailableAudioMessages()
    {
        List<string> names = new List<string>();
        for (int i = 1; i <= 5; i++)
            names.Add($"bell{i}");
        for (int i = 1; i <= 10; i++)
            names.Add($"userfile{i}");
        return names;
    }

    /// <summary>
    /// Returns null when the request fails or the reply carries no data map.
    /// </summary>
    public StatusData? GetStatus()
    {
        var result = GetConfig("status");
        if (result?.HasData ?? false)
            return ResponseParser.CreateObject<StatusData>(result.Data);
        return null;
    }

    public TimeData? GetDateTime()
    {
        var result = GetConfig("datetime");
        if (result?.HasData ?? false)
            return ResponseParser.CreateObject<TimeData>(result.Data);
        return null;
    }

    public NetworkData? GetNetwork()
    {
        var result = GetConfig("network");
        if (result?.HasData ?? false)
            return ResponseParser.CreateObject<NetworkData>(result.Data);
        return null;
    }
    public AudioData? GetAudio()
    {
        var result = GetConfig("audio");
        if (result?.HasData ?? false)
            return ResponseParser.CreateObject<AudioData>(result.Data);
        return null;
    }

    /// <summary>
    /// Only the supplied values are sent: SetAudio(outvolume: 7) sends type=set, object=audio and
    /// outvolume=7. With no arguments, the set request carries just type and object.
    /// </summary>
    public bool SetAudio(int? micvolume = null, int? outvolume = null, int? audiojitter = null, int? automute = null)
    {
        var options = new List<(string, string)>();
        if (micvolume.HasValue)
            options.Add(("micvolume", micvolume.ToString()));
        if (outvolume.HasValue)
            options.Add(("outvolume", outvolume.ToString()));
        if (audiojitter.HasValue)
            options.Add(("audiojitter", audiojitter.ToString()));
        if (automute.HasValue)
            options.Add(("automute", automute.ToString()));

        return SetConfig("audio", options.ToArray());
    }
}
