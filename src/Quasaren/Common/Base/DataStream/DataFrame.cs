using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Enums;
using System;
namespace Quasaren.Common.Base.DataStream
{
	/// <summary>
	/// One transport frame laid out as header, then data, then metadata. Fisheye metadata is parsed
	/// into FisheyeParams.
	/// </summary>
	[Serializable]
	public class DataFrame : Interfaces.NBuffer.IDataItem, IDisposable
	{
        public const int MAX_DATA_LENGTH = 2 * 1024 * 1024;

        #region protected members
		public HeadFrame head;
		public byte[] metadata;
		public byte[] data;
		private DateTime timestamp = DateTime.MinValue;
		private int nrFrame = -1;
        private bool isRec = false;
		private FisheyeParameters fisheyeParams = new FisheyeParameters();
        
        [NonSerialized]
        private bool dontRender = false;
        #endregion

        #region public methods
        public static DataFrame CreateEvent(FrameType type)
        {
            // The event header carries the requested frame type.
            return new DataFrame(new HeadFrameEvent() { FrameType = type }, null);
        }

        /// <summary>
        /// DataLength in the header is always made to match the array given.
        /// </summary>
        public DataFrame(HeadFrame hf, byte[]? data)
        {
            head = hf;
            if (data != null)
            {
                head.DataLength = data.Length;
            } 
            else
            {
                head.DataLength = 0;
            }
            this.data = data;
            timestamp = DateTime.Now;
        }

        private DataFrame(HeadFrame hf)
        {
            head = hf;
        }

        public static DataFrame CreateEmptyDataFrame(HeadFrame hf, DateTime timestamp)
        {
            return new DataFrame(hf) { DataTimeStamp = timestamp };
        }

        public static DataFrame CreateFrame_eAuthorizationFailed()
        {
            return new DataFrame(new HeadFrame() { FrameType = FrameType.eAuthorizationFailed });
        }

        public static DataFrame? FromBinary(byte[] buff)
        {
            DataFrame df = null;
            HeadFrame hf = null;
            if (buff != null)
            {
                if (buff.Length >= HeadFrame.SIZE_HEADER)
                {
                    // Byte 13 of the header holds the stream type and chooses which header
                    // subclass parses the buffer.
                    switch ((StreamType)buff[13])
                    {
                        case StreamType.Video:
                            hf = new HeadFrameVideo(buff, 0);
                            break;
                        case StreamType.Audio:
                            hf = new HeadFrameAudio(buff, 0);
                            break;
                        case StreamType.Events:
                            hf = new HeadFrameEvent(buff, 0);
                            break;
                        default:
                            hf = new HeadFrame(buff, 0);
                            break;
                    }
                }
                if (hf != null)
                {
                    byte[] metadata = null;
                    if (buff.Length > HeadFrame.SIZE_HEADER)
                    {
                        // Payloads of 2 MiB or more are skipped, and the frame keeps its header
                        // with no data.
                        if (hf.DataLength > 0 && hf.DataLength < MAX_DATA_LENGTH)
                        {
                            try
                            {
                                byte[] data = new byte[hf.DataLength];
                                // If the buffer is shorter than the declared length, the copy
                                // throws and the exception is swallowed, so the frame falls back
                                // to having no data.
                                Array.Copy(buff, HeadFrame.SIZE_HEADER, data, 0, data.Length);
                                df = new DataFrame(hf, data);
                            }
                            catch (Exception)
                            {

                            }
                        }
                        if (hf.MetadataLen > 0
                            && hf.DataLength >= 0
                            && (long)HeadFrame.SIZE_HEADER + hf.DataLength + hf.MetadataLen <= buff.Length)
                        {
                            metadata = new byte[hf.MetadataLen];
                            Array.Copy(buff, HeadFrame.SIZE_HEADER + hf.DataLength, metadata, 0, metadata.Length);
                            if (hf is HeadFrameVideo && ((HeadFrameVideo)hf).IsFisheye)
                            {
                                if (df == null)
                                {
                                    df = new DataFrame(hf, null);
                                }
                                df.fisheyeParams.FromBinary(metadata);
                            }
                        }
                    }
                    if (df == null)
                    {
                        df = new DataFrame(hf, null);
                    }
                    // Metadata is attached whether or not the data itself was read.
                    df.metadata = metadata;
                }
            }
            return df;
        }

        public byte[] ToArray()
        {

            if (metadata != null)
            {
                // MetadataLen is a short, so metadata over 32767 bytes gets a wrong length.
                head.MetadataLen = (short)metadata.Length;
            }
            byte[] headBuff = head.ToBinary();
            int lenData = 0;
            if (data != null)
                lenData = this.data.Length;

            int currentPos = 0;
            // Sized from head.MetadataLen, which is only refreshed when metadata is not null; a
            // stale length leaves zero padding at the end.
            byte[] result = new byte[headBuff.Length + lenData + head.MetadataLen];
            Array.Copy(headBuff, result, headBuff.Length);
            currentPos += headBuff.Length;
            if (lenData != 0)
            {
                Array.Copy(this.data, 0, result, currentPos, lenData);
                currentPos += lenData;
            }

            if (metadata != null)
            {
                Array.Copy(metadata, 0, result, currentPos, metadata.Length);
            }

            return result;
        }


        #endregion
        #region public properties

        /// <summary>
        /// Leaves out the metadata; Size counts it.
        /// </summary>
        public int BuffSize
        {
            get
            {
                return
                    head.HeaderConstSize
                    + (this.data != null ? this.data.Length : 0);
            }
        }


        public bool IsFullFrame
        {
            get
            {
                return (head != null) ? FrameTypeConst.IsKeyFrame(head.FrameType) : false;
            }
        }

        public bool IsVirtualKeyFrame
        {
            get
            {
                return
                        head?.FrameType == FrameType.vH264_VI
                    ||  head?.FrameType == FrameType.vH265_VI
                    ;
            }
        }

        public bool IsVideoFrame
        {
            get
            {
                return head.StreamType == StreamType.Video;
            }
        }


        public bool IsAudioFrame
        {
            get
            {
                return head.StreamType == StreamType.Audio;
            }
        }

        public bool IsMotionDetectedFrame
        {
            get
            {
                return head.FrameType == FrameType.eMotionDetected;
            }
        }

        public bool IsPcmFrame
        {
            get
            {
                return head.FrameType == FrameType.aPCM;
            }
        }

        public bool IsControlFrame
        {
            get
            {
                return head.StreamType == StreamType.Controls;
            }
        }

        public int Size
        {
            get
            {
                return
                    head.HeaderConstSize
                    + (this.data != null ? this.data.Length : 0)
                    + (this.metadata != null ? this.metadata.Length : 0);
            }
            // The setter does nothing, so Size always comes from the current contents.
            set
            {
            }
        }

        public int NrFrame
        {
            get
            {
                return nrFrame;
            }
            set
            {
                this.nrFrame = value;
            }
        }
        public long Stamp
        {
            get
            {
                return timestamp.ToBinary();
            }
            set
            {
                timestamp = DateTime.FromBinary(value);
            }
        }

        public DateTime DataTimeStamp
        {
            get
            {
                return timestamp;
            }
            set
            {
                timestamp = value;
            }
        }

        /// <summary>
        /// Builds a new array on every read.
        /// </summary>
        public byte[] Buff
        {
            get
            {
                return ToArray();
            }
        }

        #endregion
        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
        }

        // Protected implementation of Dispose pattern.
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (head != null)
                {
                    head.Dispose();
                }
                // There is no finalizer here; this only keeps derived finalizers from running.
                GC.SuppressFinalize(this);
            }
        }

        #endregion IDisposable Support
        public override string ToString()
        {
            if (this.head != null)
            {
                return string.Format("{0}, {1}, {2}, RT:{3}, ST{4}, Length= {5}",
                    head.Id, head.StreamType, head.FrameType,
                    DataTimeStamp.ToString("dd/MM/yy H:mm:ss.fff"),
                    head.TimeStamp.ToString("dd/MM/yy H:mm:ss.fff"),
                    head.DataLength);
            }
            return base.ToString();
        }

        #region Head accessors
        public bool IsRec
        {
            get
            {
                return isRec;
            }
            set
            {
                isRec = value;
            }
        }

        public bool IsInPanic
        {
            get
            {
                return head.InPanic;
            }
            set
            {
                head.InPanic = value;
            }
        }

        public bool IsInMotion
        {
            get
            {
                return head.InMotion;
            }
            set
            {
                head.InMotion = value;
            }
        }

        public bool IsInThermalDetection
        {
            get
            {
                return head.InThermalDetection;
            }
            set
            {
                head.InThermalDetection = value;
            }
        }

        public bool IsInAnalyticDetection
        {
            get
            {
                return head.IsInAnalyticDetection;
            }
            set
            {
                head.IsInAnalyticDetection = value;
            }
        }

        public bool IsInAlarm
        {
            get
            {
                return head.InAlarm;
            }
            set
            {
                head.InAlarm = value;
            }
        }

        public bool IsInComunicate
        {
            get
            {
                return head.InComunicate;
            }
            set
            {
                head.InComunicate = value;
            }
        }
        public UInt32 FrameId
        {
            get
            {
                return head.Id;
            }
            set
            {
                head.Id = value;
            }
        }

        public HeadFrameVideo VideoHeader
        {
            get
            {
                return head as HeadFrameVideo;
            }
        }

        public HeadFrameAudio? AudioHeader
        {
            get => head as HeadFrameAudio;
        }

        public HeadFrameEvent EventHeader
        {
            get
            {
                return head as HeadFrameEvent;
            }
        }
        #endregion

        public FisheyeParameters FisheyeParams
        {
            get { return this.fisheyeParams; }
        }

        public int MetadataLenght
        {
            get
            {
                return this.metadata != null ? this.metadata.Length : 0;
            }
        }

        public bool DoNotRender
        {
            get { return this.dontRender; }
            set { this.dontRender = value; }
        }

        public static DataFrame CreateFrameWithInputEvent(bool value)
        {
            HeadFrameEvent header = new HeadFrameEvent((sbyte)0,
                                                        (FrameType)((byte)FrameType.eDigitalInput | (byte)StreamType.Events));
            DataEventIO inputEvent = DataEventIO.CreateWithInputEvent(value);
            DataFrame dataframe = new DataFrame(header, inputEvent.ToArray());
            return dataframe;
        }

        public static DataFrame CreateFrameWithOutputEvent(bool value)
        {
            HeadFrameEvent header = new HeadFrameEvent((sbyte)0,
                                                        (FrameType)((byte)FrameType.eDigitalInput | (byte)StreamType.Events));
            DataEventIO outputEvent = DataEventIO.CreateWithOutputEvent(value);
            DataFrame dataframe = new DataFrame(header, outputEvent.ToArray());
            return dataframe;
        }
    }
}
