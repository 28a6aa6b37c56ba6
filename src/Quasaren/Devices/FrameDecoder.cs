/*
 * Abstract base for the IDecoder members: DecodeFrame takes a DataFrame by ref and returns a
 * ReturnCode, and subclasses also supply GetDecodedData and InitDecoder.
 */
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Interfaces;

namespace Quasaren.Devices
{
    public abstract class FrameDecoder : IDecoder
    {

        #region IDecoder Members

        public abstract Quasaren.Common.Enums.ReturnCode DecodeFrame(ref Quasaren.Common.Base.DataStream.DataFrame data);

        public abstract object GetDecodedData();


        public abstract void InitDecoder();

        #endregion

    }
}
