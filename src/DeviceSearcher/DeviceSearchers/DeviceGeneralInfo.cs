/*
 * Holds one found device's identity, address and maker details as settable properties with no
 * checks, so any field may stay null or zero until filled.
 */
namespace DeviceSearcher.DeviceSearchers
{
    class DeviceGeneralInfo
    {
        public string DeviceId { get; set; }
        public int DeviceType { get; set; }
        public string DeviceName { get; set; }
        public string DeviceIP { get; set; }
        /// <summary>
        /// Plain int with no range check; stays zero if never set.
        /// </summary>
        public int DevicePort { get; set; }
        public string MACAddr { get; set; }
        public string ManufacturerName { get; set; }
        public string ManufacturerId { get; set; }
        public string ProductModel { get; set; }
        public string SN { get; set; }
        public string SoftWareInfo { get; set; }
        public string HardWareInfo { get; set; }
    }
}
