/*
 * Converts between structs laid out by the interop marshaler and packed byte arrays that have no
 * alignment padding. CollectDictionaryWithFillingOffsetsAndFillingSizes walks a type's fields by
 * reflection and records each padding gap, a filling, as an absolute offset and size sorted by
 * offset. Deserialize inserts zero bytes at those offsets before PtrToStructure, and Serialize
 * removes them after StructureToPtr, so both directions share one layout computation. Length
 * helpers report marshaled and packed sizes, and ChangeEndianessOfStructure byte-swaps integer
 * fields of a boxed struct in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;

namespace RenriFen.Structures
{
    public static class StructureSerializer
    {
        /// <summary>
        /// Packed length of type: its marshaled size minus all fillings, or 0 when the type has no
        /// instance fields. Example: a struct with a byte then an int under default sequential
        /// layout marshals to 8 bytes with a 3-byte filling at offset 1, so the result is 5.
        /// </summary>
        public static int GetTypeLength(Type type)
        {
            var o = Activator.CreateInstance(type);
            int dataSize = 0;

            if (o != null && ObjectHasFields(o))
            {
                dataSize = Marshal.SizeOf(o);
                dataSize -= CalculateFillingsSizeInStructure(type);
            }

            return dataSize;
        }

        /// <summary>
        /// Unlike GetTypeLength, this is the marshaled size with padding included (8 for the
        /// byte-then-int example), and it takes an instance rather than a type.
        /// </summary>
        public static int GetSerializedDataLength(object o)
        {
            int dataSizeInBytes = 0;

            if (o != null && ObjectHasFields(o))
                dataSizeInBytes = Marshal.SizeOf(o);

            return dataSizeInBytes;
        }

        private static bool ObjectHasFields(object o)
        {
            var type = o.GetType();
            var fields = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

            if (fields.Length > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Pads data for T's layout, copies it into a zeroed unmanaged buffer of Marshal.SizeOf(T)
        /// bytes and marshals T from it. With dataLength 0 the whole size is copied, so the padded
        /// data must hold at least that many bytes. A positive value caps the copy and leaves the
        /// rest zero. A negative value returns a default T.
        /// </summary>
        public static T Deserialize<T>(byte[] data, int dataLength = 0, bool keepEndianess = false) where T : struct
        {
            int size;
            IntPtr buffer;
            T structure;
            
            T tempStructure = new T();
            // The padded array replaces only the local data reference; the caller's array is not
            // changed.
            InsertFillingsAccordingToStructure(ref data, tempStructure.GetType());
            
            size = Marshal.SizeOf(typeof(T));
            buffer = Marshal.AllocHGlobal(size);
            // AllocHGlobal memory is not initialized, so it is zeroed first. Bytes beyond the
            // copied count then read as 0 in the struct.
            Marshal.Copy(new byte[size], 0, buffer, size);

            if (dataLength == 0)
                Marshal.Copy(data, 0, buffer, size);
            else if (dataLength > 0)
                Marshal.Copy(data, 0, buffer, Math.Min(dataLength, size));
            else if (dataLength < 0)
            {
                tempStructure = new T();
                return tempStructure;
            }

            structure = (T)(Marshal.PtrToStructure(buffer, typeof(T)));
            Marshal.FreeHGlobal(buffer);

            return structure;
        }

        /// <summary>
        /// Type-based counterpart of Deserialize&lt;T&gt; for a type known only at runtime. A type
        /// with no packed length, an empty array or a dataLength of 0 yields a new default
        /// instance. A negative dataLength yields null.
        /// </summary>
        public static object Deserialize(byte[] data, int dataLength, Type type, bool keepEndianess = false)
        {
            if (GetTypeLength(type) <= 0 || data.Length == 0 || dataLength == 0)
            {
                var emptyStructureObject = Activator.CreateInstance(type);
                return emptyStructureObject;
            }

            // The length before padding lets the copy below add back exactly the bytes that were
            // inserted. Example: 5 packed bytes of the byte-then-int struct grow to 8, so
            // dataLength 5 copies min(5 + 8 - 5, 8) = 8 bytes.
            int packedLength = data.Length;
            InsertFillingsAccordingToStructure(ref data, type);

            int size = Marshal.SizeOf(type);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            Marshal.Copy(new byte[size], 0, buffer, size);

            if (dataLength == 0)
                Marshal.Copy(data, 0, buffer, size);
            else if (dataLength > 0)
                // dataLength counts packed bytes; the fillings inserted above are copied with them.
                Marshal.Copy(data, 0, buffer, Math.Min(dataLength + data.Length - packedLength, size));
            else if (dataLength < 0)
                return null;
            
            object structure = Marshal.PtrToStructure(buffer, type);
            Marshal.FreeHGlobal(buffer);

            return structure;
        }

        /// <summary>
        /// Marshals o into a fresh unmanaged buffer, copies it out and strips the fillings of o's
        /// runtime type, so the byte-then-int example yields 5 bytes. The false argument skips
        /// freeing old contents, since the buffer was just allocated.
        /// </summary>
        public static byte[] Serialize(object o, bool keepEndianess = false)
        {
            int size = Marshal.SizeOf(o);
            IntPtr buffer = Marshal.AllocHGlobal(size);

            Marshal.StructureToPtr(o, buffer, false);

            byte[] data = new byte[size];
            Marshal.Copy(buffer, data, 0, size);
            Marshal.FreeHGlobal(buffer);

            RemoveFillingsAccordingToStructure(ref data, o.GetType());

            return data;
        }

        /// <summary>
        /// Total filling bytes of type. They come from the same offset walk that Insert and Remove
        /// use, so GetTypeLength matches the length Serialize returns.
        /// </summary>
        public static Int32 CalculateFillingsSizeInStructure(Type type)
        {
            Int32 fillingsSize = 0;

            var offsetAndPairDictionary = CollectDictionaryWithFillingOffsetsAndFillingSizes(type, 0, 0);  

            foreach (KeyValuePair<Int32, Int32> element in offsetAndPairDictionary)
            {
                fillingsSize += element.Value;
            }

            return fillingsSize;
        }

        /// <summary>
        /// Returns the padding gaps of type as absolute offsets within the outermost struct.
        /// nestedFieldOffset is where this type starts in that struct, and offsetOfNextParentField
        /// is where the enclosing parent's next field starts; the latter bounds this type's
        /// trailing padding. Top-level calls pass 0 for both. Fields are visited in the order
        /// GetFields returns them, and each gap runs from a field's end to the next field's offset.
        /// </summary>
        private static DataOffsetAndSizePairDictionary CollectDictionaryWithFillingOffsetsAndFillingSizes(
            Type type, Int32 nestedFieldOffset = 0, Int32 offsetOfNextParentField = 0)
        {
            DataOffsetAndSizePairDictionary dataOffsetAnddataSizePairDictionary = new DataOffsetAndSizePairDictionary(true);
            
            try
            {
                Int32 lastFieldEndOffset = 0;
                Int32 fillingSize = 0;

                var fields = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

                for (int i = 0; i < fields.Length; i++)
                {
                    //Compute filling size for primitive numeric types
                    if (fields[i].FieldType.IsPrimitive || fields[i].FieldType.IsEnum)
                    {
                        // Gap after a primitive or enum field; for example, a byte at 0 followed
                        // by an int at 4 records (1, 3). Enum fields are measured by their
                        // underlying type.
                        if (i + 1 < fields.Length)
                        {
                            IntPtr currentFieldOffset = Marshal.OffsetOf(type, fields[i].Name);
                            Int32 currentFieldSize = 0;
                            
                            if (fields[i].FieldType.IsEnum)
                            {
                                currentFieldSize = Marshal.SizeOf(Enum.GetUnderlyingType(fields[i].FieldType));
                            }
                            else
                            {
                                currentFieldSize = Marshal.SizeOf(fields[i].FieldType);
                            }

                            IntPtr nextFieldOffset = Marshal.OffsetOf(type, fields[i + 1].Name);

                            lastFieldEndOffset = (Int32)currentFieldOffset + currentFieldSize;
                            fillingSize = (Int32)nextFieldOffset - lastFieldEndOffset;

                            if (fillingSize > 0)
                            {
                                dataOffsetAnddataSizePairDictionary.Add(nestedFieldOffset + lastFieldEndOffset, fillingSize);
                            }
                        }
                        else
                        {
                            // The last field has no next offset to compare with, so its end is
                            // kept for the trailing-padding check after the loop.
                            lastFieldEndOffset = (Int32)Marshal.OffsetOf(type, fields[i].Name) + (fields[i].FieldType.IsEnum
                                ? Marshal.SizeOf(Enum.GetUnderlyingType(fields[i].FieldType)) : Marshal.SizeOf(fields[i].FieldType));
                        }
                    }
                    //Collect dictionary data offsets/filling sizes in structures
                    else if(fields[i].FieldType.IsValueType)
                    {
                        // A nested struct is walked recursively at its absolute offset. Its bound
                        // is the next field's absolute offset, or the parent's own bound when it
                        // is the last field, so padding at the end of the nested struct is
                        // recorded by the nested call.
                        DataOffsetAndSizePairDictionary nestedStructureOffsetAnddataSizePairDictionary = new DataOffsetAndSizePairDictionary(true);

                        Int32 currentFieldOffset = (Int32)Marshal.OffsetOf(type, fields[i].Name);
                        Int32 nextFieldOffset = 0;
                       
                        if (i + 1 < fields.Length)
                        {
                            nextFieldOffset = (Int32)Marshal.OffsetOf(type, fields[i + 1].Name);
                        }

                        // An offset of 0 here stands for no next field.
                        if (nextFieldOffset != 0)
                        {
                            nestedStructureOffsetAnddataSizePairDictionary = CollectDictionaryWithFillingOffsetsAndFillingSizes(fields[i].FieldType,
                                nestedFieldOffset + currentFieldOffset, nestedFieldOffset + nextFieldOffset);
                        }
                        else
                        {
                            nestedStructureOffsetAnddataSizePairDictionary = CollectDictionaryWithFillingOffsetsAndFillingSizes(fields[i].FieldType,
                            nestedFieldOffset + currentFieldOffset, offsetOfNextParentField);
                        }

                        foreach (KeyValuePair<Int32, Int32> element in nestedStructureOffsetAnddataSizePairDictionary)
                        {
                            // The nested walk already returns absolute offsets, so they are added
                            // as they are.
                            dataOffsetAnddataSizePairDictionary.Add(element.Key, element.Value);
                        }

                        // The nested walk bounds its own trailing padding.
                        lastFieldEndOffset = 0;
                    }
                    //Collect dictionary data offsets/filling sizes in arrays
                    else if (fields[i].FieldType.IsArray)
                    {
                        // Only arrays carrying MarshalAs are measured, with SizeConst as the
                        // element count; arrays without it add no fillings.
                        Type arrayType = fields[i].FieldType;

                        object[] marshalAsAttributes = fields[i].GetCustomAttributes(typeof(MarshalAsAttribute), false);

                        if (marshalAsAttributes.Length > 0)
                        {
                            MarshalAsAttribute marshalAtribute = marshalAsAttributes[0] as MarshalAsAttribute;

                            if (marshalAtribute != null)
                            {
                                DataOffsetAndSizePairDictionary arrayElementsOffsetAnddataSizePairDictionary = new DataOffsetAndSizePairDictionary(true);

                                Type elementType = arrayType.GetElementType();

                                // Struct elements are walked once relative to the element start,
                                // bounded by the element size so each element's trailing padding
                                // is included. The result is then repeated at each element's
                                // offset. Example: elements of an int then a byte, 8 bytes each,
                                // give (5, 3); two of them at field offset 4 add (9, 3) and (17,
                                // 3), and the array ends at 20.
                                if (elementType.IsPrimitive == false || elementType.IsEnum == true)
                                {
                                    Int32 currentFieldOffset = (Int32)Marshal.OffsetOf(type, fields[i].Name);
                                    Int32 nextFieldOffset = 0;

                                    if (i + 1 < fields.Length)
                                    {
                                        nextFieldOffset = (Int32)Marshal.OffsetOf(type, fields[i + 1].Name);
                                    }

                                    if (nextFieldOffset != 0)
                                    {
                                        arrayElementsOffsetAnddataSizePairDictionary = CollectDictionaryWithFillingOffsetsAndFillingSizes(elementType,
                                            0, Marshal.SizeOf(elementType));
                                    }
                                    else
                                    {
                                        arrayElementsOffsetAnddataSizePairDictionary = CollectDictionaryWithFillingOffsetsAndFillingSizes(elementType,
                                            0, Marshal.SizeOf(elementType));
                                    }

                                    IntPtr arrayElementOffset = Marshal.OffsetOf(type, fields[i].Name);
                                    Int32 arrayElementSize = Marshal.SizeOf(elementType);

                                    for (int j = 0; j < marshalAtribute.SizeConst; j++)
                                    {
                                        List<KeyValuePair<Int32, Int32>> elementOffsetAndSizeList = new List<KeyValuePair<Int32, Int32>>();
                                        
                                        foreach (KeyValuePair<Int32, Int32> element in arrayElementsOffsetAnddataSizePairDictionary)
                                        {
                                            elementOffsetAndSizeList.Add(element);
                                        }

                                        foreach (var element in elementOffsetAndSizeList)
                                        {
                                            dataOffsetAnddataSizePairDictionary.Add((nestedFieldOffset + (Int32)arrayElementOffset + element.Key), element.Value);
                                        }

                                        arrayElementOffset += arrayElementSize;
                                    }
                                    
                                    lastFieldEndOffset = (Int32)arrayElementOffset;
                                }
                                else
                                {
                                    // Primitive elements have no padding between them, so the
                                    // array ends at its offset plus SizeConst element sizes.
                                    lastFieldEndOffset = (Int32)Marshal.OffsetOf(type, fields[i].Name) + Marshal.SizeOf(elementType) * marshalAtribute.SizeConst;
                                }

                                // Gap between the array's end and the next field, recorded as in
                                // the primitive case.
                                if (i + 1 < fields.Length)
                                {
                                    IntPtr nextFieldOffset = Marshal.OffsetOf(type, fields[i + 1].Name);
                                    fillingSize = (Int32)nextFieldOffset - lastFieldEndOffset;

                                    if (fillingSize > 0)
                                    {
                                        dataOffsetAnddataSizePairDictionary.Add(nestedFieldOffset + lastFieldEndOffset, fillingSize);
                                    }
                                }
                            }
                        }
                    }
                }

                // Fillings for last filed in the type
                if (lastFieldEndOffset > 0)
                {
                    // Trailing padding runs from the last field's end to the parent's bound. At
                    // top level the bound is 0, so the size is negative and the outermost type's
                    // trailing padding is never recorded; it stays in GetTypeLength and in
                    // serialized data.
                    Int32 currentStructureFillingOffset = nestedFieldOffset + lastFieldEndOffset;
                    Int32 currentStructureFillingSize = offsetOfNextParentField - currentStructureFillingOffset;

                    if ((currentStructureFillingOffset > 0) && (currentStructureFillingSize > 0))
                    {
                        // A trailing gap is added only if it lies beyond every offset already
                        // recorded. MaxPair of an empty set has key 0.
                        if (currentStructureFillingOffset > dataOffsetAnddataSizePairDictionary.MaxPair.Key)
                        {
                            dataOffsetAnddataSizePairDictionary.Add(currentStructureFillingOffset,
                                currentStructureFillingSize);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The walk stops at the first exception, and the gaps collected so far are
                // returned.
                string message = e.Message;
            }

            return dataOffsetAnddataSizePairDictionary;
        }

        /// <summary>
        /// Offsets are in padded coordinates and come in ascending order, so each insertion shifts
        /// later bytes by exactly what the earlier gaps need. Example: packed [a, b0, b1, b2, b3]
        /// with (1, 3) becomes [a, 0, 0, 0, b0, b1, b2, b3]. The caller's reference is replaced by
        /// a new array.
        /// </summary>
        public static void InsertFillingsAccordingToStructure(ref byte[] data, Type type)
        {
            var offsetAndPairDictionary = CollectDictionaryWithFillingOffsetsAndFillingSizes(type, 0, 0);    
            var dataList = data.ToList();

            foreach (KeyValuePair<Int32, Int32> element in offsetAndPairDictionary)
            {
                var index = element.Key;

                for (int i = 0, limit = element.Value; i < limit; i++)
                    dataList.Insert(index, 0x00);
            }

            data = dataList.ToArray();
        }

        /// <summary>
        /// Offsets are in padded coordinates, so each one is shifted down by the bytes already
        /// removed. Example: gaps (1, 3) and (9, 3) remove three bytes at index 1, then three at 9
        /// - 3 = 6.
        /// </summary>
        public static void RemoveFillingsAccordingToStructure(ref byte[] data, Type type)
        {
            var offsetAndPairDictionary = CollectDictionaryWithFillingOffsetsAndFillingSizes(type, 0, 0);
            var dataList = data.ToList();
            int removedCount = 0;

            foreach (KeyValuePair<Int32, Int32> element in offsetAndPairDictionary)
            {
                var index = element.Key - removedCount;

                for (int i = 0, limit = element.Value; i < limit; i++)
                    dataList.RemoveAt(index);

                removedCount += element.Value;
            }

            data = dataList.ToArray();
        }


        /// <summary>
        /// Reverses the byte order of each 16, 32 and 64-bit signed or unsigned integer field of
        /// the boxed object o. It recurses into field values whose type has more than one instance
        /// field. Strings and null values are skipped, and other field types, such as byte, float
        /// or arrays, are left as they are. Changes land in the box o refers to, so a caller
        /// holding the struct must unbox o afterwards.
        /// </summary>
        public static void ChangeEndianessOfStructure(ref object o)
        {
            Type type = o.GetType();
            var fields = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
  
            foreach (var field in fields)
            {
                if (!field.IsStatic && field.FieldType != typeof(string))
                {
                    var fieldValue = field.GetValue(o);
                    if (fieldValue == null)
                        continue;
                    var childFieldList= fieldValue.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

                    // A value whose type has at most one instance field goes to the integer checks
                    // instead of recursion.
                    if (childFieldList.Length > 1)
                    {
                        // The object is boxed, so a struct-valued child is changed in its boxed
                        // copy and then written back.
                        ChangeEndianessOfStructure(ref fieldValue);
                        field.SetValue(o, fieldValue);
                    }
                    else
                    {
                        Type fType = fieldValue.GetType();

                        // Each integer size is swapped the same way; for example, a UInt16 of
                        // 0x1234 becomes 0x3412.
                        if (fType == typeof(Int16))
                        {
                            var temp = BitConverter.GetBytes((Int16)fieldValue);
                            Array.Reverse(temp);
                            var val = BitConverter.ToInt16(temp, 0);
                            field.SetValue(o, val);
                        }
                        else if (fType == typeof(UInt16))
                        {
                            var temp = BitConverter.GetBytes((UInt16)fieldValue);
                            Array.Reverse(temp);
                            var val = BitConverter.ToUInt16(temp, 0);
                            field.SetValue(o, val);
                        }
                        else if (fType == typeof(Int32))
                        {
                            var temp = BitConverter.GetBytes((Int32)fieldValue);
                            Array.Reverse(temp);
                            var val = BitConverter.ToInt32(temp, 0);
                            field.SetValue(o, val);
                        }
                        else if (fType == typeof(UInt32))
                        {
                            var temp = BitConverter.GetBytes((UInt32)fieldValue);
                            Array.Reverse(temp);
                            var val = BitConverter.ToUInt32(temp, 0);
                            field.SetValue(o, val);
                        }
                        else if (fType == typeof(Int64))
                        {
                            var temp = BitConverter.GetBytes((Int64)fieldValue);
                            Array.Reverse(temp);
                            var val = BitConverter.ToInt64(temp, 0);
                            field.SetValue(o, val);
                        }
                        else if (fType == typeof(UInt64))
                        {
                            var temp = BitConverter.GetBytes((UInt64)fieldValue);
                            Array.Reverse(temp);
                            var val = BitConverter.ToUInt64(temp, 0);
                            field.SetValue(o, val);
                        }
                    }
                }
            }
        }


        public static void ChangeEndianessOfData(byte[] data, Type type)
        {
            var fields = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

            foreach (var field in fields)
            {
                if (!field.IsStatic && field.GetType() != typeof(string))
                {
                }
            }
        }


        /// <summary>
        /// Gap set keyed by offset in a SortedList, so enumeration runs in ascending offset order,
        /// which the insert and remove passes depend on.
        /// </summary>
        private class DataOffsetAndSizePairDictionary : IEnumerable
        {
            private SortedList<Int32, Int32> offsetSizePairsList;
            private bool isOffsetsToFill;

            public DataOffsetAndSizePairDictionary(bool isOffsetsToFill)
            {
                offsetSizePairsList = new SortedList<Int32, Int32>();
                this.isOffsetsToFill = isOffsetsToFill;
            }

            /// <summary>
            /// The first size stored for an offset wins; a later Add with the same offset is
            /// ignored.
            /// </summary>
            public void Add(Int32 offset, Int32 size)
            {
                if (offsetSizePairsList.Count > 0)
                {
                    var lastPairOffset = offsetSizePairsList.Keys.Last();
                }

                if (offsetSizePairsList.ContainsKey(offset) == false)
                {
                    offsetSizePairsList.Add(offset, size);
                }
            }

            public void Remove(Int32 offset)
            {
                if (offsetSizePairsList.ContainsKey(offset))
                    offsetSizePairsList.Remove(offset);
            }
            /// <summary>
            /// Pair with the highest offset, or (0, 0) when the set is empty.
            /// </summary>
            public KeyValuePair<Int32, Int32> MaxPair
            {
                get
                {
                    return (offsetSizePairsList.Count > 0) ? offsetSizePairsList.Last() : new KeyValuePair<int, int>();
                }
            }

            public Int32 Count
            {
                get
                {
                    return offsetSizePairsList.Count;
                }
            }

            public IEnumerator GetEnumerator()
            {
                return new OffsetAndSizePairEnumerator(offsetSizePairsList);
            }

            /// <summary>
            /// Yields boxed KeyValuePair&lt;Int32, Int32&gt; items in key order, starting before
            /// the first item at position -1.
            /// </summary>
            private class OffsetAndSizePairEnumerator : IEnumerator
            {
                private SortedList<Int32, Int32> offsetSizePairsList;
                private int position;

                public OffsetAndSizePairEnumerator(SortedList<Int32, Int32> offsetSizePairsList)
                {
                    this.offsetSizePairsList = offsetSizePairsList;
                    position = -1;
                }

                IEnumerator getEnumerator()
                {
                    return this;
                }

                /// <summary>
                /// Each read scans the whole list to find the item at position. Outside 0 to Count
                /// - 1 it returns (0, 0).
                /// </summary>
                public object Current
                {
                    get
                    {
                        int i = 0;
                        KeyValuePair<Int32, Int32> currentDataOffset = new KeyValuePair<int, int>();

                        foreach (var item in offsetSizePairsList)
                        {
                            if (i == position)
                                currentDataOffset = item;
                            i++;
                        }

                        return currentDataOffset;
                    }
                }

                /// <summary>
                /// Returns true while position is below Count.
                /// </summary>
                public bool MoveNext()
                {
                    position++;
                    return (position < offsetSizePairsList.Count);
                }

                public void Reset()
                {
                    position = -1;
                }
            } 
        }
    }
}
