/*
 * A fixed 92-byte record for one motion-detection zone: seven 32-bit integers followed by eight
 * X/Y point pairs, all in BitConverter's byte order. FromBinary fills the fields and always
 * advances by the full 92 bytes, however many points are used. ToBinary writes the same layout,
 * and MD_Packet reads a run of these back to back. IsEnabled and IsAlarm derive flags from the
 * parsed fields.
 */
using System;
using System.Drawing;

namespace Quasaren.Devices.Welnolio.Events
{
    /// <summary>
    /// Contains information for a multizone area of motion detection in the video stream.
    /// </summary>
    public class ZoneInfo : MetaHdr
    {
        public int iEnable;		//Valid or not. 0 : invalid; 1 : valid; -1 : delated.
        public int iChannel;
        public int iStream;
        public int iZoneIndex;
        /// <summary>
        /// These defaults apply only to objects that are never parsed. With sensitivity and object
        /// size both 128, IsAlarm is false.
        /// </summary>
        public int iSensitivity = 128;

        public int iObjectSize = 128;
        public int iPointNum = 4;
        /// <summary>
        /// FromBinary always allocates eight slots, and slots past iPointNum stay at (0, 0).
        /// </summary>
        public Point[] iPointArray;	//Polygon coordinates, up to 8 points.

        public bool IsEnabled
        {
            get
            {
                // Both 0 and -1 report not enabled; only positive values count.
                return iEnable > 0;
            }
        }
        public bool IsAlarm
        {
            get
            {
                // A strict comparison. For example, sensitivity 100 and object size 150 give true,
                // while equal values give false.
                return iObjectSize > iSensitivity;
            }
        }

        #region Binary
        /// <summary>
        /// Retrieve structure information from a byte array.
        /// </summary>
        /// <param name="data">byte array containing the structure as a subarray</param>
        /// <param name="offset">positibon within the byte array of the structure.</param>
        /// <returns>end of the structure, or original offset if error.</returns>
        public override int FromBinary(byte[] data, int offset)
        {
            if (data.Length <= offset)
                return offset;

            // Only the start position was checked. These reads reach offset + 28 + 8 × iPointNum,
            // and BitConverter throws if the array ends sooner.
            iEnable = BitConverter.ToInt32(data, offset);
            iChannel = BitConverter.ToInt32(data, offset + 4);
            iStream = BitConverter.ToInt32(data, offset + 8);
            iZoneIndex = BitConverter.ToInt32(data, offset + 12);
            iSensitivity = BitConverter.ToInt32(data, offset + 16);
            iObjectSize = BitConverter.ToInt32(data, offset + 20);
            iPointNum = BitConverter.ToInt32(data, offset + 24);
            iPointArray = new Point[8];
            int off = offset + 28;
            int i = 0;
            // More than 8 points is rejected with the unchanged offset, after the fields and
            // iPointArray have already been overwritten. A negative count reads no points and
            // still succeeds.
            if (iPointNum > 8)
                return offset;
            while (i < iPointNum)
            {
                Point p = new Point();
                p.X = BitConverter.ToInt32(data, off);
                p.Y = BitConverter.ToInt32(data, off + 4);
                off += 8;
                iPointArray[i] = p;
                ++i;
            }
            // Always offset + 92 (28 + 64), so consecutive records line up regardless of
            // iPointNum.
            return offset + TotalSize;
        }
        /// <summary>
        /// Convert strcuture data to a byte array.
        /// </summary>
        /// <returns>byte array containing thr structure data</returns>
        public override byte[] ToBinary()
        {
            byte[] data = new byte[TotalSize];
            int pos = 0;
            SetBytes(iEnable, ref data, 0);
            pos += 4;
            SetBytes(iChannel, ref data, pos);
            pos += 4;
            SetBytes(iStream, ref data, pos);
            pos += 4;
            SetBytes(iZoneIndex, ref data, pos);
            pos += 4;
            SetBytes(iSensitivity, ref data, pos);
            pos += 4;
            SetBytes(iObjectSize, ref data, pos);
            pos += 4;
            SetBytes(iPointNum, ref data, pos);
            pos += 4;
            // A null array leaves the point area zero-filled. After a parse, all eight slots are
            // written, including the unused (0, 0) ones.
            for (int i = 0; iPointArray != null && i < iPointArray.Length; ++i)
            {
                SetBytes(iPointArray[i].X, ref data, pos);
                pos += 4;
                SetBytes(iPointArray[i].Y, ref data, pos);
                pos += 4;
            }
            return data;
        }

        public override int TotalSize
        {
            get
            {
                // 7 integer fields of 4 bytes (28) plus 8 points of two 4-byte coordinates (64)
                // gives 92.
                return 4 * 7 + 4 * 2 * 8;
            }
        }
        #endregion

        public override string ToString()
        {
            return string.Format("Enable:{0}, Channel:{1}, Stream:{2}, Zone:{3}, Sensitivity:{4}, ObjectSize:{5}",
                iEnable, iChannel, iStream, iZoneIndex, iSensitivity, iObjectSize);
        }
    }
}
