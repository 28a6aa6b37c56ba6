/*
 * Holds a binary frame header made of a start code, a reserved word set to zero and the length of
 * the data that follows.
 */
using System;

namespace Quasaren.Devices.Nvr5k.Messages
{
    public struct MessageHeader
    {
        private uint startCode;
        private uint reserverd;
        private uint dataLength;

        public const UInt32 START_CODE= 0xC7010000;
        public const UInt32 TERMINATION_CODE = 0xAB010000;
        
        public MessageHeader(int dataLen)
        {
            startCode = START_CODE;
            reserverd = 0;
            dataLength = (uint)dataLen;
        }

        public uint DataLength { get { return dataLength; } set { dataLength = value; } }

        /// <summary>
        /// Only the start code is checked, not the length.
        /// </summary>
        public bool IsValid { get { return startCode == START_CODE; } }


    }
}
