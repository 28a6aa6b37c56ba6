/*
 * Pairs a file header with its list of frame headers as read from a recording file. Length is the
 * byte position where frame data begins: the file header's Length plus each frame header's
 * HeaderConstSize.
 */
using System.Collections.Generic;
using Quasaren.Common.Enums;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Static;

namespace Quasaren.FileSystem.DataFile
{
    public class Headers
    {
        private HeadFile hf;
        private List<HeadFrame> lstHF;
        public HeadFile HeadFile
        {
            get { return hf; }
            set
            {
                this.hf = value;
            }
        }

        public List<HeadFrame> HeadFrameList
        {
            get { return lstHF; }
            set
            {
                lstHF = value;
            }
        }

        /// <summary>
        /// Returns 0 when either part is missing; FrameBuffer.ReadFromFile seeks to this value.
        /// </summary>
        public int Length
        {
            get {
                int length = 0;
                if (hf == null)
                    return 0;
                length = hf.Length ;

                if (lstHF == null)
                    return 0;
                foreach (var item in lstHF)
                {
                    length += item.HeaderConstSize;
                }
                return length; }
        }
    }
}
