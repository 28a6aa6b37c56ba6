/*
 * Turns compressed video frames into JPEG images at preset sizes. Slot 0 of an eight-slot array
 * holds the full-size JPEG of the last decoded frame, and each ImageSize value, cast to int,
 * selects the slot that receives a resized copy. Decoders are shared across instances in a static
 * map keyed by codec and resolution. Each decoder is locked while decoding and disposed only by
 * ReleaseDecoders. Instance calls lock the object, so one instance serves one request at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using Quasaren.Codecs;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.NBuffer;

namespace Quasaren.Devices.Camera.ImageCache
{
    public class GroupOfDecodedFrames : IDisposable
    {
        private class ImageInfo
        {
            public DataFrame source;
            public Byte[] jpeg;
            /// <summary>
            /// Decodes a new Image from the stored JPEG on every read, so each caller gets its own
            /// Image to dispose; it is null when no JPEG is stored.
            /// </summary>
            public Image Image
            {
                get
                {
                    if (jpeg != null)
                    {
                        // The stream stays open for the lifetime of the returned Image.
                        MemoryStream ms = new MemoryStream(jpeg);
                        {
                            Image img = Image.FromStream(ms);
                            if (img != null)
                            {
                                return img;
                            }
                        }
                    }
                    return null;
                }
            }
        }
        private ImageInfo[] images = new ImageInfo[8];

        private static Dictionary<String, AvDecoder> decoders = new Dictionary<string, AvDecoder>();

        public GroupOfDecodedFrames()
        {
            for (int i = 0; i < 8; i++)
            {
                images[i] = new ImageInfo();
            }
        }

        /// <summary>
        /// Returns the decoder for this codec and size, creating it on first request, so two
        /// streams of the same codec at 704x576 share one decoder.
        /// </summary>
        public static AvDecoder GetDecoder(StreamType codec, Size res)
        {
            lock (decoders)
            {
                String key = codec.ToString() + "_" + res.Width.ToString() + "x" + res.Height.ToString();
                if (!decoders.ContainsKey(key))
                    decoders[key] = new AvDecoder();
                return decoders[key];
            }
        }

        /// <summary>
        /// Disposes every shared decoder and empties the map; later GetDecoder calls create new
        /// ones.
        /// </summary>
        public static void ReleaseDecoders()
        {
            lock (decoders)
            {
                foreach (AvDecoder d in decoders.Values)
                    d.Dispose();
                decoders.Clear();
            }
        }

        /// <summary>
        /// Maps a preset to pixel dimensions; any preset not listed falls back to 100x100.
        /// </summary>
        public static Size ConvertImageSizeToSize(ImageSize Img)
        {
            switch (Img)
            {
                case ImageSize.wCIF: return new Size(352, 288);
                case ImageSize.HALF_D1: return new Size(720, 288);
                case ImageSize.DCIF: return new Size(704, 576);
                case ImageSize.d1: return new Size(720, 576);
                case ImageSize.QCIF: return new Size(176, 144);
                case ImageSize.HALF_CIF: return new Size(320, 240);
                case ImageSize.QVGA: return new Size(100, 100);
                case ImageSize.VGA: return new Size(640, 480);

                default:
                    return new Size(100, 100);
            }
        }

        /// <summary>
        /// Stretches the whole image into a new bitmap of exactly the given size with bicubic
        /// filtering; the caller owns the result.
        /// </summary>
        private Image Resize(Image img, Size size)
        {
            int newW = size.Width;
            int newH = size.Height;

            Bitmap newImage = new Bitmap(newW, newH);

            using (Graphics gr = Graphics.FromImage(newImage))
            {
                gr.InterpolationMode = InterpolationMode.HighQualityBicubic;
                gr.DrawImage(img, 0, 0, newW, newH);
            }
            return newImage;
        }

        /// <summary>
        /// Keeps the preset width and recomputes the height from the source aspect ratio when the
        /// ratios differ. For example, a 1280x720 source has a ratio of 0.5625 against 0.75 for VGA
        /// 640x480, so the target becomes 640x360.
        /// </summary>
        private Image Resize(Image img, ImageSize size)
        {
            Size targetSize = ConvertImageSizeToSize(size);

            float resFirstImg = (float)img.Height / (float)img.Width;
            float resSecondImg = (float)targetSize.Height / (float)targetSize.Width;

            if (resSecondImg != resFirstImg)
                targetSize = new Size(targetSize.Width, (int)(targetSize.Width * resFirstImg));

            return Resize(img, targetSize);
        }

        /// <summary>
        /// Returns null for a null frame; the frame head must be a HeadFrameVideo, or the cast
        /// throws. Slot 0 is decoded again only when it holds a different frame: the decoder is
        /// tried with the flag true, then false, and the JPEG and frame are stored only on success.
        /// The requested slot is then refilled by resizing slot 0's JPEG whenever its source
        /// differs from slot 0's. For the size mapped to slot 0, that test is false and the
        /// full-size JPEG is returned.
        /// </summary>
        private ImageInfo GetImageInfo(DataFrame frame, ImageSize imageSize)
        {
            if (frame == null)
                return null;

            lock (this)
            {
                ImageInfo source = images[0];
                if (source.source != frame)
                {
                    AvDecoder decoder = GetDecoder(frame.head.StreamType, ((HeadFrameVideo)frame.head).Resolution);
                    lock (decoder)
                    {
                        Bitmap bmp = decoder.DecodeVideo(frame, true);
                        if (bmp == null)
                            bmp = decoder.DecodeVideo(frame, false);
                        if (bmp != null)
                        {
                            using (MemoryStream ms = new MemoryStream())
                            {
                                bmp.Save(ms, ImageFormat.Jpeg);
                                source.jpeg = ms.ToArray();
                                source.source = frame;
                            }
                        }
                    }
                }

                ImageInfo result = images[(int)imageSize];
                if (result.source != source.source)
                {
                    using (MemoryStream ms1 = new MemoryStream(source.jpeg))
                    {
                        using (MemoryStream ms2 = new MemoryStream())
                        {
                            using (Image orig = Image.FromStream(ms1))
                            using (Image img = Resize(orig, imageSize))
                            {
                                img.Save(ms2, ImageFormat.Jpeg);
                                result.jpeg = ms2.ToArray();
                            }
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Monitor locks are reentrant, so the nested lock inside GetImageInfo does not block here.
        /// </summary>
        public Image GetImage(DataFrame frame, ImageSize imageSize)
        {
            lock (this)
            {
                ImageInfo img = GetImageInfo(frame, imageSize);
                if (img != null)
                    return img.Image;
            }
            return null;
        }

        /// <summary>
        /// Returns the stored JPEG array itself, not a copy, so callers should not modify it.
        /// </summary>
        public Byte[] GetImageBytes(DataFrame frame, ImageSize imageSize)
        {
            lock (this)
            {
                ImageInfo img = GetImageInfo(frame, imageSize);
                if (img != null)
                    return img.jpeg;
            }
            return null;
        }

        /// <summary>
        /// Clears every slot's frame and JPEG so the next request decodes again; the shared
        /// decoders are untouched.
        /// </summary>
        public void Clear()
        {
            lock (this)
            {
                for (int i = 0; i < 8; i++)
                {
                    images[i].source = null;
                    images[i].jpeg = null;
                }
            }
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
