/*
 * Defines the binary form of a rectangular motion region: the base region bytes, then X, Y, Width
 * and Height. Each of the four is a 0..1 normalized float stored as 16 bits. ToArray writes this
 * form and FromBinary reads it back. Create wraps FromBinary and returns null when reading fails.
 * Values outside 0..1 are clamped when written, so reading returns the clamped value rounded down.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Xml.Serialization;
namespace Quasaren.Common.Base.Motion
{
    [Serializable]
    public class MotionRect : MotionRegion
    {
        public RectangleF regionRect;

        public MotionRect()
        {
            regionType = MotionRegionType.Rectangle;
        }
        public MotionRect(RectangleF rect)
            :
            this()
        {
            regionRect = rect;
        }

        public RectangleF RegionRect { get => regionRect; set => regionRect = value; }

        public override object Region
        {
            get
            {
                return regionRect;
            }
        }

        public override int Size
        {
            get
            {
                // Adds eight bytes for the four 16-bit coordinates.
                return base.Size + 8;
            }
        }

        public override byte[] ToArray()
        {
            byte[] buffer = base.ToArray();

            if (buffer != null)
            {
                byte[] ret = new byte[buffer.Length + 8];
                Array.Copy(buffer, ret, buffer.Length);
                int offset = buffer.Length;
                // The ushort is cast to short so WriteValueInt16 accepts it. Values above 32767
                // become negative, but FromBinary casts them back to ushort and gets the same
                // bits.
                ArrayFunctions.WriteValueInt16(ret, offset, (short)ConvertFromNormalizedFloat(regionRect.X));
                offset += 2;
                ArrayFunctions.WriteValueInt16(ret, offset, (short)ConvertFromNormalizedFloat(regionRect.Y));
                offset += 2;
                ArrayFunctions.WriteValueInt16(ret, offset, (short)ConvertFromNormalizedFloat(regionRect.Width));
                offset += 2;
                ArrayFunctions.WriteValueInt16(ret, offset, (short)ConvertFromNormalizedFloat(regionRect.Height));

                return ret;
            }

            return null;
        }
        public bool FromBinary(byte[] data, int offset = 0)
        {
            // Expects the type byte at offset, with the four values following from one byte after
            // it.
            if (data[offset] != (byte)MotionRegionType.Rectangle)
                return false;

            offset++;
            regionRect.X = ConvertToNormalizedFloat((ushort)ArrayFunctions.ReadValueInt16(data, offset));
            offset += 2;
            regionRect.Y = ConvertToNormalizedFloat((ushort)ArrayFunctions.ReadValueInt16(data, offset));
            offset += 2;
            regionRect.Width = ConvertToNormalizedFloat((ushort)ArrayFunctions.ReadValueInt16(data, offset));
            offset += 2;
            regionRect.Height = ConvertToNormalizedFloat((ushort)ArrayFunctions.ReadValueInt16(data, offset));

            return true;
        }
        public static MotionRect Create(byte[] data, int offset = 0)
        {
            // Null data, or an offset at or past the end of the array, returns null without
            // reading anything.
            if (data != null && data.Length - offset > 0)
            {
                MotionRect ret = new MotionRect();

                if (ret.FromBinary(data, offset))
                    return ret;
            }

            return null;
        }
        /// <summary>
        /// Worked case: 0.5 gives 65535 × 0.5 = 32767.5, which is truncated to 32767 and reads back
        /// as about 0.49999.
        /// </summary>
        ushort ConvertFromNormalizedFloat(float val)
        {
            if (val < 0)
                return 0;
            if (val > 1)
                return 0xffff;

            return (ushort)((float)0xffff * val);
        }
        float ConvertToNormalizedFloat(ushort val)
        {
            return (float)((double)val / (double)0xffff);
        }
    }
}
