using Quasaren.Common.Base.DIO;
using Quasaren.Common.Enums;
namespace Quasaren.Common.Base.DataStream
{
    /// <summary>
    /// Digital I/O event: a one-byte count after the base header, then one byte per I/O line.
    /// </summary>
    [Serializable]
    public class DataEventIO : DataEvent
    {
        protected List<DescIO> ios = new List<DescIO>();

        public const int DATA_IO_BEGIN = DATA_EVENT_LENGTH;
        public const int COUNT_INDEX = DATA_IO_BEGIN;
        public const int DATA_IO_INDEX = COUNT_INDEX + 1;

        public const int COUNT_SIZE = 1;
        public const int DATA_IO_LENGHT = DATA_EVENT_LENGTH + COUNT_SIZE;


        #region public properties
        public List<DescIO> IOs
        {
            get
            {
                return ios;
            }
        }
        #endregion

        #region public methods
        protected DescIO GetDesc(byte ioBinary)
        {
            DescIO desc = new DescIO();
            // Bit 0x10 is input and 0x20 is output; when both are set, input wins. Bit 0x01
            // carries the level.
            if ((ioBinary & 0x10) == 0x10)
            {
                desc.type = DIOType.Input;
            }
            else if ((ioBinary & 0x20) == 0x20)
            {
                desc.type = DIOType.Output;
            }
            else
            {
                desc.type = DIOType.Undirected;
            }

            desc.value = ((ioBinary & 0x01) == 0x01);
            return desc;
        }

        public DescIO this[int index]
        {
            get
            {
                return GetIO(index);
            }
        }

        public DescIO GetIO(int id)
        {
            if (ios == null) return null;
            // Returns null for an index past the end; a negative index still throws.
            if(id >= ios.Count) return null;
            return ios[id];
        }

        public int Count
        {
            get 
            {
                if(ios == null) return 0;
                return ios.Count;
            }
        }

        public override ReturnCode FromBinary(byte[] data, int offset = 0)
        {
            ReturnCode ret = base.FromBinary(data, offset);
            if(ret != ReturnCode.OK)
                return ret;

            // Needs at least the count byte after the header.
            if(DATA_IO_BEGIN >= (data.Length - offset)) return ReturnCode.error;

            int count = data[DATA_IO_BEGIN + offset];
            // A count larger than the bytes left is rejected rather than truncated.
            if (count > (data.Length - offset - DATA_IO_INDEX)) return ReturnCode.error;
            ios.Clear();
            for(int i = 0; i < count; i++)
            {
                ios.Add(GetDesc(data[DATA_IO_INDEX + i + offset]));
            }


            return ReturnCode.OK;
        }

		public static DataEventIO Create(byte[] data, int offset = 0)
		{
			DataEventIO evt = new DataEventIO();

			if(evt.FromBinary(data, offset) == ReturnCode.OK)
				return evt;
			return null;
		}

        public override int GetDataSize()
        {
            return base.GetDataSize() + COUNT_SIZE + Count;
        }

        public override byte[] ToArray()
        {
            dataLength = COUNT_SIZE + Count;
            byte[] dataBase = base.ToArray();
            byte[] data;

            int ioCount = 0;
            if(ios != null)
                ioCount = ios.Count;

            // Five header bytes, one count byte and one byte per I/O; two I/Os give eight bytes.
            // dataLength is set before base.ToArray above reads it.
            data = new byte[DATA_IO_LENGHT + ioCount];
            Array.Copy(dataBase, data, dataBase.Length);
            
            // The count is one byte, so more than 255 I/Os wrap around in the encoding.
            WriteIntValue(ref data, COUNT_INDEX, COUNT_SIZE, ioCount);

            if(ios != null)
            {
                for(int i=0; i < ios.Count; i++)
                {
                    data[DATA_IO_INDEX + i] = ios[i].ToBinary();
                }
            }

            return data;
        }

        public static DataEventIO CreateWithInputEvent(bool value)
        {
            DataEventIO dataInputEvent = new DataEventIO()
            {
                IOs = { new DescIO(DIOType.Input, value) }
            };
            return dataInputEvent;
        }

        public static DataEventIO CreateWithOutputEvent(bool value)
        {
            DataEventIO dataOutputEvent = new DataEventIO()
            {
                IOs = { new DescIO(DIOType.Output, value) }
            };
            return dataOutputEvent;
        }
        #endregion

        [Serializable]
        public class DescIO
        {
            public DIOType type;
            public bool value;

            public DescIO()
            {

            }
            public DescIO(DIOType t, bool val) : this()
            {
                type = t;
                value = val;
            }

            public byte ToBinary()
            {
                byte ioValue = 0;
                switch (type)
                {
                    case DIOType.Undirected:
                        ioValue = 0x00;
                        break;
                    case DIOType.Input:
                        ioValue = 0x10;
                        break;
                    case DIOType.Output:
                        ioValue = 0x20;
                        break;
                }

                ioValue |= Convert.ToByte(value);

                return ioValue;

            }

        }
    }
}
