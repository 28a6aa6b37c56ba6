// Stands in for Quasaren.Codecs.AvDecoder, the wrapper around the vendor's native audio/video
// decoder DLL, which is not in the tree. Without that native decoder no frame can be decoded here:
// DecodeVideo gives null, which GroupOfDecodedFrames takes as "no picture for this frame".
// The frame (and the frame type, for the legacy AVI export) is taken as object because the frame
// classes live in the library that references this project.
using System;
using System.Drawing;

namespace Quasaren.Codecs
{
    public class AvDecoder : IDisposable
    {
        public Bitmap DecodeVideo(object frame, bool flag)
        {
            return null;
        }

        public Bitmap DecodeVideo(object frameType, byte[] data, int width, int height)
        {
            return null;
        }

        public void Dispose()
        {
        }
    }
}
