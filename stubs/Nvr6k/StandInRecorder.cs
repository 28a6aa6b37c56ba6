// Stand-in for a 6000-series network recorder on 127.0.0.1, written from what the client sends and reads: the greeting, the login, the XML queries of the login and channel list, a live stream of frames per channel and the record search of a day. It is no rebuild of the device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Quasaren.Vss.Devices.Nvr6kClient;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Stubs.Nvr6k
{
    /// <summary>
    /// A recorder with a few channels and a list of recordings. Each accepted connection gets the
    /// greeting (the device description, marked "head"), then its packets are answered in
    /// turn; a started live task receives a frame every FrameInterval milliseconds, a key frame
    /// with its extension info first and every tenth frame, until it is stopped.
    /// </summary>
    public class StandInRecorder : IDisposable
    {
        public class Recording
        {
            public int Channel;
            public DateTime Start;
            public DateTime End;
            public RECORD_TYPE Type = RECORD_TYPE.SCHEDULE;
        }

        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private readonly TcpListener _listener;
        private readonly Thread _acceptThread;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private volatile bool _running = true;

        public StandInRecorder(int channels = 2)
        {
            for (int i = 1; i <= channels; i++)
                ChannelNames.Add("Camera " + i);
            _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            _acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "Nvr6k stand-in" };
            _acceptThread.Start();
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public string User { get; set; } = "admin";

        public string Password { get; set; } = "123456";

        /// <summary>
        /// The recorder's address, in the maker's range, sent in the greeting.
        /// </summary>
        public byte[] Mac { get; set; } = { 0x00, 0x1B, 0x9D, 0x06, 0x00, 0x01 };

        public string Model { get; set; } = "NVR-6316-H1";

        public string Name { get; set; } = "Stand-in NVR";

        public string SoftwareVersion { get; set; } = "5.1.0";

        public List<string> ChannelNames { get; } = new List<string>();

        public List<Recording> Recordings { get; } = new List<Recording>();

        public int FrameInterval { get; set; } = 100;

        public int LoginCount { get; private set; }

        /// <summary>
        /// The commands of the XML queries received, in order.
        /// </summary>
        public List<string> Queries { get; } = new List<string>();

        /// <summary>
        /// A channel's id: its number (from 1) in the first group, as the client reads it.
        /// </summary>
        public static Guid ChannelGuid(int channel)
        {
            return new Guid(channel, 0, 0, new byte[8]);
        }

        public void Dispose()
        {
            _running = false;
            _listener.Stop();
            lock (_clients)
                foreach (TcpClient client in _clients)
                    client.Close();
        }

        private void AcceptLoop()
        {
            while (_running)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (_clients)
                    _clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true, Name = "Nvr6k stand-in session" }.Start();
            }
        }

        private class Session
        {
            public NetworkStream Stream;
            public readonly object WriteLock = new object();
            public readonly Dictionary<Guid, Thread> LiveTasks = new Dictionary<Guid, Thread>();
            public bool LoggedIn;
        }

        private void Serve(TcpClient client)
        {
            var session = new Session { Stream = client.GetStream() };
            try
            {
                SendGreeting(session);
                while (_running)
                {
                    byte[] headBytes = ReadExactly(session.Stream, Marshal.SizeOf(typeof(TVT_NET_DATA_HEAD)));
                    if (headBytes == null)
                        break;
                    TVT_NET_DATA_HEAD head = Utils.ByteArrayToStruct<TVT_NET_DATA_HEAD>(headBytes);
                    if (head.dataLen == 0)
                    {
                        // heartbeat: answered with one
                        Send(session, headBytes);
                        continue;
                    }
                    byte[] packet = ReadExactly(session.Stream, (int)head.dataLen);
                    if (packet == null)
                        break;
                    Handle(session, packet);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                lock (session.LiveTasks)
                    session.LiveTasks.Clear();
                client.Close();
            }
        }

        private void SendGreeting(Session session)
        {
            var info = new NETDEVICE_TYPE_INFO_FIRST
            {
                headFlag = BitConverter.ToUInt32(Encoding.ASCII.GetBytes("head"), 0),
                MAC = new byte[8],
                loginEncrypt = 0,
                loginNonce = new byte[3],
                byReserve = new byte[3],
                ulReserve2 = new uint[2]
            };
            Array.Copy(Mac, info.MAC, Math.Min(6, Mac.Length));
            Send(session, Utils.StructureToByteArray(info));
        }

        private void Handle(Session session, byte[] packet)
        {
            ECMS_PACKCMD cmd = Utils.ByteArrayToStruct<ECMS_PACKCMD>(packet);
            int offset = Marshal.SizeOf(typeof(ECMS_PACKCMD));
            ECMS_PACKCMD_EXTEND_TASK task = default(ECMS_PACKCMD_EXTEND_TASK);
            if (cmd.byExtendInfo == 1)
                offset += Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND));
            else if (cmd.byExtendInfo == 2)
            {
                task = Utils.ByteArrayToStruct<ECMS_PACKCMD_EXTEND_TASK>(packet, offset);
                offset += Marshal.SizeOf(typeof(ECMS_PACKCMD_EXTEND_TASK));
            }
            byte[] data = packet.Skip(offset).ToArray();

            switch ((NET_PROTOCOL_CMD_DEF)(cmd.dwCmdType & 0x0FFFFFFF))
            {
                case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_LOGIN:
                    Login(session, cmd, Utils.ByteArrayToStruct<ECMS_NET_LOGIN_INFO>(data));
                    break;
                case NET_PROTOCOL_CMD_DEF.ECMS_CMD_API_CONFIG_FOR_MOBILE when session.LoggedIn:
                    API_CONFIG_INFO config = Utils.ByteArrayToStruct<API_CONFIG_INFO>(data);
                    string xml = Utils.QuasarenEncoding.GetString(data, Marshal.SizeOf(typeof(API_CONFIG_INFO)), data.Length - Marshal.SizeOf(typeof(API_CONFIG_INFO)));
                    lock (Queries)
                        Queries.Add(config.strCMD);
                    string reply = Query(config.strCMD, XDocument.Parse(Utils.GetDataXML_FromString(xml)));
                    if (reply == null)
                        Reply(session, cmd, Const.ECMS_CMD_REPLY_FAIL_BASE, Result(ErrorCode.USER_ERROR_UNSUPPORTED_CMD));
                    else
                        Reply(session, cmd, Const.ECMS_CMD_REPLY_SUCCESS_BASE, Utils.QuasarenEncoding.GetBytes(reply));
                    break;
                case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_LIVE_STREAM_START when session.LoggedIn:
                    StartLive(session, task, Utils.ByteArrayToStruct<NET_STREAM_CTRL_INFO>(data));
                    Reply(session, cmd, Const.ECMS_CMD_REPLY_SUCCESS_BASE, Result(ErrorCode.NO_ERROR));
                    break;
                case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_LIVE_STREAM_STOP when session.LoggedIn:
                    lock (session.LiveTasks)
                        session.LiveTasks.Remove(task.taskguid);
                    Reply(session, cmd, Const.ECMS_CMD_REPLY_SUCCESS_BASE, Result(ErrorCode.NO_ERROR));
                    break;
                case NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_REC_EVENT_SEARCH when session.LoggedIn:
                    REC_DATA_SEARCH search = Utils.ByteArrayToStruct<REC_DATA_SEARCH>(data);
                    NET_REC_EVENT_CTRL_INFO channel = Utils.ByteArrayToStruct<NET_REC_EVENT_CTRL_INFO>(data, Marshal.SizeOf(typeof(REC_DATA_SEARCH)));
                    Reply(session, cmd, Const.ECMS_CMD_REPLY_SUCCESS_BASE, Search(search, channel.nodeID.nodeID_GUID));
                    break;
                default:
                    if (cmd.byHasReply != 0)
                        Reply(session, cmd, Const.ECMS_CMD_REPLY_FAIL_BASE,
                            Result(session.LoggedIn ? ErrorCode.USER_ERROR_UNSUPPORTED_CMD : ErrorCode.USER_ERROR_NOLOGIN));
                    break;
            }
        }

        private void Login(Session session, ECMS_PACKCMD cmd, ECMS_NET_LOGIN_INFO login)
        {
            if (login.username != User || login.password != Password)
            {
                Reply(session, cmd, Const.ECMS_CMD_REPLY_FAIL_BASE, Result(ErrorCode.USER_ERROR_PWD_ERR));
                return;
            }
            session.LoggedIn = true;
            LoginCount++;
            var success = new ECMS_LOGIN_SUCCESS_INFO
            {
                remoteNodeID = new Guid(Mac.Concat(new byte[10]).ToArray()),
                strRemoteNodeName = Name,
                clientDigest = new byte[20],
                transportEncryptKey = new byte[16],
                guidPCSerial = Guid.NewGuid()
            };
            Reply(session, cmd, Const.ECMS_CMD_REPLY_SUCCESS_BASE, Utils.StructureToByteArray(success));
        }

        /// <summary>
        /// The answer of an XML query, or null for a query this stand-in doesn't know.
        /// </summary>
        private string Query(string command, XDocument request)
        {
            XElement content = new XElement("content");
            switch (command)
            {
                case "queryBasicCfg":
                    content.Add(new XElement("name", Name), new XElement("deviceNumber", "1"),
                        new XElement("videoType", "PAL"), new XElement("softwareVersion", SoftwareVersion),
                        new XElement("hardwareVersion", "1.0"), new XElement("kenerlVersion", "1.0"),
                        new XElement("recordCoverSwitch", "true"), new XElement("seriesNo", "SN0001"),
                        new XElement("productModel", Model), new XElement("hardDiskNum", "1"),
                        new XElement("productSeries", "0"));
                    break;
                case "queryNodeList":
                    // the channel, sensor and alarm output nodes: channels without PTZ or fisheye
                    // lens, no sensors or outputs
                    content.Add(new XAttribute("total", "0"));
                    break;
                case "queryDevList":
                    content.Add(new XAttribute("total", ChannelNames.Count));
                    for (int i = 0; i < ChannelNames.Count; i++)
                        content.Add(new XElement("item", new XAttribute("id", ChannelGuid(i + 1).ToString("B").ToUpper()),
                            new XElement("name", ChannelNames[i]), new XElement("ip", "127.0.0.1"),
                            new XElement("userName", "admin"), new XElement("password", ""),
                            new XElement("chlType", "digital")));
                    break;
                case "queryRecStatus":
                    for (int i = 0; i < ChannelNames.Count; i++)
                        content.Add(new XElement("item",
                            new XElement("chl", new XAttribute("id", ChannelGuid(i + 1).ToString("B").ToUpper()), ChannelNames[i]),
                            new XElement("recStatus", Recordings.Any(r => r.Channel == i + 1) ? "on" : "off"),
                            new XElement("streamType", "main")));
                    break;
                case "queryStorageDevInfo":
                    break;
                case "queryDatesExistRec":
                    Guid id = Guid.Parse((string)request.Descendants("chlId").First());
                    foreach (DateTime day in Recordings.Where(r => ChannelGuid(r.Channel) == id)
                                 .SelectMany(r => Days(r)).Distinct().OrderBy(d => d))
                        content.Add(new XElement("item", day.ToString("yyyy-MM-dd")));
                    break;
                default:
                    return null;
            }
            var response = new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XElement("response", new XElement("status", "success"), content));
            return response.Declaration + "\n" + response;
        }

        private static IEnumerable<DateTime> Days(Recording r)
        {
            for (DateTime day = r.Start.Date; day <= r.End.Date; day = day.AddDays(1))
                yield return day;
        }

        /// <summary>
        /// The records of the channel that overlap the searched range (Unix seconds) and have a type
        /// of the mask, in time order, after a first record-sized slot that holds a data head and a
        /// pack command (the data head's length counting the slot and the records), as the
        /// client's reader (MessageEventSearch) takes them; no records give no data.
        /// </summary>
        private byte[] Search(REC_DATA_SEARCH search, Guid channel)
        {
            var records = new List<byte>();
            int size = Marshal.SizeOf(typeof(RECORD_EVENT_LOG));
            foreach (Recording r in Recordings.OrderBy(x => x.Start))
            {
                uint start = UnixSeconds(r.Start);
                uint end = UnixSeconds(r.End);
                if (ChannelGuid(r.Channel) != channel || end < search.dwStartTime || start > search.dwEndTime
                    || ((ushort)r.Type & search.uEventTypeMASK) == 0)
                    continue;
                var log = new RECORD_EVENT_LOG { type = (uint)r.Type, dwStartTime = start, dwEndTime = end };
                log.nodeID.nodeID_GUID = channel;
                records.AddRange(Utils.StructureToByteArray(log));
            }
            if (records.Count == 0)
                return new byte[0];
            var head = new TVT_NET_DATA_HEAD
            {
                debugHead = Quasaren.Vss.Devices.Nvr6kClient.Request.Request.DEBUG_HEAD,
                dataLen = (uint)(size + records.Count)
            };
            var cmd = new ECMS_PACKCMD
            {
                CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_REQUEST_REC_EVENT_SEARCH,
                dwDataLen = size + records.Count
            };
            byte[] slot = new byte[size];
            byte[] headBytes = Utils.StructureToByteArray(head);
            headBytes.CopyTo(slot, 0);
            Utils.StructureToByteArray(cmd).CopyTo(slot, headBytes.Length);
            return slot.Concat(records).ToArray();
        }

        private static uint UnixSeconds(DateTime time)
        {
            return (uint)(time.ToUniversalTime() - Epoch).TotalSeconds;
        }

        private void StartLive(Session session, ECMS_PACKCMD_EXTEND_TASK task, NET_STREAM_CTRL_INFO ctrl)
        {
            var streamType = (ECMS_STREAM_TYPE)ctrl.streamType;
            if (streamType != ECMS_STREAM_TYPE.LIVE_FIRST_STREAM && streamType != ECMS_STREAM_TYPE.LIVE_SECOND_STREAM)
                return;
            var thread = new Thread(() => SendFrames(session, task.taskguid, ctrl.nodeID.nodeID_GUID, streamType))
            {
                IsBackground = true,
                Name = "Nvr6k stand-in live"
            };
            lock (session.LiveTasks)
                session.LiveTasks[task.taskguid] = thread;
            thread.Start();
        }

        private void SendFrames(Session session, Guid taskGuid, Guid channel, ECMS_STREAM_TYPE streamType)
        {
            uint index = 0;
            while (_running)
            {
                lock (session.LiveTasks)
                    if (!session.LiveTasks.ContainsKey(taskGuid))
                        return;
                bool key = index % 10 == 0;
                if (!SendFrame(session, channel, streamType, index, key))
                    return;
                index++;
                Thread.Sleep(FrameInterval);
            }
        }

        /// <summary>
        /// One H.264 frame (an IDR or a P slice of made-up bytes) as a live stream data packet:
        /// stream header, frame header, on a key frame the extension info, then the frame.
        /// </summary>
        private bool SendFrame(Session session, Guid channel, ECMS_STREAM_TYPE streamType, uint index, bool key)
        {
            var frame = new List<byte> { 0, 0, 0, 1, (byte)(key ? 0x65 : 0x41) };
            for (int i = 0; i < (key ? 2000 : 300); i++)
                frame.Add((byte)((i + index) % 251 + 1));

            var extension = new FRAME_EXTENSION_INFO();
            extension.video_frame_ext_Info = new VIDEO_FRAME_EXT_INFO
            {
                byVersion = 1,
                dwVideoEncodeType = (int)VIDEO_CODEC_USE.ECMS_VIDEO_ENCODE_TYPE_H264,
                swVideoWidth = (ushort)(streamType == ECMS_STREAM_TYPE.LIVE_FIRST_STREAM ? 1920 : 640),
                swVideoHeight = (ushort)(streamType == ECMS_STREAM_TYPE.LIVE_FIRST_STREAM ? 1080 : 360)
            };
            byte[] extensionBytes = key ? Utils.StructureToByteArray(extension) : new byte[0];

            var streamHeader = new STREAM_HEADER_INFO
            {
                swFlag = 0x4D414D41,
                StreamType = streamType,
                IsKeyFrame = key,
                nodeID = channel,
                dwBufferLen = (uint)frame.Count,
                dwSendFrameIndex = index
            };
            var frameHeader = new FRAME_HEADER_INFO
            {
                byFrameType = FRAME_TYPE.VIDEO,
                byExtInfoLen = (byte)extensionBytes.Length,
                dwRealFrameLen = (uint)frame.Count
            };
            DateTime now = DateTime.Now;
            streamHeader.ftRecTime.Time = now;
            frameHeader.ftDevTime.Time = now;
            frameHeader.ftECMSTime.Time = now;

            byte[] data = Utils.StructureToByteArray(streamHeader)
                .Concat(Utils.StructureToByteArray(frameHeader))
                .Concat(extensionBytes)
                .Concat(frame).ToArray();
            var cmd = new ECMS_PACKCMD
            {
                cmdProtocolVer = Quasaren.Vss.Devices.Nvr6kClient.Request.Request.ECMS_NET_PROTOCOL_VER,
                CmdType = NET_PROTOCOL_CMD_DEF.ECMS_CMD_LIVE_STREAM_DATA
            };
            return Reply(session, cmd, 0, data);
        }

        private static byte[] Result(ErrorCode error)
        {
            return Utils.StructureToByteArray(new ECMS_NET_REPLY_RESULT
            {
                dwResult = (uint)error,
                szDescription = error == ErrorCode.NO_ERROR ? "" : error.ToString()
            });
        }

        /// <summary>
        /// A reply to cmd (same command and id, the command with the reply base added), or with base
        /// 0 a packet of the recorder's own.
        /// </summary>
        private bool Reply(Session session, ECMS_PACKCMD cmd, uint replyBase, byte[] data)
        {
            var header = new ECMS_PACKCMD
            {
                cmdProtocolVer = cmd.cmdProtocolVer,
                dwCmdType = (cmd.dwCmdType & 0x0FFFFFFF) | replyBase,
                dwCmdID = replyBase == 0 ? 0 : cmd.dwCmdID,
                dwDataLen = data.Length
            };
            byte[] headerBytes = Utils.StructureToByteArray(header);
            var head = new TVT_NET_DATA_HEAD
            {
                debugHead = Quasaren.Vss.Devices.Nvr6kClient.Request.Request.DEBUG_HEAD,
                dataLen = (uint)(headerBytes.Length + data.Length)
            };
            return Send(session, Utils.StructureToByteArray(head).Concat(headerBytes).Concat(data).ToArray());
        }

        private static bool Send(Session session, byte[] bytes)
        {
            try
            {
                lock (session.WriteLock)
                    session.Stream.Write(bytes, 0, bytes.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static byte[] ReadExactly(NetworkStream stream, int size)
        {
            byte[] buffer = new byte[size];
            int offset = 0;
            while (offset < size)
            {
                int read = stream.Read(buffer, offset, size - offset);
                if (read <= 0)
                    return null;
                offset += read;
            }
            return buffer;
        }
    }
}
