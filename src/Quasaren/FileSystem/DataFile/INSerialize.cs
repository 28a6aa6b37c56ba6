namespace Quasaren.FileSystem.DataFile
{
    /// <summary>
    /// Object that writes itself to bytes and reads itself back from a buffer at an offset.
    /// </summary>
    public interface INSerialize
    {
        byte[] ToBinry();

        void FromBinary(byte[] buff, int offset);
    }
}
