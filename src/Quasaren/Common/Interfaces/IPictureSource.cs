/*
 * Image provider: it returns an Image for a size and account group, optionally together with the
 * buffer item it came from through an out parameter, or raw bytes for a given size.
 */
using Quasaren.Common.Enums;
using Quasaren.Vss.Interfaces;

namespace Quasaren.Common.Interfaces
{
    public interface IPictureSource
    {
        System.Drawing.Image GetImage(ImageSize imageSize, Base.Accounts.Group currentGroup);
        System.Drawing.Image GetImage(ImageSize imageSize, Base.Accounts.Group currentGroup, out NBuffer.IDataItem itemRef);
        byte[] GetImageBytes(ImageSize imgSize);
    }
}
