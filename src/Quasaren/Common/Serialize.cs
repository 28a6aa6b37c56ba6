using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Quasaren.Common
{
    /// <summary>
    /// Copies values and structs to and from bytes in their marshalled layout: the layout of the
    /// recorder's files, the AVI headers and the binary packets that the servers exchange.
    /// </summary>
    public static class Serialize
    {
        /// <summary>The bytes of a value or struct in its marshalled layout.</summary>
        public static byte[] RawSerialize(object anything)
        {
            int size = Marshal.SizeOf(anything);
            byte[] data = new byte[size];
            if (ByFields(anything.GetType()))
            {
                foreach (FieldInfo field in Fields(anything.GetType()))
                {
                    byte[] bytes = ToBytes(field.GetValue(anything));
                    Buffer.BlockCopy(bytes, 0, data, Offset(field), bytes.Length);
                }
                return data;
            }
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(anything, buffer, false);
                Marshal.Copy(buffer, data, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return data;
        }

        public static byte[] StructureToByteArray(object obj)
        {
            return RawSerialize(obj);
        }

        /// <summary>A value of the given type read from the front of the bytes.</summary>
        public static object BytesToType(byte[] data, Type type)
        {
            return ReadAt(data, 0, type);
        }

        /// <summary>A struct of type T read at offset; default(T) when fewer bytes remain than it needs.</summary>
        public static T ByteArrayToStruct<T>(byte[] array, int offset = 0)
        {
            if (array == null || offset < 0 || Marshal.SizeOf(typeof(T)) > array.Length - offset)
                return default(T);
            return (T)ReadAt(array, offset, typeof(T));
        }

        public static bool ByteArrayToStructure(byte[] bytearray, ref object obj, bool throwOnError)
        {
            return ByteArrayToStructure(bytearray, ref obj, 0, throwOnError);
        }

        /// <summary>
        /// Replaces obj with a struct of its own type read at offset. Returns false when the bytes
        /// can't hold it; with throwOnError the failure is thrown instead.
        /// </summary>
        public static bool ByteArrayToStructure(byte[] bytearray, ref object obj, int offset, bool throwOnError)
        {
            try
            {
                if (bytearray == null || offset < 0 || Marshal.SizeOf(obj) > bytearray.Length - offset)
                    throw new ArgumentException("The data is shorter than " + obj.GetType().Name + ".");
                obj = ReadAt(bytearray, offset, obj.GetType());
                return true;
            }
            catch (Exception)
            {
                if (throwOnError)
                    throw;
                return false;
            }
        }

        private static object ReadAt(byte[] data, int offset, Type type)
        {
            if (ByFields(type))
            {
                object obj = Activator.CreateInstance(type, true);
                foreach (FieldInfo field in Fields(type))
                    field.SetValue(obj, FromBytes(data, offset + Offset(field), field.FieldType));
                return obj;
            }
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(handle.AddrOfPinnedObject() + offset, type);
            }
            finally
            {
                handle.Free();
            }
        }

        // Mono marshals no DateTime field (MarshalDirectiveException), where the .NET Framework writes
        // it as an OLE date of 8 bytes and a bool as 4 bytes: types with explicit offsets that hold a
        // DateTime (the recorder's RecLog) are copied field by field in that same layout.
        private static bool ByFields(Type type)
        {
            return type.IsExplicitLayout && Fields(type).Any(f => f.FieldType == typeof(DateTime));
        }

        private static FieldInfo[] Fields(Type type)
        {
            return type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        private static int Offset(FieldInfo field)
        {
            return field.GetCustomAttribute<FieldOffsetAttribute>().Value;
        }

        private static byte[] ToBytes(object value)
        {
            switch (value)
            {
                case DateTime v: return BitConverter.GetBytes(v.ToOADate());
                case bool v: return BitConverter.GetBytes(v ? 1 : 0);
                case Enum v: return ToBytes(Convert.ChangeType(v, Enum.GetUnderlyingType(v.GetType())));
                case byte v: return new[] { v };
                case sbyte v: return new[] { (byte)v };
                case short v: return BitConverter.GetBytes(v);
                case ushort v: return BitConverter.GetBytes(v);
                case int v: return BitConverter.GetBytes(v);
                case uint v: return BitConverter.GetBytes(v);
                case long v: return BitConverter.GetBytes(v);
                case ulong v: return BitConverter.GetBytes(v);
                case float v: return BitConverter.GetBytes(v);
                case double v: return BitConverter.GetBytes(v);
                default: throw new NotSupportedException("A field of type " + value?.GetType().Name + " can't be copied.");
            }
        }

        private static object FromBytes(byte[] data, int at, Type type)
        {
            if (type == typeof(DateTime)) return DateTime.FromOADate(BitConverter.ToDouble(data, at));
            if (type == typeof(bool)) return BitConverter.ToInt32(data, at) != 0;
            if (type.IsEnum) return Enum.ToObject(type, FromBytes(data, at, Enum.GetUnderlyingType(type)));
            if (type == typeof(byte)) return data[at];
            if (type == typeof(sbyte)) return (sbyte)data[at];
            if (type == typeof(short)) return BitConverter.ToInt16(data, at);
            if (type == typeof(ushort)) return BitConverter.ToUInt16(data, at);
            if (type == typeof(int)) return BitConverter.ToInt32(data, at);
            if (type == typeof(uint)) return BitConverter.ToUInt32(data, at);
            if (type == typeof(long)) return BitConverter.ToInt64(data, at);
            if (type == typeof(ulong)) return BitConverter.ToUInt64(data, at);
            if (type == typeof(float)) return BitConverter.ToSingle(data, at);
            if (type == typeof(double)) return BitConverter.ToDouble(data, at);
            throw new NotSupportedException("A field of type " + type.Name + " can't be copied.");
        }
    }
}
