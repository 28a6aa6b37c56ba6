using RenriFen.Enums;
using RenriFen.Structures;
using System;
using System.Collections.Generic;

namespace RenriFen.Messages.Responses
{
    /// <summary>
    /// Login reply; it exposes the device capabilities that the rest of the session depends on.
    /// </summary>
    public class LoginResponse : BelleMexResponse
    {
        private LoginAnswerCommandData loginAnswer
        {
            get { return (LoginAnswerCommandData)Data; }
        }

        public LoginResponse(byte[] headerAndData, int length)
            : base(headerAndData, length, Enums.CommunicateType.Login)
        {
        }

        /// <summary>
        /// Returns the raw bytes of the structure field; no text decoding is applied.
        /// </summary>
        public byte[] SerialNumber
        {
            get { return loginAnswer.sSerialNumber; }
        }

        /// <summary>
        /// Description:Amount of alarm input.
        /// </summary>
        public int AlarmInputCount
        {
            // These getters cast Data without a null check, so they throw when the login payload
            // was too short to parse.
            get { return loginAnswer.byAlarmInPortNum; }
        }

        /// <summary>
        /// Description: Amount of alarm output.
        /// </summary>
        public int AlarmOutputNumber
        {
            get { return loginAnswer.byAlarmOutPortNum; }
        }

        /// <summary>
        /// Description: Amount of HDD.
        /// </summary>
        public int HardDiskCount
        {
            get { return loginAnswer.byDiskNum; }
        }

        /// <summary>
        /// Description: Version of protocol.
        /// Remark: Version 0: DVR surported only 8 channels. Video channels number should not exceeds 8.
        ///          Version 1: DVR surrpoted 16 channels. Amount of video channels when version is 1 is byChanNum.
        /// </summary>
        public int ProtocolVersion
        {
            // A later channel count is read from byChanNum, but no version check is applied here.
            get { return loginAnswer.byProtocol; }
        }

        /// <summary>
        /// Description: Amount of video channels.
        /// </summary>
        public int ChannelCount
        {
            get { return loginAnswer.byChanNum; }
        }

        public string DeviceName
        {
            get
            {
                return loginAnswer.DVRName; 
            }
        }

        /// <summary>
        /// Builds a new list on every call, one entry per element of sChanName, unused channels
        /// included.
        /// </summary>
        public List<string> ChannelNames
        {
            get
            {
                List<string> names = new List<string>();
                foreach (ChannelName name in loginAnswer.sChanName)
                {
                    names.Add(name.Name);
                }

                return names;
            }
        }
    }
}
