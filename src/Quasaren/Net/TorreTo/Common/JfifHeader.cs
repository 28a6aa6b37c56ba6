namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// Picture size read from the markers of a JPEG (JFIF) frame: the first start-of-frame
    /// segment (SOF0..SOF3) gives the height and width.
    /// </summary>
    public class JfifHeader
    {
        public ushort Width { get; private set; }
        public ushort Height { get; private set; }

        /// <summary>
        /// Walks the marker segments from the SOI at offset. Null when the buffer holds no SOI, or
        /// ends or reaches the scan data before a start-of-frame segment.
        /// </summary>
        public static JfifHeader CreateHeader(byte[] buffer, int offset)
        {
            if (buffer == null || offset < 0 || offset + 1 >= buffer.Length)
                return null;
            if (buffer[offset] != 0xFF || buffer[offset + 1] != 0xD8)
                return null;

            int pos = offset + 2;
            while (pos + 3 < buffer.Length)
            {
                if (buffer[pos] != 0xFF)
                    return null;
                byte marker = buffer[pos + 1];
                if (marker == 0xFF)
                {
                    // fill byte before a marker
                    pos++;
                    continue;
                }
                if (marker == 0xDA || marker == 0xD9)
                    return null;
                int length = (buffer[pos + 2] << 8) | buffer[pos + 3];
                if (marker >= 0xC0 && marker <= 0xC3)
                {
                    if (pos + 8 >= buffer.Length)
                        return null;
                    return new JfifHeader
                    {
                        Height = (ushort)((buffer[pos + 5] << 8) | buffer[pos + 6]),
                        Width = (ushort)((buffer[pos + 7] << 8) | buffer[pos + 8])
                    };
                }
                pos += 2 + length;
            }
            return null;
        }
    }
}
