/*
 * Event member of the FrameDecoder family: NDecoder passes it frames whose header StreamType is
 * Events, and NDecoder.InitDecoder calls its InitDecoder second, between the audio and video
 * decoders.
 */
using System;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;

namespace Quasaren.Devices
{
    public class EventDecoder : FrameDecoder
    {
        public override Quasaren.Common.Enums.ReturnCode DecodeFrame(ref Quasaren.Common.Base.DataStream.DataFrame data)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object GetDecodedData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void InitDecoder()
        {
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
