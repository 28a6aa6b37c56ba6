/*
 * Video decoder whose DecodeImage calls DecodeFrame and then GetImage. The base DecodeFrame
 * returns NotImplementedInDevice and GetImage returns null, so DecodeImage yields null unless a
 * subclass overrides both.
 */
using System.Drawing;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;

namespace Quasaren.Devices
{
    public class VideoDecoder : FrameDecoder
    {
        public override ReturnCode DecodeFrame(ref DataFrame data)
        {
            return ReturnCode.NotImplementedInDevice;
        }

        public override object GetDecodedData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Override point that supplies the frame most recently decoded as a Bitmap.
        /// </summary>
        public virtual System.Drawing.Bitmap? GetImage()
        {
            return null;
        }

        public Bitmap? DecodeImage(ref DataFrame data)
        {
            // Any result other than OK, including NotImplementedInDevice, skips GetImage and
            // returns null.
            if (DecodeFrame(ref data) == ReturnCode.OK)
                return GetImage();
            return null;
        }

        public override void InitDecoder()
        {
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
