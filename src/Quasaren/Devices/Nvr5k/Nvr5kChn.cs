/*
 * Drives one camera channel of an NVR device: PTZ control requests, live media reception and
 * remote-recorder plumbing. Live playback starts the channel on the device under the device's
 * SyncNet lock and opens a separate TCP data connection. FillBuffer then calls ReadFrames, which
 * reassembles packets into a block; MakeFrames splits that block into video, audio and event
 * frames, and AddFrame numbers and buffers them. PTZ moves pass through SendPtzControlCommand,
 * which drops repeats and arms a stop that OnPtzStop later sends. The local recorder is replaced
 * by an EmptyRecorder, recording state is read from the device's working status, and playback is
 * served by a separate playback channel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using Quasaren.Common;
using Quasaren.Common.Net;
using System.Drawing;
using System.Xml.Serialization;
using Quasaren.Vss.DataStream;
using System.Runtime.InteropServices;
using Quasaren.Net.TorreTo.Common;
using Quasaren.Devices.Nvr5k.Messages;
using static Quasaren.Devices.Nvr5k.Messages.RequestPtzControl;
using ReturnCode = Quasaren.Common.Enums.ReturnCode;
using DataStream = global::Quasaren.Common.Base.DataStream;
using Quasaren.Net.TorreTo.Rtp;
using Quasaren.Common.Static;
using Quasaren.FileSystem.Recorder;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base;

namespace Quasaren.Devices.Nvr5k
{
    /// <summary>
    /// Runtime connection, stream and PTZ state is marked NonSerialized, so only the base channel
    /// configuration survives serialization.
    /// </summary>
    [Serializable]
    public class Nvr5kChn : CameraChannel, Quasaren.Common.Interfaces.Devices.IMotion, Quasaren.Common.Interfaces.Devices.IMediaPath, Quasaren.Common.Interfaces.IRemoteRecorder
    {
        /// <summary>
        /// Same value as the payload part of the packet-length limit that ReadFrames checks as a
        /// literal.
        /// </summary>
        public const int ANTS_MAXMEDIAPACKETLEN = 32768;
        /// <summary>
        /// Largest FrameDataLength that MakeFrames accepts for a single media frame.
        /// </summary>
        public const int ANTS_MAXDATASIZE = 1048576;
        /// <summary>
        /// Per-stream frame counters; LiveOpen resets them to zero and AddFrame increments the one
        /// matching each frame's stream type.
        /// </summary>
        [NonSerialized]
        private uint videoId;
        [NonSerialized]
        private uint audioId;
        [NonSerialized]
        private uint eventId;
        /// <summary>
        /// IsLiveOpen treats any nonzero value as an open live session.
        /// </summary>
        [NonSerialized]
        private int handleLive;
        /// <summary>
        /// Set by AddFrame under lock(this) each time a frame enters the data buffer.
        /// </summary>
        [NonSerialized]
        private bool newData = false;
        /// <summary>
        /// Separate TCP connection for media data, opened by OpenLiveDataStream and read only
        /// through ReadData.
        /// </summary>
        [NonSerialized]
        private TcpClient tcpclientVideo;
        [NonSerialized]
        private NetworkStream streamVideo;
        /// <summary>
        /// Last nonzero pan, tilt and zoom values passed to OnPtzMove.
        /// </summary>
        [NonSerialized]
        private int ptzX;
        [NonSerialized]
        private int ptzY;
        [NonSerialized]
        private int ptzZ;
        /// <summary>
        /// Command of the last request sent, which OnPtzStop reuses so the stop names the same
        /// motion.
        /// </summary>
        [NonSerialized]
        PtzCommand lastCommand;
        /// <summary>
        /// Last request sent, compared by SendPtzControlCommand to drop repeats and cleared by
        /// OnPtzStop.
        /// </summary>
        [NonSerialized]
        RequestPtzControl lastPtzReq;
        [NonSerialized]
        private bool ptzStopReq;//если предыдущая команда была пт и надо сначала послать стоп
        [NonSerialized]
        private Size res;
        /// <summary>
        /// Frame id of the last block that ReadFrames completed.
        /// </summary>
        [NonSerialized]
        private uint lastFrameId;


        /// <summary>
        /// Records every PTZ command sent through SendPtzControlCommand, keyed by command.
        /// </summary>
        [NonSerialized]
        private Dictionary<PtzCommand, bool> ptzControlCommand = new Dictionary<PtzCommand, bool>();
        internal int HandleLive
        {
            get { return handleLive; }
            set { handleLive = value; }
        }

        /// <summary>
        /// Chains to a channel with no device and id 0, giving serializers the parameterless
        /// constructor they need.
        /// </summary>
        public Nvr5kChn()
            : this(null, 0)
        {
        }

        public Nvr5kChn(Nvr5kDev device, int id) : base (device, id)
        {
            IsFisheyeConfigurationEnabled = true;
        }

        [XmlIgnore]
        public new Nvr5kDev Device
        {
            // Plain cast of the base device, so it throws InvalidCastException if the channel was
            // built with a different device type.
            get { return (Nvr5kDev)base.Device; }
        }
        [XmlIgnore]
        Dictionary<Messages.RequestPtzControl.PtzCommand, bool> PtzControlCommand
        {
            get
            {
                // Field initializers do not run when the object is deserialized, so the dictionary
                // is recreated on first use.
                if (ptzControlCommand == null)
                    ptzControlCommand = new Dictionary<PtzCommand, bool>();
                return ptzControlCommand;
            }
        }

        /// <summary>
        /// Positive x pans right and positive y tilts up; negative z zooms in. Returns true only
        /// for a diagonal move.
        /// </summary>
        protected override bool OnPtzMove(int x, int y, int z)
        {
            RequestPtzControl cmd = new RequestPtzControl();
            cmd.Channel = ChannelIndex;
            cmd.Action = RequestPtzControl.PtzAction.Start;

            // A diagonal command carries one speed, taken from the larger axis magnitude; z is
            // ignored in this branch.
            if (x != 0 && y != 0)
            {
                cmd.Speed = CalculateSpeed(Math.Max(Math.Abs(x), Math.Abs(y)));
                if (x < 0 && y > 0)
                {
                    cmd.Command = PtzCommand.UP_LEFT;
                }
                else if (x < 0 && y < 0)
                {
                    cmd.Command = PtzCommand.DOWN_LEFT;

                }
                else if (x > 0 && y < 0)
                {
                    cmd.Command = PtzCommand.DOWN_RIGHT;

                }
                else if (x > 0 && y > 0)
                {
                    cmd.Command = PtzCommand.UP_RIGHT;
                }
                SendPtzControlCommand(cmd);
                ptzX = x;
                ptzY = y;
                return true;
            }
            else
            {
                // Single-axis moves send one command per nonzero axis, pan then tilt then zoom,
                // with zoom sent in its own request object.
                if (x != 0)
                {
                    // The diagonal branch takes every case where both x and y are nonzero, so at
                    // most one of the pan and tilt blocks runs here.
                    ptzX = x;
                    cmd.Speed = CalculateSpeed(x);
                    if (ptzX < 0) cmd.Command = PtzCommand.PAN_LEFT;
                    else cmd.Command = PtzCommand.PAN_RIGHT;
                    SendPtzControlCommand(cmd);
                }
                if (y != 0)
                {
                    ptzY = y;
                    cmd.Speed = CalculateSpeed(y);
                    if (ptzY < 0) cmd.Command = PtzCommand.TILT_DOWN;
                    else cmd.Command = PtzCommand.TILT_UP;
                    SendPtzControlCommand(cmd);
                }
                if (z != 0)
                {
                    cmd = new RequestPtzControl();
                    cmd.Channel = ChannelIndex;
                    cmd.Action = RequestPtzControl.PtzAction.Start;
                    ptzZ = z;
                    cmd.Speed = CalculateSpeed(z);
                    if (ptzZ < 0) cmd.Command = PtzCommand.ZOOM_IN;
                    else cmd.Command = PtzCommand.ZOOM_OUT;
                    SendPtzControlCommand(cmd);
                }
                return false;
            }
        }
        /// <summary>
        /// Returns false without sending when the request equals the last one, so repeated calls
        /// with the same move do not flood the device.
        /// </summary>
        bool SendPtzControlCommand(RequestPtzControl cmd)
        {
            if (cmd.Equals(lastPtzReq))
            {
                return false;
            }
            lastPtzReq = cmd;
            lastCommand = cmd.Command;
            Device.SendRequest(cmd);
            // Stamps the device with the time of the last PTZ command.
            Device.TimestampPTZcommand = DateTime.Now;
            lock(PtzControlCommand)
            {
                PtzControlCommand[cmd.Command] = true;
            }
            // Arms OnPtzStop, which sends a stop only after a start has gone out.
            ptzStopReq = true;
            return true;
        }


        /// <summary>
        /// Maps an axis value to a speed with integer division: v=0 gives 1, v=64 gives 15+1=16,
        /// v=-127 gives 1905/64=29, plus 1 gives 30.
        /// </summary>
        int CalculateSpeed(int v)
        {
            return Math.Abs(v)*15 / 64 + 1;
        }

        /// <summary>
        /// Sends Stop for the last started command only once per start; clearing lastPtzReq lets
        /// the same move be sent again after the stop.
        /// </summary>
        protected override bool OnPtzStop()
        {
            RequestPtzControl cmd = new RequestPtzControl();
            cmd.Channel = ChannelIndex;
            cmd.Action = RequestPtzControl.PtzAction.Stop;
            if(ptzStopReq)
            {
                cmd.Command = lastCommand;
                ptzStopReq = false;
                Device.SendRequest(cmd);
                lastPtzReq = null;
            }
            return true;
        }

        /// <summary>
        /// Iris and focus functions start a motion at a speed derived from num, and RunFunctionNum
        /// goes to preset number num; any other function returns false without sending.
        /// </summary>
        protected override bool OnRunPtzFunction(Common.Enums.PTZ.PTZcameraFunction function, int num)
        {
            RequestPtzControl cmd = null;
            RequestPtzPreset cmd2;
            switch (function)
            {
                case Common.Enums.PTZ.PTZcameraFunction.SetIrisClose:
                case Common.Enums.PTZ.PTZcameraFunction.SetIrisOpen:
                    cmd = new RequestPtzControl();
                    if (function == Common.Enums.PTZ.PTZcameraFunction.SetIrisClose)
                        cmd.Command = RequestPtzControl.PtzCommand.IRIS_CLOSE;
                    else
                        cmd.Command = RequestPtzControl.PtzCommand.IRIS_OPEN;
                    break;
                case Common.Enums.PTZ.PTZcameraFunction.SetFocusFar:
                case Common.Enums.PTZ.PTZcameraFunction.SetFocusNear:
                    cmd = new RequestPtzControl();
                    if (function == Common.Enums.PTZ.PTZcameraFunction.SetFocusFar)
                        cmd.Command = RequestPtzControl.PtzCommand.FOCUS_FAR;
                    else
                        cmd.Command = RequestPtzControl.PtzCommand.FOCUS_NEAR;
                    break;
                case Common.Enums.PTZ.PTZcameraFunction.RunFunctionNum:
                    cmd2 = new RequestPtzPreset();
                    cmd2.Command = RequestPtzPreset.PresetCommand.GOTO_PRESET;
                    cmd2.Channel = ChannelIndex;
                    cmd2.PresetNumber = num;
                    return Device.SendRequest(cmd2);
                default:
                    return false;
            }
            if (cmd != null)
            {
                // Channel and action are filled here, after the switch, because the iris and focus
                // cases only choose the command.
                cmd.Action = RequestPtzControl.PtzAction.Start;
                cmd.Channel = ChannelIndex;
                cmd.Speed = CalculateSpeed(num);

                return SendPtzControlCommand(cmd);
            }
            else
                return true;
        }

        [NonSerialized]
        RecordInfo remoteRecordInfo;
        [XmlIgnore]
        public RecordInfo RemoteRecordInfo
        {
            // Built lazily with an open time range from MinValue to MaxValue and marked as a
            // remote recording.
            get
            {
                if (remoteRecordInfo == null)
                {
                    remoteRecordInfo = new RecordInfo();
                    remoteRecordInfo.IsRecord = true;
                    remoteRecordInfo.IsRemoteRecord = true;
                    remoteRecordInfo.RecordFrom = System.DateTime.MinValue;
                    remoteRecordInfo.RecordTo = System.DateTime.MaxValue;
                    remoteRecordInfo.RecordSpaceSize = 1;
                }
                return remoteRecordInfo;
            }
        }

        [XmlIgnore]
        public override bool IsRecording
        {
            get
            {
                // Reads recording state from the device's last working status; with no status yet,
                // or a channel index outside its list, the channel reports false.
                ResponseWorkingStatus workStatus = Device.WorkStatus;
                if (workStatus != null)
                {
                    if(ChannelIndex<workStatus.VideoChannels.Count)
                    {
                        return workStatus.VideoChannels[ChannelIndex].IsRecording;
                    }
                }
                return false;
            }
            set
            {
                // The setter updates the base value, but the getter above never reads it.
                base.IsRecording = value;
            }
        }

        [XmlIgnore]
        public override DateTime RecordFrom
        {
            get { return DateTime.MinValue; }
        }

        [XmlIgnore]
        public override DateTime RecordTo
        {
            get { return DateTime.MaxValue; }
        }

        [XmlIgnore]
        public override bool IsOpen
        {
            get { return true; }
        }
        /// <summary>
        /// Opens the device session and data connection before the base live playback starts.
        /// </summary>
        protected override Common.Enums.ReturnCode DoPlayLive()
        {
            LiveOpen();
            return base.DoPlayLive();
        }

        protected override Common.Enums.ReturnCode DoStopLive()
        {
            LiveClose();
            return base.DoStopLive();
        }


        private bool IsLiveOpen
        {
            // True whenever HandleLive is nonzero.
            get { return (HandleLive == 0 ? 0 : 1) != 0; }
        }
        /// <summary>
        /// The lock serializes live start and stop with other users of the device's network
        /// connection.
        /// </summary>
        private void LiveOpen()
        {
            lock (Device.SyncNet)
            {
                // Frame numbering restarts at zero for each new live session.
                videoId = 0;
                audioId = 0;
                eventId = 0;
                if (Device.ChannelLiveStart(this))
                {
                    OpenLiveDataStream();
                    // Resets the last-frame timestamp so its age is counted from the moment live
                    // opens.
                    Stats.TimeStampLastVideoFrameReceived = DateTime.Now;
                }
            }
        }
        private void LiveClose()
        {
            lock (Device.SyncNet)
            {
                Device.ChannelLiveStop(this);
                CloseLiveDataStream();
            }
        }
        /// <summary>
        /// Same teardown as LiveClose, done before the base handler runs.
        /// </summary>
        protected override void OnLiveLost()
        {
            lock (Device.SyncNet)
            {
                Device.ChannelLiveStop(this);
                CloseLiveDataStream();
            }
            base.OnLiveLost();
        }

        
        /// <summary>
        /// While the channel is needed, keeps reading until at least five frames are added or a
        /// read returns nothing. For example, reads of 2, 2 and 3 frames take the count from 5 to
        /// 3, 1 and -2, and stop after seven frames. Returns Pl_bufferFillingOk when any frame was
        /// added, otherwise Pl_bufferFillingError; when not needed, it closes an open live session.
        /// </summary>
        protected override Common.Enums.ReturnCode FillBuffer()
        {
            Common.Enums.ReturnCode res = ReturnCode.Pl_bufferFillingError;
            if (this.NeedRunning)
            {
                if (!IsLiveOpen) LiveOpen();
                int count = 5;
                while (count > 0)
                {
                    // Each call waits up to 2000 ms and returns null at once when no data is
                    // waiting on the stream.
                    DataStream.DataFrame[] dfs = this.ReadFrames(2000);
                    if (dfs != null && dfs.Length>0)
                    {
                        count -= dfs.Length;
                        res = ReturnCode.Pl_bufferFillingOk;
                        for(int i=0;i<dfs.Length;i++)
                        {
                            AddFrame(dfs[i]);
                            res = ReturnCode.Pl_bufferFillingOk;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            else
            {
                if (this.IsLiveOpen)
                {
                    LiveClose();
                }
            }
            return res;
        }

        /// <summary>
        /// While the device is connected and live is not open, the last-frame timestamp keeps being
        /// refreshed, so it does not age while no live stream is running.
        /// </summary>
        protected override void OnEverySecond()
        {
            base.OnEverySecond();
            if (Device.IsConnected)
            {
                if (!IsLiveOpen)
                {
                    Stats.TimeStampLastVideoFrameReceived = DateTime.Now;
                }
            }
        }

        internal bool NeedRunning
        {
            get
            {
                // With no key frame buffered yet, the channel keeps running until one arrives,
                // whether or not anyone is watching.
                if (GetLastVideoKeyFrame() == null) return true;
                return IsWatching || ActiveConnectionCount > 0;
            }
        }

        /// <summary>
        /// The device channel number is the number of the main stream.
        /// </summary>
        internal int ChannelIndex { get { return StreamMain.Number; } }

        /// <summary>
        /// Clears the header timestamp, replacing the device time set by MakeFrames, and gives
        /// video, audio and event frames their own sequential ids; other stream types keep their
        /// id. Always returns true.
        /// </summary>
        internal bool AddFrame(Quasaren.Common.Base.DataStream.DataFrame df)
        {
            df.head.TimeStamp = DateTime.MinValue;
            switch (df.head.StreamType)
            {
                case Common.Enums.StreamType.Video:
                    df.head.Id = videoId++;
                    break;
                case Common.Enums.StreamType.Audio:
                    df.head.Id = audioId++;
                    break;
                case Common.Enums.StreamType.Event:
                    df.head.Id = eventId++;
                    break;
            }
            // The buffer insert and the newData flag change together under the channel's own lock.
            lock (this)
            {
                DataBuffer.AddFrame(df);
                newData = true;
            }
            return true;
        }

        /// <summary>
        /// Pins the array so its address stays fixed while the struct is marshaled from it; the
        /// array must hold at least the size of the struct.
        /// </summary>
        private MediaHeader ByteArrayToMediaHeader(byte[] bytes)
        {
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            MediaHeader temp = (MediaHeader)Marshal.PtrToStructure(handle.AddrOfPinnedObject(),typeof(MediaHeader));
            handle.Free();
            return temp;
        }

        private MediaFrame ByteArrayToMediaFrame(byte[] bytes)
        {
            GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            MediaFrame temp = (MediaFrame)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(MediaFrame));
            handle.Free();
            return temp;
        }

        /// <summary>
        /// Connects to the device address on its video port; on failure it logs, releases any
        /// partial state and returns false.
        /// </summary>
        private bool OpenLiveDataStream()
        {
            try
            {
                tcpclientVideo = new TcpClient(Device.Address.GetAddress(), Device.PortVideo);
                streamVideo = tcpclientVideo.GetStream();
            }
            catch(Exception ee)
            {
                Utils.LogOutput(ee);
                CloseLiveDataStream();    
                return false;
            }
            return true;
        }
        /// <summary>
        /// Can be called repeatedly, and nulls both fields so ReadFrames returns null until a new
        /// stream opens.
        /// </summary>
        private void CloseLiveDataStream()
        {
            if (streamVideo != null)
            {
                streamVideo.Close();
                streamVideo = null;
            }
            if (tcpclientVideo != null)
            {
                tcpclientVideo.Close();
                tcpclientVideo = null;
            }
        }
        /// <summary>
        /// Each packet is a 16-byte MediaHeader, then uiPacketLen-4 payload bytes, then a 4-byte
        /// frame id that must equal the header's uiFrameID. A frame spans ucPacketCount packets
        /// numbered from 1, and its payload is collected in media_data. Returns the parsed frames
        /// when a block completes, one Discarded frame when a header fails its checks, and null on
        /// timeout, read failure, id mismatch or exception.
        /// </summary>
        public Quasaren.Common.Base.DataStream.DataFrame[] ReadFrames(int timeout=2000)
        {
            byte[] media_data = null;
            int dataCounter = 0;
            int chunkByteCounter = 0;
            double timeout_sec = timeout / 1000d;
            MediaHeader sFirstPkt = new MediaHeader(), prevPkt = new MediaHeader();
            if (streamVideo == null) return null;
            DateTime readStart = System.DateTime.Now;
            List<MediaHeader> chunk = new List<MediaHeader>();
            byte[] h = new byte[16]; // Размер MediaHeader

            try
            {
                if (!streamVideo.DataAvailable) return null;
                // The whole read is bounded by the caller's timeout, and each ReadData call by a
                // further 1000 ms.
                while (!Quasaren.Common.Static.Time.IsTimeout(timeout_sec,readStart))
                {
                    // Читаем заголовок пакета
                    if (ReadData(h, 0, h.Length, 1000))
                    {
                        MediaHeader pkt = Utils.ByteArrayToStruct<MediaHeader>(h);

                        // Limits are at most 128 packets, a packet id no greater than the count, a
                        // packet length between 5 and 32772, and a frame of at most 1048576 bytes.
                        // A failing header yields one Discarded frame with no payload, stamped
                        // with the current time.
                        if (pkt.ucPacketCount > 128 || pkt.ucPacketID > pkt.ucPacketCount ||
                            pkt.uiPacketLen > 32768 + 4 || pkt.uiPacketLen<=4 || pkt.uiFrameLen > 1024 * 1024)
                        {
                            Utils.LogOutput($"Stream broken");
                            Quasaren.Common.Base.DataStream.HeadFrame hf = new Quasaren.Common.Base.DataStream.HeadFrame();
                            hf.FrameType = Common.Enums.FrameType.Discarded;
                            hf.TimeStamp = DateTime.Now;
                            return new Quasaren.Common.Base.DataStream.DataFrame[] { new Quasaren.Common.Base.DataStream.DataFrame(hf, null) };
                        }

                        // A new buffer is sized from the header's frame length when none exists
                        // yet or when the frame length changes, and all counters restart.
                        if (media_data == null)
                        {
                            // Выделяем память для блока данных
                            media_data = new byte[pkt.uiFrameLen];
                            sFirstPkt = pkt;
                            prevPkt = pkt;
                            dataCounter = 0;
                            chunkByteCounter = 0;
                            chunk.Clear();
                        }
                        else if (sFirstPkt.uiFrameLen!=pkt.uiFrameLen)
                        {
                            // Выделяем память для блока данных
                            media_data = new byte[pkt.uiFrameLen];
                            sFirstPkt = pkt;
                            prevPkt = pkt;
                            dataCounter = 0;
                            chunkByteCounter = 0;
                            chunk.Clear();
                        }
                        chunk.Add(pkt);

                        
                        // The 4 bytes subtracted are the frame id trailer read right after the
                        // payload.
                        int pktDataSize = (int)pkt.uiPacketLen - 4;
                        if (!ReadData(media_data, dataCounter, pktDataSize, 1000))
                            break;
                        
                        

                        int curFrameID = 0;

                        if (ReadData(h, 0, 4, 1000))
                        {
                            curFrameID = BitConverter.ToInt32(h, 0);
                        }
                        else
                            break;

                        // A trailer that does not match the header drops everything read so far.
                        if (pkt.uiFrameID != curFrameID)
                        {
                            Utils.LogOutput("Frame broken");
                            return null;
                        }


                        // A frame sent in one packet is complete at once and is parsed without
                        // further checks.
                        if (pkt.ucPacketCount == 1 && pkt.ucPacketID == 1)
                        {
                            lastFrameId = pkt.uiFrameID;
                            return MakeFrames(media_data, this);
                        }

                        // Packet 1 begins accumulation at the current offset and becomes the
                        // reference for the next packet.
                        if (pkt.ucPacketID == 1)
                        {
                            dataCounter += pktDataSize;
                            chunkByteCounter = pktDataSize;
                            sFirstPkt = pkt;
                        }
                        else
                        {
                            // A following packet is accepted only if it is the next id and matches
                            // the reference in frame type, packet count and frame length.
                            // Otherwise only its frame type is logged, and because the counters do
                            // not advance, its bytes are overwritten by the next packet's read.
                            if (pkt.ucPacketID == sFirstPkt.ucPacketID + 1 &&
                                pkt.ucFrameType == sFirstPkt.ucFrameType &&
                                pkt.ucPacketCount == sFirstPkt.ucPacketCount &&
                                pkt.uiFrameLen == sFirstPkt.uiFrameLen)
                            {
                                dataCounter += pktDataSize;
                                chunkByteCounter += pktDataSize;
                                // Example: a 50000-byte frame in 2 packets: packet 1 carries 32768
                                // bytes, packet 2 carries 17232, so the byte counter reaches 50000
                                // on packet id 2 of 2 with 2 headers in the list, and the block is
                                // parsed.
                                if (chunkByteCounter == pkt.uiFrameLen &&
                                    pkt.ucPacketID == pkt.ucPacketCount &&
                                    chunk.Count==pkt.ucPacketCount)
                                {
                                    lastFrameId = pkt.uiFrameID;
                                    return MakeFrames(media_data, this);
                                }
                                sFirstPkt = pkt;
                            }
                            else
                                Utils.LogOutput(pkt.ucFrameType);
                        }
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch (Exception ee)
            {
                Utils.LogOutput(ee);
            }
            return null;
        }
        /// <summary>
        /// Polls DataAvailable and reads only what is waiting, sleeping 1 ms when nothing arrives.
        /// The timeout runs from the start of the call, not from the last progress, and returns
        /// false when the stream can no longer be read.
        /// </summary>
        private bool ReadData(byte[] buffer,int offset,int size,int timeout=1000)
        {
            int length = 0;
            System.DateTime readStart = System.DateTime.Now;
            streamVideo.ReadTimeout = timeout;
            while (length < size)
            {
                if (!streamVideo.CanRead)
                    return false;
                int num = 0;

                if (streamVideo.DataAvailable)
                {
                    num = streamVideo.Read(buffer, length + offset, size - length);
                    length += num;
                }
                if (num == 0)
                {
                    if (Quasaren.Common.Static.Time.IsTimeout(timeout / 1000d, readStart))
                        return false;
                    Thread.Sleep(1);
                }
            }
            return true;
        }

        /// <summary>
        /// The block is a sequence of 36-byte MediaFrame headers, each followed by FrameDataLength
        /// bytes. Parsing stops at a short header or a length that is zero, above ANTS_MAXDATASIZE
        /// or past the end of the block, and returns the frames parsed up to that point.
        /// </summary>
        internal static DataStream.DataFrame[] MakeFrames(byte[] data,Nvr5kChn chn=null)
        {
            DataStream.DataFrame df = null;
            DataStream.HeadFrame hf = null;
            byte[] bh = new byte[36];
            int i = 0;
            List<DataStream.DataFrame> dfs = new List<DataStream.DataFrame>();
            while (i < data.Length)
            {
                if (data.Length - i < bh.Length)
                {
                    Utils.LogOutput("Wrong header size " + (data.Length - i));
                    break;
                }

                System.Array.Copy(data, i, bh, 0, bh.Length);
                i += bh.Length;
                MediaFrame mf = Utils.ByteArrayToStruct<MediaFrame>(bh);

                
                if (mf.FrameDataLength > ANTS_MAXDATASIZE || mf.FrameDataLength == 0 || mf.FrameDataLength > data.Length - i)
                {
                    Utils.LogOutput("Wrong data size "+ mf.FrameDataLength);
                    break;
                }

                byte[] d = new byte[mf.FrameDataLength];
                System.Array.Copy(data, i, d, 0, d.Length);
                i += d.Length;

                switch (mf.FrameType)
                {
                    // Main and sub stream I, P and B frames map to H.264 frame types, with
                    // resolution taken from the frame header.
                    case MediaFrameType.AntsPktIFrames :
                    case MediaFrameType.AntsPktSubIFrames :
                        {
                            var hv2 = new Quasaren.Common.Base.DataStream.HeadFrameVideo();
                            hf = hv2;
                            hv2.FrameType = Common.Enums.FrameType.H264IFrame;
                            hv2.Resolution = new System.Drawing.Size(mf.VideoWidth, mf.VideoHeight);
                            break;
                        }
                    case MediaFrameType.AntsPktPFrames:
                    case MediaFrameType.AntsPktSubPFrames:
                        {
                            var hv2 = new Quasaren.Common.Base.DataStream.HeadFrameVideo();
                            hf = hv2;
                            hv2.FrameType = Common.Enums.FrameType.H264PFrame;
                            hv2.Resolution = new System.Drawing.Size(mf.VideoWidth, mf.VideoHeight);
                            break;
                        }
                    case MediaFrameType.AntsPktBBPFrames:
                    case MediaFrameType.AntsPktSubBBPFrames:
                        {
                            hf = new Common.Base.DataStream.HeadFrameVideo()
                            {
                                FrameType = Common.Enums.FrameType.H264BFrame,
                                Resolution = new Size(mf.VideoWidth, mf.VideoHeight)
                            };
                            break;
                        }
                    // Audio is always described as 8-bit, mono, 8000 Hz; encodings 1, 2 and 4 map
                    // to G726, G711A and PCM, and any other value to G711A.
                    case MediaFrameType.AntsPktAudioFrames:
                        {
                            Common.Base.DataStream.HeadFrameAudio hfa = new Common.Base.DataStream.HeadFrameAudio();
                            switch(mf.AudioEncoding)
                            {
                                case 1:
                                    hfa.FrameType = Common.Enums.FrameType.G726;
                                    break;
                                case 2:
                                    hfa.FrameType = Common.Enums.FrameType.G711A;
                                    break;
                                case 4:
                                    hfa.FrameType = Common.Enums.FrameType.PCM;
                                    break;
                                default:
                                    hfa.FrameType = Common.Enums.FrameType.G711A;
                                    break;
                            }
                            hfa.BitsPerSample = 8;
                            hfa.Channel = 1;
                            hfa.SamplingFrequency = 8000;
                            hf = hfa;
                            break;
                        }
                    // Motion detection arrives as an event frame carrying its data bytes.
                    case MediaFrameType.AntsPktMotionDetection:
                        {
                            var hfe = new Common.Base.DataStream.HeadFrameEvent();
                            hfe.FrameType =  Common.Enums.FrameType.Event;
                            hf = hfe;//motion детектнулся
                            break;
                        }
                    default :
                        Utils.LogOutput (mf.FrameType.ToString());
                        break;
                }
                if(hf!=null)
                {
                    // The device timestamp set here is replaced with MinValue when the frame
                    // passes through AddFrame.
                    hf.TimeStamp = mf.Time;
                    df = new DataStream.DataFrame(hf, d);
                    dfs.Add(df );
                }
            }
            return dfs.ToArray();
        }
        /// <summary>
        /// Finds the SPS in a codec configuration under either of two start patterns, skips past
        /// the 3-byte NAL start indicator if one is present, and requires NAL unit type 7, which
        /// H.264 uses for an SPS. Width and height come from the SPS parsed after that byte; the
        /// method returns false when no SPS is found or parsing fails.
        /// </summary>
        public bool ReadH264Resolution(byte[] config,out Size resolution)
        {
            byte[] sps;
            byte[] tempSPS = new byte[3];
            resolution = new Size();
            sps = GetNalValue(H264Frame.NAL_SPS, config);
            if (sps == null)
                sps = GetNalValue(H264Frame.NAL_SPS1, config);
            if (sps == null)
                return false;
            Array.Copy(sps, 1, tempSPS, 0, 3);
            int spsSize = 0;
            int pos = 0;
            bool not_found = !BitStream.FindBytes(sps, 0, sps.Length, AvcParser.NAL_INDICATOR, out pos);
            if (!not_found)
                pos += 3;
            byte nal_unit_type = (byte)(sps[pos] & 0x1F);  // NAL_UNIT_TYPE

            if (nal_unit_type == 7)                 // Check NAL_UNIT_TYPE again
            {
                AvcParser.H264_SPS sPS = AvcParser.H264_SPS.FromBinary(sps, pos+1);
                if (sPS != null)
                {
                    resolution.Width = sPS.Width;
                    resolution.Height = sPS.Height;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ищет полное значение для Nal модуля
        /// </summary>
        private byte[] GetNalValue(byte[] nalType, byte[] buffer)
        {
            // The searches are passed a length of 512, so an SPS past that range is not found.
            int len = 512;//ограничивает поиск
            int pos = 0;
            if (!BitStream.FindBytes(buffer, 0, len, nalType, out pos))
                return null;

            // Moves to the last byte of the matched pattern, so the returned bytes start there and
            // run up to the next start indicator.
            pos += nalType.Length - 1;

            int posEnd = 0;
            if (!BitStream.FindBytes(buffer, pos, len, AvcParser.NAL_INDICATOR, out posEnd))
                return null;

            byte[] res = new byte[posEnd-pos];
            Array.Copy(buffer,pos,res,0,res.Length);
            return res;
        }
         
        /// <summary>
        /// Any recorder other than an EmptyRecorder is detached from the channel and replaced
        /// before the base initialization runs.
        /// </summary>
        public override string OpenInit(Quasaren.Common.Interfaces.ICmd cmd)
        {
            if (!(this.record is EmptyRecorder))
            {
                if (record != null)
                {
                    record.CloseInit(null);
                    record.CameraChannel = null;
                }
                InitializeRecorder();
            }
            return base.OpenInit(cmd);
        }

        /// <summary>
        /// Always installs an EmptyRecorder, so nothing is recorded locally; recording state comes
        /// from the device through IsRecording and RemoteRecordInfo.
        /// </summary>
        protected override Common.Enums.ReturnCode InitializeRecorder()
        {
            record = new EmptyRecorder(this);
            return ReturnCode.RecordReseted;
        }

        #region IMediaPath Members

        /// <summary>
        /// Derived from the channel number, for example "stream_3"; assigned values are ignored.
        /// </summary>
        public string Path
        {
            get
            {
                return "stream_" + ChannelIndex.ToString();
            }
            set
            {
                
            }
        }

        /// <summary>
        /// Sets this channel's Path on the device's Address object and formats it without the type
        /// URL, or returns an empty string when there is no device.
        /// </summary>
        public string FullPath
        {
            get
            {
                var d = this.Device;
                if (d != null)
                {
                    AddressIP add = this.Device.Address;
                    add.Path = this.Path;
                    return string.Format("{0}", add.ToStringNoTypeUrl());
                }
                return "";
            }
        }

        public List<string> AvailablePaths
        {
            get { return null; }
        }

        #endregion

        #region IRemoteRecorder Members


        /// <summary>
        /// Each call returns a new playback channel bound to this channel.
        /// </summary>
        public override Common.Interfaces.Devices.IVirtualCamera CreatePlaybackChannelRemote()
        {
            return new Nvr5kChnPlayback(this);
        }

        #endregion
    }
}
