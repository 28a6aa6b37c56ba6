/*
 * Structs that mirror the records of the device's binary network protocol, so the Utils helpers
 * StructureToByteArray and ByteArrayToStruct can turn them into bytes and back. Request classes
 * build a packet by appending several of these structs one after another. Raw fields keep their
 * wire types, and properties give typed views over them as enums, DateTime or bool. Several
 * structs wrap one fixed-size private byte array that works like a union: different properties
 * read or write the same leading bytes as different layouts. These arrays are null in a default
 * struct and are allocated on first access. Field order and MarshalAs sizes set the byte layout,
 * so reordering or resizing a field changes every packet built from these types.
 */
using Seldelor.Utilities.Date;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;

namespace Quasaren.Vss.Devices.Nvr6kClient.Native
{
    /// <summary>
    ///  第一次连接的设备，初始接收到的信息
    /// </summary>
    public struct NETDEVICE_TYPE_INFO_FIRST
    {
        /// <summary>
        /// 标识网络包协议，MAVX(0x4D415658）
        /// </summary>
        public uint headFlag;

        /// <summary>
        /// 产品系列，TVT_PRODUCT_SERIES
        /// </summary>
        public uint productSeries;

        /// <summary>
        /// 产品类型，TVT_PRODUCT_TYPE
        /// </summary>
        public uint producttype;

        /// <summary>
        /// 网络协议版本
        /// </summary>
        public uint netprotrocolver;

        /// <summary>
        /// 配置文件版本
        /// </summary>
        public uint configver;

        /// <summary>
        /// 设备在SSM注册的ID
        /// </summary>
        public uint devID;

        /// <summary>
        /// 弱加密类型
        /// </summary>
        public uint encryptType;

        /// <summary>
        /// 加密的参数
        /// </summary>
        public uint encryptParam;

        /// <summary>
        /// MAC地址，用于控件标识设备唯一性
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I1)]
        public byte[] MAC;

        /// <summary>
        /// 固件版本
        /// </summary>
        public uint dwSoftwareVer;

        /// <summary>
        /// ecms登入是否加密
        /// </summary>
        public byte loginEncrypt;

        /// <summary>
        /// 保证
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.I1)]
        public byte[] loginNonce;

        /// <summary>
        ///是否支持软加密
        /// </summary>
        public uint bSuportSoftEncrypt;

        /// <summary>
        /// 是否采用加密传输,0表明不加密;1表明采用加密传输。加密的算法是---AES128/CBC/PKCS#7
        /// </summary>
        public byte transportEncryptType;

        /// <summary>
        /// 保留字段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.I1)]
        public byte[] byReserve;

        /// <summary>
        /// 保留字段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.I4)]
        public uint[] ulReserve2;

        /// <summary>
        /// Typed view of productSeries. Only the uint field is marshalled, so numbers that are not
        /// TVT_PRODUCT_SERIES members still round-trip unchanged.
        /// </summary>
        public TVT_PRODUCT_SERIES ProductSeries
        {
            get { return (TVT_PRODUCT_SERIES)productSeries; }
            set { productSeries = (uint)value; }
        }
    }

    /******消息包.h*******/
    

    /// <summary>
    /// GUID定义，兼容MICROSOFT的GUID结构，兼容POSIX的UUID
    /// </summary>
    public struct GUID
    {
        /// <summary>
        /// 第一部分 最高位32位
        /// </summary>
        public uint Data1;

        /// <summary>
        /// 第二部分  
        /// </summary>
        public ushort Data2;

        /// <summary>
        /// 第三部分 
        /// </summary>
        public ushort Data3;

        /// <summary>
        /// 第四部分
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string Data4;

        /// <summary>
        /// The GUID in the first 16 bytes of the array (default for fewer). Data4 holds all eight
        /// last bytes, a char a byte, zeros included, so the cast back to Guid gives them again.
        /// </summary>
        public static GUID FromByteArray(byte[] array )
        {
            // A null array or one shorter than 16 bytes gives default(GUID), with Data4 null,
            // instead of throwing. Bytes past the 16th are ignored.
            if (array == null || array.Length < 16)
                return default(GUID);
            // BitConverter reads Data1 to Data3 in machine byte order. On little-endian hosts this
            // matches the first three groups of Guid.ToByteArray.
            return new GUID
            {
                Data1 = BitConverter.ToUInt32(array, 0),
                Data2 = BitConverter.ToUInt16(array, 4),
                Data3 = BitConverter.ToUInt16(array, 6),
                Data4 = Encoding.GetEncoding(28591).GetString(array, 8, 8)
            };
        }

        /// <summary>
        /// Works on the encoded bytes of the text, not on a hex GUID string. The first 16 bytes
        /// from Utils.QuasarenEncoding become the GUID, and fewer than 16 give the default value.
        /// </summary>
        public static GUID FromString(string guidString)
        {
            byte[] array = Utils.QuasarenEncoding.GetBytes(guidString);
            return FromByteArray(array);
        }

        public static explicit operator Guid(GUID oldGuid)
        {
            byte[] array;

            // Code page 28591 (Latin-1) maps each char 0–255 back to exactly one byte. A null
            // Data4, or one that is not exactly 8 chars, leaves the last eight bytes zero.
            if (oldGuid.Data4?.Length == 8)
                array = Encoding.GetEncoding(28591).GetBytes(oldGuid.Data4);
            else
                array = new byte[8];
            
            // The unsigned parts are reinterpreted as signed in the default unchecked context. For
            // example, Data1 0xFFFFFFFF becomes -1, which Guid stores with the same bits.
            return new Guid((int)oldGuid.Data1, (short) oldGuid.Data2, (short) oldGuid.Data3, array);            
        }

        public static explicit operator GUID(Guid guid)
        {
            // Guid.ToByteArray always yields 16 bytes, so this cast never takes the default branch
            // of FromByteArray.
            return FromByteArray(guid.ToByteArray());    
        }
    }

    /// <summary>
    /// Command header that the request classes write right after TVT_NET_DATA_HEAD.
    /// </summary>
    public struct ECMS_PACKCMD
    {

        /// <summary>
        /// 包协议版本
        /// </summary>
        public short cmdProtocolVer;

        /// <summary>
        /// 描述后面数据的信息，0x01，数据7字节紧跟命令字段的后面，在0x02时，数据76字节紧跟后面，0x04 时，由路由选择层指定数据在命令的后面。
        /// </summary>
        public byte byExtendInfo;

        /// <summary>
        /// 是否回复
        /// </summary>
        public byte byHasReply;

        /// <summary>
        /// 命令类型，高16位设置命令和反馈类型，低16位为数据的具体命令，命令集合：0x1 设置命令3；0x2 获取命令
        /// </summary>
        public uint dwCmdType;

        /// <summary>
        /// 命令ID
        /// </summary>
        public int dwCmdID;

        /// <summary>
        /// 命令序号和 命令的数据块长度
        /// </summary>
        public int dwDataLen;

        /// <summary>
        /// Typed view of dwCmdType. Numbers that are not NET_PROTOCOL_CMD_DEF members still cast
        /// and print as plain numbers.
        /// </summary>
        public NET_PROTOCOL_CMD_DEF CmdType
        {
            get { return (NET_PROTOCOL_CMD_DEF)dwCmdType; }
            set { dwCmdType = (uint)value; }
        }

        /// <summary>
        /// Gives the command name, or its number when undefined, plus the payload length. For
        /// example, dwDataLen 12 yields a string ending in ", len=12".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, len={1}", CmdType, dwDataLen);
        }
    }

    /// <summary>
    /// Outer frame of a packet: four marker bytes, then dataLen. In RequestTalkBackStop, dataLen
    /// counts the bytes after this head, not the head itself.
    /// </summary>
    public struct TVT_NET_DATA_HEAD
    {
        /// <summary>
        /// "EFGH"标示、这个数据头实际是接收的数据
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] debugHead;

        /// <summary>
        /// 包后面数据的长度
        /// </summary>
        public uint dataLen;

        public string DebugHead
        {
            // Decodes the four marker bytes as ASCII. debugHead is null in a default struct, and
            // Encoding.GetString throws ArgumentNullException on null.
            get { return ASCIIEncoding.ASCII.GetString(debugHead); }
        }
    }

    

    public struct ECMS_NET_REPLY_RESULT
    {
        public uint dwResult;

        /// <summary>
        /// This private field still takes 16 bytes of the marshalled layout, so it must keep its
        /// place for wDescriptionLen and szDescription to line up.
        /// </summary>
        Guid nodeID;
        public ushort wDescriptionLen;

        /// <summary>
        /// /描述内容
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 246)]
        public string szDescription;

        public bool IsError
        {
            // Only bit 29 of dwResult decides this. For example, 0x20000005 is an error and
            // 0x00000005 is not, whatever the other bits hold.
            get { return (dwResult & 0x20000000u) > 0; }
        }

        public ErrorCode Error
        {
            // Casts the whole dwResult, including bit 29, rather than a masked code.
            get { return (ErrorCode)dwResult; }
        }
    }

    

    /// <summary>
    /// Routing block that the requests place right after ECMS_PACKCMD: link, source and destination
    /// node ids plus direction.
    /// </summary>
    public struct ECMS_PACKCMD_EXTEND
    {
        /// <summary>
        /// 链路GUID ，用于控件的路由
        /// </summary>
        public Guid guidLink;

        /// <summary>
        /// 发起命令的节点
        /// </summary>
        public Guid sourceID;

        /// <summary>
        /// 命令接受的节点
        /// </summary>
        public Guid destID;

        /// <summary>
        /// 方向，主要描述包是正向还是反向,0,1
        /// </summary>
        public byte byDirect;

        /// <summary>
        /// 保留字段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string byReserver1;

        /// <summary>
        /// Typed view of byDirect. The setter keeps only the low byte of the enum value.
        /// </summary>
        public ROUTE_DIRECT_DEF wbyDirect
        {
            get { return (ROUTE_DIRECT_DEF)byDirect; }
            set { byDirect = (byte)value; }
        }
    }

    /// <summary>
    /// Routing block extended with its task. cmdextend is embedded inline, so its fields come first
    /// in the bytes.
    /// </summary>
    public struct ECMS_PACKCMD_EXTEND_TASK
    {
        public ECMS_PACKCMD_EXTEND cmdextend;

        /// <summary>
        /// 任务GUID
        /// </summary>
        public Guid taskguid;

        /// <summary>
        /// 是否开启任务
        /// </summary>
        public byte isStart;

        /// <summary>
        /// 保留位
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string byReserver1;

        /// <summary>
        /// Byte view of isStart as TASKSTATE_TYPE. Only the low byte of the enum value is stored.
        /// </summary>
        public TASKSTATE_TYPE wisStart
        {
            get { return (TASKSTATE_TYPE)isStart; }
            set { isStart = (byte)value; }
        }
    }

    /// <summary>
    /// 节点连接状态
    /// </summary>
    public struct NODE_CONNECT_STATE
    {
        /// <summary>
        /// Kept in the wire GUID layout so the struct marshals directly; ID and ChannelNumber
        /// convert from it.
        /// </summary>
        private GUID nodeID;

        /// <summary>
        /// 如果节点类型不是通道，则通道号返回0
        /// </summary>
        private uint nodeType;
        private uint nodeConnectState;
        private uint nodeInBitratePS;
        private uint nodeOutBitratePS;
        private uint nodeInBitrateTotal;
        private uint nodeOutBitrateTotal;


        /// <summary>
        /// Only the exact value 1 counts as connected. Any other state, such as 2, reads as false.
        /// </summary>
        public bool Connected => (nodeConnectState == 0x01);

        /// <summary>
        /// Goes through the explicit GUID-to-Guid cast, so a Data4 that is not 8 chars gives zeros
        /// in the last eight bytes.
        /// </summary>
        public Guid ID => (Guid)nodeID;

        /// <summary>
        /// The channel number is Data1 of the node id, reinterpreted as int. For example,
        /// 0x80000000 becomes a negative number.
        /// </summary>
        public int ChannelNumber => (int) nodeID.Data1;
    }

    /// <summary>
    /// 68-byte node address that can be read either as an IP/port record or as a GUID over the same
    /// bytes. Each setter writes only the leading bytes and leaves the rest unchanged.
    /// </summary>
    public struct nodeID
    {
        /// <summary>
        /// SizeConst fixes the marshalled size at 68 bytes, so the field keeps that size inside
        /// enclosing structs.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
        private byte[] _nodeId;

        public nodeID_IP_Port nodeID_IP_Port
        {
            get
            {
                // A default nodeID has a null array. Allocating here lets a default value be read
                // or written without a constructor.
                if (_nodeId == null)
                    _nodeId = new byte[68];
                return Utils.ByteArrayToStruct<nodeID_IP_Port>(_nodeId, 0);
            }
            set
            {
                if (_nodeId == null)
                    _nodeId = new byte[68];

                // The marshalled value must fit in 68 bytes, or Array.Copy throws. Bytes past its
                // length keep earlier contents, such as a GUID written before.
                var bytes = Utils.StructureToByteArray(value);
                Array.Copy(bytes , _nodeId, bytes.Length);
            }
        }

        /// <summary>
        /// 以GUID方式的节点地址
        /// </summary>
        public Guid nodeID_GUID
        {
            get
            {
                if (_nodeId == null)
                    _nodeId = new byte[68];

                // The first 16 bytes form the GUID in Guid.ToByteArray order. The IP/port view
                // shares these bytes, so after setting that view this returns whatever those bytes
                // make.
                byte[] buff = new byte[16];
                Array.Copy(_nodeId, buff, 16);
                return new Guid(buff);
            }
            set
            {
                if (_nodeId == null)
                    _nodeId = new byte[68];
                // Writes only bytes 0–15; bytes 16–67 stay as they were.
                Array.Copy(value.ToByteArray(), _nodeId, 16);
            }
        }
    }

    /// <summary>
    /// 文件时间，自1601年1月1日起的100纳秒间隔数
    /// </summary>
    public struct FILETIME
    {
        /// <summary>
        /// Low and high halves of a 64-bit count of 100-ns intervals, kept as two uints to match
        /// the native layout.
        /// </summary>
        public uint dwLowDateTime;
        public uint dwHighDateTime;

        public DateTime Time
        {
            get
            {
                // Zero in both halves means "no time" and maps to DateTime.MinValue instead of the
                // 1601 origin.
                if (dwHighDateTime == 0 && dwLowDateTime == 0)
                    return DateTime.MinValue;

                // Rebuilds the 64-bit count. For example, high 1 and low 5 give 4294967301; the
                // low half is unsigned, so it adds without sign extension.
                long fileTime = ((long)dwHighDateTime << 32) + dwLowDateTime;
                // The stored count is UTC and the result is converted to local time. The setter
                // therefore converts back to UTC before storing.
                return DateTime.FromFileTimeUtc(fileTime).ToLocalTime();
            }
            set
            {
                // When IsMinValue reports true, both halves keep their current values rather than
                // being given a count.
                if (value.IsMinValue())
                    return;

                // Subtracting this tick offset makes the setter the inverse of FromFileTimeUtc in
                // the getter, which counts from 1601 rather than from year 1.
                long fileTime = value.ToUniversalTime().Ticks - 504911232000000000L;
                // Splits the count back into halves; the uint cast on the low half keeps the lower
                // 32 bits.
                dwHighDateTime = (uint)(fileTime >> 32);
                dwLowDateTime = (uint)fileTime;
            }
        }
    }

    /// <summary>
    /// 数据包的头，
    /// </summary>
    public struct STREAM_HEADER_INFO
    {
        /// <summary>
        ///  	0x4D414D41
        /// </summary>
        public uint swFlag;

        /// <summary>
        /// 录像媒体文件产生的产品类型 ，TVT_PRODUCT_TYPE
        /// </summary>
        public ushort swProductID;

        /// <summary>
        /// 媒体文件的类型，ECMS_MEDIA_TYPE
        /// </summary>
        public byte byStreamType;

        /// <summary>
        /// 是否是关键帧，1表示是，0表示否
        /// </summary>
        public byte byIsKeyFrame;

        /// <summary>
        ///  	通道节点ID
        /// </summary>
        public Guid nodeID;

        /// <summary>
        ///  	码流缓冲数据的长度，整数帧长度
        /// </summary>
        public uint dwBufferLen;

        /// <summary>
        ///  	录像时间，精确到秒
        /// </summary>
        public FILETIME ftRecTime;

        /// <summary>
        ///  	流序号发送的流在码流中序号，依次递增，从0开始	
        /// </summary>
        public uint dwSendFrameIndex;

        /// <summary>
        /// 信令任务ID，实时流填0
        /// </summary>
        public uint dwTaskID;

        public bool IsKeyFrame
        {
            // Any non-zero byIsKeyFrame reads as a key frame. The setter always writes exactly 1
            // or 0.
            get { return (byIsKeyFrame > 0 ? true : false); }
            set { byIsKeyFrame = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Byte-sized view of byStreamType. Enum values above 255 lose their high bits when set.
        /// </summary>
        public ECMS_STREAM_TYPE StreamType
        {
            get { return (ECMS_STREAM_TYPE)byStreamType; }
            set { byStreamType = (byte)value; }
        }
    }

    /// <summary>
    /// 帧头的附加扩展信息长度必须为4个字节对齐。
    /// </summary>
    public struct FRAME_HEADER_INFO
    {
        /// <summary>
        /// 帧类型，FRAME_TYPE
        /// </summary>
        public FRAME_TYPE byFrameType;

        /// <summary>
        /// 帧头扩充信息的长度0：无扩充1：FRAMEEXTENSIONINFO结构
        /// </summary>
        public byte byExtInfoLen;

        /// <summary>
        /// 标记前一个I帧距离当前帧对应的帧位置；
        //eg：dwIFrameExpandInfo 最大可以表示255，一般情况下gop值都是50帧代表2s,255可以概括255/50 =5s。
        /// </summary>
        public byte byIPFrameType;//0都未知1表示 小帧距离 等于1即P帧,其他表示gop的距离

        public byte byRes;

        /// <summary>
        /// 帧的长度
        /// </summary>
        public uint dwRealFrameLen;

        /// <summary>
        /// 数据帧在设备上的生成时间
        /// </summary>
        public FILETIME ftDevTime;

        /// <summary>
        /// 数据帧在ECMS服务器上的到达时间
        /// </summary>
        public FILETIME ftECMSTime;

        /// <summary>
        /// Alias of byExtInfoLen; writing through either changes the same byte.
        /// </summary>
        public byte ModifyValueLenInfo
        {
            get { return byExtInfoLen; }
            set { byExtInfoLen = value; }
        }
    }

    /// <summary>
    /// AUDIO_FRAME_EXT_INFO
    /// </summary>
    public struct AUDIO_FRAME_EXT_INFO
    {
        /// <summary>
        /// 结构的版本
        /// </summary>
        public byte byVersion;

        /// <summary>
        /// 通道数
        /// </summary>
        public byte byChannels;

        /// <summary>
        /// 编码格式的定义 AUDIO_FORMAT_TAG，如PCM为0X0001，Microsoft ADPCM为0X0002，CCITT G.711 A-law为0X006，CCITT G.711 -law为0X007等。
        /// </summary>
        public ushort wAudioEncodeType;

        /// <summary>
        /// bit宽度定义
        /// </summary>
        public ushort wBitsPerSample;//bit宽度

        /// <summary>
        /// 数据平均速率
        /// </summary>
        public ushort wAvgBytesPerSec;

        /// <summary>
        /// 每帧的数据包含多少次采样
        /// </summary>
        public uint dwSamplesPerSec;

        /// <summary>
        /// Read-only enum view of wAudioEncodeType. Unknown codes cast through as plain numbers.
        /// </summary>
        public AUDIO_FORMAT AudioCodec
        {
            get { return (AUDIO_FORMAT)wAudioEncodeType; }
        }
    }


    /// <summary>
    /// 44-byte slot that is read as either the video or the audio extension layout. Both views
    /// start at byte 0, so the caller must pick the view that matches the frame, as
    /// RequestTalkToDevice does with the audio one.
    /// </summary>
    public struct FRAME_EXTENSION_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
        private byte[] array;

        /// <summary>
        /// 视频帧扩展信息VIDEO_FRAME_EXT_INFO
        /// </summary>
        public VIDEO_FRAME_EXT_INFO video_frame_ext_Info
        {
            get
            {
                // Lazy allocation lets a default or newly constructed struct be read or written.
                if (array == null)
                    array = new byte[44];
                return Utils.ByteArrayToStruct<VIDEO_FRAME_EXT_INFO>(array, 0);
            }
            set
            {
                if (array == null)
                    array = new byte[44];

                // Copies the marshalled video record into the start of the slot. Bytes beyond its
                // length keep their earlier contents.
                var bytes = Utils.StructureToByteArray(value);
                Array.Copy(bytes, array, bytes.Length);
            }
        }

        public AUDIO_FRAME_EXT_INFO audio_frame_ext_info
        {
            get
            {
                if (array == null)
                    array = new byte[44];
                return Utils.ByteArrayToStruct<AUDIO_FRAME_EXT_INFO>(array, 0);
            }
            set
            {
                if (array == null)
                    array = new byte[44];

                var bytes = Utils.StructureToByteArray(value);
                // AUDIO_FRAME_EXT_INFO marshals to 12 bytes (1+1+2+2+2+4), so this fills bytes
                // 0–11 and leaves bytes 12–43 as they were.
                Array.Copy(bytes, array, bytes.Length);
            }
        }
    }


    /// <summary>
    /// 12-byte variant of the extension slot, the same size as AUDIO_FRAME_EXT_INFO. Both getters
    /// read from byte 0.
    /// </summary>
    public struct FRAME_EXTENSION_INFO_OLD
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        private byte[] array;

        public VIDEO_FRAME_EXT_INFO_OLD video_frame_ext_Info
        {
            get
            {
                if (array == null)
                    array = new byte[12];
                return Utils.ByteArrayToStruct<VIDEO_FRAME_EXT_INFO_OLD>(array, 0);
            }
            set
            {
            }
        }

        public AUDIO_FRAME_EXT_INFO audio_frame_ext_info
        {
            get
            {
                if (array == null)
                    array = new byte[12];
                return Utils.ByteArrayToStruct<AUDIO_FRAME_EXT_INFO>(array, 0);
            }
            set
            {
            }
        }
    }

    /// <summary>
    /// 录像事件定义
    /// </summary>
    public struct RECORD_EVENT_LOG
    {
        /// <summary>
        /// Start and end are whole seconds in uint fields; the properties below convert them to and
        /// from DateTime.
        /// </summary>
        public nodeID_REL nodeID;
        public uint type;
        public uint dwStartTime;
        public uint dwEndTime;
        public uint dwDataLen;

        public DateTime zaStartTime
        {
            get { return Utils.GetTime((int)dwStartTime); }
            set
            {
                 // Seconds since 1970-01-01, measured on value as given without UTC conversion.
                 // The cast drops the fraction: 1970-01-01 00:01:30.7 stores 90.
                 dwStartTime = (uint)(value - new DateTime(1970, 1, 1)).TotalSeconds;
            }
        }

        public DateTime zbEndTime
        {
            get { return Utils.GetTime((int)dwEndTime); }
            set { dwEndTime = (uint)(value - new DateTime(1970, 1, 1)).TotalSeconds; }
        }

        public RECORD_TYPE Type
        {
            // Only the low 16 bits of type count, so 0x00010003 reads as 3. The setter also
            // truncates the enum value to 16 bits.
            get => (RECORD_TYPE) (ushort) type;
            set => type = (ushort) value; 
        }
    }

    /// <summary>
    /// Record-event variant of the 68-byte node address. The same bytes can be read as a plain uint
    /// id, a GUID or an IP/port record, each starting at byte 0.
    /// </summary>
    public struct nodeID_REL
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 68)]
        private byte[] _nodeId_rel;

        public uint nodeID_ul
        {
            get
            {
                if (_nodeId_rel == null)
                    _nodeId_rel = new byte[68];
                // The numeric id is the first four bytes, so it overlaps bytes 0–3 of the GUID
                // view.
                return Utils.ByteArrayToStruct<uint>(_nodeId_rel, 0);
            }
            set
            {
                if (_nodeId_rel == null)
                    _nodeId_rel = new byte[68];

                // Writes four bytes at the start; the other 64 keep their contents.
                var bytes = Utils.StructureToByteArray(value);
                Array.Copy(bytes, _nodeId_rel, bytes.Length);
            }
        }

        public Guid nodeID_GUID
        {
            get
            {
                if (_nodeId_rel == null)
                    _nodeId_rel = new byte[68];

                byte[] buff = new byte[16];
                Array.Copy(_nodeId_rel, buff, 16);
                return new Guid(buff);
            }
            set
            {
                if (_nodeId_rel == null)
                    _nodeId_rel = new byte[68];
                Array.Copy(value.ToByteArray(), _nodeId_rel, 16);
            }
        }

        public NODEID_IP_PORT_REL nodeID_IP_Port_rel
        {
            get
            {
                if (_nodeId_rel == null)
                    _nodeId_rel = new byte[68];
                return Utils.ByteArrayToStruct<NODEID_IP_PORT_REL>(_nodeId_rel, 0);
            }
            set
            {
                if (_nodeId_rel == null)
                    _nodeId_rel = new byte[68];

                // The marshalled record must fit in 68 bytes, or Array.Copy throws.
                var bytes = Utils.StructureToByteArray(value);
                Array.Copy(bytes, _nodeId_rel, bytes.Length);
            }
        }
    }

    /// <summary>
    /// PTZ控制命令结构
    /// </summary>
    public struct NET_PTZ_CTRL_INFO
    {
        /// <summary>
        /// PTZ命令对应参数
        /// </summary>
        public uint dwParam;

        /// <summary>
        /// 转动速度
        /// </summary>
        public uint dwSpeed;

        /// <summary>
        /// 对应的通道ID
        /// </summary>
        public GUID chID;

        /// <summary>
        /// PTZ命令
        /// </summary>
        public uint dwSubCmdType;

        /// <summary>
        /// 通道号，对应多通道设备的特定通道号
        /// </summary>
        public byte chNO;//通道号

        /// <summary>
        /// 保留字段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string byReserved;


        /// <summary>
        /// Typed view of dwSubCmdType. IsPtzMove and IsPtzControl test the same number against two
        /// narrower enums.
        /// </summary>
        public ECMS_PTZ PtzAction
        {
            get { return (ECMS_PTZ)dwSubCmdType; }
            set { dwSubCmdType = (uint)value; }
        }

        public bool IsPtzMove
        {
            // True only when the command number is a named member of ECMS_PTZ_MOVE. The uint is
            // reinterpreted as int first, so values above int.MaxValue become negative.
            get { return Enum.IsDefined(typeof(ECMS_PTZ_MOVE), (int)dwSubCmdType); }
        }

        public bool IsPtzControl
        {
            // Same test against ECMS_PTZ_CONTROL. A number can pass both tests if the two enums
            // share it.
            get { return Enum.IsDefined(typeof(ECMS_PTZ_CONTROL), (int)dwSubCmdType); }
        }
    }

    /// <summary>
    /// 通道信息的定义
    /// </summary>
    public struct ChannelList
    {
        /// <summary>
        /// ecms下发的通道具有唯一性的guid
        /// </summary>
        public Guid guid;

        /// <summary>
        /// 1k专用的通道guid
        /// </summary>
        public Guid guidN1K;

        /// <summary>
        /// 通道的类型
        /// </summary>
        public ushort chlType;

        /// <summary>
        /// 通道是否在线，1表示在，0表示不在线
        /// </summary>
        public ushort online;

        /// <summary>
        /// 设备端口号，如果没有设置填0
        /// </summary>
        public ushort port;

        /// <summary>
        /// 返回是否支持三维智能，0-不支持 1-支持
        /// </summary>
        public ushort bSupportPTZ;

        /// <summary>
        /// 是否支持3D定位 1,支持3D定位 0,不支持3D定位
        /// </summary>
        public ushort bSupport3DPTZ;

        /// <summary>
        /// 通道是否支持电子防抖：0, 支持；1，不支持。
        /// </summary>
        public ushort bSupportVfd;

        /// <summary>
        /// 通道对应的逻辑通道号
        /// </summary>
        public uint chlIndex;

        /// <summary>
        /// POE模块中的chl编号，如果不是POE模块上的通道，可填0xffffffff
        /// </summary>
        public uint poeIndex;

        /// <summary>
        /// 主码流比特流值
        /// </summary>
        public uint mainStreamBitrate;

        /// <summary>
        /// 子码流的比特流值
        /// </summary>
        public uint subStreamBitrate;

        /// <summary>
        /// 返回视频制式，VIDEO_FORMAT_TYPE
        /// </summary>
        public uint videoFormat;

        /// <summary>
        /// 设备的网络地址，如果是域名则传域名地址 256
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string networkAddr;

        /// <summary>
        /// 通道名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string cameraName;

        /// <summary>
        /// 用户名称，如果是探头执行为空 256
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string userName;

        /// <summary>
        /// 登入密码 64
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string password;

        public override string ToString()
        {
            // Shows only the camera name: cameraName "Door" gives "Channl= Door", and a null name
            // gives "Channl= ".
            return "Channl= " + this.cameraName;
        }
    }


    /// <summary>
    /// 获取事件节点的状态
    /// </summary>
    public struct NET_ALARM_STATE_INFO
    {
        public uint dwNodeType;
        public Guid nodeID;
        public uint alarmType;

        /// <summary>
        /// 保留字段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string byReserve;

        /// <summary>
        /// 是否有告警 1  有， 0： 没有
        /// </summary>
        public byte byisAlarm;

        /// <summary>
        /// Raw alarmType cast; unknown codes keep their number.
        /// </summary>
        public AlarmTypes AlarmType => (AlarmTypes)alarmType;

        /// <summary>
        /// Any non-zero byisAlarm means an alarm is present.
        /// </summary>
        public bool IsEnabled => byisAlarm > 0;
    }

    /// <summary>
    /// Extended alarm state whose leading fields repeat NET_ALARM_STATE_INFO in the same order,
    /// followed by face-match data.
    /// </summary>
    public struct NET_ALARM_STATE_INFO_EX
    {
        public uint dwNodeType;
        public Guid nodeID;
        public uint alarmType;
        /// <summary>
        /// 保留字段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string byReserve;

        /// <summary>
        /// 是否有告警 1  有， 0： 没有
        /// </summary>
        public byte byisAlarm;
      
        public ALARM_STATE_FACE_MATCH alarmStateFaceMatch;

        public NET_ALARM_STATE_INFO ToAlarmStateInfo()
        {
            // Marshals the whole struct and reads its start back as the smaller record. This works
            // only while the shared leading fields keep the same order and sizes, and the
            // face-match part is not carried over.
            byte[] data = Utils.StructureToByteArray(this);
            return Utils.ByteArrayToStruct<NET_ALARM_STATE_INFO>(data, 0);
        }
    }

  
    /// <summary>
    /// API服务器配置信息
    /// </summary>
    public struct API_CONFIG_INFO
    {
        /// <summary>
        /// 用户名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string username;

        /// <summary>
        /// 命令名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string strCMD;

        public HttpCommand Command
        {
            // A null string, or a name that is not an HttpCommand member, leaves result at its
            // default value 0 instead of throwing. Matching is case-sensitive, and numeric text
            // also parses.
            get { Enum.TryParse(strCMD, out HttpCommand result); return result; }
            // Stores the member name. ByValTStr cuts text longer than the 64-byte field when
            // marshalling.
            set { strCMD = value.ToString(); }
        }
    }
}
