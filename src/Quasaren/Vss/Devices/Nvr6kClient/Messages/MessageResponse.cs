/*
 * Parses a binary device response laid out as a fixed header struct, an optional extension struct
 * chosen by header.byExtendInfo, and a payload whose length the header declares. FromStream fills
 * a plain instance through ReadFromBuffer. It then picks a subclass from the command type, passing
 * it the header and payload; unhandled commands are traced and returned as the plain instance, and
 * several commands yield null. Subclasses hook in through ProcessData, which the data constructor
 * and CopyFrom call once data is set. ReadData and ReadFromStream pull exact byte counts from a
 * NetworkStream within a timeout.
 */
using Seldelor.Utilities.Date;
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages
{
    public class MessageResponse : Message
    {
        /// <summary>
        /// Header size, plus the extension selected by byExtendInfo (1 adds extend, 2 adds
        /// extendTask, any other value adds nothing), plus the payload length when data is set;
        /// with byExtendInfo 0 and data null it equals the header size alone.
        /// </summary>
        public int MessageSize
        {
            get
            {
                int size = Marshal.SizeOf(header);
                if (header.byExtendInfo == 1)
                    size += Marshal.SizeOf(extend);
                else if (header.byExtendInfo == 2)
                    size += Marshal.SizeOf(extendTask);
                if (data != null)
                    size += data.Length;
                return size;
            }
        }
        /// <summary>
        /// Same sum as MessageSize without the payload. ReadFromBuffer uses it as the offset where
        /// the payload begins, so header must already be parsed when it is read.
        /// </summary>
        public int HeadersSize
        {
            get
            {
                int size = Marshal.SizeOf(header);
                if (header.byExtendInfo == 1)
                    size += Marshal.SizeOf(extend);
                else if (header.byExtendInfo == 2)
                    size += Marshal.SizeOf(extendTask);
                return size;
            }
        }

        /// <summary>
        /// Meaningful only when header.byExtendInfo is 2; CopyFrom uses this accessor to carry the
        /// value across.
        /// </summary>
        public ECMS_PACKCMD_EXTEND_TASK ExtendTask
        {
            get
            {
                return extendTask;
            }

            set
            {
                extendTask = value;
            }
        }

        /// <summary>
        /// Meaningful only when header.byExtendInfo is 1.
        /// </summary>
        public ECMS_PACKCMD_EXTEND Extend
        {
            get
            {
                return extend;
            }

            set
            {
                extend = value;
            }
        }

        // Flags
        public bool stopquery = false;

        // Parsed data
        private ECMS_PACKCMD_EXTEND extend;
        /// <summary>
        /// Filled by ReadFromBuffer only for byExtendInfo 2; otherwise it keeps its default.
        /// </summary>
        private ECMS_PACKCMD_EXTEND_TASK extendTask;
        public ECMS_LOGIN_SUCCESS_INFO success;
        public ECMS_NET_REPLY_RESULT result;

        public List<Object> odczytogolny;
        /// <summary>
        /// Set through Setrec_parameter; FromStream gives play-stream messages a new empty list.
        /// </summary>
        public List<Object> odczyt_rec;
        


        
        public bool dontstop;

        /// <summary>
        /// Payload following the headers; ReadFromBuffer never makes it longer than the bytes
        /// actually present.
        /// </summary>
        public byte[] data;
        /// <summary>
        /// Leaves header at its default; FromStream relies on this before filling it with
        /// ReadFromBuffer.
        /// </summary>
        public MessageResponse() {
        }
        /// <summary>
        /// ProcessData is virtual, so a subclass override runs here, before the derived constructor
        /// body has executed.
        /// </summary>
        public MessageResponse( ECMS_PACKCMD header, byte[] data)
        {
            this.header = header;
            this.data = data;
            ProcessData(data);
        }
        /// <summary>
        /// Copies the header, both extensions and the payload array reference (the array itself is
        /// shared), then runs this instance's ProcessData on it.
        /// </summary>
        public void CopyFrom(MessageResponse res) {
            header = res.header;

            this.Extend = res.Extend;
            this.ExtendTask = res.ExtendTask;
            this.data = res.data;

            ProcessData(data);
        }
        public void Setrec_parameter( List<Object> frame_parameter )
        {
            this.odczyt_rec = frame_parameter;       
        }
        public void adontstop(bool stop )
        {
            this.dontstop = stop;

        }
        public void stopplayback()
        {
            this.stopquery = true;
        }
        /// <summary>
        /// Returns a subclass instance for known commands, the plain instance for unknown ones, and
        /// null for the cases that break out of the switch.
        /// </summary>
        public static MessageResponse FromStream(byte[] buffer)
        {

            MessageResponse msg = new MessageResponse();

            if (msg.ReadFromBuffer(buffer))
            {
                // The mask keeps only the low 28 bits, so bits in the top nibble never change the
                // case chosen; 0x10000001 and 0x00000001 select the same case.
                var cmd = (NET_PROTOCOL_CMD_DEF)(msg.header.dwCmdType & 0x0FFFFFFF);
              
                    switch (cmd)
                {
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_REC_SECTION_SEARCH:
                        // The initializer assigns header again after the constructor, so
                        // ProcessData has already run with the same header passed as an argument.
                        return new MessageApiConfig(msg.header, msg.data, 200) { header = msg.header };
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_CONNECT_STATE_INFO:
                        return new MessageConnectStateInfo(msg.header, msg.data) ;
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_LOGIN:
                        return new MessageLoginRes(msg.header, msg.data) { header = msg.header };                    
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_ALARM_STATE_INFO:
                        return new MessageAlarm(msg.header, msg.data) { header = msg.header };                        
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_ALARM_STATE_INFO_EX:
                        return new MessageAlarmFaceEx(msg.header, msg.data) { header = msg.header }; 
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_READY:
                        return new MessageCMDRequestReady(msg.header, msg.data) { header = msg.header }; 
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE:
                        return new MessageApiConfig(msg.header, msg.data, 200) { header = msg.header }; 
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_RECORD_STATE_INFO:
                        return new MessageRecordStateInfo(msg.header, msg.data) ;                   
                        case NET_PROTOCOL_CMD_DEF.ECMS_CMD_LIVE_STREAM_DATA:
                            return new MessageLiveStream(msg);
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_LIVE_STREAM_START:
                        return new MessageLiveStreamStart(msg.header, msg.data) { header = msg.header }; 
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_LIVE_STREAM_STOP:
                        return new MessageStopStream(msg.header, msg.data) { header = msg.header }; 
                    // Leaving the switch with break makes FromStream return null for this command.
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_LIVE_STREAM_DATA_COMPLETE:
                        {
                            MessageStopStream msgStopStream = new MessageStopStream(msg.header, msg.data) { header = msg.header };
                            break;
                        }

                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_REC_EVENT_SEARCH:
                        {
                            return new MessageEventSearch(msg);
                        }
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_PLAY_STREAM_DATA_COMPLETE:
                        {
                            break;
                        }
                    case NET_PROTOCOL_CMD_DEF.ECMS_BUSY_PLAYBACK:
                        break;
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_REC_DATA_PLAY:
                        return new MessageRecPlayStream(msg.header, msg.data) { header = msg.header };

                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_REC_OPEN_ONLY_KEY_FRAME:
                        return new MessageRecPlayStreamOnlyKeyFrames(msg.header, msg.data) { header = msg.header };

                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_REC_DATA_FF:
                        return new MessageRecPlayStreamFF(msg.header, msg.data) { header = msg.header };

                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_REC_DATA_PAUSE:
                        return new MessageStreamDataComplete(msg.header, msg.data) { header = msg.header };

                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_PLAY_STREAM_DATA:
                        {
                            // An empty payload produces null instead of an open-stream message.
                            if(msg.header.dwDataLen == 0)
                            {
                                break;
                            }
                            List<object> odczyt_rec = new List<Object>();
                            MessageRecOpenStream msgOpenDataStream = new MessageRecOpenStream(msg);                            
                            msgOpenDataStream.Setrec_parameter(odczyt_rec);
                            return msgOpenDataStream;                            
                        }
               
                    case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_REC_DATA_STOP:
                        {
                            // Like PLAY_STREAM_DATA, an empty payload leaves the switch and
                            // returns null.
                            if(msg.header.dwDataLen == 0)
                            {
                                break;
                            }
                            MessageRecCloseDataStream msgOpenDataStream = new MessageRecCloseDataStream(msg.header, msg.data) { header = msg.header }; // read everything             
                            return msgOpenDataStream;
                        }
                    // Unknown commands are logged, and the generic message is returned with its
                    // header and payload intact.
                    default:
                        Trace.WriteLine("CMD not implemented: " + cmd.ToString());
                        return msg;
                }
            }
            return null;
        }
        /// <summary>
        /// Parses the header at offset 0 and any extension directly after it, then copies the
        /// payload that follows.
        /// </summary>
        public bool ReadFromBuffer(byte[] buffer)
        {
            header = Utils.ByteArrayToStruct<ECMS_PACKCMD>(buffer, 0);
            if (header.byExtendInfo == 1)
            {
                extend = Utils.ByteArrayToStruct<ECMS_PACKCMD_EXTEND>(buffer, Marshal.SizeOf(header));
            }
            else if (header.byExtendInfo == 2)
            {
                extendTask = Utils.ByteArrayToStruct<ECMS_PACKCMD_EXTEND_TASK>(buffer, Marshal.SizeOf(header));
            }
            // The payload length is clamped to what the buffer holds. With a 100-byte buffer, 40
            // bytes of headers and dwDataLen 100, available is 60 and 60 bytes are copied. With
            // dwDataLen 20, only 20 bytes are copied.
            int available = Math.Max(0, buffer.Length - HeadersSize);
            long declaredLength = header.dwDataLen;
            int length = (declaredLength < 0 || declaredLength > available) ? available : (int)declaredLength;
            data = new byte[length];
            try
            {
                Array.Copy(buffer, HeadersSize, data, 0, length);
            }
            catch (Exception exception) { }
            
            // Always returns true, so the null result of FromStream comes only from the cases that
            // break.
            return true;
        }

        /// <summary>
        /// Reads exactly the marshalled size of T and converts those bytes to the struct; on
        /// failure obj is default and false is returned.
        /// </summary>
        public static bool ReadFromStream<T>(NetworkStream stream, out T obj, int timeout)
        {
            byte[] src = new byte[Marshal.SizeOf(typeof(T))];
            if (ReadData(stream, src, 0, src.Length, timeout))
            {
                obj = Utils.ByteArrayToStruct<T>(src, 0);
                return true;
            }
            obj = default;
            return false;
        }

        /// <summary>
        /// Loops until size bytes are stored at buffer[offset..], since one NetworkStream.Read may
        /// return fewer bytes than requested.
        /// </summary>
        public static bool ReadData(NetworkStream streamData, byte[] buffer, int offset, int size, int timeout)
        {
            if (streamData == null)
                return false;
            int totalToRead = 0;
            DateTime timeStart = DateTime.Now;
            // Each blocking Read waits at most timeout milliseconds; a Read that times out throws
            // an IOException, which is not caught here.
            streamData.ReadTimeout = timeout;
            while (totalToRead < size)
            {
                if (!streamData.CanRead)
                    return false; // Connection lost

                int read = 0;
                // Writes after the bytes already received, asking only for the remainder.
                read = streamData.Read(buffer, totalToRead + offset, size - totalToRead);


                totalToRead += read;
                if (read == 0)
                {
                    // A zero-byte read ends the wait once the timeout has elapsed since the call
                    // began, measured through the IsTimeout extension.
                    if (timeStart.IsTimeout(timeout))
                        return false;

                    // Yields briefly between zero-byte reads instead of spinning.
                    Thread.Sleep(1);
                }
            }
            return true;
        }
        /// <summary>
        /// Override and return true if something was processed that require's confirmation
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        protected virtual bool ProcessData(byte[] data) { return true; }
    }
}
