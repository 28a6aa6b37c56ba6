/*
 * Holds a face picture's raw image bytes with its numeric id.
 */
namespace Quasaren.Vss.Devices.Nvr6kClient.Common
{
    public class FaceData
    {
        public byte[] Image { get; internal set;}
        public int Id { get; internal set; }
    }
}
