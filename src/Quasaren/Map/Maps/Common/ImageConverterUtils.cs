using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Quasaren.Map.Maps.Common
{
    /// <summary>
    /// Carries the map's images through XML as base64 text (PNG). No image gives null text and
    /// empty text gives no image. Also reads the image files chosen in the map editors' dialogs.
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

        /// <summary>
        /// Reads an image file chosen in a dialog. A file that is not a readable image gives false,
        /// so the dialog's FileOk can cancel and let the user pick another file.
        /// </summary>
        public static bool TryFromFile(string fileName, out Image image)
        {
            try
            {
                image = Image.FromFile(fileName);
                return true;
            }
            catch (Exception ex) when (ex is OutOfMemoryException || ex is IOException)
            {
                image = null;
                return false;
            }
        }
    }
}
