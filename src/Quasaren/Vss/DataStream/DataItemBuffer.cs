/*
 * Binds DataBuffer to IDataItem; without a size, the base's 50-slot default applies.
 */
using Quasaren.Common.Interfaces.NBuffer;

namespace Quasaren.Vss.DataStream
{
    public class DataItemBuffer : DataBuffer<IDataItem>
    {
        public DataItemBuffer()
        { }

        public DataItemBuffer(int size) : base(size) { }

    }
}
