/*
 * Finds HID devices by mDNS/DNS-SD browsing through Zeroconf and turns each responding host into a
 * FoundedHidDevice. Search blocks on the resolver and reads MAC and firmware from the TXT
 * properties of the host's hid2 service when one exists. Each device is added to FoundDevices and
 * raised through FoundDevice. Start and Stop do nothing, so callers must call Search directly.
 */
using SearcherDevices;
using SearcherDevices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Zeroconf;
using DeviceSearcher.Interfaces;

namespace DeviceSearcher.DeviceSearchers
{
    public class HidSearcher : IDevSearcher
    {
        public event Action<IFoundedNetworkDevice> FoundDevice;
        public bool IsCompleted { get; private set; }
        public List<IFoundedNetworkDevice> FoundDevices { get; set; }

        public HidSearcher()
        {
            FoundDevices = new List<IFoundedNetworkDevice>();
        }

        public bool Start()
        {
            return true;
        }
        public IReadOnlyList<IFoundedNetworkDevice> Search()
        {
            // Blocks the calling thread on the asynchronous resolve for both service types.
            var results = ZeroconfResolver.ResolveAsync(new string[] { "_hid2._tcp.local.", "_dhcp._udp.local." }).Result;

            foreach (var result in results)
            {
                var ip = IPAddress.Parse(result.IPAddress);
                var mac = new byte[0];
                var firmware = string.Empty;
                var model = "HID X1100";
                // A host with no hid2 service gets an empty key, so TryGetValue fails and the
                // device keeps an empty MAC and an empty firmware string.
                var hidProtocol = result.Services.Keys.Where(k => k.Contains("hid2")).FirstOrDefault() ?? string.Empty;

                if (result.Services.TryGetValue(hidProtocol, out var zeroconfParser))
                {
                    // Only the first TXT property set of the service is read.
                    var properties = zeroconfParser.Properties.FirstOrDefault();
                    if (properties != null)
                    {
                        mac = ExtractMac(properties);
                        firmware = ExtractFirmware(properties);
                    }
                }

                var hidDevice = new FoundedHidDevice(ip, mac, model, firmware);
                FoundDevices.Add(hidDevice);
                FoundDevice?.Invoke(hidDevice);
            }
            IsCompleted = true;
            return FoundDevices;
        }
        /// <summary>
        /// Each part is read only if the previous one exists. SoftMaj=2, SoftMin=5 and no SoftBld
        /// give "2.5.0", while a missing SoftMaj gives "0.0.0" even if SoftMin is present.
        /// </summary>
        private string ExtractFirmware(IReadOnlyDictionary<string, string> propertiesList)
        { 
            var result = new[] { "0", "0", "0" };
            if (propertiesList.TryGetValue("SoftMaj", out var firmware))
            {
                result[0] = firmware;
                if (propertiesList.TryGetValue("SoftMin", out var firmwareMin))
                {
                    result[1] = firmwareMin;
                    if (propertiesList.TryGetValue("SoftBld", out var firmwareBuild))
                        result[2] = firmwareBuild;
                }
            }
            return string.Join(".", result);
        }

        /// <summary>
        /// Reads the MAC as consecutive hex pairs with no separators, so "A1B2C3D4E5F6" gives six
        /// bytes. An odd trailing character is dropped, and a non-hex pair throws FormatException.
        /// </summary>
        private byte[] ExtractMac(IReadOnlyDictionary<string, string> propertiesList)
        {
            if (propertiesList.TryGetValue("MAC", out var macRaw))
            {
                var list = new List<string>();
                for (int i = 0; i < (macRaw.Length - 1); i += 2)
                {
                    list.Add(macRaw.Substring(i, 2));
                }
                return list.Select(x => Convert.ToByte(x, 16)).ToArray();
            }
            else
                return new byte[0];
        }

        public void Stop()
        {
        }
    }
}
