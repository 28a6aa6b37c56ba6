/*
 * Decodes an event-log search reply into a list of RECORD_EVENT_LOG records. ProcessData calls
 * ReadListFromStream only for a non-empty payload, and the returned list is stored in both
 * listDatesAll and ListDatesO. An empty or null payload, or the parameterless constructor, sets
 * isEmpty instead.
 */
using Quasaren.Vss.Devices.Nvr6kClient.Native;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Quasaren.Vss.Devices.Nvr6kClient.Messages
{
    public class MessageEventSearch : MessageResponse
    {
        
        /// <summary>
        /// Set when this object is constructed.
        /// </summary>
        public DateTime create_time = DateTime.Now;

        List<RECORD_EVENT_LOG> listDatesO;
        public List<RECORD_EVENT_LOG> listDatesAll = new List<RECORD_EVENT_LOG>();
        
        public bool isEmpty = false;


        /// <summary>
        /// Wraps an already received response through CopyFrom.
        /// </summary>
        public MessageEventSearch(MessageResponse msg)
        {
            CopyFrom(msg);
        }

        /// <summary>
        /// Marks the result as empty, with no payload to decode.
        /// </summary>
        public MessageEventSearch() {

            this.isEmpty = true;

        }

        public List<RECORD_EVENT_LOG> ListDatesO 
        {
            get
            {
                return listDatesO;
            }
            set
            {
                listDatesO = value;
            } 
        }

        List<RECORD_EVENT_LOG> ReadListFromStream()
        {
            var cmd = (NET_PROTOCOL_CMD_DEF)(header.dwCmdType & 0x0FFFFFFF);

            if (data.Length != 0)
            {

                byte[] byData = new byte[data.Length];

                System.Text.StringBuilder strInfo = new System.Text.StringBuilder();

                // The payload starts with a TVT_NET_DATA_HEAD followed by an ECMS_PACKCMD. Each is
                // marshalled from its own copied byte range.
                Int32 indexOfStruct = Marshal.SizeOf(typeof(TVT_NET_DATA_HEAD));
                byte[] headBytes = new byte[indexOfStruct];

                byte[] DataWythByte = data;

                Array.Copy(DataWythByte, 0, headBytes, 0, indexOfStruct);


                object objectdata = new TVT_NET_DATA_HEAD();
                Utils.ByteArrayToStructure(headBytes, ref objectdata, true);

                TVT_NET_DATA_HEAD Head = (TVT_NET_DATA_HEAD)objectdata;


                Int32 indexOfPECMSS = Marshal.SizeOf(typeof(ECMS_PACKCMD));
                byte[] fg = new byte[indexOfPECMSS];

                Array.Copy(DataWythByte, indexOfStruct, fg, 0, indexOfPECMSS);


                object objectdata2 = new ECMS_PACKCMD();
                Utils.ByteArrayToStructure(fg, ref objectdata2, true);

                int count;
                // The record count comes from Head.dataLen, falling back to the message header's
                // dwDataLen when that is zero. It is then capped by how many whole records fit in
                // the payload. If the record struct were 100 bytes, a dataLen of 300 with a
                // 250-byte payload would give min(3, 2) = 2.
                if (Head.dataLen != 0)
                {
                    count = (int)Head.dataLen / Marshal.SizeOf(typeof(RECORD_EVENT_LOG));
                }
                else
                {
                    count = header.dwDataLen / Marshal.SizeOf(typeof(RECORD_EVENT_LOG));
                }
                count = Math.Min(count, DataWythByte.Length / Marshal.SizeOf(typeof(RECORD_EVENT_LOG)));

                List<RECORD_EVENT_LOG> m_RecordFilePath = new List<RECORD_EVENT_LOG>();

                // Each record is copied into its own buffer at i times the record size and
                // marshalled separately. With a count of 0 the list stays empty rather than null.
                for (int i = 0; i < count; i++)
                {
                    int indexOfRECORD_EVENT_LOG = Marshal.SizeOf(typeof(RECORD_EVENT_LOG));
                    byte[] tg = new byte[indexOfRECORD_EVENT_LOG];

                    Array.Copy(DataWythByte, i * indexOfRECORD_EVENT_LOG, tg, 0, indexOfRECORD_EVENT_LOG);

                    object objectdata3 = new RECORD_EVENT_LOG();
                    Utils.ByteArrayToStructure(tg, ref objectdata3, true);

                    RECORD_EVENT_LOG m_RecordFilePath1 = (RECORD_EVENT_LOG)objectdata3;

                    m_RecordFilePath.Add(m_RecordFilePath1);

                }
                this.listDatesAll = m_RecordFilePath;

            }
            else
            {
                // Reached only by a direct call with an empty payload, since ProcessData checks
                // the length first. listDatesAll then becomes null.
                this.listDatesAll = null;
            }


            return listDatesAll;

        }

        protected override bool ProcessData(byte[] data)
        {
            if(data != null && data.Length > 0) 
                this.ListDatesO = ReadListFromStream();
            else
                this.isEmpty = true;
            return true;
        }


    }
}
