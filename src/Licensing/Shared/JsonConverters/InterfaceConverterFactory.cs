using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Licensing.Shared.JsonConverters;

/// <summary>
/// Lets System.Text.Json read and write a value declared as <typeparamref name="TInterface"/>
/// as the class <typeparamref name="TImplementation"/>.
/// </summary>
public class InterfaceConverterFactory<TImplementation, TInterface> : JsonConverterFactory
	where TImplementation : class, TInterface
{
	public override bool CanConvert(Type typeToConvert) => typeToConvert == typeof(TInterface);

	public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
		=> new InterfaceConverter();

	private class InterfaceConverter : JsonConverter<TInterface>
	{
		public override TInterface Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
			=> JsonSerializer.Deserialize<TImplementation>(ref reader, options);

		public override void Write(Utf8JsonWriter writer, TInterface value, JsonSerializerOptions options)
			=> JsonSerializer.Serialize(writer, (TImplementation)value, options);
	}
}
