/*
 * Default INSerialize implementation: ToBinry yields null and FromBinary does nothing, both
 * virtual for derived types.
 */
namespace Quasaren.FileSystem.DataFile
{
    public class NSerialize:INSerialize
    {
        public virtual byte[] ToBinry()
        {
            return null;
        }


        public virtual void FromBinary(byte[] buff, int offset)
        {

        }
    }
}
