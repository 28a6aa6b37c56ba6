/*
 * Decoder contract: InitDecoder sets it up, DecodeFrame takes a DataFrame by reference, and
 * GetDecodedData returns the result as an untyped object.
 */
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Interfaces
{
    public interface IDecoder
    {
        ReturnCode DecodeFrame(ref DataFrame data);
        object GetDecodedData();

        void InitDecoder();

    }
}
