/*
 * Defines the abstract base for motion regions, whose default binary form is a single type byte.
 * Create reads the type byte at the offset to pick the concrete region to build, and Size tells
 * readers how far to advance past it.
 */
using System;
using System.Xml.Serialization;
namespace Quasaren.Common.Base.Motion
{
    [Serializable]
    public abstract class MotionRegion
    {
        protected MotionRegionType regionType;

        public MotionRegionType RegionType { get => regionType; }

        public abstract object Region { get; }

        public virtual byte[] ToArray()
        {
            return new byte[] { (byte)regionType };
        }
        /// <summary>
        /// Rectangles are decoded in full, polygons as their type byte alone. Bitmap and unknown
        /// types give null.
        /// </summary>
        public static MotionRegion Create(byte[] data, int offset)
        {
            // Null data, or an offset at or past the end, gives null.
            if (data != null && data.Length - offset > 0)
            {
                switch ((MotionRegionType)data[offset])
                {
                    case MotionRegionType.Polygon:
                        return new MotionPolygon();
                    case MotionRegionType.Bitmap:
                        break;
                    case MotionRegionType.Rectangle:
                        return MotionRect.Create(data, offset);
                    default:
                        break;
                }
            }

            return null;
        }

        /// <summary>
        /// MotionZone.FromBinary advances its read offset by Size, so Size must equal the length
        /// that ToArray writes.
        /// </summary>
        public virtual int Size
        {
            get
            {
                return 1;
            }
        }
    }
}
