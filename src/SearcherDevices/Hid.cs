/*
 * Sends new network settings to a device through the HID library singleton. It reports the outcome
 * as an int: 0 when ChangeNetworkSettings returns true, otherwise 22.
 */
using Seldelor.Utilities.Converters;
using DeviceSDKLibrary.Hid;
using SearcherDevices.Utilities;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace SearcherDevices
{
    public static class Hid
    {
        public static Task<int> ChangeNetworkConfiguration(AddressChangeArgs addressChangeArgs, string oldIPAddress)
        {
            var hidOBJ = HidLibraryWrapper.GetInstance();

            var machineName = ToArrayConverter<char>.ToArray(Environment.MachineName);
            char[] oldAddress = ToArrayConverter<char>.ToArray($"{oldIPAddress}.3001", 128);
            char[] builderId = ToArrayConverter<char>.ToArray("".Length > 16 ? "".Substring(0, 16) : "", 16);

            // The native call runs synchronously on the caller's thread; Task.FromResult only
            // wraps its result.
            return Task.FromResult(hidOBJ.ChangeNetworkSettings(
                addressChangeArgs.AddressIP,
                addressChangeArgs.DefaultGateway,
                addressChangeArgs.SubnetMask,
                addressChangeArgs.PreferredDNS,
                oldAddress,
                builderId,
                machineName) ? 0 : 22);
        }
    }
}
