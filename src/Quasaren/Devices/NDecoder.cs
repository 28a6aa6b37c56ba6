/*
 * Sends each DataFrame to a video, audio or event sub-decoder based on its header's StreamType,
 * and turns any exception into a failure code. InitDecoder starts all three sub-decoders in turn.
 */
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Enums;

namespace Quasaren.Devices
{
    public class NDecoder : FrameDecoder
    {
        protected VideoDecoder decoderVideo;
        protected AudioDecoder decoderAudio;
        protected EventDecoder decoderEvent;

        public VideoDecoder DecoderVideo
        {
            get { return decoderVideo; }
        }

        public AudioDecoder DecoderAudio
        {
            get { return decoderAudio; }
        }

        public EventDecoder DecoderEvent
        {
            get { return decoderEvent; }
        }

        /// <summary>
        /// The references are stored without null checks; a null one surfaces later as Fail from
        /// DecodeFrame.
        /// </summary>
        public NDecoder(VideoDecoder vd, AudioDecoder ad, EventDecoder ed)
        {
            decoderVideo = vd;
            decoderAudio = ad;
            decoderEvent = ed;
        }

        public override Quasaren.Common.Enums.ReturnCode DecodeFrame(ref Quasaren.Common.Base.DataStream.DataFrame data)
        {
            try
            {
                // The sub-decoder's own ReturnCode is ignored, so only an exception gives Fail.
                // Any other stream type returns OK without decoding anything.
                if (data.head.StreamType == StreamType.Video) decoderVideo.DecodeFrame(ref data);
                else if (data.head.StreamType == StreamType.Audio) decoderAudio.DecodeFrame(ref data);
                else if (data.head.StreamType == StreamType.Events) decoderEvent.DecodeFrame(ref data);
                else return ReturnCode.OK;
            }
            catch
            {
                // The bare catch also covers a NullReferenceException from a missing sub-decoder.
                return ReturnCode.Fail;
            }
            return ReturnCode.OK;
        }

        public override object GetDecodedData()
        {
            // Returns null whatever was decoded; the sub-decoders are exposed through the three
            // properties.
            return null;
        }

        public override void InitDecoder()
        {
            // The order is audio, event, video; nothing is caught here, so an exception skips the
            // rest.
            decoderAudio.InitDecoder();
            decoderEvent.InitDecoder();
            decoderVideo.InitDecoder();
        }
    }
}
