using System;
using RecordsType = Quasaren.Devices.Nvr5k.RecordsType;

namespace RenriFen.Utils
{
    public class DatFile
    {
        private RecordingTimeWithType range;
        private byte[] data;
        private int offset;
        private bool finished;

        public RecordingTimeWithType Range
        {
            get => range;
        }
        public byte[] Data
        {
            get => data;
        }
        public int Offset
        {
            get => offset;
        }
        public double Progress
        {
            get
            {
                if (IsFull)
                    return 1;
                if ((data == null) || (data.Length == 0))
                    return 0;
                return (offset * 1.0) / data.Length;
            }
        }
        public int RemainedLength
        {
            get
            {
                if (data != null)
                    return data.Length - offset;
                return 0;
            }
        }
        public int DataLenght
        {
            get => Offset;
        }
        public bool Finished
        {
            get => IsFull;
            set => this.finished = value;
        }
        public bool IsFull
        {
            get
            {
                if ((data != null) && (RemainedLength == 0))
                    return true;
                return false;
            }
        }

        public DatFile(RecordingTimeWithType recTime)
        {
            this.range = recTime;
        }

        public void Init(uint size)
        {
            data = new byte[size];
            offset = 0;
        }

        public void Clear()
        {
            data = null;
            offset = 0;
            finished = false;
        }

        public bool AddData(byte[] frame)
        {
            if (!IsFull && (frame != null) && (data != null))
            {
                var copyLen = frame.Length;
                if (copyLen > RemainedLength)
                    copyLen = RemainedLength;
                Array.Copy(frame, 0, data, offset, copyLen);
                offset += copyLen;
                return true;
            }
            return false;
        }
    }

    // recording data range
    public class RecordingTimeWithType
    {
        private DateTime begin = DateTime.MinValue;
        private DateTime end = DateTime.MinValue;
        private RecordsType type = RecordsType.ManualRecord;

        public DateTime Begin
        {
            get => begin;
            set => begin = value;
        }
        public DateTime End
        {
            get => end;
            set => end = value;
        }
        public RecordsType Type
        {
            get => type;
            set => type = value;
        }

        public RecordingTimeWithType(DateTime begin, DateTime end, RecordsType type)
        {
            this.begin = begin;
            this.end = end;
            this.type = type;
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}", Begin, End);
        }
    }
}
