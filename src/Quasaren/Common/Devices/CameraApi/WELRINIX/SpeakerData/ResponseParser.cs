/*
 * Decodes and encodes the speaker's JSON replies with System.Text.Json. A reply is first read into
 * the WelrinixResponse envelope, and its data map is later turned into a typed object through
 * CreateObject; property names match without regard to case. IntFromStringConverter lets integer
 * fields accept numbers that are sent as strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Quasaren.Common.Devices.CameraApi.WELRINIX.SpeakerData;

public static class ResponseParser
{
    public static WelrinixResponse Parse(string json)
    {
        var options = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true
        };
        return JsonSerializer.Deserialize<WelrinixResponse>(json, options);
    }

    public static T Parse<T>(string json)
    {
        var options = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true
        };
        return JsonSerializer.Deserialize<T>(json, options);
    }

    public static T CreateObject<T>(Dictionary<string, JsonElement> jsonObject)
    {
        // Round-trips the loose data map through JSON text, so a map such as {"MicVolume":"5"} can
        // be read into a typed class with its converters applied.
        string json = JsonSerializer.Serialize(jsonObject);
        return Parse<T>(json);
    }


    public static string ToJson<T>(T obj, bool indented = true)
    {
        var options = new JsonSerializerOptions
        {
            WriteIndented = indented
        };
        return JsonSerializer.Serialize(obj, options);
    }
}

public class IntFromStringConverter : JsonConverter<int>
{
    public override int Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.String)
        {
            string stringValue = reader.GetString();
            if (int.TryParse(stringValue, out int parsedValue))
            {
                return parsedValue;
            }
        }
        else if (reader.TokenType == JsonTokenType.Number)
        {
            return reader.GetInt32();
        }

        // Reached for text that int.TryParse rejects, such as "5a", and for any token that is
        // neither a string nor a number.
        throw new JsonException($"Cannot convert {reader.GetString()} to int");
    }

    public override void Write(Utf8JsonWriter writer, int value, JsonSerializerOptions options)
    {
        writer.WriteNumberValue(value);
    }
}
