/*
 * Byte-sized codes for video picture sizes, with UNKNOWN as the zero default.
 */
namespace Quasaren.Codecs.Video
{
    public enum ImageSize : byte
    {
        UNKNOWN = 0x00,
        D1 = 0x01,
        VGA = 0x02,
        QVGA = 0x03,
        CIF4 = 0x04,
        CIF2 = 0x05,
        CIF = 0x06,
        QCIF = 0x07
    }
}
