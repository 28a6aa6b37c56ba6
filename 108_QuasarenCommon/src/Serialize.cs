using System;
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
    }
}
