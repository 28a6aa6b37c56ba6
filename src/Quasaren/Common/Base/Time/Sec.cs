using System;

namespace Quasaren.Common.Base.Time
{
    public class Sec
    {
        /// <summary>
        /// Per-second record used with file position and stamp, separate from the byte grid.
        /// </summary>
        bool isWrited;
        /// <summary>
        /// True - if second realy writed
        /// </summary>
        public bool IsWrited
        {
            get { return isWrited; }
            set { isWrited = value; }
        }

        bool isMotionDetection;
        /// <summary>
        /// True - if second has condition
        /// </summary>
        public bool IsMotionDetection
        {
            get { return isMotionDetection; }
            set { isMotionDetection = value; }
        }

        long position = -1;
        /// <summary>
        /// Return frame log position
        /// </summary>
        public long Position
        {
            get { return position; }
            set { position = value; }
        }

        int fileIndex = -1;
        /// <summary>
        /// Return frame file index
        /// </summary>
        public int FileIndex
        {
            get { return fileIndex; }
            set { fileIndex = value; }
        }

        /// <summary>
        /// Default stamp for a second with no set stamp.
        /// </summary>
        long stamp = 999999999999;

        public long Stamp
        {
            get { return stamp; }
            set { stamp = value; }
        }

        public DateTime StampDateTime
        {
            // The stamp is read as DateTime binary form, so it must come from DateTime.ToBinary.
            get { return DateTime.FromBinary(stamp); }
        }
    }
}
