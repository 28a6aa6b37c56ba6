using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml.Serialization;
using MessagePack;
using MessagePack.Resolvers;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Serialization;

namespace Seldelor.Utilities.Serializers
{
    /// <summary>
    /// Writes objects to streams and reads them back in the format given by Method. The method can
    /// be changed between calls, so one instance serves a connection whose format is agreed later.
    /// </summary>
    public class Serializer : IDisposable
    {
        private static readonly UTF8Encoding Utf8 = new UTF8Encoding(false);

        private static readonly MessagePackSerializerOptions MessagePackOptions =
            MessagePackSerializerOptions.Standard.WithResolver(ContractlessStandardResolverAllowPrivate.Instance);

        // Object-typed members (a command's value, for example) keep their type name, so the
        // reader gets the same class back and not a bare JSON object. Members the objects mark
        // [XmlIgnore] (an I/O point's device, values derived from others) are left out, as the XML
        // serializer leaves them out.
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            ContractResolver = new XmlIgnoreContractResolver()
        };

        private sealed class XmlIgnoreContractResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                if (Attribute.IsDefined(member, typeof(XmlIgnoreAttribute), true))
                    property.Ignored = true;
                return property;
            }
        }

        public Serializer(SerializationMethod method)
        {
            Method = method;
        }

        public SerializationMethod Method { get; set; }

        /// <summary>
        /// How BSON writes DateTime values (Json.NET's default: Utc).
        /// </summary>
        public DateTimeKind BsonDateTimeKindSerialize { get; set; } = DateTimeKind.Utc;

        /// <summary>
        /// The kind that BSON gives the DateTime values it reads (Json.NET's default: Local).
        /// </summary>
        public DateTimeKind BsonDateTimeKindDeserialize { get; set; } = DateTimeKind.Local;

        public void Serialize(Stream stream, object obj)
        {
            switch (Method)
            {
                case SerializationMethod.Binary:
                    new BinaryFormatter().Serialize(stream, obj);
                    break;
                case SerializationMethod.Xml:
                    new XmlSerializer(obj.GetType()).Serialize(stream, obj);
                    break;
                case SerializationMethod.Json:
                    using (var writer = new StreamWriter(stream, Utf8, 4096, true))
                    {
                        JsonSerializer.Create(JsonSettings).Serialize(writer, obj);
                    }
                    break;
                case SerializationMethod.Bson:
                    using (var writer = new BsonDataWriter(stream) { CloseOutput = false, DateTimeKindHandling = BsonDateTimeKindSerialize })
                    {
                        JsonSerializer.Create(JsonSettings).Serialize(writer, obj);
                    }
                    break;
                case SerializationMethod.ASAP:
                    MessagePackSerializer.Serialize(obj.GetType(), stream, obj, MessagePackOptions);
                    break;
                default:
                    throw new NotSupportedException($"Serialization {Method} is unsupported");
            }
        }

        public byte[] SerializeToArray(object obj)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public T Deserialize<T>(Stream stream)
        {
            return Deserialize<T>(stream, false);
        }

        /// <summary>
        /// Reads one object of type T. With closeStream the stream is closed afterwards, also when
        /// reading fails.
        /// </summary>
        public T Deserialize<T>(Stream stream, bool closeStream)
        {
            try
            {
                return (T)Deserialize(stream, typeof(T));
            }
            finally
            {
                if (closeStream)
                    stream.Dispose();
            }
        }

        /// <summary>
        /// Reads an object whose type the stream itself names; only the binary format does.
        /// </summary>
        public object Deserialize(Stream stream)
        {
            if (Method != SerializationMethod.Binary)
                throw new NotSupportedException($"Serialization {Method} needs the type to read");
            return new BinaryFormatter().Deserialize(stream);
        }

        /// <summary>
        /// Reads an object from text. XML is read as text, so an encoding named in its declaration
        /// (a device may say "GB2312") does not matter.
        /// </summary>
        public T DeserializeFromString<T>(string data)
        {
            switch (Method)
            {
                case SerializationMethod.Xml:
                    using (var reader = new StringReader(data))
                    {
                        return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                    }
                case SerializationMethod.Json:
                    using (var reader = new StringReader(data))
                    {
                        return (T)JsonSerializer.Create(JsonSettings).Deserialize(reader, typeof(T));
                    }
                default:
                    using (var ms = new MemoryStream(Utf8.GetBytes(data)))
                    {
                        return Deserialize<T>(ms);
                    }
            }
        }

        private object Deserialize(Stream stream, Type type)
        {
            switch (Method)
            {
                case SerializationMethod.Binary:
                    return new BinaryFormatter().Deserialize(stream);
                case SerializationMethod.Xml:
                    return new XmlSerializer(type).Deserialize(stream);
                case SerializationMethod.Json:
                    using (var reader = new StreamReader(stream, Utf8, true, 4096, true))
                    {
                        return JsonSerializer.Create(JsonSettings).Deserialize(reader, type);
                    }
                case SerializationMethod.Bson:
                    using (var reader = new BsonDataReader(stream) { CloseInput = false, DateTimeKindHandling = BsonDateTimeKindDeserialize })
                    {
                        return JsonSerializer.Create(JsonSettings).Deserialize(reader, type);
                    }
                case SerializationMethod.ASAP:
                    return MessagePackSerializer.Deserialize(type, stream, MessagePackOptions);
                default:
                    throw new NotSupportedException($"Serialization {Method} is unsupported");
            }
        }

        public void Dispose()
        {
        }
    }
}
