/*
 * Carries video-analysis data as XML text deserialized into vca. FromBinary takes the bytes from
 * offset up to the next zero byte, or to the end of the array. It deserializes them with
 * XmlSerializer and returns the position after that terminator, or -1 on failure. ToBinary
 * serializes back to XML bytes without a trailing zero, and Length is found by serializing.
 */
using System.Xml.Serialization;
using System.IO;

namespace Quasaren.Devices.Welnolio.Events
{
    public class VCA_Packet : EventPacket
    {
        private vca vcaData;

        public vca VcaData
        {
            get { return vcaData; }
            set { vcaData = value; }
        }

        public VCA_Packet() : base() { }
        public VCA_Packet(byte[] data, int offset)  : base()
        {
            FromBinary(data, offset);
        }

        #region Binary
        public override int FromBinary(byte[] data, int offset)
        {
            int start = offset;

            int end = start;
            while (++end < data.Length && data[end] != 0);

            XmlSerializer serializer = new XmlSerializer(typeof(vca));
            using (MemoryStream memoryStream = new MemoryStream(data, start, end - start))
            {
                try
                {
                    vcaData = (vca)serializer.Deserialize(memoryStream);
                }
                catch
                {
                    // Failure returns -1 instead of the unchanged offset that the MD parsers
                    // return.
                    return -1;
                }
                memoryStream.Close();
            }
            start = end + 1;
            return start;
        }
        public override byte[] ToBinary()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(vca));
            using (MemoryStream memoryStream = new MemoryStream())
            {
                try
                {
                    // Exceptions are swallowed, so a failed serialize returns whatever bytes were
                    // already written, possibly none.
                    serializer.Serialize(memoryStream, vcaData);
                }
                catch
                {
                }
                byte[] b = memoryStream.ToArray();
                memoryStream.Close();
                return b;
            }
        }

        public override int Length
        {
            get
            {
                // Serializes the whole object each time it is read.
                return ToBinary().Length;
            }
        }
        #endregion
    }
}
