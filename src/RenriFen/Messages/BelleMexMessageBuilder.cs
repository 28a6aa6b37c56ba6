/*
 * Classifies received byte buffers and builds the message object matching each. Create reads a
 * buffer through the response command table to see whether it is a server-pushed alarm, then
 * resolves the class again for the chosen direction and calls that class's (headerAndData, length)
 * constructor through reflection. Buffers that lack the command signature are raw data and become
 * a live-video frame or a backup-data response, depending on the flag given to the constructor.
 * GetFullPacketLength tells a framer how many bytes one packet occupies, and the static overloads
 * map a logical communication kind to message classes and payload structure types without a
 * buffer.
 */
using System;
using System.Reflection;
using RenriFen.Constants;
using RenriFen.Structures;
using RenriFen.Messages.Requests;
using RenriFen.Messages.Responses;
using RenriFen.Enums;

namespace RenriFen.Messages
{
    /// <summary>
    /// Turns raw device packets into typed request and response objects, and reports packet lengths
    /// for framing. An instance is either a normal builder or a backup-data builder, fixed for its
    /// lifetime.
    /// </summary>
    public class BelleMexMessageBuilder
    {
        /// <summary>
        /// Defaults to false and is assigned only by the constructor. Only the raw-data branch of
        /// the instance GetMessageClassType reads it, so packets that carry the command signature
        /// are classified the same way by both kinds of builder.
        /// </summary>
        private bool isDatBuilder = false;

        #region Construction

        /// <summary>
        /// Pass true when this instance will receive backup data. Raw packets are then built as
        /// backup data packets instead of live video frames.
        /// </summary>
        public BelleMexMessageBuilder(bool isDatBuilder = false)
        {
            // Nothing else in this class assigns the flag, so one instance classifies raw data in
            // only one way; reading raw data both as live frames and as backup packets takes two
            // instances.
            this.isDatBuilder = isDatBuilder;
        }

        #endregion Construction

        #region Interface

        /// <summary>
        /// Builds one message object from a received buffer. Server-pushed alarms come out as
        /// request objects and everything else as response objects. Returns null when the buffer is
        /// shorter than 16 bytes or its command code has no class in the table for that direction.
        /// </summary>
        public BelleMexMessage Create(byte[] headerAndData, int length)
        {
            // Stays null when the buffer is shorter than 16 bytes, when the command code is
            // unmapped for the chosen direction, or when the mapped class does not derive from the
            // expected base type, so callers must check the result for null.
            BelleMexMessage message = null;
            // The alarm check must run before the response path. Alarm packets carry the same
            // command code in both tables, and only this check routes them to the request class.
            if (IsMessageRequestFromServer(headerAndData, length))
                message = CreateRequest(headerAndData, length);
            else
                message = CreateResponse(headerAndData, length);

            // For a raw-data buffer the push check does not match the alarm class, so the response
            // path builds whichever class the instance flag selects: the live-frame class for a
            // normal builder, the backup-data class otherwise.
            return message;
        }

        #endregion Interface

        #region Internal Implementation

        /// <summary>
        /// A server push is recognised by reading the packet through the response table. Only code
        /// 0xF8, which maps to AlarmActiveUploadResponse there, counts as server-initiated. Raw
        /// video or backup data resolves to a data response class, so it never counts as a push.
        /// </summary>
        private bool IsMessageRequestFromServer(byte[] headerAndData, int length)
        {
            // The response table is the one consulted here because it is the table that names the
            // alarm class. For an alarm packet the request table is read afterwards by
            // CreateRequest, so the header of such a packet is parsed twice per Create call.
            Type messageClassType = this.GetMessageClassType(headerAndData, length, MessageType.Response);
            // The comparison is on the exact Type, so a class derived from
            // AlarmActiveUploadResponse, if mapped to some other code, would not count as a push.
            if (messageClassType == typeof(AlarmActiveUploadResponse))
            {
                return true;
            }

            // Short buffers and unmapped codes also return false here and go to CreateResponse,
            // which then returns null for them as well.
            return false;
        }

        /// <summary>
        /// Reached only for packets whose response-table class is AlarmActiveUploadResponse.
        /// Through the command-code table that means code 0xF8, which the request table maps to
        /// AlarmActiveUploadRequest.
        /// </summary>
        private BelleMexRequest CreateRequest(byte[] headerAndData, int length)
        {
            // The explicit cast passes a null from CreateObject through without throwing, so an
            // unmapped request code simply gives a null message.
            BelleMexRequest message = (BelleMexRequest)CreateObject(headerAndData, length, MessageType.Request);

            return message;
        }

        private BelleMexResponse CreateResponse(byte[] headerAndData, int length)
        {
            // A non-null object is already a BelleMexResponse because CreateObject used an as-cast
            // to that type, so this explicit cast cannot fail; null passes through unchanged.
            BelleMexResponse message = (BelleMexResponse)CreateObject(headerAndData, length, MessageType.Response);

            return message;
        }

        /// <summary>
        /// Finds the class for the command code, then calls its constructor through reflection.
        /// Returns null when no class is mapped.
        /// </summary>
        private BelleMexMessage CreateObject(byte[] headerAndData, int length, MessageType messageType)
        {
            // Remains null when no class is mapped, when the class is not of the base type for the
            // direction, or when the direction is neither Request nor Response.
            BelleMexMessage message = null;
            Type messageClassType = null;
            // For raw data the direction argument makes no difference: the instance
            // GetMessageClassType returns the flag-selected response class before looking at any
            // header.
            messageClassType = this.GetMessageClassType(headerAndData, length, messageType);
            // When no class is mapped, no reflection is done and null is returned straight away.
            if (messageClassType != null)
            {
                // Holds the chosen constructor. It stays null if no public constructor has exactly
                // two parameters named headerAndData and length.
                ConstructorInfo messageConstructorInfo = null;
                // GetConstructors with no arguments returns only public instance constructors, so
                // a non-public constructor with the right parameter names is never found.
                ConstructorInfo[] constructorInfo = messageClassType.GetConstructors();
                // The constructor is chosen by parameter names, not parameter types. A message
                // class only matches if it has a two-argument constructor whose parameters are
                // named exactly "headerAndData" and "length". Renaming either parameter stops the
                // lookup from matching that class. If several constructors qualify, the last one
                // found wins.
                foreach (ConstructorInfo item in constructorInfo)
                {
                    // Parameter types are not checked. A constructor with these names but other
                    // types would still be chosen, and the Invoke call would then fail when the
                    // byte array and int are passed in.
                    ParameterInfo[] parameters = item.GetParameters();
                    if (parameters.Length == 2)
                    {
                        // String equality here is exact and case-sensitive, so a parameter named
                        // HeaderAndData or len does not match.
                        if (parameters[0].Name == "headerAndData" && parameters[1].Name == "length")
                        {
                            // Every class reachable from the tables needs such a constructor. With
                            // none, messageConstructorInfo is still null at the Invoke call below,
                            // which then throws NullReferenceException instead of returning null.
                            // An exception raised inside the chosen constructor reaches the caller
                            // wrapped in TargetInvocationException, as Invoke always does.
                            messageConstructorInfo = item;
                        }
                    }
                }

                // With the "as" casts, a mapped class that does not derive from the base type
                // expected for the direction yields null instead of throwing.
                if (messageType == MessageType.Request)
                    message = messageConstructorInfo.Invoke(new object[] { headerAndData, length }) as BelleMexRequest;
                else if (messageType == MessageType.Response)
                    message = messageConstructorInfo.Invoke(new object[] { headerAndData, length }) as BelleMexResponse;
            }

            // For a MessageType value other than Request or Response, a raw-data class can still
            // be found, but neither branch invokes it, so null comes back.
            return message;
        }

        /// <summary>
        /// Maps a received buffer to its message class. Raw data is detected before any header is
        /// parsed, so for raw data the direction argument is ignored. Buffers under 16 bytes, and
        /// command codes missing from the switch, give null.
        /// </summary>
        private Type GetMessageClassType(byte[] headerAndData, int length, MessageType messageType)
        {
            // The 16-byte check below reads the array's Length, not the length argument, so a
            // large reused receive buffer passes it even when length reports fewer valid bytes.
            Type type = null;

            // 16 bytes is the smallest buffer for which a header and the signature test are
            // attempted. The same threshold is used in GetFullPacketLength.
            if (headerAndData.Length >= 16)
            {
                // Raw data has no command header, so it must be classified before a header is
                // built from the bytes.
                if (IsBinaryData(headerAndData))
                {
                    // The instance flag, fixed at construction, decides how raw data is read.
                    // Normally it is a live video frame. In a backup-data builder it is a backup
                    // data packet.
                    if (!isDatBuilder)
                        type = GetMessageClassType(CommunicateType.LiveVideoData, MessageType.Response);
                    else
                        type = GetMessageClassType(CommunicateType.BackupData, MessageType.Response);
                    // Leaving here keeps the command switches from reading a CmdId out of frame or
                    // backup bytes, where an arbitrary value could match one of the command codes.
                    return type;
                }

                // The header is parsed with the caller's length, which may be smaller than the
                // array.
                BelleMexMessageHeader header = new BelleMexMessageHeader(headerAndData, length);
                // CreateRequest reaches this switch only after the response table has matched
                // AlarmActiveUploadResponse, so through Create the code read here is 0xF8.
                if (messageType == MessageType.Request)
                {
                    // Codes that appear here but are set to null have no request class. They are
                    // kept so both tables list the same codes. A packet with one of these codes
                    // makes CreateRequest return null.
                    switch (header.CmdId)
                    {
                        // Paired with MD5IDResponse in the response table. GetFullPacketLength
                        // frames packets with this code as a fixed 20 bytes.
                        case 0x40:
                            type = typeof(MD5IDRequest);
                            break;
                        case 0x00:
                            type = typeof(LoginRequest);
                            break;
                        case 0x01:
                            type = typeof(LogoutRequest);
                            break;
                        case 0x06:
                            type = typeof(FullFrameDataRequest);
                            break;
                        // 0xC0 has no request class, but in the response table it maps to the live
                        // video header.
                        case 0xC0:  //未定义，仅占位
                            type = null;
                            break;
                        case 0x02:
                            type = typeof(OpenLiveVideoRequest);
                            break;
                        case 0x03:
                            type = typeof(CloseLiveVideoRequest);
                            break;
                        // The request entry that alarm packets resolve to after
                        // IsMessageRequestFromServer has matched the alarm response class for the
                        // same code.
                        case 0xF8:
                            type = typeof(AlarmActiveUploadRequest);
                            break;
                        case 0xFF:
                            type = typeof(HeartbeatRequest);
                            break;
                        case 0x45:
                            type = typeof(DailyRecordingDataInqureRequest);
                            break;
                        case 0x47:
                            type = typeof(MonthRecordingDataInquireRequest);
                            break;
                        case 0x4C:
                            type = typeof(RemoteRecordingPlaybackControlRequest);
                            break;
                        case 0x4A:
                            type = typeof(RemoteRecordingPlaybackStartRequest);
                            break;
                        case 0x4F:
                            type = typeof(RemoteRecordingPlaybackEndRequest);
                            break;
                        case 0x07:
                            type = typeof(PTZControlRequest);
                            break;
                        case 0x51:
                            type = typeof(NetcomBackupRecfileRequest);
                            break;
                        case 0x52:
                            type = typeof(NetcomBackupRecfileExRequest);
                            break;
                        // Together with 0x55 and 0x5A to 0x5C, this code has a response class
                        // below but no request class. The static table likewise returns null on
                        // the request side for the kinds that map to the same response classes.
                        case 0x53:
                            type = null;
                            break;
                        case 0x55:
                            type = null;
                            break;
                        case 0x5A:
                            type = null;
                            break;
                        case 0x5B:
                            type = null;
                            break;
                        case 0x5C:
                            type = null;
                            break;
                        // The codes 0x56, 0x59 and 0x57 have message classes in both directions
                        // but no case in the code-based GetMessageStructureType, which returns
                        // null for them.
                        case 0x56:
                            type = typeof(VodStartRequest);
                            break;
                        case 0x59:
                            type = typeof(VodEndRequest);
                            break;
                        case 0x57:
                            type = typeof(VodDataRequest);
                            break;
                    }
                }
                else if (messageType == MessageType.Response)
                {
                    // This table also drives push detection in IsMessageRequestFromServer. Giving
                    // another code AlarmActiveUploadResponse here would make its packets be
                    // treated as server requests.
                    switch (header.CmdId)
                    {
                        // GetFullPacketLength returns 20 for this code without reading DataLength,
                        // so packets resolved to MD5IDResponse are always framed as 20 bytes.
                        case 0x40:
                            type = typeof(MD5IDResponse);
                            break;
                        case 0x00:
                            type = typeof(LoginResponse);
                            break;
                        case 0x01:
                            type = typeof(LogoutResponse);
                            break;
                        case 0x06:
                            type = typeof(FullFrameDataResponse);
                            break;
                        // Only the response direction has a class for 0xC0. Live-video frame bytes
                        // never reach this switch, because raw data returns earlier with the frame
                        // class from the static table.
                        case 0xC0:
                            type = typeof(OpenLiveVideoHeaderResponse);
                            break;
                        case 0x02:
                            type = typeof(OpenLiveVideoResponse);
                            break;
                        case 0x03:
                            type = typeof(CloseLiveVideoResponse);
                            break;
                        // IsMessageRequestFromServer compares against this exact class, so this
                        // entry is what sends 0xF8 packets to CreateRequest and
                        // AlarmActiveUploadRequest.
                        case 0xF8:
                            type = typeof(AlarmActiveUploadResponse);
                            break;
                        // A packet with this code goes through the response path of Create and
                        // becomes HeartbeatResponse, since only the alarm class counts as a push.
                        case 0xFF:
                            type = typeof(HeartbeatResponse);
                            break;
                        case 0x45:
                            type = typeof(DailyRecordingDataInquireResponse);
                            break;
                        case 0x47:
                            type = typeof(MonthRecordingDataInqureResponse);
                            break;
                        case 0x4C:
                            type = typeof(RemoteRecordingPlaybackControlResponse);
                            break;
                        case 0x4A:
                            type = typeof(RemoteRecordingPlaybackStartResponse);
                            break;
                        case 0x4F:
                            type = typeof(RemoteRecordingPlaybackEndResponse);
                            break;
                        case 0x07:
                            type = typeof(PtzControlResponse);
                            break;
                        case 0x51:
                            type = typeof(NetcomBackupRecfileResponse);
                            break;
                        case 0x52:
                            type = typeof(NetcomBackupRecfileExResponse);
                            break;
                        // This code and 0x55, 0x5A, 0x5B and 0x5C resolve to a class only here, in
                        // the response table, which is the table Create uses for every non-alarm
                        // packet.
                        case 0x53:
                            type = typeof(NetcomBackupRecfileOkResponse);
                            break;
                        case 0x55:
                            type = typeof(NetcomBackupRecfileNoOkResponse);
                            break;
                        case 0x5A:
                            type = typeof(NetcomBackupFileheadResponse);
                            break;
                        case 0x5B:
                            type = typeof(NetcomBackupFileheadExResponse);
                            break;
                        case 0x5C:
                            type = typeof(NetcomBackupEndResponse);
                            break;
                        // The VOD response classes are built through Create like any other
                        // response; only their payload structure types are missing from the
                        // code-based structure table.
                        case 0x56:
                            type = typeof(VodStartResponse);
                            break;
                        case 0x59:
                            type = typeof(VodEndResponse);
                            break;
                        case 0x57:
                            type = typeof(VodDataResponse);
                            break;
                    }
                }
            }

            // The caller gets null alike for short arrays, unmapped codes and codes whose entry is
            // null, and cannot tell these cases apart from the result.
            return type;
        }

        /// <summary>
        /// Same command-code dispatch as GetMessageClassType, but it returns the payload structure
        /// type instead of the message class. Unlike that method, it does no raw-data check before
        /// parsing the header.
        /// </summary>
        private Type GetMessageStructureType(byte[] headerAndData, int length, MessageType messageType)
        {
            Type type = null;
            // As in GetMessageClassType, the threshold applies to the array's Length, not to the
            // length argument that is then handed to the header parser.
            if (headerAndData.Length >= 16)
            {
                // No signature test comes before this, so raw frame or backup bytes are parsed as
                // a header, and whatever CmdId they yield can match one of the cases below.
                BelleMexMessageHeader header = new BelleMexMessageHeader(headerAndData, length);
                if (messageType == MessageType.Request)
                {
                    // Codes 0x56, 0x57 and 0x59 have no case in either switch of this method, so
                    // packets with those codes give null even though the message-class table maps
                    // them.
                    switch (header.CmdId)
                    {
                        case 0x40:
                            type = typeof(MD5IDQuestionCommandData);
                            break;
                        case 0x00:
                            type = typeof(LoginQuestionCommandData);
                            break;
                        case 0x01:
                            type = typeof(LogoutQuestionCommandData);
                            break;
                        case 0x06:
                            type = typeof(FullFrameQuestionCommandData);
                            break;
                        case 0x02:
                            type = typeof(OpenLiveVideoQuestionCommandData);
                            break;
                        // Where GetMessageClassType returns null for a 0xC0 request, this method
                        // gives UndefinedQuestionCommandData.
                        case 0xC0:
                            type = typeof(UndefinedQuestionCommandData);
                            break;
                        case 0x03:
                            type = typeof(CloseLiveVideoQuestionCommandData);
                            break;
                        case 0xF8:
                            type = typeof(AlarmActiveUploadQuestionCommandData);
                            break;
                        case 0xFF:
                            type = typeof(HeartbeatQuestionCommandData);
                            break;
                        case 0x45:
                            type = typeof(DailyRecordingDataInqureQuestionCommandData);
                            break;
                        case 0x47:
                            type = typeof(MonthRecordingDataInqureQuestionCommandData);
                            break;
                        case 0x4C:
                            type = typeof(RemoteRecordingPlaybackControlQuestionCommandData);
                            break;
                        case 0x4A:
                            type = typeof(RemoteRecordingPlaybackStartQuestionCommandData);
                            break;
                        case 0x4F:
                            type = typeof(RemoteRecordingPlaybackEndQuestionCommandData);
                            break;
                        case 0x07:
                            type = typeof(PTZControlQuestionCommandData);
                            break;
                        case 0x51:
                            type = typeof(BackupRecfileQuestionCommandData);
                            break;
                        case 0x52:
                            type = typeof(BackupRecfileExQuestionCommandData);
                            break;
                        // Like 0xC0 above, the codes 0x53, 0x55 and 0x5A to 0x5C get
                        // UndefinedQuestionCommandData here, not the null that GetMessageClassType
                        // returns for them on the request side.
                        case 0x53:
                            type = typeof(UndefinedQuestionCommandData);
                            break;
                        case 0x55:
                            type = typeof(UndefinedQuestionCommandData);
                            break;
                        case 0x5A:
                            type = typeof(UndefinedQuestionCommandData);
                            break;
                        case 0x5B:
                            type = typeof(UndefinedQuestionCommandData);
                            break;
                        case 0x5C:
                            type = typeof(UndefinedQuestionCommandData);
                            break;
                    }
                }
                else if (messageType == MessageType.Response)
                {
                    switch (header.CmdId)
                    {
                        case 0x40:
                            type = typeof(MD5IDAnswerCommandData);
                            break;
                        case 0x00:
                            type = typeof(LoginAnswerCommandData);
                            break;
                        case 0x01:
                            type = typeof(LogoutAnswerCommandData);
                            break;
                        case 0x06:
                            type = typeof(FullFrameAnswerCommandData);
                            break;
                        case 0x02:
                            type = typeof(OpenLiveVideoAnswerCommandData);
                            break;
                        // Matches the OpenLiveVideoHeaderResponse class that GetMessageClassType
                        // picks for the same code.
                        case 0xC0:
                            type = typeof(LiveVideoHeaderAnswerCommandData);
                            break;
                        case 0x03:
                            type = typeof(CloseLiveVideoAnswerCommandData);
                            break;
                        case 0xF8:
                            type = typeof(AlarmActiveUploadAnswerCommandData);
                            break;
                        case 0xFF:
                            type = typeof(HeartbeatAnswerCommandData);
                            break;
                        case 0x45:
                            type = typeof(DailyRecordingDataInqureAnswerCommandData);
                            break;
                        case 0x47:
                            type = typeof(MonthRecordingDataInqureAnswerCommandData);
                            break;
                        case 0x4C:
                            type = typeof(RemoteRecordingPlaybackControlAnswerCommandData);
                            break;
                        case 0x4A:
                            type = typeof(RemoteRecordingPlaybackStartAnswerCommandData);
                            break;
                        case 0x4F:
                            type = typeof(RemoteRecordingPlaybackEndAnswerCommandData);
                            break;
                        case 0x07:
                            type = typeof(PtzControlAnswerCommandData);
                            break;
                        case 0x51:
                            type = typeof(NetcomBackupRecfileAnswerCommandData);
                            break;
                        case 0x52:
                            type = typeof(NetcomBackupRecfileExAnswerCommandData);
                            break;
                        case 0x53:
                            type = typeof(NetcomBackupRecfileOkAnswerCommandData);
                            break;
                        case 0x55:
                            type = typeof(NetcomBackupRecfileNoOkAnswerCommandData);
                            break;
                        case 0x5A:
                            type = typeof(NetcomBackupFileHeadAnswerCommandData);
                            break;
                        case 0x5B:
                            type = typeof(NetcomBackupFileHeadExAnswerCommandData);
                            break;
                        case 0x5C:
                            type = typeof(NetcomBackupEndAnswerCommandData);
                            break;
                    }
                }
            }

            // The instance flag is not read and there is no raw-data branch, so raw data is never
            // mapped to a frame or backup structure here; the result depends only on the buffer
            // and the length.
            return type;
        }

        /// <summary>
        /// Returns how many bytes a complete packet occupies, given at least its start. A result of
        /// 0 means fewer than 16 bytes are available, so the length cannot be known yet.
        /// </summary>
        public static int GetFullPacketLength(byte[] headerAndData, int length)
        {
            // A result of 0 is never a valid packet length, so it doubles as the not-enough-bytes
            // signal. The check looks only at the array's Length: a large buffer whose length
            // argument covers fewer than 16 bytes is still parsed, and for command packets the
            // result comes from the header fields alone, ignoring length. A result larger than the
            // number of bytes received means the whole packet is not yet present.
            if (headerAndData.Length < 16)
                return 0;

            // Raw data has no length field, so the caller's byte count is taken as the whole
            // packet.
            if (IsBinaryData(headerAndData))
            {
                // Because this equals the caller's count, a raw chunk is always reported as
                // complete, and its size is set by how the caller split the incoming bytes.
                return length;
            }
            else
            {
                // The header is parsed over the whole array rather than the caller's length.
                BelleMexMessageHeader headerInfo = new BelleMexMessageHeader(headerAndData, headerAndData.Length);

                // Command 0x40 always counts as 20 bytes, whatever its header's data-length field
                // says.
                if (headerInfo.CmdId == 0x40)
                    return 20;

                // Header bytes plus payload. For example, a DataLength of 100 gives 116.
                return headerInfo.DataLength + 16;
            }
        }

        /// <summary>
        /// Static mapping from a logical communication kind to its message class. Kinds that only
        /// the device sends, such as live video data and the backup result packets, map to null on
        /// the request side.
        /// </summary>
        public static Type GetMessageClassType(CommunicateType communicateType, MessageType messageType)
        {
            // Unlike the instance overload, this reads no buffer. The instance GetMessageClassType
            // calls it for raw data with LiveVideoData or BackupData and the Response direction.
            Type type = null;
            // Kinds without a case here leave the result null.
            if (messageType == MessageType.Request)
            {
                switch (communicateType)
                {
                    case CommunicateType.MD5ID:
                        type = typeof(MD5IDRequest);
                        break;
                    case CommunicateType.Login:
                        type = typeof(LoginRequest);
                        break;
                    case CommunicateType.Logout:
                        type = typeof(LogoutRequest);
                        break;
                    case CommunicateType.FullFrameData:
                        type = typeof(FullFrameDataRequest);
                        break;
                    case CommunicateType.OpenLiveVideo:
                        type = typeof(OpenLiveVideoRequest);
                        break;
                    case CommunicateType.LiveVideoHeader:
                        // LiveVideoHeader, LiveVideoData, BackupData and the five backup result
                        // kinds below all give null on the request side.
                        type = null;
                        break;
                    case CommunicateType.LiveVideoData:
                        type = null;
                        break;
                    case CommunicateType.CloseLiveVideo:
                        type = typeof(CloseLiveVideoRequest);
                        break;
                    case CommunicateType.AlarmActiveUpload:
                        type = typeof(AlarmActiveUploadRequest);
                        break;
                    case CommunicateType.Heartbeat:
                        type = typeof(HeartbeatRequest);
                        break;
                    case CommunicateType.DailyRecordingDataInqure:
                        type = typeof(DailyRecordingDataInqureRequest);
                        break;
                    case CommunicateType.MonthRecordingDataInqure:
                        type = typeof(MonthRecordingDataInquireRequest);
                        break;
                    case CommunicateType.RemoteRecordingPlaybackControl:
                        type = typeof(RemoteRecordingPlaybackControlRequest);
                        break;
                    case CommunicateType.RemoteRecordingPlaybackStart:
                        type = typeof(RemoteRecordingPlaybackStartRequest);
                        break;
                    case CommunicateType.RemoteRecordingPlaybackEnd:
                        type = typeof(RemoteRecordingPlaybackEndRequest);
                        break;
                    case CommunicateType.PtzControl:
                        type = typeof(PTZControlRequest);
                        break;
                    case CommunicateType.BackupData:
                        type = null;
                        break;
                    case CommunicateType.BackupRecfile:
                        type = typeof(NetcomBackupRecfileRequest);
                        break;
                    case CommunicateType.BackupRecfileEx:
                        type = typeof(NetcomBackupRecfileExRequest);
                        break;
                    case CommunicateType.BackupRecfileOk:
                        type = null;
                        break;
                    case CommunicateType.BackupRecfileNoOk:
                        type = null;
                        break;
                    case CommunicateType.BackupFilehead:
                        type = null;
                        break;
                    case CommunicateType.BackupFileheadEx:
                        type = null;
                        break;
                    case CommunicateType.BackupEnd:
                        type = null;
                        break;
                    case CommunicateType.VodStart:
                        type = typeof(VodStartRequest);
                        break;
                    case CommunicateType.VodEnd:
                        type = typeof(VodEndRequest);
                        break;
                    case CommunicateType.VodData:
                        type = typeof(VodDataRequest);
                        break;
                }
            }
            else if (messageType == MessageType.Response)
            {
                // Every kind that has a case in the request switch also has a case here, and none
                // of these entries is null.
                switch (communicateType)
                {
                    case CommunicateType.MD5ID:
                        type = typeof(MD5IDResponse);
                        break;
                    case CommunicateType.Login:
                        type = typeof(LoginResponse);
                        break;
                    case CommunicateType.Logout:
                        type = typeof(LogoutResponse);
                        break;
                    case CommunicateType.FullFrameData:
                        type = typeof(FullFrameDataResponse);
                        break;
                    case CommunicateType.OpenLiveVideo:
                        type = typeof(OpenLiveVideoResponse);
                        break;
                    case CommunicateType.LiveVideoHeader:
                        type = typeof(OpenLiveVideoHeaderResponse);
                        break;
                    case CommunicateType.LiveVideoData:
                        // Reached from the instance GetMessageClassType for raw data in a builder
                        // constructed with isDatBuilder false.
                        type = typeof(OpenLiveVideoFrameResponse);
                        break;
                    case CommunicateType.CloseLiveVideo:
                        type = typeof(CloseLiveVideoResponse);
                        break;
                    case CommunicateType.AlarmActiveUpload:
                        type = typeof(AlarmActiveUploadResponse);
                        break;
                    case CommunicateType.Heartbeat:
                        type = typeof(HeartbeatResponse);
                        break;
                    case CommunicateType.DailyRecordingDataInqure:
                        type = typeof(DailyRecordingDataInquireResponse);
                        break;
                    case CommunicateType.MonthRecordingDataInqure:
                        type = typeof(MonthRecordingDataInqureResponse);
                        break;
                    case CommunicateType.RemoteRecordingPlaybackControl:
                        type = typeof(RemoteRecordingPlaybackControlResponse);
                        break;
                    case CommunicateType.RemoteRecordingPlaybackStart:
                        type = typeof(RemoteRecordingPlaybackStartResponse);
                        break;
                    case CommunicateType.RemoteRecordingPlaybackEnd:
                        type = typeof(RemoteRecordingPlaybackEndResponse);
                        break;
                    case CommunicateType.PtzControl:
                        type = typeof(PtzControlResponse);
                        break;
                    case CommunicateType.BackupData:
                        // Reached from the instance GetMessageClassType for raw data in a builder
                        // constructed with isDatBuilder true.
                        type = typeof(DatPacketResponse);
                        break;
                    case CommunicateType.BackupRecfile:
                        type = typeof(NetcomBackupRecfileResponse);
                        break;
                    case CommunicateType.BackupRecfileEx:
                        type = typeof(NetcomBackupRecfileExResponse);
                        break;
                    case CommunicateType.BackupRecfileOk:
                        type = typeof(NetcomBackupRecfileOkResponse);
                        break;
                    case CommunicateType.BackupRecfileNoOk:
                        type = typeof(NetcomBackupRecfileNoOkResponse);
                        break;
                    case CommunicateType.BackupFilehead:
                        type = typeof(NetcomBackupFileheadResponse);
                        break;
                    case CommunicateType.BackupFileheadEx:
                        type = typeof(NetcomBackupFileheadExResponse);
                        break;
                    case CommunicateType.BackupEnd:
                        type = typeof(NetcomBackupEndResponse);
                        break;
                    case CommunicateType.VodStart:
                        type = typeof(VodStartResponse);
                        break;
                    case CommunicateType.VodEnd:
                        type = typeof(VodEndResponse);
                        break;
                    case CommunicateType.VodData:
                        type = typeof(VodDataResponse);
                        break;
                }
            }

            // AlarmActiveUploadRecDays has no case in either switch, so this method returns null
            // for it in both directions.
            return type;
        }

        /// <summary>
        /// Static mapping from a communication kind to the payload structure type. Request-side
        /// kinds with no payload of their own map to UndefinedQuestionCommandData instead of null.
        /// </summary>
        public static Type GetMessageStructureType(CommunicateType communicateType, MessageType messageType)
        {
            // Kinds without a case, in either direction, leave this null.
            Type type = null;
            if (messageType == MessageType.Request)
            {
                switch (communicateType)
                {
                    case CommunicateType.MD5ID:
                        type = typeof(MD5IDQuestionCommandData);
                        break;
                    case CommunicateType.Login:
                        type = typeof(LoginQuestionCommandData);
                        break;
                    case CommunicateType.Logout:
                        type = typeof(LogoutQuestionCommandData);
                        break;
                    case CommunicateType.FullFrameData:
                        type = typeof(FullFrameQuestionCommandData);
                        break;
                    case CommunicateType.OpenLiveVideo:
                        type = typeof(OpenLiveVideoQuestionCommandData);
                        break;
                    case CommunicateType.LiveVideoHeader:
                        // LiveVideoHeader and LiveVideoData have no request message class, and
                        // here they map to the placeholder type instead of null.
                        type = typeof(UndefinedQuestionCommandData);
                        break;
                    case CommunicateType.LiveVideoData:
                        type = typeof(UndefinedQuestionCommandData);
                        break;
                    case CommunicateType.CloseLiveVideo:
                        type = typeof(CloseLiveVideoQuestionCommandData);
                        break;
                    case CommunicateType.AlarmActiveUpload:
                        type = typeof(AlarmActiveUploadQuestionCommandData);
                        break;
                    // AlarmActiveUploadRecDays appears only in this request table.
                    case CommunicateType.AlarmActiveUploadRecDays:
                        type = typeof(AlarmActiveUploadRecDaysQuestionCommandData);
                        break;
                    case CommunicateType.Heartbeat:
                        type = typeof(HeartbeatQuestionCommandData);
                        break;
                    case CommunicateType.DailyRecordingDataInqure:
                        type = typeof(DailyRecordingDataInqureQuestionCommandData);
                        break;
                    case CommunicateType.MonthRecordingDataInqure:
                        type = typeof(MonthRecordingDataInqureQuestionCommandData);
                        break;
                    case CommunicateType.RemoteRecordingPlaybackControl:
                        type = typeof(RemoteRecordingPlaybackControlQuestionCommandData);
                        break;
                    case CommunicateType.RemoteRecordingPlaybackStart:
                        type = typeof(RemoteRecordingPlaybackStartQuestionCommandData);
                        break;
                    case CommunicateType.RemoteRecordingPlaybackEnd:
                        type = typeof(RemoteRecordingPlaybackEndQuestionCommandData);
                        break;
                    case CommunicateType.PtzControl:
                        type = typeof(PTZControlQuestionCommandData);
                        break;
                    case CommunicateType.BackupData:
                        type = typeof(UndefinedQuestionCommandData);
                        break;
                    case CommunicateType.BackupRecfile:
                        type = typeof(BackupRecfileQuestionCommandData);
                        break;
                    case CommunicateType.BackupRecfileEx:
                        type = typeof(BackupRecfileExQuestionCommandData);
                        break;
                    case CommunicateType.BackupRecfileOk:
                        type = typeof(UndefinedQuestionCommandData);
                        break;
                    case CommunicateType.BackupRecfileNoOk:
                        type = typeof(UndefinedQuestionCommandData);
                        break;
                    case CommunicateType.BackupFilehead:
                        type = typeof(UndefinedQuestionCommandData);
                        break;
                    case CommunicateType.BackupFileheadEx:
                        type = typeof(UndefinedQuestionCommandData);
                        break;
                    case CommunicateType.BackupEnd:
                        type = typeof(UndefinedQuestionCommandData);
                        break;
                    case CommunicateType.VodStart:
                        // The VOD kinds map to these payload types in both directions, while the
                        // code-based structure table has no VOD entries at all.
                        type = typeof(VOD_PARAM);
                        break;
                    case CommunicateType.VodEnd:
                        type = typeof(VOD_END);
                        break;
                    case CommunicateType.VodData:
                        type = typeof(VOD_GETDATA);
                        break;
                }
            }
            else if (messageType == MessageType.Response)
            {
                // Kinds not listed in this switch return null.
                switch (communicateType)
                {
                    case CommunicateType.MD5ID:
                        type = typeof(MD5IDAnswerCommandData);
                        break;
                    case CommunicateType.Login:
                        type = typeof(LoginAnswerCommandData);
                        break;
                    case CommunicateType.Logout:
                        type = typeof(LogoutAnswerCommandData);
                        break;
                    case CommunicateType.OpenLiveVideo:
                        type = typeof(OpenLiveVideoAnswerCommandData);
                        break;
                    case CommunicateType.FullFrameData:
                        type = typeof(FullFrameAnswerCommandData);
                        break;
                    case CommunicateType.LiveVideoHeader:
                        type = typeof(LiveVideoHeaderAnswerCommandData);
                        break;
                    case CommunicateType.LiveVideoData:
                        // Live frame and backup data get UndefinedAnswerCommandData here, while
                        // the code-based overload has no raw-data path.
                        type = typeof(UndefinedAnswerCommandData);
                        break;
                    case CommunicateType.CloseLiveVideo:
                        type = typeof(CloseLiveVideoAnswerCommandData);
                        break;
                    case CommunicateType.AlarmActiveUpload:
                        type = typeof(AlarmActiveUploadAnswerCommandData);
                        break;
                    case CommunicateType.Heartbeat:
                        type = typeof(HeartbeatAnswerCommandData);
                        break;
                    case CommunicateType.DailyRecordingDataInqure:
                        type = typeof(DailyRecordingDataInqureAnswerCommandData);
                        break;
                    case CommunicateType.MonthRecordingDataInqure:
                        type = typeof(MonthRecordingDataInqureAnswerCommandData);
                        break;
                    case CommunicateType.RemoteRecordingPlaybackControl:
                        type = typeof(RemoteRecordingPlaybackControlAnswerCommandData);
                        break;
                    case CommunicateType.RemoteRecordingPlaybackStart:
                        type = typeof(RemoteRecordingPlaybackStartAnswerCommandData);
                        break;
                    case CommunicateType.RemoteRecordingPlaybackEnd:
                        type = typeof(RemoteRecordingPlaybackEndAnswerCommandData);
                        break;
                    case CommunicateType.PtzControl:
                        type = typeof(PtzControlAnswerCommandData);
                        break;
                    case CommunicateType.BackupData:
                        type = typeof(UndefinedAnswerCommandData);
                        break;
                    // BackupRecfile has a request entry above but no case in this switch, so the
                    // Response direction returns null for it, whereas the code-based table maps
                    // 0x51 to NetcomBackupRecfileAnswerCommandData.
                    case CommunicateType.BackupRecfileEx:
                        type = typeof(NetcomBackupRecfileExAnswerCommandData);
                        break;
                    case CommunicateType.BackupRecfileOk:
                        type = typeof(NetcomBackupRecfileOkAnswerCommandData);
                        break;
                    case CommunicateType.BackupRecfileNoOk:
                        type = typeof(NetcomBackupRecfileNoOkAnswerCommandData);
                        break;
                    case CommunicateType.BackupFilehead:
                        type = typeof(NetcomBackupFileHeadAnswerCommandData);
                        break;
                    case CommunicateType.BackupFileheadEx:
                        type = typeof(NetcomBackupFileHeadExAnswerCommandData);
                        break;
                    case CommunicateType.BackupEnd:
                        type = typeof(NetcomBackupEndAnswerCommandData);
                        break;
                    case CommunicateType.VodStart:
                        type = typeof(VOD_ANS);
                        break;
                    case CommunicateType.VodEnd:
                        type = typeof(VOD_END_ANS);
                        break;
                    case CommunicateType.VodData:
                        type = typeof(VOD_GETDATA_ANS);
                        break;
                }
            }

            // AlarmActiveUploadRecDays, present only in the request switch, returns null when the
            // Response direction is asked for.
            return type;
        }

        /// <summary>
        /// True for anything that does not start with the command signature, so a corrupted header
        /// is also treated as raw data. The array must hold at least SDVRStringLength bytes, or
        /// Array.Copy throws. That length must also be at least 4 for the UInt32 read. The callers
        /// in this class check for 16 bytes first. This method does no check of its own.
        /// </summary>
        public static bool IsBinaryData(byte[] headerAndData)
        {
            // The copy covers only the first SDVRStringLength bytes, so nothing past that prefix
            // affects the result.
            byte[] data = new byte[BelleMexConstants.SDVRStringLength];
            Array.Copy(headerAndData, 0, data, 0, BelleMexConstants.SDVRStringLength);
            // The signature is read from the first four bytes in host byte order.
            uint nSignature = BitConverter.ToUInt32(data, 0);
            // Only an exact match with the constant counts as a command packet. A single differing
            // bit in those four bytes sends the buffer down the raw-data path, where Create uses
            // the flag-selected data class and GetFullPacketLength trusts the caller's length.
            if (nSignature == BelleMexConstants.NVR_MESSAGE_SIGNATURE)
                return false;

            // Every buffer that reaches this line counts as raw data, whether or not its bytes
            // came from a video frame or a backup packet.
            return true;
        }
        #endregion Internal Implementation
    }
}
