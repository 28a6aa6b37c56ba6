namespace Quasaren.Net.TorreTo.Common
{
    /// <summary>
    /// A message read from a byte buffer: Parse starts at offset, reads at most up to length and
    /// moves offset past the bytes it used. A reader that returned MoreDataRequired takes the next
    /// bytes in the next call.
    /// </summary>
    public interface IBinaryReader
    {
        ReadResult Parse(byte[] array, ref int offset, int length);
    }
}
