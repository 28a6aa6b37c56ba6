/*
 * Wraps one SetNetworkParams in a one-element list that Newtonsoft.Json writes under the key
 * "data".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SearcherDevices.Utilities
{
    public class SetDeviceNetworkRequest
    {
        [JsonProperty("data")]
        public List<SetNetworkParams> Data { get; set; }

        public SetDeviceNetworkRequest(SetNetworkParams data)
        {
            Data = new List<SetNetworkParams> { data };
        }
    }
}
