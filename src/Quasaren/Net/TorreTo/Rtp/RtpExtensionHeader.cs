/*
 * Reads and writes an RTP header extension: a 16-bit big-endian profile, a 16-bit length counted
 * in 4-byte words, then the data. Parse fills the profile and data from a buffer, and ToBinary and
 * ToArray write them back in the same layout.
 */
namespace Quasaren.Net.TorreTo.Rtp;

public class RtpExtensionHeader
{
    private ushort profile;
    private byte[] data;

    public RtpExtensionHeader()
    {
    }

    public RtpExtensionHeader(byte[] buff, int offset)
    {
        Parse(buff, offset);
    }

    public byte[] Data
    {
        get => data;
        set => data = value;
    }

    public ushort Profile
    {
        get => profile;
        set => profile = value;
    }

    public int Length
    {
        get
        {
            if (data == null)
                return 0;
            else
                return data.Length + 4;
        }
    }

    public bool Parse(byte[] buff, int offset)
    {
        // Requires more than four bytes past offset, so a bare header with no data after it fails.
        if (buff.Length > offset + 4)
        {
            var off = offset;
            profile = (ushort)(buff[off++] << 8);
            profile |= buff[off++];
            var len = buff[off++] << 8;
            len |= buff[off++];
            // A length field of 3 gives 12 data bytes.
            len *= 4; //4byte words
            if (0 < len && off + len <= buff.Length)
            {
                data = new byte[len];
                Array.Copy(buff, off, data, 0, len);
                return true;
            }
        }

        return false;
    }

    public byte[] ToBinary()
    {
        // Without data, Length is 0, so 4 bytes are allocated and the length field stays zero.
        var b = new byte[Math.Max(Length, 4)];
        ToArray(ref b, 0);
        return b;
    }

    public bool ToArray(ref byte[] bin, int offset)
    {
        bin[offset + 0] = (byte)(profile >> 8);
        bin[offset + 1] = (byte)profile;
        if (data != null)
        {
            var len = data.Length / 4;
            bin[offset + 2] = (byte)(len >> 8);
            bin[offset + 3] = (byte)len;
            Array.Copy(data, 0, bin, offset + 4, data.Length);
        }

        return true;
    }
}
