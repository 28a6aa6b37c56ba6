/*
 * Wraps a raw backup data packet. The base parses the buffer as usual, then the constructor
 * replaces Data with a copy of the first length bytes, header included. ToBytes returns that copy
 * unchanged.
 */
using System;
using RenriFen.Interfaces;

namespace RenriFen.Messages.Responses
{
    public class DatPacketResponse : BelleMexResponse, IDatResponse
    {
        #region IDatResponse 成员

        public override bool HasRelatedRequest
        {
            get { return false; }
        }

        public byte[] DatData
        {
            get
            {
                return (byte[])this.Data;
            }
        }

        public int Length
        {
            get { return length; }
        }

        /// <summary>
        /// Byte count given at construction, equal to DatData.Length.
        /// </summary>
        private int length = 0;
        #endregion

        public DatPacketResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, Enums.CommunicateType.BackupData)
        {
            // Copying means later changes to headerAndData do not alter this packet.
            byte[] datData = new byte[length];
            Array.Copy(headerAndData, 0, datData, 0, length);
            Data = datData;
            this.length = length;
        }

        public override byte[] ToBytes()
        {
            return this.DatData;
        }
    }
}
