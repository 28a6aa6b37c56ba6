/*
 * Loads a stored list of allowed MAC addresses and turns it into PhysicalAddress objects. Stored
 * entries keep only a numeric form of each address. LoadFromQUASAREN1 reads them with
 * Storage.Load, and ConvertFromSerializableData rebuilds each address from that number.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net.NetworkInformation;

using static Quasaren.Vss.Configuration;

using Seldelor.Utilities.Serializers;


namespace Quasaren.Devices
{
    [Serializable]
    public class CalsavexBaseForPhysicalAddress
    {
        [Serializable]
        private class PhysicalAddressToSerialize
        {
            /// <summary>
            /// Only this numeric value is persisted; the text in mac is NonSerialized, so after
            /// loading MAC is empty and MacAsInt carries the address.
            /// </summary>
            public long MacAsInt => macAsInt;
            [NonSerialized]
            string mac = "";

            public string MAC
            {
                get => mac;

                set
                {
                    mac = value;
                    // Parses hex digits without separators; if parsing fails, TryParse sets
                    // macAsInt to 0, not -1.
                    long.TryParse(value, NumberStyles.HexNumber, null, out macAsInt);
                }
            }

            long macAsInt = -1;

            PhysicalAddressToSerialize()
            {
            }

            public PhysicalAddressToSerialize(string temp) => MAC = temp;
        }

        public List<PhysicalAddress> AllowedMacList;


        public CalsavexBaseForPhysicalAddress() => AllowedMacList = new List<PhysicalAddress>();


        /// <summary>
        /// Returns true only when storage yields a non-null list; on null or any exception
        /// AllowedMacList keeps its previous contents and false is returned.
        /// </summary>
        public bool LoadFromQUASAREN1(string filename = "Param01.nconfig")
        {
            try
            {
                Storage.Load(filename, out List<PhysicalAddressToSerialize> SerializableMacList, SerializationMethod.Binary);
                if (SerializableMacList != null)
                {
                    AllowedMacList = ConvertFromSerializableData(SerializableMacList);
                    return true;
                }
            }
            catch (Exception)
            {
                Trace.WriteLine("ERROR in: " + GetType().ToString());
            }
            return false;
        }


        static List<PhysicalAddress> ConvertFromSerializableData(List<PhysicalAddressToSerialize> SerializableList)
        {
            var MacList = new List<PhysicalAddress>();
            foreach (var serializableAddress in SerializableList)
            {
                // X12 pads to at least twelve uppercase hex digits, e.g. 0x1A2B3C4D5E becomes
                // "001A2B3C4D5E", a form PhysicalAddress.Parse accepts.
                string hexStr = serializableAddress.MacAsInt.ToString("X12");
                MacList.Add(PhysicalAddress.Parse(hexStr));
            }

            return MacList;
        }
    }
}
