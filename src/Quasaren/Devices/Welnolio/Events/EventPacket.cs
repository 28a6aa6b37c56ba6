/*
 * Base type for the metadata records EventFrame extracts. FromBinary reads a record at an offset
 * and returns the next offset, and ToBinary writes it back; EventFrame compares the two constants
 * with a header's CustomId to pick the record type.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Static;

namespace Quasaren.Devices.Welnolio.Events
{
    public abstract class EventPacket
    {
	    public const int METADATA_VCA = 0x00564341;
	    public const int METADATA_MD = 0x004F4644;

        protected MetaHdr header;

        public abstract int Length { get; }

        public abstract int FromBinary(byte[] data, int offset);

        public abstract byte[] ToBinary();

        public EventPacket()
        {
        }
    }
}
