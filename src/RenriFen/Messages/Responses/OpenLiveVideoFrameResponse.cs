/*
 * Wraps a live video frame packet. After base parsing, Data is replaced with a copy of the first
 * length bytes of the buffer, header included. EncodedFrameData returns that copy and ToBytes
 * resends it as is. The frame has no related request.
 */
using System;
using RenriFen.Interfaces;

namespace RenriFen.Messages.Responses
{
    public class OpenLiveVideoFrameResponse : BelleMexResponse, IFrameResponse
    {
        #region IFrameResponse 成员

        public override bool HasRelatedRequest
        {
            get { return false; }
        }

        public byte[] EncodedFrameData
        {
            get {
                return (byte[])this.Data;
            }
        }
        #endregion

        public OpenLiveVideoFrameResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, Enums.CommunicateType.LiveVideoData)
        {
            byte[] frameData = new byte[length];
            Array.Copy(headerAndData, 0, frameData, 0, length);
            Data = frameData;
        }

        public override byte[] ToBytes()
        {
            return this.EncodedFrameData;
        }
    }
}
