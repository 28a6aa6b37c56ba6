/*
 * Drives Series8000 V2 devices by opening an SDK connection per call, doing one operation and
 * closing it. The caller's sync object serializes connection setup among callers that share it.
 * The operation itself runs outside the lock.
 */
using DeviceSDKLibrary.Series8000;
using DeviceSDKLibrary.Series8000.Structures;
using Newtonsoft.Json;
using SearcherDevices.Utilities;
using System;
using System.Threading.Tasks;

namespace SearcherDevices
{
    public static class Series8000V2
    {
        /// <summary>
        /// The delegate handed to native code is kept in a static field so it stays reachable.
        /// DisconnectCallback ignores the disconnect.
        /// </summary>
        public static Methods.SDK_DISCONN_CB SDK_DISCONN_CB = new Methods.SDK_DISCONN_CB(DisconnectCallback);

        public static async Task<int> ChangeNetworkConfiguration(AddressChangeArgs addressChangeArgs, object sync, string IPAddress, UInt16 devicePort)
        {
            uint connectionHandler = 0;
            string setNetworkJson;

            // await can't appear inside a lock, so only connecting and building the JSON happen
            // under it.
            lock (sync)
            {
                connectionHandler = Methods.SDK_DeviceConnect(IPAddress, devicePort, addressChangeArgs.Login, addressChangeArgs.Password, SDK_DISCONN_CB, IntPtr.Zero);
                // A zero handle means the connect failed, so 22 is returned with nothing to close.
                if (connectionHandler == 0) return 22;

                SetNetworkParams setNetworkParams = new SetNetworkParams(addressChangeArgs.AddressIP, addressChangeArgs.SubnetMask, addressChangeArgs.DefaultGateway, addressChangeArgs.PreferredDNS, addressChangeArgs.AlternativeDNS);
                SetDeviceNetworkRequest setDeviceNetworkRequest = new SetDeviceNetworkRequest(setNetworkParams);
                setNetworkJson = JsonConvert.SerializeObject(setDeviceNetworkRequest);
            }

            int result = await Task.Run(() =>
                Methods.SDK_SetDeviceNetworkParameters(connectionHandler, setNetworkJson) == 0
                    ? 0
                    : 22);

            // The connection is closed after the set call finishes, whatever its result.
            Methods.SDK_DeviceCloseConnection(connectionHandler);

            return result;
        }

        public static Task<bool> ResetToDefault(object sync, string IPAddress, UInt16 devicePort, string login, string password)
        {
            uint connectionHandler = 0;
            lock (sync)
            {
                connectionHandler = Methods.SDK_DeviceConnect(IPAddress, devicePort, login, password, SDK_DISCONN_CB, IntPtr.Zero);
                // A zero handle means the connect failed; the method returns false without
                // attempting a reset.
                if (connectionHandler == 0) return Task.FromResult(false);
            }

            // Reset and close run synchronously on the caller's thread, outside the lock. The
            // Task.Run below only wraps the result already known.
            int result = Methods.SDK_DeviceFactoryReset(connectionHandler, 1);
            Methods.SDK_DeviceCloseConnection(connectionHandler);

            return Task.Run(() => result == 0);
        }

        private static void DisconnectCallback(uint handle, IntPtr p_obj)
        {
        }
    }
}
