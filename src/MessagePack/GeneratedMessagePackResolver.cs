/*
 * Maps four recorder types to MessagePack formatters and implements those formatters, which write
 * each object as a fixed-position array. GetFormatter<T> reads a per-type static cache. The
 * cache's static constructor asks the helper's lookup table once for each T, and types outside the
 * table leave the cached formatter null. Both frame formatters reserve array index 0 as a nil
 * placeholder. They read fields back by position and skip unknown indexes, so arrays that are
 * shorter or longer than expected still load. Nested DateTime, DefaultStates and SecInfoFrame[]
 * values are formatted through options.Resolver, so that resolver must be able to supply them.
 */
#pragma warning disable 219
#pragma warning disable 162

using System;
using MessagePack;

namespace MessagePack
{
    using System;
    using MessagePack.Formatters;
    using Quasaren.Common.Enums;

    /// <summary>
    /// Singleton resolver: the constructor is private, so Instance is the only object of this
    /// class.
    /// </summary>
    internal class GeneratedMessagePackResolver : global::MessagePack.IFormatterResolver
    {
        public static readonly global::MessagePack.IFormatterResolver Instance = new GeneratedMessagePackResolver();

        GeneratedMessagePackResolver()
        {

        }

        public global::MessagePack.Formatters.IMessagePackFormatter<T> GetFormatter<T>()
        {
            // Returns null for any T the helper does not know, because FormatterCache<T>.Formatter
            // then stays at its default.
            return FormatterCache<T>.Formatter;
        }

        static class FormatterCache<T>
        {
            public static readonly global::MessagePack.Formatters.IMessagePackFormatter<T> Formatter;

            /// <summary>
            /// Runs once per closed type T, on first access, so the lookup and the formatter
            /// construction happen only once for each type. The CLR serialises type initialisation
            /// across threads.
            /// </summary>
            static FormatterCache()
            {
                var f = GeneratedMessagePackResolverGetFormatterHelper.GetFormatter(typeof(T));
                if (f != null)
                {
                    // The cast holds because every key in the helper's switch builds a formatter
                    // for exactly the type mapped to that key.
                    Formatter = (global::MessagePack.Formatters.IMessagePackFormatter<T>)f;
                }
            }
        }
    }

    internal static class GeneratedMessagePackResolverGetFormatterHelper
    {
        /// <summary>
        /// Maps each supported type to a small integer so GetFormatter can pick a constructor with
        /// a switch; the capacity of 4 matches the four entries.
        /// </summary>
        static readonly global::System.Collections.Generic.Dictionary<Type, int> lookup;

        static GeneratedMessagePackResolverGetFormatterHelper()
        {
            lookup = new global::System.Collections.Generic.Dictionary<Type, int>(4)
            {
                {typeof(global::Quasaren.FileSystem.Recorder.SecInfoFrame[]), 0 },
                {typeof(global::Quasaren.Common.Enums.DefaultStates), 1 },
                {typeof(global::Quasaren.FileSystem.Recorder.MinInfoFrame), 2 },
                {typeof(global::Quasaren.FileSystem.Recorder.SecInfoFrame), 3 },
            };
        }

        internal static object GetFormatter(Type t)
        {
            int key;
            if (!lookup.TryGetValue(t, out key)) return null;

            switch (key)
            {
                // The library's generic array formatter handles SecInfoFrame[]; each element is
                // then formatted by the SecInfoFrame formatter from key 3.
                case 0: return new global::MessagePack.Formatters.ArrayFormatter<global::Quasaren.FileSystem.Recorder.SecInfoFrame>();
                case 1: return new Quasaren.Common.Enums.DefaultStatesFormatter();
                case 2: return new Quasaren.FileSystem.Recorder.MinInfoFrameFormatter();
                case 3: return new Quasaren.FileSystem.Recorder.SecInfoFrameFormatter();
                default: return null;
            }
        }
    }
}

namespace Quasaren.FileSystem.Recorder
{
    using System;
    using MessagePack;

    internal sealed class MinInfoFrameFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quasaren.FileSystem.Recorder.MinInfoFrame>
    {
        public void Serialize(ref MessagePackWriter writer, global::Quasaren.FileSystem.Recorder.MinInfoFrame value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Three slots: 0 is a nil placeholder, 1 is the timestamp and 2 is the seconds table;
            // Deserialize relies on these positions.
            writer.WriteArrayHeader(3);
            writer.WriteNil();
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.DataTimeStamp, options);
            formatterResolver.GetFormatterWithVerify<global::Quasaren.FileSystem.Recorder.SecInfoFrame[]>().Serialize(ref writer, value.SecondsTable, options);
        }

        public global::Quasaren.FileSystem.Recorder.MinInfoFrame Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
                return null;

            // DepthStep raises the reader's depth and throws once the options' maximum nesting is
            // exceeded; the reader.Depth-- before the return undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadArrayHeader();
            var __DataTimeStamp__ = default(global::System.DateTime);
            var __SecondsTable__ = default(global::Quasaren.FileSystem.Recorder.SecInfoFrame[]);

            // For example, a two-element array [nil, stamp] skips index 0 and reads index 1, and
            // the seconds table stays unset because length is not greater than 2.
            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 1:
                        __DataTimeStamp__ = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                        break;
                    case 2:
                        __SecondsTable__ = formatterResolver.GetFormatterWithVerify<global::Quasaren.FileSystem.Recorder.SecInfoFrame[]>().Deserialize(ref reader, options);
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }

            // The timestamp goes through the constructor, so a missing index 1 yields
            // default(DateTime).
            var ____result = new global::Quasaren.FileSystem.Recorder.MinInfoFrame(__DataTimeStamp__);
            // Assigns only when index 2 was present; otherwise the object keeps whatever
            // SecondsTable the constructor gave it.
            if (length > 2) ____result.SecondsTable = __SecondsTable__;
            reader.Depth--;
            return ____result;
        }
    }

    internal sealed class SecInfoFrameFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quasaren.FileSystem.Recorder.SecInfoFrame>
    {
        public void Serialize(ref MessagePackWriter writer, global::Quasaren.FileSystem.Recorder.SecInfoFrame value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // Eleven slots: a nil placeholder, then ten fields whose order must match the
            // Deserialize cases 1 to 10.
            writer.WriteArrayHeader(11);
            writer.WriteNil();
            writer.Write(value.VideoFrame);
            writer.Write(value.AudioFrame);
            writer.Write(value.MotionDetectionFrame);
            writer.Write(value.ComunicateDetectionFrame);
            writer.Write(value.AlarmFrame);
            writer.Write(value.Position);
            writer.Write(value.FileIndex);
            formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Serialize(ref writer, value.Stamp, options);
            writer.Write(value.IsUsed);
            formatterResolver.GetFormatterWithVerify<global::Quasaren.Common.Enums.DefaultStates>().Serialize(ref writer, value.RecordState, options);
        }

        public global::Quasaren.FileSystem.Recorder.SecInfoFrame Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
                return null;

            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadArrayHeader();
            // Built with the parameterless constructor and filled field by field, so fields
            // missing from a short array keep their constructor defaults.
            var __Record__ = new global::Quasaren.FileSystem.Recorder.SecInfoFrame();

            for (int i = 0; i < length; i++)
            {
                switch (i)
                {
                    case 1:
                        __Record__.VideoFrame = reader.ReadInt32();
                        break;
                    case 2:
                        __Record__.AudioFrame = reader.ReadInt32();
                        break;
                    case 3:
                        __Record__.MotionDetectionFrame = reader.ReadInt32();
                        break;
                    case 4:
                        __Record__.ComunicateDetectionFrame = reader.ReadInt32();
                        break;
                    case 5:
                        __Record__.AlarmFrame = reader.ReadInt32();
                        break;
                    case 6:
                        // Position is 64-bit, unlike the other counters, and is read with
                        // ReadInt64 to match.
                        __Record__.Position = reader.ReadInt64();
                        break;
                    case 7:
                        __Record__.FileIndex = reader.ReadInt32();
                        break;
                    case 8:
                        __Record__.Stamp = formatterResolver.GetFormatterWithVerify<global::System.DateTime>().Deserialize(ref reader, options);
                        break;
                    case 9:
                        __Record__.IsUsed = reader.ReadBoolean();
                        break;
                    case 10:
                        __Record__.RecordState = formatterResolver.GetFormatterWithVerify<global::Quasaren.Common.Enums.DefaultStates>().Deserialize(ref reader, options);
                        break;
                    // Covers the index 0 placeholder and any trailing indexes beyond 10.
                    default:
                        reader.Skip();
                        break;
                }
            }

            reader.Depth--;
            return __Record__;
        }
    }
}

namespace Quasaren.Common.Enums
{
    using System;
    using MessagePack;

    internal sealed class DefaultStatesFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quasaren.Common.Enums.DefaultStates>
    {
        public void Serialize(ref MessagePackWriter writer, global::Quasaren.Common.Enums.DefaultStates value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // Stores the enum's underlying number, so renumbering members changes the meaning of
            // stored data, while renaming them does not.
            writer.Write((Int32)value);
        }

        public global::Quasaren.Common.Enums.DefaultStates Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // No range check: any Int32 is cast to DefaultStates, even one that matches no defined
            // member.
            return (global::Quasaren.Common.Enums.DefaultStates)reader.ReadInt32();
        }
    }
}
