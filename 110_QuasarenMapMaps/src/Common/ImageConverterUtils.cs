using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Quasaren.Map.Maps.Common
{
    /// <summary>
    /// Carries the map's images through XML as base64 text (PNG). No image gives null text and
    /// empty text gives no image.
    /// </summary>
    public static class ImageConverterUtils
    {
        public static string ImageToBase64(Image image)
        {
            if (image == null)
                return null;
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static Image Base64ToImage(string base64)
        {
            if (string.IsNullOrEmpty(base64))
                return null;
            // Image.FromStream needs its stream for the image's lifetime, so it is copied into a
            // bitmap that does not hold it.
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(base64)))
            using (Image image = Image.FromStream(ms))
                return new Bitmap(image);
        }
    }
}
