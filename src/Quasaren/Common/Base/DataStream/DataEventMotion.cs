using Quasaren.Common.Base.Motion;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.DataStream
{
    /// <summary>
    /// Motion event: after the base header comes a 'ME' marker, then a two-byte zone count and the
    /// zones back to back.
    /// </summary>
    [Serializable]
    public class DataEventMotion : DataEvent
    {
        private const int prefix = 0x4D45; // ME = 4D45 in Hex

        private List<MotionZone> zones;

        public const int DATA_MOTION_BEGIN = DATA_EVENT_LENGTH;
        public const int DATA_MOTION_PREFIX = DATA_MOTION_BEGIN;
        public const int DATA_MOTION_ZONESCOUNT = DATA_MOTION_PREFIX + 2;
        public const int DATA_MOTION_ZONES = DATA_MOTION_ZONESCOUNT + 2;

        /// <summary>
        /// The length covers the base header plus the marker and count, which is nine bytes.
        /// </summary>
        public const int DATA_MOTION_LENGTH = DATA_MOTION_ZONES;

        #region public methods
        public List<MotionZone> Zones
        {
            get
            {
                if (zones == null)
                {
                    zones = new List<MotionZone>();
                }
                return zones;
            }
            protected set
            {
                zones = value;
            }
        }

        public static DataEventMotion? Create(byte[] data, int offset = 0)
        {
            DataEventMotion evt = new DataEventMotion();

            if (evt.FromBinary(data, offset) == ReturnCode.OK)
                return evt;
            return null;
        }
        #endregion

        #region protected methods
        public override ReturnCode FromBinary(byte[] data, int offset = 0)
        {
            ReturnCode ret = base.FromBinary(data, offset);
            // An event with a declared payload length of 0 is taken as having no zones and skips
            // the marker check.
            if(ret == ReturnCode.OK && dataLength > 0)
            {
                if((data.Length - offset) < DATA_MOTION_ZONES) return ReturnCode.error;
                int junk = ReadIntValue(ref data, offset + DATA_MOTION_PREFIX, 2);
                if(junk != prefix) return ReturnCode.error;
                
                int numZones = ReadIntValue(ref data, offset + DATA_MOTION_ZONESCOUNT, 2);
                
                int index = offset + DATA_MOTION_ZONES;
                for(int i=0; i < numZones; i++)
                {
                    MotionZone mz = new MotionZone();
                    // A zone that fails to read stops the loop but still returns OK, so Zones may
                    // hold fewer than the declared count.
                    int readLen = mz.FromBinary(data, index);
                    if (readLen <= 0) break;
                    Zones.Add(mz);
                    
                    index += readLen;
                }
            }

            return ret;
        }

        /// <summary>
        /// dataLength is updated in the loop here, before base.ToArray writes it into the header.
        /// </summary>
        public override byte[] ToArray()
        {
            List<byte[]> zonesData = new List<byte[]>();
            int zonesLen = DATA_MOTION_LENGTH;
            // This starts from nine, which already counts the five base bytes on top of the four
            // payload bytes, so the payload length written includes the header.
            dataLength = DATA_MOTION_LENGTH;
            if(zones != null)
            {
                foreach (MotionZone zone in zones)
                {
                    var zoneData = zone.ToArray();
                    if(zoneData != null && zoneData.Length > 0)
                    {
                        zonesData.Add(zoneData);
                        zonesLen += zoneData.Length;
                        dataLength += zoneData.Length;
                    }
                }
            }

            byte[] baseData = base.ToArray();
            byte[] data = new byte[baseData.Length + zonesLen];
            Array.Copy(baseData, data, baseData.Length);
            WriteIntValue(ref data, DATA_MOTION_PREFIX, 2, prefix);
            WriteIntValue(ref data, DATA_MOTION_ZONESCOUNT, 2, zonesData.Count);
            int motionZoneIndex = DATA_MOTION_ZONES;
            foreach (byte[] zdata in zonesData)
            {
                Array.Copy(zdata, 0, data, motionZoneIndex, zdata.Length);
                motionZoneIndex += zdata.Length;
            }

            return data;
        }

        #endregion
    }

}
