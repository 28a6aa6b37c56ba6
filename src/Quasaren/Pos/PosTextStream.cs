/*
 * Carries one line of point-of-sale text with its local arrival time, stream id and text type.
 * Both constructors mark it live with stream id -1, and only the factory can set the ANPR type at
 * creation.
 */
using System;

namespace Quasaren.Pos
{
    [Serializable]
    public class PosTextStream
    {
        private bool isLiveText;
        private int streamId;
        private string line;
        private DateTime time;
        private PosTextType postType = PosTextType.Standard;

        public PosTextStream()
        {
            this.isLiveText = true;
            this.streamId = -1;
            // The parameterless constructor fills Line with a placeholder instead of leaving it
            // null.
            this.line = "empty";
            this.time = DateTime.Now;
            this.postType = PosTextType.Standard;
        }

        public PosTextType PostType { get => postType; set => postType = value; }

        public bool IsLiveText { get => isLiveText; set => isLiveText = value; }

        public int StreamId { get => streamId; set => streamId = value; }

        public string Line { get => line; set => line = value; }

        public DateTime Time { get => time; set => time = value; }

        public static PosTextStream CreateLiveText(string line, bool IsAnpr = false)
        {
            return new PosTextStream(line, IsAnpr);
        }

        private PosTextStream(string line, bool IsAnpr)
        {
            this.line = line;
            this.time = DateTime.Now;
            isLiveText = true;
            streamId = -1;
            // Otherwise postType keeps its field initializer, Standard.
            if(IsAnpr) this.postType = PosTextType.ANPR;
        }
    }
}
